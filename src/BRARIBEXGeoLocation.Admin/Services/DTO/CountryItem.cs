/*
 * A data contract for one country sent to clients. It is built from a locations configuration
 * element and holds the name, ISO code, coordinates and active states or provinces, each converted
 * through StateProvinceItem.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telerik.Sitefinity.Locations;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation.Services.DTO
{
    [DataContract]
    public class CountryItem
    {

        public CountryItem(CountryElement countryElement)
        {
            if(countryElement==null) return;

            this.Name = countryElement.Name;
            this.CountryCode = countryElement.IsoCode;
            this.Latitude = countryElement.Latitude;
            this.Longitude = countryElement.Longitude;
            // This flag counts every state, whether active or inactive, so it can be true while
            // StateProvinces holds no entries after the filter below.
            this.HasStateProvinces = countryElement.StatesProvinces.Values.Any();

            // When there are no states, this constructor never assigns StateProvinces, so it stays
            // null.
            if (this.HasStateProvinces)
            {
                this.StateProvinces = countryElement.StatesProvinces.Values
                    .Where(s => s.StateIsActive)
                    .Select(s => new StateProvinceItem(s))
                    .ToList();
            }
        }
        /// <summary>
        /// The parameterless constructor used for deserialization starts with an empty state list
        /// instead.
        /// </summary>
        public CountryItem() 
        {
            this.StateProvinces = new List<StateProvinceItem>();
        }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CountryCode { get; set; }
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
        [DataMember]
        public bool HasStateProvinces { get; set; }
        [DataMember]
        public List<StateProvinceItem> StateProvinces { get; set; }
        
    }
}

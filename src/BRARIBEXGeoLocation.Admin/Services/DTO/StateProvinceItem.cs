/*
 * A data contract for one state or province. It copies the name, the abbreviation as StateCode,
 * and the coordinates from a configuration element.
 */
using System.Runtime.Serialization;
using Telerik.Sitefinity.Locations;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation.Services.DTO
{
    [DataContract]
    public class StateProvinceItem
    {

        public StateProvinceItem(StateProvinceElement stateProvinceElement)
        {
            // A null element yields an item with null strings and zero coordinates.
            if(stateProvinceElement == null) return;

            this.Name = stateProvinceElement.Name;
            this.StateCode = stateProvinceElement.Abbreviation;
            this.Longitude = stateProvinceElement.Longitude;
            this.Latitude = stateProvinceElement.Latitude;
        }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string StateCode { get; set; }
        [DataMember]
        public double Latitude { get; set; }
        [DataMember]
        public double Longitude { get; set; }
    }
    
}

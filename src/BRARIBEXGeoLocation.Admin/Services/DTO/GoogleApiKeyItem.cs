/*
 * A data contract that carries the Google Maps API key to the caller.
 */
using System.Runtime.Serialization;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation.Services.DTO
{
    [DataContract]
    public class GoogleApiKeyItem
    {
        [DataMember]
        public string ApiKey { get; set; }
    }
}

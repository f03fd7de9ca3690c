/*
 * An empty configuration section that the geolocation module registers and returns as its own.
 */
using Telerik.Sitefinity.Configuration;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation
{
    public class ELRANOGeoLocationConfig : ConfigSection
    {
    }
}

/*
 * Exposes two read-only, unbound service operations. One returns the active countries from
 * Sitefinity's locations configuration, and the other returns the Google Maps API key from system
 * configuration. Each operation delegates to its matching method, which reads configuration on
 * every call and wraps the result in a DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Sitefinity.Configuration;
using Telerik.Sitefinity.Locations.Configuration;
using Telerik.Sitefinity.Services;
using Telerik.Sitefinity.Web.Services.Contracts.Operations;
using ELRANO.Sitefinity.AdminApp.GeoLocation.Services.DTO;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation.Services.Controllers
{
    public class LocationsOperationsProvider : IOperationProvider
    {



        public IEnumerable<OperationData> GetOperations(Type clrType)
        {
            // Operations are offered only when no CLR type is given, so they belong to no entity
            // type and are called directly.
            if (clrType == null)
            {
                var locationsOp = OperationData.Create<IEnumerable<CountryItem>>(this.GetLocations);
                locationsOp.OperationType = OperationType.Unbound;
                locationsOp.IsRead = true;

                var googleApiKeyOp = OperationData.Create<GoogleApiKeyItem>(this.GetGoogleApiKey);
                googleApiKeyOp.OperationType = OperationType.Unbound;
                googleApiKeyOp.IsRead = true;

                return new List<OperationData>
                {
                    locationsOp,
                    googleApiKeyOp,
                };
            }

            // For any non-null type this provider contributes nothing.
            return Enumerable.Empty<OperationData>();
        }

        public IList<CountryItem> GetLocations(OperationContext context)
        {
            // Inactive countries are dropped before sorting by name. Each remaining element
            // becomes a CountryItem that carries its own active states.
            return Config.Get<LocationsConfig>().Countries.Values
                .Where(x => x.CountryIsActive)
                .OrderBy(x => x.Name)
                .Select(i => new CountryItem(i)).ToList();
        }

        public GoogleApiKeyItem GetGoogleApiKey(OperationContext context)
        {
            var key = Config.Get<SystemConfig>().GeoLocationSettings.GoogleMapApiV3Key;
            return new GoogleApiKeyItem { ApiKey = key };
        }
    }

}

/*
 * Before the web application starts, this hooks Sitefinity's IoC registration event so that
 * LocationsOperationsProvider is added as an IOperationProvider and its operations become
 * available.
 */
using Telerik.Microsoft.Practices.Unity;
using Telerik.Sitefinity.Abstractions;
using ELRANO.Sitefinity.AdminApp.GeoLocation.Services.Controllers;
using Telerik.Sitefinity.Web.Services.Contracts.Operations;

[assembly: System.Web.PreApplicationStartMethod(typeof(ELRANO.Sitefinity.AdminApp.GeoLocation.StartUp), "PreApplicationStart")]

namespace ELRANO.Sitefinity.AdminApp.GeoLocation
{
    public class StartUp
    {
        public static void PreApplicationStart()
        {
            ObjectFactory.RegisteringIoCTypes += (s, args) =>
            {
                // Registering under the type's name keeps this provider as a separate named
                // registration beside other IOperationProvider registrations, rather than
                // replacing the default one.
                ObjectFactory.Container.RegisterType(typeof(IOperationProvider),
                    typeof(LocationsOperationsProvider),
                    typeof(LocationsOperationsProvider).Name);
            };
        }
    }
}

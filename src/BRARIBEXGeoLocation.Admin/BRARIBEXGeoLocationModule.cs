/*
 * Registers a Sitefinity module bound to the ELRANOGeoLocationConfig section. Initialize runs the
 * base setup first, then declares that config type through the fluent App API under this module's
 * name. GetModuleConfig hands back the same section whenever the framework asks for the module's
 * configuration.
 */
using System;
using Telerik.Microsoft.Practices.Unity;
using Telerik.Sitefinity;
using Telerik.Sitefinity.Abstractions;
using Telerik.Sitefinity.Configuration;
using Telerik.Sitefinity.Locations.Configuration;
using Telerik.Sitefinity.Services;
using Telerik.Sitefinity.Web.Services.Contracts.Operations;

namespace ELRANO.Sitefinity.AdminApp.GeoLocation
{
    public class BRARIBEXGeoLocationModule : ModuleBase
    {
        public override Guid LandingPageId
        {
            get
            {
                return Guid.Empty;
            }
        }

        public override void Install(SiteInitializer initializer)
        {
        }

        public override void Initialize(ModuleSettings settings)
        {
            base.Initialize(settings);

            // Uses the module's own Name, so the configuration is attached to this module's
            // registration rather than to another module.
            App.WorkWith()
                .Module(this.Name)
                .Initialize()
                .Configuration<ELRANOGeoLocationConfig>();
        }

        protected override ConfigSection GetModuleConfig()
        {
            return Config.Get<ELRANOGeoLocationConfig>();
        }

        public override Type[] Managers
        {
            get
            {
                return new Type[]
                {

                };
            }
        }
    }
}

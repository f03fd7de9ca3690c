/*
 * Tests drive the add-on's operation provider the way the host would: the static constructor runs
 * the start-up hook, raises the IoC registration event once, and keeps the single
 * IOperationProvider it then resolves. Each test looks up an operation by name, calls it with an
 * empty OperationContext and checks the returned DTO. Configuration is set up in memory through
 * Config.Get, which in the stub caches one section object per type, so values a test sets there
 * stay for the rest of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELRANO.Sitefinity.AdminApp.GeoLocation;
using ELRANO.Sitefinity.AdminApp.GeoLocation.Services.DTO;
using Telerik.Sitefinity;
using Telerik.Sitefinity.Abstractions;
using Telerik.Sitefinity.Configuration;
using Telerik.Sitefinity.Locations;
using Telerik.Sitefinity.Locations.Configuration;
using Telerik.Sitefinity.Services;
using Telerik.Sitefinity.Web.Services.Contracts.Operations;
using Unity;
using Xunit;

public class OperationsTests
{
    private static readonly IOperationProvider Provider;

    static OperationsTests()
    {
        StartUp.PreApplicationStart();
        ObjectFactory.RaiseRegisteringIoCTypes();
        // Single throws unless exactly one provider was registered.
        Provider = ObjectFactory.Container.ResolveAll<IOperationProvider>().Single();
    }

    /// <summary>
    /// Throws if no operation, or more than one, has this name.
    /// </summary>
    private static object Call(string name) =>
        Provider.GetOperations(null).Single(o => o.Name == name).Call(new OperationContext());

    [Fact]
    public void GetLocationsListsActiveCountriesByNameWithActiveStates()
    {
        var us = new CountryElement { Name = "United States", IsoCode = "US", CountryIsActive = true };
        us.StatesProvinces.Add(new StateProvinceElement { Abbreviation = "TX", StateIsActive = true });
        us.StatesProvinces.Add(new StateProvinceElement { Abbreviation = "OH" });
        // Mexico is inactive and is expected to drop out; Canada sorts before United States by
        // name and has no states, and of the US states only the active TX should remain.
        Config.Get<LocationsConfig>().Countries.AddRange(new[] {
            us, new CountryElement { Name = "Mexico" }, new CountryElement { Name = "Canada", IsoCode = "CA", CountryIsActive = true } });
        var result = ((IEnumerable<CountryItem>)Call("GetLocations")).ToList();
        Assert.Equal(new[] { "CA", "US" }, result.Select(c => c.CountryCode));
        Assert.Equal(new[] { false, true }, result.Select(c => c.HasStateProvinces));
        Assert.Equal("TX", result[1].StateProvinces.Single().StateCode);
    }

    [Fact]
    public void GetGoogleApiKeyGivesTheConfiguredKey()
    {
        Config.Get<SystemConfig>().GeoLocationSettings.GoogleMapApiV3Key = "test-key";
        Assert.Equal("test-key", ((GoogleApiKeyItem)Call("GetGoogleApiKey")).ApiKey);
    }

    [Fact]
    public void GetOperationsForATypeGivesNone() => Assert.Empty(Provider.GetOperations(typeof(CountryItem)));

    [Fact]
    public void ModuleInitializeRegistersItsConfigSection()
    {
        new BRARIBEXGeoLocationModule().Initialize(new ModuleSettings { Name = "GeoTest" });
        // Passes when Initialize registers ELRANOGeoLocationConfig under the name given in
        // ModuleSettings.
        Assert.Contains(Tuple.Create("GeoTest", typeof(ELRANOGeoLocationConfig)), App.Configurations);
    }
}

// Stands in for Sitefinity CMS, the host that loads the add-on: only the Telerik.* members that the add-on and its example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Telerik.Sitefinity.Abstractions;
using Telerik.Sitefinity.Configuration;
using Telerik.Sitefinity.Locations;
using Unity;

namespace Telerik.Microsoft.Practices.Unity
{
    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, string name) =>
            container.RegisterType(from, to, name, null);
    }
}

namespace Telerik.Sitefinity
{
    public class App
    {
        public static readonly List<Tuple<string, Type>> Configurations = new List<Tuple<string, Type>>();
        private string name;

        public static App WorkWith() => new App();
        public App Module(string name) => new App { name = name };
        public App Initialize() => this;

        /// <summary>
        /// This stub only appends the module name and section type to Configurations, which the
        /// example and tests read back, while Sitefinity's fluent module API registers the section
        /// with its configuration system.
        /// </summary>
        public App Configuration<T>()
        {
            Configurations.Add(Tuple.Create(this.name, typeof(T)));
            return this;
        }
    }
}

namespace Telerik.Sitefinity.Abstractions
{
    public static class ObjectFactory
    {
        public static IUnityContainer Container { get; } = new UnityContainer();
        public static event EventHandler RegisteringIoCTypes;
        public static void RaiseRegisteringIoCTypes() => RegisteringIoCTypes?.Invoke(null, EventArgs.Empty);
    }

    public class SiteInitializer { }
}

namespace Telerik.Sitefinity.Configuration
{
    public class ConfigSection { }

    public class ConfigElementList<T> : List<T>
    {
        public IEnumerable<T> Values => this;
    }

    public static class Config
    {
        private static readonly Dictionary<Type, ConfigSection> Sections = new Dictionary<Type, ConfigSection>();

        public static T Get<T>() where T : ConfigSection, new()
        {
            var path = "App_Data/Sitefinity/Configuration/" + typeof(T).Name + ".config";
            if (!Sections.ContainsKey(typeof(T)))
                Sections[typeof(T)] = File.Exists(path) ? (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(File.ReadAllText(path))) : new T();
            return (T)Sections[typeof(T)];
        }
    }
}

namespace Telerik.Sitefinity.Services
{
    public class SystemConfig : ConfigSection
    {
        public GeoLocationElement GeoLocationSettings = new GeoLocationElement();
    }

    public class GeoLocationElement
    {
        [XmlAttribute] public string GoogleMapApiV3Key;
    }

    public class ModuleSettings
    {
        public string Name;
    }

    public abstract class ModuleBase
    {
        public string Name;
        public abstract Guid LandingPageId { get; }
        public abstract Type[] Managers { get; }
        public abstract void Install(SiteInitializer initializer);
        public virtual void Initialize(ModuleSettings settings) => this.Name = settings.Name;
        protected abstract ConfigSection GetModuleConfig();
    }
}

namespace Telerik.Sitefinity.Locations
{
    public class CountryElement
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string IsoCode;
        [XmlAttribute] public double Latitude;
        [XmlAttribute] public double Longitude;
        [XmlAttribute] public bool CountryIsActive;
        public ConfigElementList<StateProvinceElement> StatesProvinces { get; } = new ConfigElementList<StateProvinceElement>();
    }

    public class StateProvinceElement
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Abbreviation;
        [XmlAttribute] public double Latitude;
        [XmlAttribute] public double Longitude;
        [XmlAttribute] public bool StateIsActive;
    }
}

namespace Telerik.Sitefinity.Locations.Configuration
{
    public class LocationsConfig : ConfigSection
    {
        public ConfigElementList<CountryElement> Countries { get; } = new ConfigElementList<CountryElement>();
    }
}

namespace Telerik.Sitefinity.Web.Services.Contracts.Operations
{
    public interface IOperationProvider
    {
        IEnumerable<OperationData> GetOperations(Type clrType);
    }

    public enum OperationType { Unbound }

    public class OperationContext { }

    public class OperationData
    {
        private Func<OperationContext, object> method;
        public string Name;
        public OperationType OperationType;
        public bool IsRead;
        public object Call(OperationContext context) => this.method(context);

        public static OperationData Create<T>(Func<OperationContext, T> method) =>
            new OperationData { Name = method.Method.Name, method = context => method(context) };
    }
}

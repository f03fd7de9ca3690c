// Stands in for the Sitefinity web application that loads the add-on: it does the host's part and no more.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Web;
using ELRANO.Sitefinity.AdminApp.GeoLocation;
using Telerik.Sitefinity;
using Telerik.Sitefinity.Abstractions;
using Telerik.Sitefinity.Services;
using Telerik.Sitefinity.Web.Services.Contracts.Operations;
using Unity;

public static class Program
{
    public static int Main(string[] args)
    {
        // Runs each PreApplicationStartMethod that the add-on assembly declares, as ASP.NET does
        // before start-up; it comes before the registration event is raised so that anything the
        // start method subscribes to that event sees it.
        foreach (var start in typeof(StartUp).Assembly.GetCustomAttributes<PreApplicationStartMethodAttribute>())
            start.Type.GetMethod(start.MethodName).Invoke(null, null);
        ObjectFactory.RaiseRegisteringIoCTypes();

        var module = new BRARIBEXGeoLocationModule();
        module.Initialize(new ModuleSettings { Name = "BRARIBEXGeoLocation" });
        // Prints to standard error each config section type that was recorded under the module's
        // name through App.Configuration.
        Console.Error.WriteLine(module.Name + ": " + string.Join(", ", App.Configurations.Where(c => c.Item1 == module.Name).Select(c => c.Item2.Name)));

        var operations = ObjectFactory.Container.ResolveAll<IOperationProvider>().SelectMany(p => p.GetOperations(null)).ToList();
        // The first argument names the operation; with no argument or an unknown name, the
        // available names are listed and the exit code is 1.
        var operation = operations.FirstOrDefault(o => o.Name == args.FirstOrDefault());
        if (operation == null)
        {
            Console.Error.WriteLine("Operations: " + string.Join(", ", operations.Select(o => o.Name)));
            return 1;
        }
        var result = operation.Call(new OperationContext());
        // Serializes with the result's runtime type, so the JSON carries the members of the actual
        // object returned.
        new DataContractJsonSerializer(result.GetType()).WriteObject(Console.OpenStandardOutput(), result);
        Console.WriteLine();
        return 0;
    }
}

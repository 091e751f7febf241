using System.Collections.Generic;
using System.Linq;
using Integrador.Support;
using integradorcore.InternalComponents.Common;
using integradorcore.Models;

namespace integradorcore.Application
{
    public partial class BootStrap
    {
        internal static MerchantSystemsService DatabaseHandler;

        internal static AppPaths FiscalCallHandler;

        internal static string LogPath;

        internal static string AccessKey;

        internal static List<string> ActiveModuleNames;

        internal static MerchantJson MerchantConfig;

        /// <summary>
        /// The program's components, each under its Name; IntegradorProcess finds a request's
        /// component here.
        /// </summary>
        internal static readonly Dictionary<string, InternalComponent> InternalComponents = new InternalComponent[] { new SatCommandComponent(), new NfceProcessor() }.ToDictionary(component => component.Name);

        /// <summary>
        /// One Component for each registered internal component.
        /// </summary>
        internal static readonly List<Component> Components = InternalComponents.Values.Select((component, index) => new Component { ComponentIDToInt = index + 1, VersionNumber = VersionInfo.productVersion, Options = "" }).ToList();
    }
}

using System.Xml.Linq;

namespace integradorcore.InternalComponents.Common
{
    /// <summary>
    /// A component that IntegradorProcess finds by the name a request gives and lets process the
    /// request document. BootStrap.InternalComponents holds one of each under its Name.
    /// </summary>
    internal abstract class InternalComponent
    {
        public abstract string Name { get; }

        public abstract object Process(XDocument xmlInput);
    }
}

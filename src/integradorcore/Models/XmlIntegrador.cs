/*
 * Holds three settable string properties, Data1 to Data3, with no behavior.
 */
namespace integradorcore.Models
{
    public class XmlIntegrador
    {
        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
    }
}

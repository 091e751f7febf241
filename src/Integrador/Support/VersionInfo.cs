/*
 * Holds the product version and a separate compatibility version as constants.
 */
namespace Integrador.Support
{
    internal class VersionInfo
    {
        internal const string productVersion = "4.2.1.0";
        internal const string compatibilityVersion = "3.3.3.0";
    }
}

/*
 * Groups string constants for service paths, a JSON content type, a log prefix and an operation
 * name, plus one looked-up default name.
 */
using System.Windows.Forms;

namespace Integrador.Support
{
    class ApiEndpoints
    {
        internal const string MerchantsPath = "1/Merchants/";
        internal const string NfcePath = "1/Nfce/";
        internal const string ClientIdentifier = "<CLIENT_ID>";
        internal const string JsonUtf8ContentType = "application/json; charset=utf-8";
        internal const string LogPrefix = "NFCELOG_";
        internal const string PingServerOperation = "PingServer";

        /// <summary>
        /// Read from the string table when the class is first initialized, so unlike the constants
        /// above it is not a compile-time constant.
        /// </summary>
        internal static string DefaultServiceName = StringTable.Get(6729);
    }
}

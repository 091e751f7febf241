using Integrador.Support;

namespace integradorcore.Helpers
{
    internal static class Statics
    {
        internal static class Key
        {
            /// <summary>
            /// Key of the component store's address in the settings file.
            /// </summary>
            internal const string VirtualStore_Url = "VirtualStore_Url";

            /// <summary>
            /// Authorization value of the component store, from the settings file.
            /// </summary>
            internal static string token => Settings.AppSettings("VirtualStore_Token");
        }
    }
}

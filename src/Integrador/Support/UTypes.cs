namespace Integrador.Support
{
    /// <summary>
    /// Authorization value and path segment of the integrator's server, from the settings file.
    /// </summary>
    internal static class UTypes
    {
        internal static string SWH_SERVER_AUTH => Settings.AppSettings(nameof(SWH_SERVER_AUTH));

        internal static string SWH_SERVER_HOST => Settings.AppSettings(nameof(SWH_SERVER_HOST));
    }
}

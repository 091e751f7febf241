using integradorcore.Application;

namespace integradorcore.Helpers
{
    internal static class GetComputerInfo
    {
        /// <summary>
        /// This machine's identifier: its access key.
        /// </summary>
        internal static string GetUniqueIdentifier()
        {
            return ServerInformation.GetAppAccessKey();
        }
    }
}

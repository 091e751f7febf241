/*
 * Supplies the application access key, computed by the Linux/macOS helper or the Windows WMI
 * helper according to the platform. The result is cached in a static property for the life of the
 * process.
 */
using System;
using Integrador.Support;

namespace integradorcore.Application
{
    public class ServerInformation
    {
        private static string AppAccessKey { get; set; } = null;

        public static string GetAppAccessKey()
        {
            // Only a non-null key short-circuits. A null result from a helper is stored as null,
            // so the next call computes it again.
            if (AppAccessKey != null )
            {
                return AppAccessKey;
            }

            var ApplicationOS = Environment.OSVersion.Platform;

            if (ApplicationOS == PlatformID.Unix ||
                ApplicationOS == PlatformID.MacOSX)
            {
                AppAccessKey = getAppAccessLinux();
            }
            else
            {
                AppAccessKey = getAppAccessWindows();
            }
            return AppAccessKey;
        }

        private static string getAppAccessLinux()
        {
            return ServerInformationLinux.GetApplicationAccessKey();
        }
        
        private static string getAppAccessWindows()
        {
            return WmiFingerprintConstants.GetApplicationAccessKey();
        }
    }
}

using System;
using System.Diagnostics;
using System.Linq;
using Integrador.Support;
using integradorcore.Application;
using integradorcore.Helpers;
using integradorcore.Models;

namespace integradorcore.IntegradorProcess
{
    internal static class IntegradorActions
    {
        /// <summary>
        /// Records the apps open on this machine (LogIntegradorErrors) and sends that log to the
        /// server. True when the server took it; a failure is logged, so the task waits for its
        /// next turn.
        /// </summary>
        internal static bool SetLog()
        {
            try
            {
                string apps = string.Join(",", Process.GetProcesses().Select(p => p.ProcessName).Distinct().OrderBy(n => n));
                Helpers2.Record("LogIntegradorErrors", apps, null);
                return ApiCalls.PostSystemLogs(new MerchantSystemLogsModel { Data1 = apps, Data2 = Helpers2.Now(), Data3 = Helpers2.LocalIp(), Data4 = BootStrap.AccessKey });
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, nameof(IntegradorActions), nameof(SetLog), false);
                return false;
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using integradorcore.Application;
using ServiceStack;

namespace Integrador.Support
{
    internal class AppPaths
    {
        internal App.ConnectionSettings Settings;
        internal ServerSettings Runtime;
        internal string BaseDirectory;
        internal string DataFilePath;
        internal string LogFilePath;
        internal string StateFilePath;

        /// <summary>
        /// The paths are built by concatenation, and GetDirectoryName returns no trailing
        /// separator. Each ConfigString value must therefore start with one. Settings and Runtime
        /// stay null.
        /// </summary>
        public AppPaths()
        {
            BaseDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            Logger.WriteLine(StringTable.Get(79289) + BaseDirectory);
            DataFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringOne;
            Logger.WriteLine(StringTable.Get(79310) + DataFilePath);
            LogFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringThree;
            Logger.WriteLine(StringTable.Get(79333) + LogFilePath);
            StateFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringTwo;
            Logger.WriteLine(StringTable.Get(79372) + StateFilePath);
            Logger.WriteLine(StringTable.Get(79409));
        }

        /// <summary>
        /// Loads the installation's settings (the JSON file at DataFilePath) into Settings. A
        /// missing file throws.
        /// </summary>
        internal object All()
        {
            Settings = File.ReadAllText(DataFilePath).FromJson<App.ConnectionSettings>();
            return Settings;
        }

        /// <summary>
        /// Ends the other Mono processes that run this same installation (the same entry assembly),
        /// never the current one. False when one of them could not be ended.
        /// </summary>
        internal bool KillMonoProcessByPath()
        {
            string entryAssembly = Assembly.GetEntryAssembly().Location;
            int currentProcess = Process.GetCurrentProcess().Id;
            bool ended = true;
            foreach (Process process in Process.GetProcesses())
            {
                bool runsEntryAssembly;
                try
                {
                    // Mono maps the assembly it runs, under its full path.
                    runsEntryAssembly = process.ProcessName.StartsWith("mono") && File.ReadLines("/proc/" + process.Id + "/maps").Any(line => line.EndsWith(" " + entryAssembly));
                }
                catch (Exception)
                {
                    continue;
                }
                if (process.Id == currentProcess || !runsEntryAssembly)
                    continue;
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (Exception ex)
                {
                    Logger.WriteLine(ex.Message);
                    ended = false;
                }
            }
            return ended;
        }

        /// <summary>
        /// Deletes the server parameters file (Settings.ConfigStringFive) when the server it names
        /// is this machine, by one of its IPv4 addresses.
        /// </summary>
        internal void DeleteConfigurationByIPV4IP()
        {
            string parametersFile = Path.Combine(RestGateway2.GetPublicIntegradorDir(), Integrador.Support.Settings.ConfigStringFive);
            if (!File.Exists(parametersFile))
                return;
            var parameters = File.ReadAllText(parametersFile).FromJson<ServerSettings>();
            var addresses = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Select(a => a.Address.ToString());
            if (addresses.Contains(parameters.IpServer))
                File.Delete(parametersFile);
        }
    }
}

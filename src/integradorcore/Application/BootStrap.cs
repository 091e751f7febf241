/*
 * Starts the integration service by platform: Unix or MacOSX takes StartLinux, anything else takes
 * StartWindows. Both paths load ports, obtain the machine access key, align the stored merchant
 * key with it and load integrator settings. Once a local machine record exists, they launch
 * recurring background jobs and return that record as JSON. The Linux path also resets the state
 * file and stops when KillMonoProcessByPath fails. It seeds a merchant record from AppPaths
 * settings when none is stored, and it starts the listening server and a Watcher. DatabaseHandler,
 * FiscalCallHandler, AccessKey, LogPath and MerchantConfig are static state assigned during these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using GizminNetworks.Connections;
using Integrador.Support;
using integradorcore.Helpers;
using integradorcore.IntegradorProcess;
using integradorcore.Models;
using ServiceStack;
using ServiceStack.Text;
using Component = integradorcore.Models.Component;

namespace integradorcore.Application
{
    public partial class BootStrap
    {
        /// <summary>
        /// Returns one of four results: the local machine JSON on success, null when no local
        /// machine record loads, an empty string when the Linux process check fails, or a
        /// string-table error text when the Windows start throws.
        /// </summary>
        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public static string StartIntegrador()
        {

            Logger.WriteLine(StringTable.Get(79472));

            // StartWindows replaces this instance after starting the database, so only the Linux
            // path keeps it.
            DatabaseHandler = new MerchantSystemsService(IsJsonLocation: true);

            var ApplicationOperationalSystem = Environment.OSVersion.Platform;

            if (ApplicationOperationalSystem == PlatformID.Unix ||
                ApplicationOperationalSystem == PlatformID.MacOSX)
            {
                LogPath = StringTable.Get(79521);
                Logger.WriteLine(StringTable.Get(79532));
                return StartLinux();
            }
            else
            {
                LogPath = StringTable.Get(79565);
                return StartWindows();
            }
        }

        internal static string StartLinux()
        {
            FiscalCallHandler = new AppPaths();

            try
            {
                // Clearing the file first means later appends by ExitLinuxFile start from an empty
                // file. A delete failure is only logged and startup continues.
                File.Delete(FiscalCallHandler.StateFilePath);
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, StringTable.Get(79580), StringTable.Get(79599), false);
            }

            // On a false result, startup is abandoned. The file at BaseDirectory plus
            // ConfigStringOne is deleted, messages are logged, a marker is appended to the state
            // file and an empty string is returned.
            if (!FiscalCallHandler.KillMonoProcessByPath())
            {
                File.Delete(FiscalCallHandler.BaseDirectory + Settings.ConfigStringOne);
                Logger.WriteLine(StringTable.Get(79642) + Settings.ConfigStringThree.Replace(StringTable.Get(52566), ""));
                Logger.WriteLine("");
                Logger.WriteLine(StringTable.Get(79691));
                Logger.WriteLine(StringTable.Get(79738));
                Logger.WriteLine("");
                ExitLinuxFile();
                return "";
            }
            var files = FiscalCallHandler.All();

            // Resets the ports to their defaults and applies any saved overrides before the server
            // starts listening.
            LoadPorts();

            Logger.WriteLine(StringTable.Get(79813));

            // ServerInformation caches a non-null key, so repeated starts in one process reuse the
            // same value.
            var DefinedSIAppAccessKey = ServerInformation.GetAppAccessKey();
            AccessKey = DefinedSIAppAccessKey;

            var MerchantConfigJson = DatabaseHandler.GetMerchantSystem();
            if (MerchantConfigJson != null)
            {
                // The stored key is rewritten only when it is non-empty and differs after
                // trimming. An empty stored key is left untouched.
                if (!string.IsNullOrEmpty(MerchantConfigJson.MerchantIntegradorKey))
                {
                    if (!MerchantConfigJson.MerchantIntegradorKey.Trim().Equals(DefinedSIAppAccessKey))
                    {
                        DatabaseHandler.UpdateMerchantIntegradorKey(DefinedSIAppAccessKey);
                    }
                }
            }
            
            if (MerchantConfigJson == null)
            {
                Logger.WriteLine(StringTable.Get(79870));
                // The same acFile and nomeAc values fill both the plain and the Terminal fields.
                // Folder paths are left empty and isServer is set to true.
                var mjson = new MerchantJson
                {
                    ie = FiscalCallHandler.Settings.ie,
                    cnpj = FiscalCallHandler.Settings.cnpj,
                    cnpjSH = FiscalCallHandler.Settings.cnpjSh,
                    hashSH = FiscalCallHandler.Settings.LinuxKey,
                    isServer = true,
                    nomeAC = FiscalCallHandler.Settings.nomeAc,
                    danfeFolder = "",
                    logFolder = "",
                    ACFilePath = FiscalCallHandler.Settings.acFile,
                    inputFolder = FiscalCallHandler.Settings.inputFolder,
                    chaveAcesso = DefinedSIAppAccessKey,
                    outputFolder = FiscalCallHandler.Settings.outputFolder,
                    logFolderPath = "",
                    danfeFolderPath = "",
                    fileInputFolder = "",
                    ComponentsInUse = "",
                    outputFolderPath = "",
                    integradorFolderPath = "",
                    inputFolderTerminal = FiscalCallHandler.Settings.inputFolderTerminal,
                    outputFolderTerminal = FiscalCallHandler.Settings.outputFolderTerminal,
                    caminhoACTerminal = FiscalCallHandler.Settings.acFile,
                    nomeACTerminal = FiscalCallHandler.Settings.nomeAc
                };

                var merchant = mjson;

                // The record is stored as serialized JSON; the returned Response is not inspected.
                var Response = DatabaseHandler.SaveIntegradorSettings(JsonSerializer.SerializeToString(merchant), true);
            }
            
            Logger.WriteLine(StringTable.Get(79917));

            DatabaseHandler.GetIntegradorSettings();

            // A null LocalMachine ends startup here, before the server, watcher or jobs are
            // started.
            if (DatabaseHandler.LocalMachine == null)
            {
                Logger.WriteLine(StringTable.Get(79966));
                return null;
            }

            Server.ListeningServer("", "");

            // The watcher runs on a thread-pool task, so startup does not wait for it.
            Task.Run(() =>
            {
                Logger.WriteLine(StringTable.Get(260296));
                var watcher = new Watcher();
                watcher.Run();
            });

            StartBackgroundJobs();

            return DatabaseHandler.LocalMachine.ToJson();
        }

        internal static string StartWindows()
        {
            try
            {
                // The list is recreated on every Windows start, discarding earlier names.
                ActiveModuleNames = new List<string>();
                LoadPorts();

                // Blocks until the database start completes, so the merchant service below is
                // created only afterwards.
                SqliteDatabase.Execute(SqliteDatabase.StartLib, null, 30).Wait();

                DatabaseHandler = new MerchantSystemsService(IsJsonLocation: true);

                var DefinedSIAppAccessKey = ServerInformation.GetAppAccessKey();
                AccessKey = DefinedSIAppAccessKey;

                var MerchantConfigJson = DatabaseHandler.GetMerchantSystem();
                if (MerchantConfigJson != null)
                {
                    if (!string.IsNullOrEmpty(MerchantConfigJson.MerchantIntegradorKey))
                    {
                        if (!MerchantConfigJson.MerchantIntegradorKey.Trim().Equals(DefinedSIAppAccessKey))
                        {
                            DatabaseHandler.UpdateMerchantIntegradorKey(DefinedSIAppAccessKey);
                        }
                    }
                }

                DatabaseHandler.GetIntegradorSettings();
                
                // The failure leaves a file in the public integrator folder. Its name carries the
                // current time as yyyy-MM-dd HH-mm-ss, and it holds Settings.ServerEndpoints; the
                // method then returns null.
                if (DatabaseHandler.LocalMachine == null)
                {
                    var filename = string.Format("ErroIntegradorRemoto_{0:yyyy-MM-dd HH-mm-ss}.txt", DateTime.Now);
                    var sw = new StreamWriter(Path.Combine(RestGateway2.GetPublicIntegradorDir(), filename));
                    sw.WriteLine(Settings.ServerEndpoints);
                    sw.Close();
                    return null;
                }

                // Only the Windows path fills MerchantConfig, by parsing the stored MerchantJSON.
                MerchantConfig = DatabaseHandler.LocalMachine.MerchantJSON.FromJson<MerchantJson>();

                StartBackgroundJobs();

                return DatabaseHandler.LocalMachine.ToJson();
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.ToJson(), StringTable.Get(79580), StringTable.Get(80156), false);
                return StringTable.Get(80209);
            }
        }

        public static string GetComponentsJson(bool? updateFromApi = false)
        {
            return Components.ToJson();
        }

        public static List<Component> GetComponents()
        {
            return Components;
        }

        public static Response SaveIntegradorMerchant(string merchantJson)
        {
            // Uses a separate MerchantSystemsService instance rather than the shared
            // DatabaseHandler.
            var dblocation = new MerchantSystemsService(IsJsonLocation: true);

            var response = dblocation.SaveIntegradorSettings(merchantJson, true);
            return response;
        }

        public static string GetIntegradorFileExit()
        {
            var assemblyFolderPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // Plain concatenation with no separator added, so ConfigStringTwo must begin with its
            // own path separator.
            var fileExitPath = assemblyFolderPath + Settings.ConfigStringTwo;
            return fileExitPath;
        }

        internal static void LoadPorts()
        {
            try
            {
                // The defaults are 11119 and 11118 with an empty IpServer. They stay in place when
                // the parameters file is absent. When the file exists, only Porta and
                // PortaTerminal are copied from it.
                Settings.Porta = 11119;
                Settings.PortaTerminal = 11118;
                Settings.IpServer = "";

                string parametersDirectory = Path.Combine(RestGateway2.GetPublicIntegradorDir(), Settings.ConfigStringFive);

                if (!File.Exists(parametersDirectory))
                {
                    return;
                }

                var parameters = File.ReadAllText(parametersDirectory).FromJson<ServerSettings>();

                Settings.Porta = parameters.Porta;
                Settings.PortaTerminal = parameters.PortaTerminal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // Read or parse errors are printed and rethrown. StartWindows catches them; on the
                // Linux path they reach the caller of StartIntegrador.
                throw;
            }
        }

        public static object CheckConnections()
        {
            try
            {
                bool isCollector = Connection.Listening(ConnectionType.Collector);
                bool isDist = Connection.Listening(ConnectionType.Dist);
                // True only when both Collector and Dist are listening and at least one local
                // listener exists; otherwise false.
                bool isTCPCollectorOrTCPDist = isCollector && isDist ? Connection.AllExistingLocalListeners().Count > 0 : false;
                var allExistingLocalListeners = Connection.AllExistingLocalListeners();
                var teste = new string[allExistingLocalListeners.Count];
                for (int i = 0; i < allExistingLocalListeners.Count; i++)
                {
                    teste[i] = allExistingLocalListeners[i].ToString();
                }

                // The result is an anonymous object holding the three flags and one string per
                // local listener.
                return new { isCollector, isDist, isTCPCollectorOrTCPDist, teste };
            }
            catch (Exception ex)
            {
                // On failure, the exception object itself is returned inside the anonymous result.
                return new { status = false, exception = ex };
            }
        }


        public static void ExitLinuxFile()
        {
            // StartLinux deletes this state file at startup, so the marker describes only the
            // current run.
            File.AppendAllText(FiscalCallHandler.StateFilePath, StringTable.Get(80222));
        }

        public static void ConfigServer()
        {
            new AppPaths().DeleteConfigurationByIPV4IP();
        }
        
        /// <summary>
        /// StartMainTask runs once at once. Every other job loops forever and sleeps before each
        /// run, so its first run comes one full interval after startup: 5, 15, 20, 25, 30, 32 and
        /// 34 minutes respectively.
        /// </summary>
        private static void StartBackgroundJobs()
        {
            try
            {
                Task.Run(() =>
                {
                    Helpers2.StartMainTask();
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(300000);
                        Helpers2.StartAttemptSendTask();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(900000);
                        var log = IntegradorActions.SetLog();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(1200000);
                        Helpers2.StartDownloadTablesTask();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(1500000);
                        Helpers2.StartCheckAuthenticationTask();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(1800000);
                        Helpers2.StartCheckServerUpdateTask();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(1920000);
                        Helpers2.StartDatabaseMaintenanceTask();
                    }
                });

                Task.Run(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(2040000);
                        Helpers2.RunSAVETask();
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.LogText(StringTable.Get(80233) + ex.Message, StringTable.Get(79580), StringTable.Get(80302), false);
            }
        }
    }
}

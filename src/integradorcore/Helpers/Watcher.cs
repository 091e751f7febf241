/*
 * Watches input folders for new XML files and hands each one to IntegradorProcess.ProcessFile
 * together with an output folder. Run watches the input folder from the server settings and reacts
 * to both created and renamed files. RunWindows takes its input folder from merchant info and
 * reacts only to created files, loading the merchant info again on each event to get the output
 * folder. The watchers sit in static fields, so they keep raising events after these methods
 * return.
 */
using System.IO;
using System.Security.Permissions;
using ServiceStack;
using Integrador.Support;
using integradorcore.Models;
using integradorcore.Application;
using integradorcore.IntegradorProcess;

namespace integradorcore.Helpers
{
    public class Watcher
    {
        const string MSG_FILE_ADDED_INPUT = "Capturado arquivo pasta Input: ";
        const string CLASS = "Watcher";
        const string METHOD = "OnChangedWindows";
        const string TYPE = "SERVER";

        /// <summary>
        /// The running watchers are kept here, so they live on after Run and RunWindows return.
        /// </summary>
        private static FileSystemWatcher watcher, watcherWindows;

        public Watcher()
        {
        }

        public void Run()
        {
            Logger.WriteLine("Pasta Watcher: " + BootStrap.FiscalCallHandler.Settings.inputFolder);
            // Only the folder itself is watched, not its subfolders.
            watcher = new FileSystemWatcher
            {
                Path = BootStrap.FiscalCallHandler.Settings.inputFolder,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size,
            };
            watcher.Filter = "*.xml";
            watcher.Created += OnChanged;
            watcher.Renamed += OnChanged;
            // Enabled only after the handlers are attached, so no event is raised before there is
            // a handler for it; the handlers then run on thread-pool threads.
            watcher.EnableRaisingEvents = true;
        }

        public void RunWindows()
        {
            MerchantJson merchant = new MerchantSystemsService(false).ObterMerchantInfo(StringTable.Get(48939)).MerchantJSON.FromJson<MerchantJson>();
            watcherWindows = new FileSystemWatcher
            {
                Path = merchant.inputFolder,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size,
                Filter = "*.xml"
            };
            watcherWindows.Created += OnChangedWindows;
            watcherWindows.EnableRaisingEvents = true;
        }

        private static void OnChanged(object source, FileSystemEventArgs e)
        {
            Logger.WriteLine("OnChangedServer: " + e.FullPath);
            Logger.WriteLine("Pasta Output: " + BootStrap.FiscalCallHandler.Settings.outputFolder);
            string ret = new IntegradorProcess.IntegradorProcess().ProcessFile(e.FullPath, BootStrap.FiscalCallHandler.Settings.outputFolder);
        }

        private static void OnChangedWindows(object source, FileSystemEventArgs e)
        {
            Logger.LogText(StringTable.Get(75147) + e.FullPath, StringTable.Get(75210), StringTable.Get(75225), false);
            // The output folder is read again for each file, so a change in merchant info applies
            // without restarting the watcher.
            MerchantJson r = new MerchantSystemsService(true).ObterMerchantInfo(StringTable.Get(48939)).MerchantJSON.FromJson<MerchantJson>();
            new IntegradorProcess.IntegradorProcess().ProcessFile(e.FullPath, r.outputFolder);
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using integradorcore.Application;

namespace Integrador.Support
{
    /// <summary>
    /// The integrator's one logger. Every line goes to the log file of the day (LogFilePrefix plus
    /// the date) in the folder BootStrap.LogPath names, under the integrator's data folder. The
    /// one-line names also write to the console; the others only when asked.
    /// </summary>
    internal static class Logger
    {
        private static readonly object SyncRoot = new object();

        internal static void WriteLine(string message)
        {
            Console.WriteLine(message);
            Write(message);
        }

        internal static void LogText(string message, string origin, string method, bool console)
        {
            string line = string.Format("[{0}] [{1}] {2}", origin, method, message);
            if (console)
                Console.WriteLine(line);
            Write(line);
        }

        internal static void WriteFileLogs(string message, string origin, string method, bool console) => LogText(message, origin, method, console);

        internal static void SaveLogError(string message, string origin, string method, bool console) => LogText(message, origin, method, console);

        /// <summary>
        /// With a level this is LogText; without one it is a plain line.
        /// </summary>
        internal static void Log(string message, string origin = null, string level = null, bool console = false)
        {
            if (level == null)
                WriteLine(message);
            else
                LogText(message, origin, level, console);
        }

        private static void Write(string line)
        {
            lock (SyncRoot)
            {
                string folder = Path.Combine(RestGateway2.GetPublicIntegradorDir(), BootStrap.LogPath ?? "");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, Settings.LogFilePrefix + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".txt");
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line + Environment.NewLine);
            }
        }
    }
}

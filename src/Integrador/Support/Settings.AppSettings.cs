using System;
using System.Collections.Generic;
using System.IO;
using ServiceStack;

namespace Integrador.Support
{
    internal partial class Settings
    {
        internal const string SettingsFileName = "integradorcore.json";

        /// <summary>
        /// A value of the settings file that ships beside integradorcore.dll. An environment
        /// variable of the same name takes its place, so a run or a test can point it elsewhere.
        /// </summary>
        internal static string AppSettings(string key)
        {
            string value = Environment.GetEnvironmentVariable(key);
            if (value == null)
                SettingsFile.Values.TryGetValue(key, out value);
            return value;
        }

        internal static string GetServerRestUrl()
        {
            return AppSettings("ServerRestUrl");
        }

        /// <summary>
        /// Kept in its own type, so the file is read on first use whatever order Settings' static
        /// fields are initialized in.
        /// </summary>
        private static class SettingsFile
        {
            internal static readonly Dictionary<string, string> Values = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), SettingsFileName)).FromJson<Dictionary<string, string>>();
        }
    }
}

using System.IO;
using System.Reflection;
using integradorcore.Application;

namespace Integrador.Support
{
    internal class AppPaths
    {
        internal ComponentFile Settings;
        internal RuntimeConfig Runtime;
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
            Logger.bmt(StringTable.im(79289) + BaseDirectory);
            DataFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringOne;
            Logger.bmt(StringTable.im(79310) + DataFilePath);
            LogFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringThree;
            Logger.bmt(StringTable.im(79333) + LogFilePath);
            StateFilePath = BaseDirectory + Integrador.Support.Settings.ConfigStringTwo;
            Logger.bmt(StringTable.im(79372) + StateFilePath);
            Logger.bmt(StringTable.im(79409));
        }
    }
}

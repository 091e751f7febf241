namespace Integrador.Support
{
    internal static class ModuleIdentifiers
    {
        /// <summary>
        /// Private const, so it is visible only inside this class.
        /// </summary>
        private const string ProgramIdentifier = "integradorMFE.Prg.Cz";

        /// <summary>
        /// Reports a module message through the logger under this program's identifier.
        /// </summary>
        internal static void Report(string message, bool console)
        {
            Logger.LogText(message, ProgramIdentifier, nameof(Report), console);
        }
    }
}

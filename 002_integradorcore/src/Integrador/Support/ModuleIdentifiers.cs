namespace Integrador.Support
{
    internal static class ModuleIdentifiers
    {
        /// <summary>
        /// Private const, so it is visible only inside this class.
        /// </summary>
        private const string ProgramIdentifier = "integradorMFE.Prg.Cz";
    }
}

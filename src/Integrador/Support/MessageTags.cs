/*
 * Constant tag names for messages: parameter entries with a name and a value, the method called,
 * and session, data, data-version, state-code and identifier fields.
 */
namespace Integrador.Support
{
    internal static class MessageTags
    {
        public const string ParametersTag = "Parametros";
        public const string NameTag = "Nome";
        public const string ValueTag = "Valor";
        public const string MethodTag = "Metodo";
        /// <summary>
        /// These values are upper-case, unlike the tags above, so matching must use the exact
        /// spelling.
        /// </summary>
        public const string SessionNumberTag = "NUMEROSESSAO";
        public const string DataTag = "DADOS";
        public const string DataVersionTag = "VERSAODADOS";
        public const string StateCodeTag = "CUF";
        public const string IdentifierTag = "Identificador";
    }
}

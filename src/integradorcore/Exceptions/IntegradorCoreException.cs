using System;

namespace integradorcore.Exceptions
{
    /// <summary>
    /// Exceção base para erros do Integrador Core
    /// </summary>
    public class IntegradorCoreException : Exception
    {
        /// <summary>
        /// Construtor da exceção do Integrador Core
        /// </summary>
        /// <param name="message">Mensagem de erro</param>
        public IntegradorCoreException(string message) : base(message)
        {
        }

        /// <summary>
        /// Construtor da exceção do Integrador Core
        /// </summary>
        /// <param name="message">Mensagem de erro</param>
        /// <param name="exception">Exceção interna</param>
        public IntegradorCoreException(string message, Exception exception) : base(message, exception)
        {
        }
    }
}

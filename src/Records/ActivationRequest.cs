/*
 * Holds three values fixed at construction, each of its own generic type, and returns them through
 * get-only properties; nothing is checked or converted.
 */
namespace Records
{
    /// <summary>
    /// This is an immutable record for a command that carries only the session fields.
    /// </summary>
    internal sealed class ActivationRequest<T0, T1, T2>
    {
        /// <summary>
        /// These fields are hidden from the debugger's variable windows, so their values show only
        /// through the properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;

        /// <summary>
        /// DebuggerHidden keeps the debugger from stopping in this constructor.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public ActivationRequest(T0 code, T1 NumSessao, T2 CodAtivacao)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        /// <summary>
        /// NumSessao returns sessionNumber and CodAtivacao returns activationCode, the fields set
        /// from the constructor arguments of the same names.
        /// </summary>
        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }
    }
}

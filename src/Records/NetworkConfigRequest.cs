/*
 * Holds six values of independent generic types, set once by the constructor and returned by
 * get-only properties. Nothing overrides Equals, so equality is by reference.
 */
namespace Records
{
    /// <summary>
    /// This is an immutable record for an activation that names the sub-command, tax id and state code.
    /// </summary>
    internal sealed class NetworkConfigRequest<T0, T1, T2, T3, T4, T5>
    {
        /// <summary>
        /// The debugger's variable windows don't list these fields; the properties show their
        /// values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 subCommand;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 taxId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T5 stateCode;

        /// <summary>
        /// Unlike the other request records, the sub-command comes third and the activation code
        /// fourth. A positional call written like theirs would swap the two, and nothing checks the
        /// values.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public NetworkConfigRequest(T0 code, T1 NumSessao, T2 SubComando, T3 CodAtivacao, T4 CNPJ, T5 CUF)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.subCommand = SubComando;
           this.activationCode = CodAtivacao;
           this.taxId = CNPJ;
           this.stateCode = CUF;
        }

        public T0 Code
        {
            get
            {
                return this.code;
            }
        }

        public T1 NumSessao
        {
            get
            {
                return this.sessionNumber;
            }
        }

        /// <summary>
        /// SubComando returns subCommand, the third constructor argument.
        /// </summary>
        public T2 SubComando
        {
            get
            {
                return this.subCommand;
            }
        }

        public T3 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        /// <summary>
        /// CNPJ returns taxId and CUF returns stateCode, both stored exactly as passed.
        /// </summary>
        public T4 CNPJ
        {
            get
            {
                return this.taxId;
            }
        }

        public T5 CUF
        {
            get
            {
                return this.stateCode;
            }
        }
    }
}

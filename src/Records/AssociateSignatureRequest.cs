/*
 * Holds five values of independent generic types, set once by the constructor and read back
 * through get-only properties. Equals isn't overridden, so two instances with equal values still
 * compare unequal.
 */
namespace Records
{
    /// <summary>
    /// This is an immutable record associating the signature of the taxpayer and software house tax ids.
    /// </summary>
    internal sealed class AssociateSignatureRequest<T0, T1, T2, T3, T4>
    {
        /// <summary>
        /// All five fields are kept out of the debugger's variable windows; inspect the properties
        /// instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 taxId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 signature;

        /// <summary>
        /// Arguments are stored in the order given, with no null or format check, and the debugger
        /// doesn't stop in this constructor.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public AssociateSignatureRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 CNPJValue, T4 AssinaturaCNPJs)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.taxId = CNPJValue;
           this.signature = AssinaturaCNPJs;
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

        public T2 CodAtivacao
        {
            get
            {
                return this.activationCode;
            }
        }

        /// <summary>
        /// CNPJValue returns taxId and AssinaturaCNPJs returns signature, so these field names
        /// differ from the property names a caller uses.
        /// </summary>
        public T3 CNPJValue
        {
            get
            {
                return this.taxId;
            }
        }

        public T4 AssinaturaCNPJs
        {
            get
            {
                return this.signature;
            }
        }
    }
}

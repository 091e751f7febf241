/*
 * Holds four values, each of its own generic type, set once by the constructor and returned
 * unchanged by get-only properties.
 */
namespace Records
{
    /// <summary>
    /// This is an immutable record carrying the ICP-Brasil certificate to communicate.
    /// </summary>
    internal sealed class CertificateRequest<T0, T1, T2, T3>
    {
        /// <summary>
        /// These fields are hidden from the debugger's variable windows, so read them through the
        /// properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 certificate;

        /// <summary>
        /// Each argument goes into one field with no check, and the debugger steps over this
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public CertificateRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 Certificado)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.certificate = Certificado;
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
        /// Certificado returns certificate, the fourth constructor argument, unchanged and typed as
        /// T3.
        /// </summary>
        public T3 Certificado
        {
            get
            {
                return this.certificate;
            }
        }
    }
}

/*
 * Holds five values, each of its own generic type, fixed at construction and exposed through
 * get-only properties. The class is sealed and doesn't override Equals, so equality is by
 * reference.
 */
namespace Records
{
    /// <summary>
    /// This is an immutable record for cancelling the last sale, identified by its access key.
    /// </summary>
    internal sealed class CancelSaleRequest<T0, T1, T2, T3, T4>
    {
        /// <summary>
        /// The debugger doesn't list these fields; their values appear through the matching
        /// properties.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 code;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 sessionNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 activationCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 accessKey;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 cancellationData;

        /// <summary>
        /// Stores each argument as given; none is validated, so null or empty values pass straight
        /// through.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public CancelSaleRequest(T0 code, T1 NumSessao, T2 CodAtivacao, T3 Chave, T4 DadosCancelamento)
        {
           this.code = code;
           this.sessionNumber = NumSessao;
           this.activationCode = CodAtivacao;
           this.accessKey = Chave;
           this.cancellationData = DadosCancelamento;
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
        /// Chave returns accessKey and DadosCancelamento returns cancellationData, the fields set
        /// from those constructor arguments.
        /// </summary>
        public T3 Chave
        {
            get
            {
                return this.accessKey;
            }
        }

        public T4 DadosCancelamento
        {
            get
            {
                return this.cancellationData;
            }
        }
    }
}

/*
 * Defines carriers for response and payment data. ResponseStatus and the two RequestBase-derived
 * classes are open get/set bags. PaymentStatusSummary is fixed at construction from a payment id
 * and an EnumStatusPagamento value, and exposes them read-only together with a message computed
 * from the same status.
 */
using System.ComponentModel.DataAnnotations;
using Integrador.Support;

namespace Integrador.Support
{
    class ResponseStatus
    {
        private string id;
        private string messageText;
        private string statusValue;
        private string requestId;
        private string rawStatus;

        public ResponseStatus()
        {


        }

        public string Id { get => id; set => id = value; }
        public string message { get => messageText; set => messageText = value; }
        public string Status { get => statusValue; set => statusValue = value; }

        public string request_id { get => requestId; set => requestId = value; }
        /// <summary>
        /// C# is case-sensitive, so Status and status are two separate properties backed by
        /// different fields, and setting one leaves the other unchanged.
        /// </summary>
        public string status { get => rawStatus; set => rawStatus = value; }
    }

    partial class PaymentStatusSummary
    {
        private readonly int idPagamento;
        private string mensagem;
        private readonly string statusPagamento;

        public PaymentStatusSummary(int id, integradorcore.InternalComponents.VFPe.Models.EnumStatusPagamento status)
        {
            idPagamento = id;
            // This stores the enum as text: a defined member yields its name, and a numeric value
            // with no defined member yields its digits.
            statusPagamento = status.ToString();
            // The message is set once here, through ajv, from the same status value; the private
            // setter stops outside code from changing it afterwards.
            Mensagem = ajv(status);
        }

        public int IdPagamento
        {
            get
            {
                return idPagamento;
            }
        }

        public string Mensagem { get => mensagem; private set => mensagem = value; }
        public string StatusPagamento
        {
            get
            {
                return statusPagamento;
            }
        }
    }

    /// <summary>
    /// Every field, including Parcelas, ValorPagamento and IdFila, is kept as text with no parsing
    /// or format checks.
    /// </summary>
    class CardPaymentDetails : RequestBase
    {
        private string codigoAutorizacao;
        private string bin;
        private string donoCartao;
        private string dataExpiracao;
        private string instituicaoFinanceira;
        private string parcelas;
        private string ultimosQuatroDigitos;
        private string codigoPagamento;
        private string valorPagamento;
        private string idFila;
        private string tipo;

        public CardPaymentDetails()
        {


        }

        public string CodigoAutorizacao { get => codigoAutorizacao; set => codigoAutorizacao = value; }
        public string Bin { get => bin; set => bin = value; }
        public string DonoCartao { get => donoCartao; set => donoCartao = value; }
        public string DataExpiracao { get => dataExpiracao; set => dataExpiracao = value; }
        public string InstituicaoFinanceira { get => instituicaoFinanceira; set => instituicaoFinanceira = value; }
        public string Parcelas { get => parcelas; set => parcelas = value; }
        public string UltimosQuatroDigitos { get => ultimosQuatroDigitos; set => ultimosQuatroDigitos = value; }
        public string CodigoPagamento { get => codigoPagamento; set => codigoPagamento = value; }
        public string ValorPagamento { get => valorPagamento; set => valorPagamento = value; }
        public string IdFila { get => idFila; set => idFila = value; }
        public string Tipo { get => tipo; set => tipo = value; }
    }

    /// <summary>
    /// Pairs an integer queue id with a Cnpj string and validates neither, so a default instance
    /// has IdFila 0 and a null Cnpj.
    /// </summary>
    class ValidatorQueueItem : RequestBase
    {
        private int idFila;
        private string cnpj;

        public ValidatorQueueItem()
        {

        }
        public int IdFila { get => idFila; set => idFila = value; }
        public string Cnpj { get => cnpj; set => cnpj = value; }




    }
}

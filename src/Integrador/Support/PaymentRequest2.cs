/*
 * Carries the data of a payment request, derived from RequestBase, with DataAnnotations [Required]
 * attributes whose Portuguese messages name each field. The attributes take effect only when a
 * validator is run over the object. The resulting ValidationResult list has the shape
 * PaymentValidationException accepts, which turns each ErrorMessage into an entry of
 * ErrosValidacao.
 */
using Integrador.Support;
using System;
using System.ComponentModel.DataAnnotations;

namespace Integrador.Support
{
    class PaymentRequest2 : RequestBase
    {
        private int id;
        private Guid chaveRequisicao;
        private int estabelecimento;
        private string serialPos;
        private string cnpj;
        private decimal icmsBase;
        private decimal valorTotalVenda;
        private int idFilaValidador;
        private string tipoMaquina;
        private bool habilitarMultiplosPagamentos;
        private bool habilitarControleAntiFraude;
        private string codigoMoeda;
        private string enderecoIP;
        private string origemPagamento;
        private bool emitirCupomNFCE;
        private string messageText;


        public PaymentRequest2()
        {

        }

        public int Id { get => id; set => id = value; }
        /// <summary>
        /// [Required] fails only on null, or on an empty or whitespace string. On value-type
        /// properties such as this Guid and the int, decimal and bool ones below, it never fails:
        /// Guid.Empty, 0 and false all pass.
        /// </summary>
        [Required(ErrorMessage = "O campo Pagamento.ChaveeRquisicao é obrigatório")]
        public Guid ChaveRequisicao { get => chaveRequisicao; set => chaveRequisicao = value; }
        [Required(ErrorMessage = "O campo Pagamento.Estabelecimento é obrigatório")]
        public int Estabelecimento { get => estabelecimento; set => estabelecimento = value; }
        /// <summary>
        /// For the string properties SerialPos, Cnpj and CodigoMoeda, null, empty and
        /// whitespace-only values are rejected with the message given.
        /// </summary>
        [Required(ErrorMessage = "O campo Pagamento.SerialPos é obrigatório")]
        public string SerialPos { get => serialPos; set => serialPos = value; }
        [Required(ErrorMessage = "O campo Pagamento.Cnpj é obrigatório")]
        public string Cnpj { get => cnpj; set => cnpj = value; }

        /// <summary>
        /// Decimal values are not range-checked, so a zero or negative IcmsBase or ValorTotalVenda
        /// passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo Pagamento.IcmsBase é obrigatório")]
        public decimal IcmsBase { get => icmsBase; set => icmsBase = value; }
        [Required(ErrorMessage = "O campo Pagamento.ValorTotalVenda é obrigatório")]
        public decimal ValorTotalVenda { get => valorTotalVenda; set => valorTotalVenda = value; }
        /// <summary>
        /// IdFilaValidador, TipoMaquina, EnderecoIP, OrigemPagamento and message carry no attribute
        /// and are never checked.
        /// </summary>
        public int IdFilaValidador { get => idFilaValidador; set => idFilaValidador = value; }
        public string TipoMaquina { get => tipoMaquina; set => tipoMaquina = value; }
        [Required(ErrorMessage = "O campo Pagamento.HabilitarMultiplosPagamentos é obrigatório")]
        public bool HabilitarMultiplosPagamentos { get => habilitarMultiplosPagamentos; set => habilitarMultiplosPagamentos = value; }
        [Required(ErrorMessage = "O campo Pagamento.HabilitarControleAntiFraude é obrigatório")]
        public bool HabilitarControleAntiFraude { get => habilitarControleAntiFraude; set => habilitarControleAntiFraude = value; }
        [Required(ErrorMessage = "O campo Pagamento.CodigoMoeda é obrigatório")]
        public string CodigoMoeda { get => codigoMoeda; set => codigoMoeda = value; }
        public string EnderecoIP { get => enderecoIP; set => enderecoIP = value; }
        public string OrigemPagamento { get => origemPagamento; set => origemPagamento = value; }
        [Required(ErrorMessage = "O campo Pagamento.EmitirCupomNFCE é obrigatório")]
        public bool EmitirCupomNFCE { get => emitirCupomNFCE; set => emitirCupomNFCE = value; }
        public string message { get => messageText; set => messageText = value; }
    }
}

/*
 * Implements IDocumentProcessor and declares upper-case key names for payment fields. The eleven
 * keys match the ten PaymentRequest2 properties marked [Required] plus OrigemPagamento, each
 * written as the property name in capitals.
 */
using Integrador.Support;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace Integrador.Support
{
    class PaymentXmlReader : IDocumentProcessor
    {

        private const string ChaveRequisicaoKey = "CHAVEREQUISICAO";
        private const string EstabelecimentoKey = "ESTABELECIMENTO";
        private const string SerialPosKey = "SERIALPOS";
        private const string CnpjKey = "CNPJ";
        private const string IcmsBaseKey = "ICMSBASE";
        private const string ValorTotalVendaKey = "VALORTOTALVENDA";
        private const string HabilitarMultiplosPagamentosKey = "HABILITARMULTIPLOSPAGAMENTOS";
        private const string HabilitarControleAntiFraudeKey = "HABILITARCONTROLEANTIFRAUDE";
        private const string CodigoMoedaKey = "CODIGOMOEDA";
        private const string EmitirCupomNfceKey = "EMITIRCUPOMNFCE";
        /// <summary>
        /// OrigemPagamento has no [Required] attribute in PaymentRequest2, unlike the other ten
        /// fields named here.
        /// </summary>
        private const string OrigemPagamentoKey = "ORIGEMPAGAMENTO";

        public PaymentXmlReader()
        {
        }
    }
}

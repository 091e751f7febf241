/*
 * Holds the upper-case field names that a card payment document processor works with, as private
 * string constants; being const, each value is fixed at compile time and copied into the code that
 * uses it.
 */
namespace Integrador.Support
{
	internal class CardPaymentParser : IDocumentProcessor
	{
		private const string CodigoAutorizacaoField = "CODIGOAUTORIZACAO";
		private const string BinField = "BIN";
		private const string DonoCartaoField = "DONOCARTAO";
		private const string DataExpiracaoField = "DATAEXPIRACAO";
		private const string InstituicaoFinanceiraField = "INSTITUICAOFINANCEIRA";
		private const string ParcelasField = "PARCELAS";
		private const string UltimosQuatroDigitosField = "ULTIMOSQUATRODIGITOS";
		private const string CodigoPagamentoField = "CODIGOPAGAMENTO";
		private const string ValorPagamentoField = "VALORPAGAMENTO";
		private const string IdFilaField = "IDFILA";
		private const string TipoField = "TIPO";
	}
}

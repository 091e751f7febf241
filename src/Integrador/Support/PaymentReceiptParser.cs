/*
 * Holds the upper-case field names for a payment receipt processor as private constants; IDFILA
 * and CNPJ have the same text as in the other parsers but are declared again here rather than
 * shared.
 */
namespace Integrador.Support
{
	internal class PaymentReceiptParser : IDocumentProcessor
	{
		private const string IdFilaField = "IDFILA";
		private const string ChaveAcessoField = "CHAVEACESSO";
		private const string CnpjField = "CNPJ";
		private const string NsuField = "NSU";
		private const string NumeroDeAprovacaoField = "NUMERODEAPROVACAO";
		private const string BandeiraField = "BANDEIRA";
		private const string AdquirenteField = "ADQUIRENTE";
		private const string NumeroDocumentoField = "NUMERODOCUMENTO";
		private const string ImpressaoFiscalField = "IMPRESSAOFISCAL";
		private const string MessageField = "MESSAGE";
	}
}

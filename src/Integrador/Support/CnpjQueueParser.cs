/*
 * Holds the CNPJ and IDFILA field names used by this processor as private constants.
 */
namespace Integrador.Support
{
	internal class CnpjQueueParser : IDocumentProcessor
	{
		private const string CnpjField = "CNPJ";
		private const string IdFilaField = "IDFILA";
	}
}

/*
 * Turns an XML request into a REST call. A shared static parser maps the input to
 * IntegradorNfecDataSend. The method name loses a one-character prefix when that character matches
 * a string-table entry, and the name is then matched against a chain of entries to choose one
 * RestGateway call, whose JSON string is returned. An unmatched name yields a formatted reply
 * carrying the session number and the raw method. Failures from parsing or the gateway are logged
 * and returned as a formatted string rather than rethrown.
 */
using integradorcore.InternalComponents.Common;
using System;
using System.Xml.Linq;
using integradorcore.Models;

namespace Integrador.Support
{
	internal class NfceProcessor : integradorcore.InternalComponents.Common.InternalComponent
    {
		internal const string HMethod = "H";
		private const string AutorizacaoLoteMethod = "NfeAutorizacaoLote12";
		private const string AutorizacaoLoteZipMethod = "NfeAutorizacaoLoteZip12";
		private const string InutilizacaoMethod = "NfeInutilizacao2Soap12";
		private const string RecepcaoEventoMethod = "RecepcaoEvento";
		private const string RetAutorizacaoLoteMethod = "NfeRetAutorizacaoLote12";
		private const string ConsultaMethod = "NfeConsulta2Soap12";
		private const string StatusServicoMethod = "NfeStatusServico2Soap12";
		private const string ConsultaCadastroMethod = "CadConsultaCadastro2Soap12";
		private const string NfceName = "NFCE";

		/// <summary>
		/// Static, so one parser instance serves every NfceProcessor and every call to Process.
		/// </summary>
		private static readonly IDocumentProcessor documentProcessor = new NfceRequestParser();

		public override string Name
		{
			get
			{
				return StringTable.Get(6758);
			}
		}

		public override object Process(XDocument xmlInput)
		{

			// Starts empty so that, if parsing fails before the name is known, the catch block
			// still has a value to log and format.
			string method = string.Empty, returnJson = string.Empty;

			try
			{

				IntegradorNfecDataSend requestJson = (IntegradorNfecDataSend)NfceProcessor.documentProcessor.ProcessDocument(xmlInput);

				// An empty method string makes Substring throw, and a null one throws too; both
				// land in the catch block. For example, a name of "Xabc" whose first character
				// equals the table entry becomes "abc"; any other name is used as is.
				method = requestJson.method.Substring(0, 1).Equals(StringTable.Get(6767)) ? requestJson.method.Substring(1) : requestJson.method;

				// Exact, case-sensitive string comparisons tried in order; the first match decides
				// the gateway call.
				if (method == StringTable.Get(4939))
					returnJson = RestGateway.AutorizacaoLote(requestJson);
				else if (method == StringTable.Get(5106))
					returnJson = RestGateway.AutorizacaoLoteZip(requestJson);
				else if (method == StringTable.Get(5285))
					returnJson = RestGateway.Inutilizacao(requestJson);
				else if (method == StringTable.Get(5462))
					returnJson = RestGateway.RecepcaoEvento(requestJson);
				else if (method == StringTable.Get(5627))
					returnJson = RestGateway.RetAutorizacaoLote(requestJson);
				else if (method == StringTable.Get(5786))
					returnJson = RestGateway.Consulta(requestJson);
				else if (method == StringTable.Get(5971))
					returnJson = RestGateway.StatusServico(requestJson);
				else if (method == StringTable.Get(6144))
					returnJson = RestGateway.ConsultaCadastro(requestJson);
				else
					returnJson = string.Format(StringTable.Get(6770), requestJson.NumeroSessao, requestJson.method);

			}
			catch (Exception ex)
			{
				Logger.LogText(ex.Message, StringTable.Get(6918), method, false);
				Logger.WriteLine(StringTable.Get(6927) + method + StringTable.Get(6942) + ex.Message);

				// The error reply carries the possibly empty method name and the exception
				// message, so callers get a string instead of an exception.
				returnJson = string.Format(StringTable.Get(6945), method, ex.Message);
			}

			return returnJson;
		}
    }
}

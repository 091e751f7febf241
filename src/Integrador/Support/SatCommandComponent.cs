/*
 * Turns an XML command document into a call to a local MFE service and returns the reply text.
 * Process parses the document through a shared static XmlResponseParser into an ActivationRequest.
 * It picks a branch by comparing the request's Code with string-table entries, builds a generic
 * request record holding the fields that command needs, and sends it with
 * RestGateway2.SendMfeCall. An exception raised in parsing, building or sending is reported,
 * logged and turned into the returned text, so it is not passed on to the caller. The certificate
 * is looked up in the constructor, before any Process call.
 */
using integradorcore.InternalComponents.Common;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Records;
namespace Integrador.Support
{
	internal partial class SatCommandComponent : InternalComponent
	{
		private const string MfeName = "MFE";

		private const string PostMethod = "POST";

		private const string ServiceUrl = "https://127.0.0.1:9015";

		private const string JsonContentType = "application/json";

		private const string FieldSeparator = "|";

		private const string BloquearSatCommand = "BloquearSAT";

		private const string DesbloquearSatCommand = "DesbloquearSAT";

		private const string BloquearMfeCommand = "BloquearMFe";

		private const string DesbloquearMfeCommand = "DesbloquearMFe";

		private const string EnviarDadosVendaCommand = "EnviarDadosVenda";

		private const string ExtrairLogsCommand = "ExtrairLogs";

		private const string AssociarAssinaturaCommand = "AssociarAssinatura";

		private const string AtivarSatCommand = "AtivarSAT";

		private const string AtualizarSoftwareSatCommand = "AtualizarSoftwareSAT";

		private const string TesteFimAFimCommand = "TesteFimAFim";

		private const string TrocarCodigoDeAtivacaoCommand = "TrocarCodigoDeAtivacao";

		private const string EnviarStatusAcCommand = "EnviarStatusAC";

		private const string ConsultarStatusOperacionalMfeCommand = "ConsultarStatusOperacionalMFE";

		private const string ConsultarStatusOperacionalCommand = "ConsultarStatusOperacional";

		private const string ConsultarSatCommand = "ConsultarSAT";

		private const string ConsultarNumeroSessaoCommand = "ConsultarNumeroSessao";

		private const string ConfigurarInterfaceDeRedeMfeCommand = "ConfigurarInterfaceDeRedeMFE";

		private const string ConfigurarInterfaceDeRedeCommand = "ConfigurarInterfaceDeRede";

		private const string CancelarUltimaVendaCommand = "CancelarUltimaVenda";

		private const string ComunicarCertificadoIcpBrasilCommand = "ComunicarCertificadoICPBRASIL";

		private const string ConsultarMfeCommand = "ConsultarMFe";

		private const string CfeName = "CFe";

		/// <summary>
		/// Static and readonly, so one parser instance is shared by every SatCommandComponent and
		/// every Process call.
		/// </summary>
		private static readonly IDocumentProcessor documentProcessor = new XmlResponseParser();

		/// <summary>
		/// Static, so its value is shared by all instances rather than tracked per component; it
		/// starts false.
		/// </summary>
		private static bool callbackRegistered = false;

		/// <summary>
		/// Set once in the constructor and kept for the life of the instance.
		/// </summary>
		private X509Certificate2 certificate;

		public override string Name
		{
			get
			{
				// Looks the name up in StringTable on every read rather than caching it.
				return StringTable.Get(26236);
			}
		}

		public SatCommandComponent()
		{
			// Doing the lookup here puts its cost, and any exception it throws, on whoever
			// constructs the component rather than on Process.
			certificate = FindCertificate();
		}

		/// <summary>
		/// Returns the service reply for a matched code, a locally formatted message for a code
		/// that matches none of the entries, or error text if anything in the try block throws.
		/// </summary>
		public override object Process(XDocument xmlInput)
		{
			string text = string.Empty;
			// code starts empty so the catch block still has a value to put in its report when
			// parsing or the cast fails before request.Code is read.
			string code = string.Empty;
			try
			{
				// The cast expects the shared parser to return an ActivationRequest; any other
				// result type throws InvalidCastException, which lands in the catch with code
				// still empty.
				ActivationRequest request = (ActivationRequest)documentProcessor.ProcessDocument(xmlInput);
				code = request.Code;
				// Branches are tested in order and the first match wins. The record type chosen
				// decides which request fields are sent, and the numeric argument to
				// CreateServiceCall differs per command, from 15000 up to 1800000.
				if (code == StringTable.Get(26243))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new AssociateSignatureRequest<string, int, string, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.CnpjValue, request.AssinaturaCnpjs), 900000));
				}
				else if (code == StringTable.Get(26280))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new NetworkConfigRequest<string, int, int, string, string, int>(code, request.NumeroSessao, request.SubComando, request.CodigoDeAtivacao, request.Cnpj, request.CUf), 300000));
				}
				else if (code == StringTable.Get(26299))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 1800000));
				}
				else if (code == StringTable.Get(4728))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new SaleRequest<string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.DadosVenda), 15000));
				}
				else if (code == StringTable.Get(4761))
				{
					// The key is passed unchanged when it already contains the StringTable 4800
					// text anywhere, and otherwise gets that text prepended, so the text is never
					// added twice; a null Chave throws here and ends in the catch.
					text = RestGateway2.SendMfeCall(CreateServiceCall(new CancelSaleRequest<string, int, string, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.Chave.Contains(StringTable.Get(4800)) ? request.Chave : (StringTable.Get(4800) + request.Chave), request.DadosCancelamento), 15000));
				}
				else if (code == StringTable.Get(26340))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new CertificateRequest<string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.Certificado), 300000));
				}
				else if (code == StringTable.Get(26399))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ConfigRequest<string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.DadosConfiguracao), 20000));
				}
				else if (code == StringTable.Get(26450))
				{
					// Built exactly like the previous branch; only the matched code that is
					// forwarded differs.
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ConfigRequest<string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.DadosConfiguracao), 20000));
				}
				else if (code == StringTable.Get(26507))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new StatusQuery<string, int, string, int>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.CNumeroDeSessao), 20000));
				}
				else if (code == StringTable.Get(4842))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new SessionRef<string, int>(code, request.NumeroSessao), 15000));
				}
				else if (code == StringTable.Get(26550))
				{
					// The matched code is not forwarded: the call goes out under the 4842 command,
					// so this code and 4842 reach the service as the same command.
					text = RestGateway2.SendMfeCall(CreateServiceCall(new SessionRef<string, int>(StringTable.Get(4842), request.NumeroSessao), 15000));
				}
				else if (code == StringTable.Get(26575))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 20000));
				}
				else if (code == StringTable.Get(26628))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 20000));
				}
				else if (code == StringTable.Get(26687))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new DeviceAssociation<string, int, string, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.Fabricante, request.VersaoAC), 15000));
				}
				else if (code == StringTable.Get(26716))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ChangeCodeRequest<string, int, string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.Opcao, request.NovoCodigo, request.ConfNovoCodigo), 20000));
				}
				else if (code == StringTable.Get(26761))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new SaleRequest<string, int, string, string>(code, request.NumeroSessao, request.CodigoDeAtivacao, request.DadosVenda), 300000));
				}
				else if (code == StringTable.Get(26786))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 20000));
				}
				else if (code == StringTable.Get(26809))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 300000));
				}
				else if (code == StringTable.Get(26832))
				{
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(code, request.NumeroSessao, request.CodigoDeAtivacao), 300000));
				}
				else if (code == StringTable.Get(26861))
				{
					// Like the 26550 branch, this sends the 26809 command name instead of the
					// matched code, with the same fields and numeric argument as that branch.
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(StringTable.Get(26809), request.NumeroSessao, request.CodigoDeAtivacao), 300000));
				}
				else if (code == StringTable.Get(26884))
				{
					// Sends the 26832 command name instead of the matched code, reusing that
					// branch's fields and numeric argument.
					text = RestGateway2.SendMfeCall(CreateServiceCall(new ActivationRequest<string, int, string>(StringTable.Get(26832), request.NumeroSessao, request.CodigoDeAtivacao), 300000));
				}
				else
				{
					// No service call is made here; the reply is built from the session number and
					// the code that matched nothing.
					text = string.Format(StringTable.Get(6770), request.NumeroSessao, request.Code);
				}
			}
			catch (System.Exception ex)
			{
				// The same formatted message, with the code that failed, goes to both the module
				// report and the logger.
				ModuleIdentifiers.Report(string.Format(StringTable.Get(26913), code) + ex.Message, true);
				Logger.WriteLine(string.Format(StringTable.Get(26913), code) + ex.Message);
				// The message is wrapped in the formatted reply only when IsBareMessage(ex.Message) returns
				// true. Otherwise it is returned bare.
				text = (IsBareMessage(ex.Message) ? string.Format(StringTable.Get(4589), ex.Message, StringTable.Get(4368)) : ex.Message);
			}
			// Whatever SendMfeCall returned is passed back without further checks.
			return text;
		}
	}
}

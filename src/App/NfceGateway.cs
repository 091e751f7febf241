using Integrador.Support;
using RestSharp;

namespace App
{
	internal sealed partial class NfceGateway
	{
		/// <summary>
		/// Sends one NFC-e operation to the server as an NfceRequest and returns the server's answer
		/// text. A request that does not reach the server throws to the caller.
		/// </summary>
		internal static string Send(string servico, string dados, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador, string numeroSessao)
		{
			NfceRequest request = new NfceRequest();
			request.method = servico;
			request.NFCEXmlString = dados;
			request.Identificador = Identificador;
			request.versaoDados = versaoDados;
			request.cUF = cUF;
			request.nNF = NumeroNFCe;
			request.DataHoraCfeGerado = DataHoraNFCeGerado;
			request.ValorNFCE = ValorNFCe;
			request.parameters = dadosIntegrador;
			request.NumeroSessao = numeroSessao;
			return RestGateway2.GetRequest(UTypes.SWH_SERVER_AUTH, "/" + ApiEndpoints.NfcePath + servico, request, Method.POST).Content;
		}
	}
}

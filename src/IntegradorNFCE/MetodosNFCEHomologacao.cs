/*
 * Provides static wrappers that forward their arguments to NfceGateway.Send and return its string
 * result unchanged. Each method differs only in the StringTable index it passes first. Every
 * method has the same parameter list as the method of the same name, without the leading H, in
 * MetodosNFCEProducao, but uses its own index. Send receives dados, Identificador, versaoDados,
 * cUF, the three NFCe values, dadosIntegrador and numeroSessao in that order.
 */
using App;

namespace IntegradorNFCE
{
	public class MetodosNFCEHomologacao
	{

		public MetodosNFCEHomologacao()
		{
		}

		/// <summary>
		/// As in production, authorization takes numeroSessao last while the other methods take it
		/// second; the value still reaches NfceGateway.Send in the last position.
		/// </summary>
		public static string HNfeAutorizacaoLote12(string dados, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador, string numeroSessao)
		{
			return NfceGateway.Send(StringTable.Get(617), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		public static string HRecepcaoEvento(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			// Every parameter is a string, so two arguments swapped at a call site still compile
			// and put the values into the wrong slots of Send.
			return NfceGateway.Send(StringTable.Get(660), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		public static string HNfeAutorizacaoLoteZip12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			// Methods without NumeroNFCe, DataHoraNFCeGerado and ValorNFCe pass "" in those three
			// slots rather than null, so Send always gets nine strings after the index.
			return NfceGateway.Send(StringTable.Get(691), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string HNfeRetAutorizacaoLote12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(740), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string HNfeInutilizacao2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(789), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		public static string HNfeConsulta2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(836), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		
		public static string HNfeStatusServico2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(875), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string HCadConsultaCadastro2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			// cUF and versaoDados are forwarded exactly as given, with no check on format or
			// emptiness.
			return NfceGateway.Send(StringTable.Get(924), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}
	}
}

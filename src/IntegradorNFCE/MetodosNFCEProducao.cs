/*
 * Provides the production set of static wrappers around NfceGateway.Send, plus VersionDLL, which
 * reports component details as JSON. Each wrapper passes its own StringTable index and its
 * arguments through, then returns Send's string as is. Results and errors therefore come back in
 * whatever form Send produces. MetodosNFCEHomologacao mirrors these methods with the same
 * parameters and an H prefix.
 */
using App;
using System.Web.Script.Serialization;

namespace IntegradorNFCE
{
	public class MetodosNFCEProducao
	{

		public MetodosNFCEProducao()
		{
		}

		/// <summary>
		/// The anonymous object's member names, including verison, are passed exactly as written,
		/// so renaming one changes the JSON VersionDLL returns.
		/// </summary>
		public static string VersionDLL()
		{
			// JavaScriptSerializer writes the anonymous object's properties in declaration order,
			// so the output has the shape {"componente":…,"verison":…,"date":…,"checkVersion":…},
			// with each value taken from StringTable.
			return new JavaScriptSerializer().Serialize(new
			{
				componente = StringTable.Get(141),
				verison = StringTable.Get(170),
				date = StringTable.Get(177),
				checkVersion = StringTable.Get(198)
			});
		}

		
		public static string NfeAutorizacaoLote12(string dados, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador, string numeroSessao)
		{
			// The first argument is the only thing that differs between these calls; each method
			// uses its own StringTable index, and NfceGateway.Send always gets numeroSessao last.
			return NfceGateway.Send(StringTable.Get(271), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		
		/// <summary>
		/// All nine parameters are strings, so calling this with NfeAutorizacaoLote12's order,
		/// numeroSessao last, still compiles and shifts every value from the second position onward
		/// by one slot.
		/// </summary>
		public static string NfeInutilizacao2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(312), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		
		public static string RecepcaoEvento(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(357), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		public static string NfeAutorizacaoLoteZip12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			// The three NFCe-specific slots are filled with "", so Send still receives the full
			// nine arguments after the index.
			return NfceGateway.Send(StringTable.Get(386), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		
		public static string NfeRetAutorizacaoLote12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(433), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string NfeConsulta2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(480), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string NfeStatusServico2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.Send(StringTable.Get(517), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string CadConsultaCadastro2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			// Uses index 564 where HCadConsultaCadastro2Soap12 in MetodosNFCEHomologacao uses 924;
			// the other arguments are forwarded identically.
			return NfceGateway.Send(StringTable.Get(564), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}
	}
}

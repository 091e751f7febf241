using App;
using System.Web.Script.Serialization;

namespace IntegradorNFCE
{
	/// <summary>
	/// All members are static; the public constructor exists, but an instance carries no state.
	/// </summary>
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
			return new JavaScriptSerializer().Serialize(new
			{
				componente = StringTable.so(141),
				verison = StringTable.so(170),
				date = StringTable.so(177),
				checkVersion = StringTable.so(198)
			});
		}

		
		/// <summary>
		/// Unlike the other methods here, this one takes numeroSessao last rather than second, so
		/// callers passing arguments by position must follow each signature.
		/// </summary>
		public static string NfeAutorizacaoLote12(string dados, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador, string numeroSessao)
		{
			// The first argument is the only thing that differs between these calls; each method
			// uses its own StringTable index, and NfceGateway.pd always gets numeroSessao last.
			return NfceGateway.pd(StringTable.so(271), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		
		public static string NfeInutilizacao2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(312), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		
		public static string RecepcaoEvento(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string NumeroNFCe, string DataHoraNFCeGerado, string ValorNFCe, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(357), dados, Identificador, versaoDados, cUF, NumeroNFCe, DataHoraNFCeGerado, ValorNFCe, dadosIntegrador, numeroSessao);
		}

		/// <summary>
		/// Methods without note number, date/time or value pass empty strings in those three
		/// positions, never null.
		/// </summary>
		public static string NfeAutorizacaoLoteZip12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(386), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		
		public static string NfeRetAutorizacaoLote12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(433), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string NfeConsulta2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(480), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string NfeStatusServico2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(517), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}

		public static string CadConsultaCadastro2Soap12(string dados, string numeroSessao, string Identificador, string versaoDados, string cUF, string dadosIntegrador)
		{
			return NfceGateway.pd(StringTable.so(564), dados, Identificador, versaoDados, cUF, "", "", "", dadosIntegrador, numeroSessao);
		}
	}
}

using System;

namespace integradorcore.Models
{
    /// <summary>
    /// Every field is a string, including amounts, counts and numbers such as ValorCFe, TotalNotas
    /// and nNF, so callers format and parse them. Unset fields stay null.
    /// </summary>
    public class IntegradorNfecDataSend : Integrador.Support.RequestBase
    {
        public IntegradorNfecDataSend() { }
        public string Identificador { get; set; }
        public string NumeroSessao { get; set; }
        public string DataHoraTransacao { get; set; }
        public string CnpjContribuinte { get; set; }
        public string InscricaoEstadualContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string SoftwarehouseKey { get; set; }
        /// <summary>
        /// Path and inline XML are separate fields, and nothing here requires one, both or neither
        /// to be set.
        /// </summary>
        public string NFCEXmlPath { get; set; }
        public string NFCEXmlString { get; set; }
        public string NFCEXmRetorno { get; set; }
        public string component { get; set; }
        public string method { get; set; }
        public string parameters { get; set; }
        public string NumeroCFe { get; set; }
        public string DataHoraCfeGerado { get; set; }
        public string versaoDados { get; set; }
        public string cUF { get; set; }
        public string ValorCFe { get; set; }
        public string ValorNFCE { get; set; }
        public string AmbienteSefazCE { get; set; }

        public string XMLEnvelope { get; set; }
        public string FileName { get; set; }
        public string EmissaoContigencia { get; set; }
        public string Homologacao { get; set; }
        public string ArquivoZip { get; set; }
        public string TotalNotas { get; set; }
        public string Lote { get; set; }
        public string Serie { get; set; }
        public string nNF { get; set; }
        public string IntegradorKey { get; set; }
        public string Type { get; set; }
        public string Sequencia { get; set; }
        public string model { get; set; }
        public string series { get; set; }
        public string emissionYear { get; set; }
    }
}

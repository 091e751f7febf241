namespace Integrador.Support
{
    /// <summary>
    /// An MFE request as XmlResponseParser reads it: the command code and every field a command
    /// sends on to the MF-e service.
    /// </summary>
    internal class ActivationRequest : RequestBase
    {
        public string Code { get; set; }
        public int NumeroSessao { get; set; }
        public string CodigoDeAtivacao { get; set; }
        public string DadosVenda { get; set; }
        public string Chave { get; set; }
        public string DadosCancelamento { get; set; }
        public string Certificado { get; set; }
        public string DadosConfiguracao { get; set; }
        public int CNumeroDeSessao { get; set; }
        public string CnpjValue { get; set; }
        public string AssinaturaCnpjs { get; set; }
        public int SubComando { get; set; }
        public string Cnpj { get; set; }
        public int CUf { get; set; }
        public string Fabricante { get; set; }
        public string VersaoAC { get; set; }
        public int Opcao { get; set; }
        public string NovoCodigo { get; set; }
        public string ConfNovoCodigo { get; set; }
    }
}

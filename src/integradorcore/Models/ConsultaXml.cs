/*
 * Mutable carrier whose nine properties are all strings, including DataHoraTransacaoInicio,
 * DataHoraTransacaoFim, Resultados and Paginacao. No parsing, format check or range check happens
 * here.
 */
namespace integradorcore.Models
{
    public class ConsultaXml
    {
        public ConsultaXml() { }

        public string NumeroSessao { get; set; }
        public string NumeroDocumento { get; set; }
        public string CnpjContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string DataHoraTransacaoInicio { get; set; }
        public string DataHoraTransacaoFim { get; set; }
        public string Identificador { get; set; }
        public string Resultados { get; set; }
        public string Paginacao { get; set; }
    }
}

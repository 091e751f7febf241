/*
 * Holds one sequential record as sixteen settable string properties, from SequencialMFE and
 * DataHora through CNPJ and CEP. Every value, including dates, times and numbers, is kept as text,
 * so nothing here checks format, length or range; that falls to whoever fills or reads it.
 */
namespace integradorcore.Models
{
    public class RegistroSequencialMfeOffLine
    {
        public string SequencialMFE { get; set; }
        public string DataHora { get; set; }
        public string CnpjIEContribuinte { get; set; }
        public string CnpjSoftwareHouse { get; set; }
        public string Sequencial { get; set; }
        public string KeyCode { get; set; }
        public string dEmi { get; set; }
        public string hEmi { get; set; }
        public string CNPJ { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xBairro { get; set; }
        public string xMun { get; set; }
        public string CEP { get; set; }
    }
}

/*
 * Mutable carrier of thirty properties, all of type string, with a parameterless constructor.
 * Every value, including date-times, flags, sequence numbers and the sale value, is stored as text
 * without parsing. Callers must therefore convert and validate themselves, and any property left
 * unassigned stays null.
 */
using System;

namespace integradorcore.Models
{
    public class EnviarDadosVendaXml
    {

        public EnviarDadosVendaXml() { }

        /// <summary>
        /// String is the System alias of string, so these lowercase members behave exactly like the
        /// other properties.
        /// </summary>
        public String component { get; set; }
        public String method { get; set; }
        public String parameters { get; set; }
        public string NumeroSessao { get; set; }
        public string XmlRecebido { get; set; }
        public string XmlMFE { get; set; }
        public string NumeroDocumento { get; set; }
        public string MaqSolicitante { get; set; }
        public string IPInterno { get; set; }
        public string IPExterno { get; set; }
        public string XmlAssinado { get; set; }
        public string CnpjContribuinte { get; set; }
        public string InscricaoEstadualContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string SoftwarehouseKey { get; set; }
        public string DataHoraTransacao { get; set; }
        public string Seq { get; set; }
        public string CodigoAtivacao { get; set; }
        public string XmlVendaRetorno { get; set; }
        /// <summary>
        /// Held as text rather than bool, so any value a caller writes is kept as given.
        /// </summary>
        public string EnviandoXmlOffline { get; set; }
        public string Identificador { get; set; }
        public string ProcessoOffLine { get; set; }
        public string CpfConsumidor { get; set; }
        public string CnpjInsituicaoDoacao { get; set; }
        public string DataHoraVinculacaoCpf { get; set; }
        public string ListaItens { get; set; }
        public string NumeroCFe { get; set; }
        public string DataHoraCfeGerado { get; set; }
        /// <summary>
        /// A string, so no numeric format or rounding is applied here.
        /// </summary>
        public string ValorCFe { get; set; }
        public string FileName { get; set; }
    }
}

/*
 * A plain settings object read from the host's JSON with ServiceStack's FromJson. It holds no
 * logic, and every property except isServer is text, so absent keys come out as null.
 */
namespace integradorcore.Models
{
    /// <summary>
    /// The merchant's settings as the host saves them, stored as MerchantSystems.MerchantJSON.
    /// merchantInfo and softwhInfo hold JSON text of their own.
    /// </summary>
    public class MerchantJson
    {
        public string ie { get; set; }
        public string cnpj { get; set; }
        public string cnpjSH { get; set; }
        public string hashSH { get; set; }
        /// <summary>
        /// SaveIntegradorSettings doesn't store this flag in the isServer column; that column takes
        /// the method's own argument.
        /// </summary>
        public bool isServer { get; set; }
        public string nomeAC { get; set; }
        public string danfeFolder { get; set; }
        public string logFolder { get; set; }
        public string ACFilePath { get; set; }
        public string inputFolder { get; set; }
        /// <summary>
        /// Goes to MerchantIntegradorKey; when it is null on an update, the stored key is kept.
        /// </summary>
        public string chaveAcesso { get; set; }
        public string outputFolder { get; set; }
        public string logFolderPath { get; set; }
        public string danfeFolderPath { get; set; }
        public string fileInputFolder { get; set; }
        public string ComponentsInUse { get; set; }
        public string outputFolderPath { get; set; }
        public string integradorFolderPath { get; set; }
        public string inputFolderTerminal { get; set; }
        public string outputFolderTerminal { get; set; }
        public string caminhoACTerminal { get; set; }
        public string nomeACTerminal { get; set; }
        public string merchantInfo { get; set; }
        public string softwhInfo { get; set; }
    }
}

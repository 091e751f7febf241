/*
 * Holds the result of a card transaction as a plain mutable object derived from RequestBase. Each
 * value sits in a private field behind a get/set property with no checks, so strings that are not
 * set stay null and the integer queue id stays 0. The property names keep their casing as written,
 * including the lower-case idFila and message.
 */
using System.ComponentModel.DataAnnotations;
using Integrador.Support;

namespace Integrador.Support
{
    class CardTransactionResult : RequestBase
    {

        private int filaId;
        private string chaveAcesso;
        private string companyCnpj;
        private string nsu;
        private string numeroDeAprovacao;
        private string bandeira;
        private string adquirente;
        private string numeroDocumento;
        private string impressaoFiscal;
        private string messageText;

        public CardTransactionResult()
        {
        }

        /// <summary>
        /// idFila is an int here, while CardPaymentDetails carries its IdFila as a string, so
        /// moving the value between them needs a conversion.
        /// </summary>
        public int idFila { get => filaId; set => filaId = value; }
        public string ChaveAcesso { get => chaveAcesso; set => chaveAcesso = value; }        
        public string CompanyCnpj { get => companyCnpj; set => companyCnpj = value; }
        public string Nsu { get => nsu; set => nsu = value; }
        public string NumerodeAprovacao { get => numeroDeAprovacao; set => numeroDeAprovacao = value; }
        public string Bandeira { get => bandeira; set => bandeira = value; }
        public string Adquirente { get => adquirente; set => adquirente = value; }
        public string NumeroDocumento { get => numeroDocumento; set => numeroDocumento = value; }
        public string ImpressaoFiscal { get => impressaoFiscal; set => impressaoFiscal = value; }
        public string message { get => messageText; set => messageText = value; }
    }
}

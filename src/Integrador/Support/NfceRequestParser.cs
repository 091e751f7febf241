using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using integradorcore.Models;

namespace Integrador.Support
{
    /// <summary>
    /// Reads an NFCE request in the same format as XmlResponseParser. DADOS is the note's XML and
    /// the Identificador element, when present, names the request.
    /// </summary>
    internal class NfceRequestParser : IDocumentProcessor
    {
        public RequestBase ProcessDocument(XDocument document)
        {
            IntegradorNfecDataSend request = new IntegradorNfecDataSend();
            Dictionary<string, string> parameters = request.ReadParameters(document);
            request.method = document.Descendants(MessageTags.MethodTag).Elements(MessageTags.NameTag).Select(e => e.Value).FirstOrDefault();
            if (parameters.TryGetValue(MessageTags.DataTag, out string dados))
                request.NFCEXmlString = dados;
            request.Identificador = (string)document.Descendants(MessageTags.IdentifierTag).FirstOrDefault() ?? request.Identificador;
            return request;
        }
    }
}

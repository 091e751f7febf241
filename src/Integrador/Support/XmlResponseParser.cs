using System.Linq;
using System.Xml.Linq;

namespace Integrador.Support
{
    /// <summary>
    /// Reads an MFE request: the code is the Nome of Metodo, the fields are the Parametros.
    /// </summary>
    internal class XmlResponseParser : IDocumentProcessor
    {
        public RequestBase ProcessDocument(XDocument document)
        {
            ActivationRequest request = new ActivationRequest();
            request.ReadParameters(document);
            request.Code = document.Descendants(MessageTags.MethodTag).Elements(MessageTags.NameTag).Select(e => e.Value).FirstOrDefault();
            return request;
        }
    }
}

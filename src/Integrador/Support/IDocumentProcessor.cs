/*
 * Contract for turning a parsed XML document into a RequestBase request.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;

namespace Integrador.Support
{
    internal interface IDocumentProcessor
    {
        RequestBase ProcessDocument(XDocument document);
    }
}

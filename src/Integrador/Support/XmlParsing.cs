/*
 * Holds one static string field, shared process-wide, initially null.
 */
using System.Data.SqlClient;
using ServiceStack;
using integradorcore.Application;

namespace Integrador.Support
{
    internal class XmlParsing
    {
        internal static string sharedText;
    }
}

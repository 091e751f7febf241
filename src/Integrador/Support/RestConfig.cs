/*
 * Holds private constants for a POST method, a JSON content type and a local HTTPS address, and
 * nests a type wrapping one string payload.
 */
namespace Integrador.Support
{
    static class RestConfig
    {
        private const string PostMethod = "POST";
        private const string JsonContentType = "application/json";
        private const string LocalServiceAddress = "https://127.0.0.1:9015";

        public class RequestPayload
        {
            public string Payload
            {
                get;
                set;
            }
        }
    }
}

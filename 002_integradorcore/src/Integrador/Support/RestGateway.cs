using System;
using System.Net;
using RestSharp;

namespace Integrador.Support
{
    class RestGateway
    {

        /// <summary>
        /// Returns the response, or null if building or sending the request threw.
        /// </summary>
        internal static IRestResponse GetRequest(string route, dynamic body, Method method = Method.POST, string uri = null)
        {
            try
            {
                // A null uri falls back to ApiEndpoints.acc().
                if (uri == null)
                    uri = ApiEndpoints.acc();

                // This setting applies to the whole process, not only to this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls12;

                var client = new RestClient(string.Format(StringTable.im(6226), uri, route));

                var request = new RestRequest(method)
                {
                    RequestFormat = RestSharp.DataFormat.Json
                };

                integradorcore.Helpers.ApiCalls.SetProxy();

                // Both timeouts are effectively unlimited, so a stalled call blocks the caller.
                request.Timeout = request.ReadWriteTimeout = int.MaxValue;

                request.AddHeader(StringTable.im(6239), StringTable.im(6264));
                request.AddHeader(StringTable.im(6327), StringTable.im(6344));

                if (body != null)
                {
                    if (method != Method.GET)
                    {
                        request.AddJsonBody(body);
                    }
                    else
                    {
                        // For GET, each item in body must expose key and value members, resolved
                        // at runtime.
                        foreach (var paremeter in body)
                        {
                            request.AddQueryParameter(paremeter.key, paremeter.value);
                        }
                    }
                }
                int count = 0;
                IRestResponse response = null;
                // At most three attempts; any non-null response ends the loop, whatever its
                // status.
                while (response == null && count++ < 3)
                    response = client.Execute(request);
                return response;
            }
            catch (Exception ex)
            {
                Logger.bms(ex.Message, StringTable.im(4922), StringTable.im(6487), false);
                Logger.bmt(StringTable.im(6508) + ex.Message);
                return null;
            }
        }
    }
}

// Stand-in for the maker's server (the routes ApiCalls, RestGateway2.GetRequest and NfceGateway call)
// and its component store (the routes VirtualStore calls). It answers from what it receives and keeps
// the logs it is sent; it signs nobody in, and its software-house validation always refuses.
// Usage: backend.exe [port], 18085 by default (the address in integradorcore.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackendStandIn
{
    public static class Backend
    {
        /// <summary>
        /// The logs received on the MerchantSystemLogs routes, as posted.
        /// </summary>
        public static readonly List<JObject> Logs = new List<JObject>();

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18085;
            Serve(port);
            Console.WriteLine("Server stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Serve(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    int status = 200;
                    string answer;
                    try
                    {
                        answer = Answer(context.Request, body.Length == 0 ? null : context.Request.ContentType.StartsWith("application/x-www-form-urlencoded") ? Form(body) : JToken.Parse(body), ref status);
                    }
                    catch (Exception ex)
                    {
                        status = 400;
                        answer = JsonConvert.SerializeObject(new { message = ex.Message });
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static JObject Form(string body)
        {
            var fields = HttpUtility.ParseQueryString(body);
            return new JObject(fields.AllKeys.Select(key => new JProperty(key, fields[key])));
        }

        private static string Answer(HttpListenerRequest request, JToken body, ref int status)
        {
            string path = request.Url.AbsolutePath;
            string[] segments = path.Trim('/').Split('/');
            if (segments.Length >= 3 && segments[0] == "store" && segments[2] == "component")
                return Store(request, segments[1], segments.Length > 3 ? segments[3] : "");
            if (path.Contains("/Nfce/"))
                return JsonConvert.SerializeObject(new
                {
                    Msg = "Operação " + segments.Last() + " da NFC-e " + body["nNF"] + " recebida (UF " + body["cUF"] + ", versão " + body["versaoDados"] + ")",
                    Retorno = (string)body["NFCEXmlString"],
                    NumeroSessao = (string)body["NumeroSessao"],
                    Identificador = (string)body["Identificador"]
                });
            if (path.EndsWith("/api/Merchants/GetMerchantInfo"))
                return JsonConvert.SerializeObject(new { TaxID = (string)body["TaxID"], IE = (string)body["IE"], Name = "Estabelecimento " + body["TaxID"], Valid = ((string)body["TaxID"]).Length == 14 && ((string)body["TaxID"]).All(char.IsDigit) });
            if (path.EndsWith("/api/Softwarehouse/GetSoftWareHouseInfo"))
                return JsonConvert.SerializeObject(new { SoftwarehouseId = (string)body["SoftwarehouseId"], Name = "Software house " + body["SoftwarehouseId"] });
            if (path.EndsWith("/api/Softwarehouse/SoftwarehouseValida"))
            {
                status = 401;
                return JsonConvert.SerializeObject(new { valid = false, merchantKeyCode = (string)body["merchantKeyCode"], message = "Software house não autorizada" });
            }
            if (path.EndsWith("Consultas/CheckMerchantSystemConfig"))
                return JsonConvert.SerializeObject(new { merchantKeyCode = (string)body["merchantKeyCode"], configured = Logs.Any(l => l.ToString().Contains((string)body["merchantKeyCode"])) });
            if (path.Contains("/api/MerchantSystemLogs/"))
            {
                lock (Logs)
                {
                    Logs.Add((JObject)body);
                    return JsonConvert.SerializeObject(new { saved = Logs.Count });
                }
            }
            if (path.EndsWith("/api/Components/GetNews"))
                return JsonConvert.SerializeObject(new[] { new { Id = DateTime.Now.Ticks / TimeSpan.TicksPerDay, News = Logs.Count + " logs recebidos até " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"), Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
            if (body is JObject fields)
                return JsonConvert.SerializeObject(new { route = segments.Last(), received = fields.Properties().Count(p => p.Value.Type != JTokenType.Null), fields = fields.Properties().Where(p => p.Value.Type != JTokenType.Null).Select(p => p.Name) });
            status = 404;
            return JsonConvert.SerializeObject(new { message = "Rota desconhecida: " + path });
        }

        /// <summary>
        /// The component store: the tags of a machine, one component (its icon when asked for
        /// sd-pdv-icon), or the components of a tag.
        /// </summary>
        private static string Store(HttpListenerRequest request, string machine, string item)
        {
            string[] tags = { "fiscal", "tef", "pdv-" + machine.Split('-')[0].ToLowerInvariant() };
            if (item == "")
                return JsonConvert.SerializeObject(tags);
            if (int.TryParse(item, out int id))
            {
                if (request.AcceptTypes != null && request.AcceptTypes.Contains("sd-pdv-icon"))
                    return JsonConvert.SerializeObject(new { icon = "component-" + id + ".png" });
                return JsonConvert.SerializeObject(new { id, machine, name = "Componente " + id, versioning = request.QueryString["addVersioning"] == "1" });
            }
            return JsonConvert.SerializeObject(Enumerable.Range(1, 3).Select(n => new { id = n, tag = item, name = "Componente " + item + " " + n }));
        }
    }
}

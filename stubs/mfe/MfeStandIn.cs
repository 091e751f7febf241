// Stand-in for the MF-e device side, which is hardware with its own Windows service. It plays both
// of the sides the integrator talks to: the local service at https://127.0.0.1:9015 that
// SatCommandComponent posts each command to, answered with a '|'-separated reply, and the
// command/answer folders that MfeTest writes a command file into and polls for the answer with the
// same Id. Every answer is computed from what was received. Run certificate.sh once before it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace MfeStandIn
{
    public static class MfeService
    {
        public const string Prefix = "https://127.0.0.1:9015/";

        private static void Main(string[] args)
        {
            Serve();
            if (args.Length == 2)
                WatchFolders(args[0], args[1]);
            Console.WriteLine("MF-e stand-in on " + Prefix + (args.Length == 2 ? ", commands from " + args[0] + " answered in " + args[1] : ""));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves the posted commands: {"Payload": the command record as JSON}. The reply is the
        /// session number, the command code and a result text naming the other fields received.
        /// </summary>
        public static HttpListener Serve()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(Prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var record = JObject.Parse((string)JObject.Parse(body)["Payload"]);
                    string others = string.Join(", ", record.Properties().Where(p => p.Name != "Code" && p.Name != "NumSessao").Select(p => p.Name + "=" + p.Value));
                    byte[] reply = Encoding.UTF8.GetBytes(record["NumSessao"] + "|" + record["Code"] + "|Comando " + record["Code"] + " executado: " + others);
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// Answers each command file that appears in input with a file in output carrying its Id.
        /// </summary>
        public static void WatchFolders(string input, string output)
        {
            new Thread(() =>
            {
                while (true)
                {
                    foreach (string file in Directory.GetFiles(input, "*.xml"))
                    {
                        XElement command;
                        try { command = XElement.Load(file); } catch (Exception) { continue; }
                        string id = (string)command.Element("Id");
                        File.WriteAllText(Path.Combine(output, id + ".xml"), Answer(id, (string)command.Element("Operacao"), command.Elements("info").ToDictionary(i => (string)i.Attribute("campo"), i => string.Concat(i.Nodes()))));
                        File.Delete(file);
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The answer document: the Id, then versao whose first child holds the result. An
        /// operation the stand-in doesn't know gets an answer without versao.
        /// </summary>
        public static string Answer(string id, string operation, Dictionary<string, string> info)
        {
            info.TryGetValue("CodigoAtivacao", out string code);
            string result;
            switch (operation)
            {
                case "Consultar":
                    result = "MF-e em operação, consulta " + id + " realizada com sucesso";
                    break;
                case "Consultarstatusoperacional":
                    result = string.Join("|", id, "10000", "Resposta com sucesso", string.IsNullOrEmpty(code) ? "FALHA" : "ATIVADO", code, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    break;
                case "ExtrairLog":
                    result = string.IsNullOrEmpty(code) ? id + "|FALHA|Código de ativação não informado"
                        : id + "|15000|Transferência completa|" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Log do MF-e da ativação " + code + " em " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
                    break;
                case "Ativarstmart":
                case "AssociarAssinatura":
                case "ConfigurarRede":
                    result = id + "|" + operation + "|sucesso|" + string.Join(";", info.Where(i => i.Key != "ChaveAcesso").Select(i => i.Key + "=" + i.Value));
                    break;
                default:
                    return new XElement("Resposta", new XElement("Id", id), new XElement("erro", "Operação desconhecida: " + operation)).ToString();
            }
            return new XElement("Resposta", new XElement("Id", id), new XElement("retorno", new XElement("versao", new XElement("resultado", result)))).ToString();
        }
    }
}

/*
 * Drives an MFe unit in two ways. One is the Wmcf2013 Windows service, which it checks or starts.
 * The other is a file exchange: a command is written as an XML file into an input folder, and the
 * reply is read from an output folder. Each command method builds fragments with GetInfoXml and
 * writes them with CreateFileIntecrador, which returns the Id placed in the file. That Id goes to
 * GetXmlOutput, which polls for the matching reply, loads it and deletes it. Results come back as
 * the text under the first versao element, or as an exception message, both plain strings.
 */
using System;
using System.ServiceProcess;
using System.Text;
using System.IO;
using ServiceStack;
using System.Xml;
using System.Threading;
using Uri = System.Uri;
using System.Text.RegularExpressions;
using Integrador.Support;
using RestSharp;
using integradorcore.Models;
using System.Windows.Forms;
using System.Data.SQLite;
using Path = System.IO.Path;

namespace integradorcore.Helpers
{
    /// <summary>
    /// Stateless: every working member is static.
    /// </summary>
    public class MfeTest
    {
        public MfeTest()
        {
        }

        /// <summary>
        /// ServiceController's constructor does not check that the service exists; reading
        /// DisplayName forces the lookup, which throws when the service is absent, and any error is
        /// replaced by a message saying the MFe service is not installed.
        /// </summary>
        private static ServiceController GetControllerWmcf()
        {
            try
            {
                ServiceController sc = new ServiceController("Wmcf2013");
                var aux = sc.DisplayName;
                return sc;
            }
            catch
            {
                throw new Exception("O serviço de MFe não está instalado. Instale e tente novamente");
            }
        }
        /// <summary>
        /// Maps each ServiceControllerStatus to a Portuguese label, for example Stopped gives
        /// Parado; any value outside the listed cases falls back to the enum's own name.
        /// </summary>
        internal static string DescribeStatus(ServiceControllerStatus status)
        {
            try
            {
                switch (status)
                {
                    case ServiceControllerStatus.Running:
                        return "Executando";
                    case ServiceControllerStatus.ContinuePending:
                        return "Continuando";
                    case ServiceControllerStatus.Paused:
                        return "Pausado";
                    case ServiceControllerStatus.PausePending:
                        return "Pausando";
                    case ServiceControllerStatus.StartPending:
                        return "Iniciando";
                    case ServiceControllerStatus.Stopped:
                        return "Parado";
                    case ServiceControllerStatus.StopPending:
                        return "Parando";
                    default:
                        return status.ToString();
                }
            }
            catch
            {
                return "Não foi possível identificar";
            }
        }
        /// <summary>
        /// Returns null instead of throwing when the service is missing; a non-null controller
        /// belongs to the caller, who must dispose it.
        /// </summary>
        internal static ServiceController TryOpenService()
        {
            try
            {
                return GetControllerWmcf();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The using declaration disposes the controller when the method returns; a missing service
        /// throws from GetControllerWmcf rather than producing false.
        /// </summary>
        public static bool CheckServiceMfe()
        {
            using ServiceController controllerService = GetControllerWmcf();
            bool result = controllerService.Status == ServiceControllerStatus.Running;
            return result;
        }

        /// <summary>
        /// Start only asks the service manager to start the service and does not wait for Running,
        /// so true means the request was issued, not that the service is up; a failed start throws.
        /// </summary>
        public static bool StartServiceMfe()
        {
            using ServiceController controllerService = GetControllerWmcf();
            if (controllerService.Status == ServiceControllerStatus.Running)
            {
                return true;
            }
            controllerService.Start();
            return true;
        }

        /// <summary>
        /// Calls CreateFileInputMfe without an activation code, so that parameter's default is
        /// used.
        /// </summary>
        public static string TestConsultaMfe(string input, string output)
        {
            try
            {
                string id = CreateFileInputMfe(input, "Consultar");

                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                // Null when the reply has no versao element or when no reply arrived in time;
                // ChildNodes[0] is the element's first child.
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
        /// <summary>
        /// Same exchange with the ExtrairLog command and a caller-supplied activation code.
        /// </summary>
        public static string ExtrairLogMfe(string input, string output, string codigoDeAtivacao)
        {
            try
            {
                string id = CreateFileInputMfe(input, "ExtrairLog", codigoDeAtivacao);
                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
        /// <summary>
        /// Same exchange with the Consultarstatusoperacional command.
        /// </summary>
        public static string ExtrairConsultarStatusOperacionalMfe(string input, string output, string codigoDeAtivacao)
        {
            try
            {
                string id = CreateFileInputMfe(input, "Consultarstatusoperacional", codigoDeAtivacao);

                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        public static string LinkMfe(string input, string output, string activationCode, string taxId,
            string linkKey)
        {
            try
            {
                // Strips every non-digit from the tax id, so 12.345.678/0001-90 becomes
                // 12345678000190.
                taxId = Regex.Replace(taxId, @"[^\d]", "");
                string dataInfo = GetInfoXml("ChaveAcesso", "YOUR_ACCESS_KEY", true) +
                                  GetInfoXml("CodigoAtivacao", activationCode, true) +
                                  GetInfoXml("DoctoNumero", taxId, true) +
                                  GetInfoXml("CodigoLink", linkKey, true);
                string id = CreateFileIntecrador(input, "AssociarAssinatura", dataInfo);

                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
        /// <summary>
        /// DadosConfiguracao is built with hasComma false, so it is the one fragment here without a
        /// trailing comma; its value is inserted unescaped.
        /// </summary>
        public static string ConfigNetworkMfe(string input, string output, string activationCode, string dadosConfiguracao)
        {
            try
            {
                string dataInfo = GetInfoXml("ChaveAcesso", "YOUR_ACCESS_KEY", true) + GetInfoXml("CodigoAtivacao", activationCode, true) + GetInfoXml("DadosConfiguracao", dadosConfiguracao, false);
                string id = CreateFileIntecrador(input, "ConfigurarRede", dataInfo);
                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
        public static string ActiveMfe(string input, string output, string activationCode, string taxId, string cuf, string subComando)
        {
            try
            {

                // Same digit-only cleanup of taxId as in LinkMfe, before the five fragments of the
                // Ativarstmart command are built.
                taxId = Regex.Replace(taxId, @"[^\d]", "");
                string dataInfo = GetInfoXml("ChaveAcesso", "YOUR_ACCESS_KEY", true) +
                                  GetInfoXml("CodigoAtivacao", activationCode, true) +
                                  GetInfoXml("CNPJ", taxId, true) + GetInfoXml("SistemaAutorizado", subComando, true) +
                                  GetInfoXml("CUF", cuf, true);
                string id = CreateFileIntecrador(input, "Ativarstmart", dataInfo);

                XmlDocument xmlDoc = GetXmlOutput(output, id);
                XmlNode xmlNode = xmlDoc.SelectSingleNode("//versao");
                return xmlNode?.ChildNodes[0].InnerText;
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        /// <summary>
        /// Builds the access-key and activation-code fragments that the simple commands share and
        /// forwards them to CreateFileIntecrador.
        /// </summary>
        private static string CreateFileInputMfe(string path, string command, string activationCode = "")
        {
            string dataInfo = GetInfoXml("ChaveAcesso", "YOUR_ACCESS_KEY", true) + GetInfoXml("CodigoAtivacao", activationCode, true);
            return CreateFileIntecrador(path, command, dataInfo);
        }
        /// <summary>
        /// Builds one fragment, with a trailing comma unless hasComma is false, e.g. ("CUF", "35")
        /// gives &lt;info campo="CUF"&gt;35&lt;/info&gt;, and the value goes in verbatim, without
        /// XML escaping.
        /// </summary>
        private static string GetInfoXml(string prop, string hasInfo, bool hasComma = true)
        {
            var xmlParseInfoSend =
                    @"<info campo=""xyzProp"">xyzValue</info>,";
            string valores = xmlParseInfoSend.Replace("xyzProp", prop);
            if (!hasComma)
            {
                return valores.Replace("xyzValue", hasInfo).TrimEnd(',');
            }
            return valores.Replace("xyzValue", $"{hasInfo}");
        }
        private static string CreateFileIntecrador(string path, string command, string dataInfo)
        {
            // The Id is the tick count with a random number of up to nine digits appended as text
            // (ticks 500 and random 42 give 50042); it identifies the reply, not the file.
            string ticks = DateTime.Now.Ticks + new Random().Next(999999999).ToString();

            // The command name appears both as Operacao and as an Info field; dataInfo is inserted
            // unchanged after them.
            string action = $"<Comando>{Environment.NewLine}"
                     + $"<Id>{ticks}</Id>{Environment.NewLine}"
                     + $"<Operacao>{command}</Operacao>{Environment.NewLine}"
                     + $"<Info campo=\"Comando\">{command}</Info>{Environment.NewLine}"
                     + dataInfo
                     + $"{Environment.NewLine}</Comando>" +
                     $"";

            // The file name comes from a second tick reading, separate from the Id, and is joined
            // to path with a backslash; the reply is matched by the Id inside the file, never by
            // this name.
            File.WriteAllText($@"{path}\{DateTime.Now.Ticks}.xml", action, Encoding.UTF8);
            return ticks;
        }
        /// <summary>
        /// Polls up to 600 times with a 100 ms pause, about one minute in total, scanning every
        /// file in path on each pass. Files that are unreadable or only partly written throw and
        /// are skipped until a later pass.
        /// </summary>
        private static XmlDocument GetXmlOutput(string path, string id)
        {
            int i = 0;
            XmlDocument xmlDoc = new XmlDocument();
            string arquivo = "";
            // BaseURI stays empty until Load succeeds, so it serves as the found flag; the current
            // pass over the files still finishes before the loop ends.
            while (xmlDoc.BaseURI.IsNullOrEmpty() && i++ < 600)
            {
                Thread.Sleep(100);
                foreach (var file in Directory.GetFiles(path))
                {
                    try
                    {
                        string[] lines = File.ReadAllLines(file);
                        int j = 1;
                        foreach (string line in lines)
                        {
                            // Only the first five lines of a file are checked, so the id must
                            // appear near the top of the reply, compared without regard to case.
                            if (j++ > 5)
                            {
                                break;
                            }
                            if (line.IndexOf(id,StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                arquivo = file;
                                xmlDoc.Load(file);
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Deletes the matched reply so it cannot be found again; when nothing matched, arquivo
            // is empty, Delete throws, and the exception is ignored.
            try
            {
                File.Delete(arquivo);
            }
            catch
            {
            }

            // On timeout the document has nothing loaded, so the callers' versao lookup finds no
            // node and they return null.
            return xmlDoc;
        }
    }
}

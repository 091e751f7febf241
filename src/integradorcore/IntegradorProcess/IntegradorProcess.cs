/*
 * Takes a request XML file from disk, loads it, deletes it in the background, copies its session
 * values and raw text into an EnviarDadosVendaXml, and hands the document to a component chosen by
 * the name attribute of its component element. Doc is the shared state: it starts as the request,
 * and ProcessSitef and the StringToXmlErro overloads edit or replace it, adding error, status and
 * result elements under RETURN and saving it to OutputFolder/FileNameResponse. ProcessFile sets
 * those two fields before anything saves. ProcessDocument runs the same pipeline on a document
 * already in memory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Integrador.Support;
using integradorcore.Application;
using integradorcore.Exceptions;
using integradorcore.InternalComponents.Common;
using integradorcore.Models;
using ServiceStack;
using ServiceStack.Text;
using StringExtensions = ServiceStack.StringExtensions;

namespace integradorcore.IntegradorProcess
{
    public class IntegradorProcess
    {
        #region Constants

        private const string Class = "IntegradorProcess";
        private const string Method = "ProcessFile";
        private const string Arquivo = "Arquivo XML recebido: ";
        private const string mProcess = "Process";

        private const string BeginDll = "Componente: ";
        private const string BeginMethodDll = " Metodo: ";

        private const string mCallDll = "CallDll";
        private const string mPontoTraco = "-";

        #endregion

        #region Properties

        /// <summary>
        /// Either the loaded request or a RETURN response being built. Several methods replace it
        /// outright, so code holding an older XDocument or its nodes no longer sees the current
        /// one.
        /// </summary>
        private XDocument Doc { get; set; }
        private string OutputFolder { get; set; }
        private string FileNameInput { get; set; }
        private string ShortFileNameInput { get; set; }
        private string FileNameResponse { get; set; }
        /// <summary>
        /// Collects the session values, component, method and final response text of the current
        /// call. Each entry call replaces it.
        /// </summary>
        private EnviarDadosVendaXml xmlOnline { get; set; }

        #endregion

        #region Public members

        /// <summary>
        /// O retorno deve ser SEMPRE um estrutura padrão de retorno.
        /// </summary>
        /// <param name="fullPath">Caminho completo do arquivo.</param>
        /// <param name="output">Caminho de saída.</param>
        /// <returns>Retorna o XML de resposta como texto.</returns>
        [SecurityCritical, HandleProcessCorruptedStateExceptions]
        public string ProcessFile(string fullPath, string output)
        {
            try
            {
                // Reset per call, so a reused instance starts each request with empty values.
                xmlOnline = new EnviarDadosVendaXml();
                // Errors raised before the request is loaded go into a bare RETURN document of
                // this call.
                Doc = new XDocument(new XElement("RETURN"));

                var fileInfo = new FileInfo(fullPath);
                ShortFileNameInput = fileInfo.Name;
                FileNameInput = $"{fileInfo.Name} - DataAlteracao:{fileInfo.LastWriteTime} - DataAcesso:{fileInfo.LastAccessTime}";
                xmlOnline.FileName = FileNameInput;

                // A new GUID plus the local time as yyyy-MM-dd HH-mm-ss, so each call names its
                // own response file.
                FileNameResponse = $"{Guid.NewGuid()} - {DateTime.Now:yyyy-MM-dd HH-mm-ss}.xml";
                Logger.Log(Arquivo + FileNameResponse);

                OutputFolder = output;

                // The file is loaded even on this branch. If the load fails, the XmlException
                // catch handles it. Otherwise the thrown Exception reaches the general catch with
                // Doc already holding the request.
                if (!RestGateway2.IsXMLFile(fullPath))
                {
                    using (XmlReader reader = XmlReader.Create(fullPath))
                    {
                        Doc = XDocument.Load(reader);
                        throw new Exception("O arquivo não está no formato XML");
                    }
                }
                using (XmlReader reader = XmlReader.Create(fullPath))
                {
                    Doc = XDocument.Load(reader);
                    // Deletion starts while the reader is still open. If a delete fails while the
                    // file is held, DeleteFile retries it.
                    DeleteFile(fullPath);
                }

                try
                {
                    var elements = Doc.Descendants("session").Elements().ToArray();
                    // Matching is case-insensitive through ToUpper. If any session child lacks a
                    // name element, the throw skips the remaining assignments, and the empty catch
                    // leaves those fields unset.
                    xmlOnline.NumeroSessao = elements.Where(w => w.Element("name").Value.ToUpper().Equals("SITEFNUMBER")).Select(elementSearch => elementSearch.Element("value")).Select(e => (string)e).FirstOrDefault();
                    xmlOnline.NumeroDocumento = elements.Where(w => w.Element("name").Value.ToUpper().Equals("PDVDOCUMENTNUMBER")).Select(elementSearch => elementSearch.Element("value")).Select(e => (string)e).FirstOrDefault();
                    xmlOnline.CodigoAtivacao = elements.Where(w => w.Element("name").Value.ToUpper().Equals("SESSION")).Select(elementSearch => elementSearch.Element("value")).Select(e => (string)e).FirstOrDefault();
                    // FFFFF drops trailing zeros of the fraction, so the string length can vary.
                    xmlOnline.DataHoraTransacao = DateTime.Now.ToString("yyyyMMddHHmmssFFFFF");
                    xmlOnline.XmlRecebido = Doc.ToString();
                }
                catch
                {
                    // ignored
                }

                Logger.Log("Arquivo de entrada: " + fullPath, mProcess);
                Logger.Log($"Processamento finalizado.");

                // Runs synchronously and catches its own processing errors into the response. The
                // method still returns OK. Only exceptions from building its session dictionary
                // reach the catches below.
                ProcessComponentAsync();

                // Fixed text. The component's real result goes to the output file and
                // xmlOnline.XmlMFE.
                return "<RETURN><STATUS>OK</STATUS></RETURN>";
            }
            catch (XmlException ex)
            {
                DeleteFile(fullPath);
                Logger.Log($"Erro ao processar solicitação do cliente: {ex.ToJson()}", mProcess, "ERROR", false);
                
                // Writes a fixed message straight to the file without going through Doc. Unlike
                // SaveFile, it creates no folder, so OutputFolder must already exist.
                var swx = new StreamWriter(Path.Combine(OutputFolder, FileNameResponse));
                swx.WriteLine(@"<RETURN><ERROR><MESSAGE>Request de pagamento não permitida.</MESSAGE></ERROR></RETURN>");
                swx.Close();
                return $"<RETURN><ERROR><MESSAGE>{ex.Message}</MESSAGE><INNERMESSAGE>{ex.InnerException?.Message ?? string.Empty}</INNERMESSAGE></ERROR></RETURN>";
            }
            catch (Exception ex)
            {
                DeleteFile(fullPath);
                Logger.Log($"Erro ao processar solicitação do cliente: {ex.ToJson()}", mProcess, "ERROR", false);

                // Three strings pick the void overload. The error element is added under the first
                // RETURN of whatever Doc holds, and nothing is added if there is none, as when Doc
                // is the loaded request.
                StringToXmlErro("errorMessage", ex.Message, "ERROR");

                // SaveFile creates OutputFolder if it is missing.
                SaveFile(FileNameResponse);
                return $"<RETURN><ERROR><MESSAGE>{ex.Message}</MESSAGE><INNERMESSAGE>{ex.InnerException?.Message ?? string.Empty}</INNERMESSAGE></ERROR></RETURN>";
            }
        }

        /// <summary>
        /// Processar componente que esta no XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), SecurityCritical, HandleProcessCorruptedStateExceptions]
        private void ProcessComponentAsync()
        {
            // Repeated from ProcessFile because ProcessDocument also enters here with a fresh Doc.
            var elements = Doc.Descendants("session").Elements().ToArray();
            // Throws on a duplicate name or a session child without name or value. That happens
            // outside the try, so the exception goes to the caller's catch.
            Dictionary<string, string> listElements = elements.ToDictionary(element => element.Element("name").Value, element => element.Element("value").Value);
            InternalComponent component = null;
            string method = null;

            try
            {
                // Must run first. When transactions are missing, it replaces Doc with a bare
                // RETURN, so GetComponent finds no component and throws, and control lands in the
                // catch below.
                var guid = ProcessSitef();
                component = GetComponent();
                method = GetMethod();
                if (xmlOnline != null)
                {
                    xmlOnline.component = component.Name;
                    xmlOnline.method = method;
                    xmlOnline.parameters = listElements.ToJson();
                    xmlOnline.Identificador = guid;
                }

                if (string.IsNullOrEmpty(guid) || listElements == null)
                {
                    if (FileNameResponse != null)
                    {
                        SaveFile(FileNameResponse);
                        return;
                    }
                }

                Logger.Log(BeginDll + method + BeginMethodDll + component.Name, mProcess);
                Logger.Log(BeginDll + method + BeginMethodDll + component.Name + "...output...");

                // The object overload serializes Process's result and appends it under RETURN.
                // Message is empty, so no STATUS element is added. XmlMFE receives Doc's final
                // text, which is saved when FileNameResponse is set.
                xmlOnline.XmlMFE = StringToXmlErro(component.Process(Doc), "<RETURN><STATUS>OK</STATUS></RETURN>", "");

                Logger.Log($"Arquivo processado: " + ShortFileNameInput + " Arquivo de saida: " + FileNameResponse, mProcess);
                Logger.Log($"Arquivo processado: " + ShortFileNameInput + " Arquivo de saida: " + FileNameResponse + "...output...");
            }
            catch (Exception ex)
            {
                // Prefers the inner exception. Status and message are both non-empty, so a STATUS
                // element holding ERROR and this text is added before the serialized exception.
                xmlOnline.XmlMFE = StringToXmlErro(ex.InnerException ?? ex, $"Error de processamento.", "ERROR");

                Logger.Log($"Erro de processamento do arquivo: " + ShortFileNameInput + " " + ex.Message, mProcess, "ERROR", false);
                if (ex.InnerException != null)
                    Logger.Log(ex.InnerException.Message, mProcess, "ERROR", false);

                Logger.Log($"Erro de processamento do arquivo...output..." + xmlOnline.XmlMFE);
            }
        }

        /// <summary>
        /// Processa o xml informado passando um xml bruto.
        /// </summary>
        /// <param name="xml">Arquivo de XML aberto.</param>
        internal XDocument ProcessDocument(XDocument xml)
        {
            try
            {
                // FileNameResponse isn't assigned here. On an instance that never ran ProcessFile
                // it is null, so nothing is saved to disk.
                xmlOnline = new EnviarDadosVendaXml();
                FileNameInput = "<xml> manually";
                xmlOnline.FileName = FileNameInput;

                Doc = xml;

                ProcessComponentAsync();

                return Doc;
            }
            catch (Exception ex)
            {
                // Reached only by exceptions escaping ProcessComponentAsync, such as a failed
                // session dictionary.
                RemoveDocElement("component");
                StringToXmlErro("errorMessage", ex.Message, "ERROR");

                return Doc;
            }
        }

        #endregion

        #region Using Methods

        private string ProcessSitef()
        {
            // Returns the text of the first child of any transactions element. The string cast
            // concatenates nested text, so <transactions><t>abc</t></transactions> yields abc.
            var elements = Doc.Descendants("transactions");
            if (elements.Any())
            {
                var transaction = elements.Elements().Select(x => (string) x).FirstOrDefault();
                if (!string.IsNullOrEmpty(transaction))
                    return elements.Elements().Select(x => (string) x).FirstOrDefault();
            }

            // Discards the request so the response holds only RETURN and this error. The third
            // argument becomes the text of its STATUS child.
            Doc = new XDocument(
                new XElement("RETURN")
            );

            StringToXmlErro("errorMessage", @"O xml não contem transactions", "<STATUS>FAIL</STATUS>");

            return null;
        }

        private string StringToXmlErro(object json, string status, string message)
        {
            RemoveDocElement("component");

            // Escaped line breaks are dropped after serializing, and every other escape keeps its
            // character, so quotes and backslashes of the text stay as they were.
            XDocument xDocumentRetorn = StringToXml(Regex.Replace(json.ToJson(), @"\\r\\n|\\n|\\(.)", "$1"));
            // A STATUS element is added only when both arguments are non-empty. It holds message
            // as its STATUS child and status as its value.
            if (!string.IsNullOrEmpty(status))
                if (!string.IsNullOrEmpty(message))
                    StringToXmlErro("STATUS", status, message);

            (Doc.Descendants("RETURN").FirstOrDefault())?.Add(xDocumentRetorn.Descendants("xml").FirstOrDefault());

            if (FileNameResponse != null)
                Doc.Save(Path.Combine(OutputFolder, FileNameResponse));
            return Doc.ToString();
        }

        /// <summary>
        /// If the text looks like JSON, each key/value pair becomes a child of xml. Otherwise, or
        /// if deserializing or building an element throws (for example on a key that isn't a valid
        /// XML name), the text goes into a single MESSAGE element.
        /// </summary>
        private static XDocument StringToXml(string json)
        {
            try
            {
                if (IsJson(json))
                {
                    Dictionary<string, string> obj = JsonSerializer.DeserializeFromString<Dictionary<string, string>>(json);
                    return new XDocument(
                        new XElement("xml", obj.Select(x => new XElement(x.Key, x.Value)))
                    );
                }
                return new XDocument(
                        new XElement("xml",
                            new XElement("MESSAGE", json.TrimStart('\\').TrimStart('"').TrimEnd('"').TrimEnd('\\'))
                        )
                    );
            }
            catch (Exception)
            {
                return new XDocument(
                        new XElement("xml",
                            new XElement("MESSAGE", json.TrimStart('\\').TrimStart('"').TrimEnd('"').TrimEnd('\\'))
                        )
                    );
            }
        }

        private static bool IsJson(string stringTest)
        {
            stringTest = stringTest.Trim();
            // Only a bracket check after trimming whitespace. Text like {x} passes here and falls
            // to the MESSAGE fallback when deserializing fails.
            return (stringTest.StartsWith("{") && stringTest.EndsWith("}")) || (stringTest.StartsWith("[") && stringTest.EndsWith("]"));
        }

        private void StringToXmlErro(string element, string statusOrMessage, string status = null)
        {
            // The result looks like
            // <element><STATUS>status</STATUS><value>statusOrMessage</value></element>. The STATUS
            // child is omitted when status is null or empty.
            var xElement = new XElement(element);
            if (!string.IsNullOrEmpty(status))
                xElement.Add(new XElement("STATUS", status));
            xElement.Add(new XElement("value", statusOrMessage));

            XElement retorno = Doc.Descendants("RETURN").FirstOrDefault();
            retorno?.Add(xElement);
            
            // Replaces Doc with a fresh parse of its own text.
            Doc = XDocument.Parse(Doc.ToString());
        }

        private void RemoveDocElement(string element)
        {
            try
            {
                // Removes only the first match. Any failure is ignored.
                Doc.Descendants(element).FirstOrDefault()?.Remove();
            }
            catch (Exception)
            {
            }
        }
        
        private void SaveFile(string fileName)
        {
            string outputFile = Path.Combine(OutputFolder, fileName);

            // Creates the folder first, since Save does not create it.
            if (!Directory.Exists(OutputFolder))
            {
                DirectoryInfo di = Directory.CreateDirectory(OutputFolder);
            }

            Doc.Save(outputFile);
        }

        private void DeleteFile(string fullPath)
        {
            // Fire-and-forget. Failed deletes are retried every 200 ms while the file exists, for
            // about a minute, and the caller never waits for it.
            Task.Run(() => 
            {
                var file = new FileInfo(fullPath);
                for (int attempt = 0; file.Exists && attempt < 300; attempt++)
                {
                    try
                    {
                        file.Delete();
                        // FileInfo caches Exists. Without Refresh, the loop would keep seeing the
                        // file after a successful delete.
                        file.Refresh();
                    }
                    catch
                    {
                        Task.Delay(200).Wait();
                    }
                }
            });
        }

        /// <summary>
        /// Obtem o nome de um componente por atributo.
        /// </summary>
        /// <returns>Retorna o componente.</returns>
        private InternalComponent GetComponent()
        {
            InternalComponent component = null;
            var elements = Doc.Descendants("component").Attributes("name");
            // Only the first component element's name attribute counts, upper-cased for the
            // registry lookup.
            string elementComponent = elements.Select(w => (string)w).FirstOrDefault()?.ToUpper();
            if (string.IsNullOrEmpty(elementComponent))
            {
                throw new IntegradorCoreException($"Elemento Component '{elementComponent}' desconhecido.");
            }
            // Runs on the upper-cased name, so combo/c becomes COMBO/C and then COMBO.
            elementComponent = Regex.Replace(elementComponent, @"/c", string.Empty, RegexOptions.IgnoreCase);
            
            // Both names map to the COMBO entry, which is returned even when the lookup finds
            // nothing.
            if (elementComponent.Equals("COMBO") || elementComponent.Equals("TRANSACTION"))
            {
                BootStrap.InternalComponents.TryGetValue("COMBO", out component);
                return component;
            }

            BootStrap.InternalComponents.TryGetValue(elementComponent, out component);

            if (component == null)
            {
                throw new IntegradorCoreException($"Elemento Component '{elementComponent}' desconhecido.");
            }

            return component;
        }

        /// <summary>
        /// Obtem o nome de um método por atributo.
        /// </summary>
        private string GetMethod()
        {
            // Only the first command element's name attribute is used. Unlike the component name,
            // it is not upper-cased.
            var elementMethod = Doc.Descendants("command").Attributes("name").Select(w => (string)w).FirstOrDefault();
            if (string.IsNullOrEmpty(elementMethod))
            {
                throw new IntegradorCoreException("Elemento method de retorno não encontrado.");
            }
            return elementMethod;
        }

        #endregion
    }
}

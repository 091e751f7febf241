/*
 * Builds an HTML diagnostic report for a merchant installation, writes it to the merchant's
 * configured output folder and opens it. GenerateDiagnoseReport loads the merchant record once and
 * passes the deserialized MerchantJson to a fixed sequence of section builders. It then wraps
 * their concatenated panels in the page shell from BuildHeader. Each builder makes table rows with
 * LayoutRow, wraps them with LayoutPanel, and catches its own exceptions, logging them and
 * returning an empty string so a failing check drops only its own panel. The cloud and PAX
 * sections split pipe-delimited results from MfeTest and walk them with a shared index, and most
 * data values are HTML-encoded before they enter the markup.
 */
using Integrador.Support;
using GizminNetworks;
using integradorcore.Models;
using Newtonsoft.Json;
using ServiceStack;
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace integradorcore.Helpers
{
    /// <summary>
    /// Class responsible to diagnose a integradorcore problem
    /// </summary>
    public class Diagnose
    {
        /// <summary>
        /// Gera o diagnóstico 
        /// <param name="activationCode">Código de ativação</param>
        /// </summary>
        public static string GenerateDiagnoseReport(string activationCode)
        {
            string diagnoseReportFile;
            // A null, empty or whitespace-only code is replaced by a StringTable default, so the
            // MFE extractions further down always receive a non-blank activation code.
            activationCode = !string.IsNullOrWhiteSpace(activationCode) ? activationCode : StringTable.Get(54494);
            diagnoseReportFile = "";

            // This lookup is outside any try block, unlike the section builders, so a failure to
            // load or deserialize the merchant record propagates to the caller and no report file
            // is written.
            MerchantJson merchantJson = new MerchantSystemsService(true).ObterMerchantInfo(StringTable.Get(29558)).MerchantJSON.FromJson<MerchantJson>();   //pega o registro de onde está o caminho do arquivo
           
            // The report goes to outputFolderPath, while the tests below use inputFolder and
            // outputFolder. The name carries a local timestamp in yyyyMMdd_HHmmss form, so runs in
            // different seconds produce separate files.
            string filePath = String.Format(@"{0}\DIAGNOSTICO_INTEGRADORCORE_{1:yyyyMMdd_HHmmss}.html", merchantJson.outputFolderPath, DateTime.Now);

            // Gera o HTML
            string htmlReport = BuildHeader(
                 diagnoseReportFile + BuildMerchantInfo(merchantJson)
                + BuildSoftwareHouseInfo(merchantJson)
                + BuildConfigFile(merchantJson)
                + BuildProcessMonitoring(merchantJson)
                + BuildWebTest(merchantJson, activationCode)
                + BuildMfeTest(merchantJson, activationCode)
                ); 

            // The sections above are evaluated left to right, so the MFE query in process
            // monitoring runs before the cloud and PAX extractions. WriteAllText creates the file
            // or overwrites one of the same name, and an I/O failure here is not caught.
            File.WriteAllText(filePath, htmlReport);

            // Runs only after the write succeeded; it hands the saved path to Process.Start so the
            // report can be viewed, and an exception here reaches the caller even though the file
            // already exists.
            System.Diagnostics.Process.Start(filePath);

            // The caller receives a confirmation message with the full saved path appended rather
            // than the HTML itself.
            return "Arquivo Salvo! " + filePath;
        }

        /// <summary>
        /// Builds the merchant information layout
        /// </summary>
        /// <param name="merchantJson"></param>
        /// <returns></returns>
        static string BuildMerchantInfo(MerchantJson merchantJson)
        {
            try
            {
                // When the stored merchant JSON is null or empty, a StringTable fallback JSON is
                // deserialized instead. Properties absent from either source keep the class
                // defaults, so the rows below still render.
                MerchantInfo merchantInfo = !merchantJson.merchantInfo.IsNullOrEmpty() ? merchantJson.merchantInfo.FromJson<MerchantInfo>() : StringTable.Get(54703).FromJson<MerchantInfo>();

                // The StringTable prefix starts the panel body; every row is appended to it and
                // the result is passed to LayoutPanel as content.
                string header = StringTable.Get(54708);

                header += LayoutRow($"Razão Social:", Html(merchantInfo.Name));
                header += LayoutRow($"Nome Fantasia:", Html(merchantInfo.TradingName));
                // CNPJ and state registration come from the outer merchant record, not from the
                // merchantInfo JSON.
                header += LayoutRow($"CNPJ:", Html(merchantJson.cnpj));
                header += LayoutRow($"Inscrição Estadual:", Html(merchantJson.ie));
                header += LayoutRow($"Telefone:", Html(merchantInfo.ContactPhoneNumber));
                header += LayoutRow($"Email:", Html(merchantInfo.ContactEmail));

                // Only the values are encoded. The &nbsp; separators are markup in the format
                // string and must stay unencoded.
                header += LayoutRow($"Endereço:", String.Format("Avenida/Rua: {0} &nbsp;&nbsp;&nbsp; Número: {1} &nbsp;&nbsp;&nbsp; Complemento: {2} &nbsp;&nbsp;&nbsp; CEP: {3}", Html(merchantInfo.Address), Html(merchantInfo.AddrNumber), Html(merchantInfo.AddrComplement), Html(merchantInfo.AddrPostalCode)));
                header += LayoutRow($"Setor:", Html(merchantInfo.AddrNeighborhood));
                // City and state are encoded separately before formatting; for example "Goiânia"
                // and "GO" become "Goiânia - (GO)".
                header += LayoutRow($"Cidade:", String.Format("{0} - ({1})", Html(merchantInfo.AddrCity), Html(merchantInfo.AddrState)));

                return LayoutPanel("Informações do Estabelecimento", header);
            }
            catch (Exception e)
            {
                // The inner exception message is appended when present; the null-conditional
                // yields null otherwise, which concatenates as nothing. The empty return keeps the
                // report going without this panel.
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), "Helpers.Diagnose.BuildMerchantInfo", false);
                return "";
            }
        }

        /// <summary>
        /// Builds the Software House information layout
        /// </summary>
        /// <param name="merchantJson"></param>
        /// <returns></returns>
        static string BuildSoftwareHouseInfo(MerchantJson merchantJson)
        {
            try
            {
                // Same fallback rule as the merchant section: an empty softwhInfo JSON is replaced
                // by the StringTable fallback deserialized into SoftwareHouseInfo.
                SoftwareHouseInfo softwhInfo = !merchantJson.softwhInfo.IsNullOrEmpty() ? merchantJson.softwhInfo.FromJson<SoftwareHouseInfo>() : StringTable.Get(54703).FromJson<SoftwareHouseInfo>();

                string header = StringTable.Get(54708);

                // Both names are encoded separately and shown as "Name (CompanyName)", for example
                // "Acme (Acme Ltda)".
                header += LayoutRow($"Razão Social:", $"{Html(softwhInfo.Name)} ({Html(softwhInfo.CompanyName)})");
                // The software house CNPJ is read from the outer merchant record, not from
                // softwhInfo.
                header += LayoutRow($"CNPJ:", Html(merchantJson.cnpjSH));
                header += LayoutRow($"Email:", Html(softwhInfo.Email));
                header += LayoutRow($"Responsável:", Html(softwhInfo.Responsavel));
                header += LayoutRow($"CPF:", Html(softwhInfo.CpfResponsavel));

                return LayoutPanel("Informações da Software House", header);
            }
            catch (Exception e)
            {
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), "Helpers.Diagnose.BuildSoftwareHouseInfo", false);
                return "";
            }
        }

        /// <summary>
        /// Builds teh environment information layout
        /// </summary>
        /// <param name="merchantJson"></param>
        /// <returns></returns>
        static string BuildConfigFile(MerchantJson merchantJson)
        {
            try
            {
                string header = StringTable.Get(54708);
                // The OS description is built from Environment values and inserted without
                // encoding.
                header += LayoutRow("Sistema Operacional:", GetFriendlyWindowsVersion());
                // This reflects the operating system's bitness, not the bitness of the running
                // process.
                header += LayoutRow("Arquitetura:", Environment.Is64BitOperatingSystem ? "64bit" : "32bit");
                // Reports the process working directory, which depends on how the program was
                // launched.
                header += LayoutRow("Pasta do Sistema:", Html(Environment.CurrentDirectory));
                header += LayoutRow("Pasta de Entrada:", Html(merchantJson.inputFolder));
                header += LayoutRow("Pasta de Saída:", Html(merchantJson.outputFolder));

                // A true result from RestGateway2.NewIntegration shows the StringTable label and
                // false shows "Corrompido"; an exception instead drops the whole panel through the
                // catch below.
                var dbHealth = RestGateway2.NewIntegration() ? StringTable.Get(55649) : "Corrompido";
                header += LayoutRow("Banco de Dados:", dbHealth);

                return LayoutPanel("Arquivos de Configuração / Ambiente", header);
            }
            catch (Exception e)
            {
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), "Helpers.Diagnose.BuildConfigFile", false);
                return "";
            }
        }

        /// <summary>
        /// Monitora os processos
        /// </summary>
        /// <param name="merchantJson"></param>
        /// <returns>Layout do monitor dos processos</returns>
        static string BuildProcessMonitoring(MerchantJson merchantJson)
        {
            try
            {
                // A null result is treated as "service not installed" by the checks that follow.
                ServiceController mfeService = MfeTest.TryOpenService();
                string header = StringTable.Get(54708);
                header += LayoutRow("Integradorcore instalado:", mfeService != null ? StringTable.Get(55649) : "Não");

                // Without the service there is nothing more to query, so the panel is returned
                // with only the installed row and a title taken from a different StringTable
                // entry.
                if (mfeService == null)
                {
                    return LayoutPanel(StringTable.Get(55848), header);
                }

                header += LayoutRow("Serviço:", Html(mfeService.ServiceName));
                string status = MfeTest.DescribeStatus(mfeService.Status);
                // Any status text other than exactly "Executando" is shown in red bold;
                // DescribeStatus output is inserted unencoded.
                header += LayoutRow("Status:", $"{(status == "Executando" ? status : $"<span style='color: red;'><strong>{status}</strong></span>")}");


                // The test exchanges through the configured input and output folders; a null
                // result would throw on ToLower and be caught below.
                string errorMsg = MfeTest.TestConsultaMfe(merchantJson.inputFolder, merchantJson.outputFolder);

                // The match is case-insensitive because of ToLower. On success the internal reply
                // is shown encoded; on any other reply only a fixed red message appears and the
                // reply text is not displayed.
                if (errorMsg.ToLower().Contains("sucesso"))
                {
                    header += LayoutRow("Teste consulta MFE:", "Resposta interna do sistema:<br><strong>" + Html(errorMsg) + "</strong>");
                }
                else
                {
                    header += LayoutRow("Teste consulta MFE:", $"<span style='color: red;'><strong>Não foi possível realizar uma chamada de teste para a consulta MFE.<br><br>Por favor realize o diagnóstico completo com a execução da Controladora e emissão do comprovante logo em sequência para um diagnóstico técnico adequado.</strong></span>");
                }

                return LayoutPanel(StringTable.Get(56194), header);
            }
            catch (Exception e)
            {
                // Unlike the first three sections, the log context name here comes from
                // StringTable rather than a literal.
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), StringTable.Get(56271), false);
                return "";
            }
        }

        /// <summary>
        /// Monitorendo a nuvem
        /// </summary>
        /// <returns></returns>
        static string BuildWebTest(MerchantJson merchantJson, string activationCode)
        {
            try
            {
                string header = StringTable.Get(54708);
                // The result is one pipe-delimited string whose fields are read in a fixed
                // positional order by the rows below.
                var extraction = MfeTest.ExtrairConsultarStatusOperacionalMfe(merchantJson.inputFolder, merchantJson.outputFolder, activationCode);
                var status = extraction.Split('|');
                // i is a cursor shared by reference with every NextField call. Each call advances
                // it by one, so a row's position in this list decides which field it shows, and
                // inserting or removing a row shifts every later row.
                var i = 0;

                // The 58 rows from here through the last one each consume one field. Fields beyond
                // the end of the split array render as empty cells: with 3 fields, the first 3
                // rows are filled and the other 55 are blank.
                header += LayoutRow(StringTable.Get(56302), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56335), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56360), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56389), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56430), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56465), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56496), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56519), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56538), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56559), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56598), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56637), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56670), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56703), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56732), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56765), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56792), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56819), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56850), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56901), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(56954), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57001), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57058), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57111), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57170), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57207), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57272), NextField(status, ref i));
                header += LayoutRow(StringTable.Get(57343), NextField(status, ref i));
                // From this row on, a third cell with a StringTable text is added after the value.
                header += LayoutRow(StringTable.Get(57394), NextField(status, ref i), StringTable.Get(57421));
                header += LayoutRow(StringTable.Get(57607), NextField(status, ref i), StringTable.Get(57612));
                header += LayoutRow(StringTable.Get(57711), NextField(status, ref i), StringTable.Get(57726));
                header += LayoutRow(StringTable.Get(57892), NextField(status, ref i), StringTable.Get(57915));
                header += LayoutRow(StringTable.Get(58205), NextField(status, ref i), StringTable.Get(58228));
                // These four rows wrap their value in StringTable highlight markup; an exhausted
                // field still yields an empty cell without the markup.
                header += LayoutRow(StringTable.Get(58546), NextHighlightedField(status, ref i), StringTable.Get(58637));
                header += LayoutRow(StringTable.Get(58758), NextHighlightedField(status, ref i), StringTable.Get(58803));
                header += LayoutRow(StringTable.Get(58922), NextHighlightedField(status, ref i), StringTable.Get(58967));
                header += LayoutRow(StringTable.Get(59088), NextHighlightedField(status, ref i), StringTable.Get(59133));
                header += LayoutRow(StringTable.Get(59250), NextField(status, ref i), StringTable.Get(59277));
                header += LayoutRow(StringTable.Get(59384), NextField(status, ref i), StringTable.Get(59401));
                header += LayoutRow(StringTable.Get(59627), NextField(status, ref i), StringTable.Get(59640));
                header += LayoutRow(StringTable.Get(59759), NextField(status, ref i), StringTable.Get(59770));
                header += LayoutRow(StringTable.Get(59940), NextField(status, ref i), StringTable.Get(59953));
                header += LayoutRow(StringTable.Get(60072), NextField(status, ref i), StringTable.Get(60083));
                header += LayoutRow(StringTable.Get(60253), NextField(status, ref i), StringTable.Get(60270));
                header += LayoutRow(StringTable.Get(60484), NextField(status, ref i), StringTable.Get(60499));
                header += LayoutRow(StringTable.Get(60709), NextField(status, ref i), StringTable.Get(60724));
                header += LayoutRow(StringTable.Get(60880), NextField(status, ref i), StringTable.Get(60897));
                header += LayoutRow(StringTable.Get(61045), NextField(status, ref i), StringTable.Get(61054));
                header += LayoutRow(StringTable.Get(61167), NextField(status, ref i), StringTable.Get(61190));
                header += LayoutRow(StringTable.Get(61494), NextField(status, ref i), StringTable.Get(61507));
                header += LayoutRow(StringTable.Get(61753), NextField(status, ref i), StringTable.Get(61770));
                header += LayoutRow(StringTable.Get(61950), NextField(status, ref i), StringTable.Get(61973));
                header += LayoutRow(StringTable.Get(62269), NextField(status, ref i), StringTable.Get(62282));
                header += LayoutRow(StringTable.Get(62524), NextField(status, ref i), StringTable.Get(62541));
                header += LayoutRow(StringTable.Get(62727), NextField(status, ref i), StringTable.Get(62768));
                header += LayoutRow(StringTable.Get(62827), NextField(status, ref i), StringTable.Get(62846));
                // This field is taken raw because it must be parsed as XML; its joined values are
                // HTML-encoded only after parsing.
                header += LayoutRow(StringTable.Get(63048), Html(JoinXmlValues(NextRawField(status, ref i))));
                header += LayoutRow(StringTable.Get(63069), NextField(status, ref i), StringTable.Get(63100));

                // A single field means the extraction contained no pipe, so only the first row
                // received the whole text. If that text contains the StringTable marker, a red
                // explanatory row is appended after the mostly empty rows.
                if (status.Length == 1)
                {
                    if (extraction.ToLower().Contains(StringTable.Get(63153)))
                    {
                        header += LayoutRow("Mensagem do Sistema", $"<span style='color: red;'><strong>Não foi possível coletar os dados para a consulta do status operacional. <br><br>Por favor realize o diagnóstico completo com a execução da Controladora e emissão do comprovante logo em sequência para um diagnóstico técnico adequado.</strong></span>");
                    }
                }

                return LayoutPanel("Monitorando a nuvem", header);
            }
            catch (Exception e)
            {
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), StringTable.Get(56271), false);
                return "";
            }
        }

        /// <summary>
        /// Monitoring MFE registred with the activation code
        /// </summary>
        /// <returns></returns>
        static string BuildMfeTest(MerchantJson merchantJson, string activationCode)
        {
            try
            {
                // Returns pipe-delimited fields whose second field is a status flag and whose last
                // field carries Base64 content.
                var extraction = MfeTest.ExtrairLogMfe(merchantJson.inputFolder, merchantJson.outputFolder, activationCode);
                var status = extraction.Split('|');

                // Without a separator the raw extraction is shown encoded after a StringTable
                // prefix; this also guards the status[1] access below.
                if (status.Length <= 1)
                {
                    return LayoutPanel("Monitorando o PAX", StringTable.Get(63711) + Html(extraction));
                }

                // <--- Se PAX Registrado ou Não ---->
                if (status[1] == "FALHA")
                {
                    // Compared case-sensitively, so only the exact text "FALHA" selects this
                    // StringTable-only panel.
                    return LayoutPanel("Monitorando o PAX", StringTable.Get(63916));
                }

                else
                {
                    // The last field is Base64-decoded as UTF-8, HTML-encoded, and then rewritten
                    // with a StringTable pattern and replacement. Because encoding comes first,
                    // the pattern runs against encoded text. Invalid Base64 throws
                    // FormatException, which the catch turns into an empty panel.
                    return LayoutPanel("Monitorando o PAX",
                       StringTable.Get(64054) + Regex.Replace(Html(Encoding.UTF8.GetString(Convert.FromBase64String(status[status.Length - 1]))), StringTable.Get(64113), StringTable.Get(64130)));
                }
            }
            catch (Exception e)
            {
                Logger.SaveLogError(e.Message + e.InnerException?.Message, StringTable.Get(55046), StringTable.Get(56271), false);
                return "";
            }
        }
        /// <summary>
        /// Gets the html layout where the info are shown
        /// </summary>
        /// <param name="htmlContent">Content body</param>
        /// <returns></returns>
        static string BuildHeader(string htmlContent)
        {
            // Produces an HTML5 page with UTF-8 and viewport meta tags, the Bootstrap stylesheet
            // and the jQuery, Popper and Bootstrap scripts fetched with integrity hashes. A
            // browser rejects any resource whose hash differs, and without network access the
            // tables appear unstyled. The content is inserted unchanged into the body.
            return $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"> <meta name=\"viewport\" content=\"width=device-width, initial-scale=1, shrink-to-fit=no\"> <link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.3.1/css/bootstrap.min.css\" integrity=\"sha384-ggOyR0iXCbMQv3Xipma34MD+dH/1fQ784/j6cY/iJTQUOhcWr7x9JvoRxT2MZw1T\" crossorigin=\"anonymous\"> <script src=\"https://code.jquery.com/jquery-3.3.1.slim.min.js\" integrity=\"sha384-q8i/X+965DzO0rT7abK41JStQIAqVgRVzpbzo5smXKp4YfRvH+8abtTE1Pi6jizo\" crossorigin=\"anonymous\"></script><script src=\"https://cdnjs.cloudflare.com/ajax/libs/popper.js/1.14.7/umd/popper.min.js\" integrity=\"sha384-UO2eT0CpHqdSJQ6hJty5KVphtPhzWj9WO1clHTMGa3JDZwrnQq4sF86dIHNDz0W1\" crossorigin=\"anonymous\"></script> <script src=\"https://stackpath.bootstrapcdn.com/bootstrap/4.3.1/js/bootstrap.min.js\" integrity=\"sha384-JjSmVgyd0p3pXB1rRibZUAYoIIy6OrQ6VrjIEaFf/nJGzIxFDsf4x0xIM+B07jRM\" crossorigin=\"anonymous\"></script></head><body>{htmlContent}</body><footer><p></p></footer>"; ;
        }

        /// <summary>
        /// Builds a table row
        /// </summary>
        /// <param name="var">Variable Name</param>
        /// <param name="value">The Value</param>
        /// <param name="appendNumber">Text of an extra column at the end (optional)</param>
        /// <returns></returns>
        static string LayoutRow(string var, string value, string appendNumber = null)
        {
            // Label and value are inserted verbatim, so callers encode data beforehand. The third
            // cell appears only when appendNumber is non-null; an empty string still yields an
            // empty third cell.
            return $"<tr>  <td>{var}</td>  <td>{value}</td>  {(appendNumber != null ? $"<td>{appendNumber}</td>" : "")}  </tr>";
        }

        /// <summary>
        /// Builds a panel with a title around the given content
        /// </summary>
        /// <param name="title">Panel title</param>
        /// <param name="content">Panel content</param>
        /// <returns></returns>
        static string LayoutPanel(string title, string content)
        {
            // Only the StringTable template is parsed as a format string, with {0} as title and
            // {1} as content, so braces inside the title or content arguments are safe.
            return String.Format(StringTable.Get(65746), title, content);
        }

        /// <summary>
        /// Returns the next field of the status list, or an empty string when there is none
        /// </summary>
        static string NextField(string[] fields, ref int index)
        {
            // Encodes the raw field; the cursor advance happens in NextRawField.
            return Html(NextRawField(fields, ref index));
        }

        private static string NextRawField(string[] fields, ref int index)
        {
            // Incrementing first and reading index - 1 returns the field the cursor pointed to:
            // from 0, the index becomes 1 and fields[0] is returned.
            index++;
            // Once the index passes fields.Length the result is empty, and the index keeps growing
            // on later calls. Split on a non-null string returns at least one element.
            return index <= fields.Length ? fields[index - 1] : "";
        }

        private static string Html(string text)
        {
            // Encodes characters such as <, >, & and quotes, so values from files or services
            // cannot inject markup into the report.
            return System.Net.WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// Returns the next field of the status list highlighted, or an empty string when there is none
        /// </summary>
        static string NextHighlightedField(string[] fields, ref int index)
        {
            index++;
            // Advances the cursor like NextRawField, but wraps the encoded value between
            // StringTable prefix and suffix markup.
            return index <= fields.Length ? StringTable.Get(58591) + Html(fields[index - 1]) + StringTable.Get(58612) : "";
        }

        /// <summary>
        /// Gets the friendly Windows version
        /// </summary>
        /// <returns></returns>
        static string GetFriendlyWindowsVersion()
        {
            // Stays null when the platform matches neither case below; interpolation then renders
            // it as empty and the result begins with a space.
            string windowsVersion = null;
            var os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32NT:
                    // NT-family versions are mapped by major number, and 5.x and 6.x are further
                    // split by minor number.
                    switch (os.Version.Major)
                    {
                        case 3:
                            windowsVersion = "NT 3.51";
                            break;
                        case 4:
                            windowsVersion = "NT 4.0";
                            break;
                        case 5:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    windowsVersion = "2000";
                                    break;
                                case 1:
                                    windowsVersion = "XP";
                                    break;
                                case 2:
                                    windowsVersion = "2003";
                                    break;
                            }
                            break;
                        case 6:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    windowsVersion = "Vista/Server";
                                    break;
                                case 1:
                                    windowsVersion = "7/Server 2008 R2";
                                    break;
                                case 2:
                                    windowsVersion = "8/Server 2012";
                                    break;
                                // Any 6.x minor above 2 falls into this catch-all label.
                                default:
                                    windowsVersion = "8.1+/Server 2012 R2+";
                                    break;
                            }
                            break;
                        case 10:
                            windowsVersion = ">= 10 - Internet Explorer";
                            break;
                        default:
                            windowsVersion = "Versão desconhecida";
                            break;
                    }
                    break;

                case PlatformID.Win32Windows:
                    switch (os.Version.Major)
                    {
                        case 0:
                            windowsVersion = "95";
                            break;
                        case 10:
                            if (os.Version.Revision.ToString() == "2222A")
                            {
                                windowsVersion = "98 Segunda Edição";
                            }
                            else
                            {
                                windowsVersion = "98";
                            }
                            break;
                        case 90:
                            windowsVersion = "ME";
                            break;
                        default:
                            windowsVersion = "Windows 3.x";
                            break;
                    }
                    break;
            }

            // The service pack text is appended when present, so it may appear twice once
            // VersionString also includes it.
            if (!os.ServicePack.IsNullOrEmpty())
            {
                windowsVersion += $" - {os.ServicePack}";
            }

            // For example, on 6.1 with Service Pack 1 this yields "7/Server 2008 R2 - Service Pack
            // 1 Microsoft Windows NT 6.1.7601 Service Pack 1".
            return $"{windowsVersion} {os.VersionString}";
        }

        /// <summary>
        /// Joins the values of the XML list elements, separated by commas
        /// </summary>
        /// <param name="xml">XML content</param>
        /// <returns></returns>
        static string JoinXmlValues(string xml)
        {
            string values = "";
            try
            {
                // A StringTable substring is removed before parsing, then every descendant element
                // with the StringTable name contributes its text value, prefixed by a StringTable
                // separator.
                foreach (XElement element in XDocument.Parse(xml.Replace(StringTable.Get(66378), "")).Descendants(StringTable.Get(66381)))
                {
                    values = values + StringTable.Get(29088) + element.Value;
                }
                // TrimStart removes only leading comma characters, so the first separator is
                // dropped when it is a comma.
                return values.TrimStart(',');
            }
            catch
            {
                // Parse runs before the loop, so malformed XML returns an empty string and the row
                // shows an empty cell instead of failing the panel.
                return values;
            }
        }

        /// <summary>
        /// Merchant data stored as JSON
        /// </summary>
        protected class MerchantInfo
        {
            /// <summary>
            /// Every property defaults to the same StringTable value, so a key missing from the
            /// stored JSON still renders that placeholder in its row.
            /// </summary>
            public string Name { get; set; } = StringTable.Get(66390);
            public string Address { get; set; } = StringTable.Get(66390);
            public string AddrCity { get; set; } = StringTable.Get(66390);
            public string AddrState { get; set; } = StringTable.Get(66390);
            public string AddrNumber { get; set; } = StringTable.Get(66390);
            public string TradingName { get; set; } = StringTable.Get(66390);
            public string ContactEmail { get; set; } = StringTable.Get(66390);
            public string AddrComplement { get; set; } = StringTable.Get(66390);
            public string AddrPostalCode { get; set; } = StringTable.Get(66390);
            public string AddrNeighborhood { get; set; } = StringTable.Get(66390);
            public string ContactPhoneNumber { get; set; } = StringTable.Get(66390);
        }

        /// <summary>
        /// Software House data stored as JSON
        /// </summary>
        protected class SoftwareHouseInfo
        {
            /// <summary>
            /// Defaults match MerchantInfo, so a software house record missing a key still renders
            /// a placeholder.
            /// </summary>
            public string Name { get; set; } = StringTable.Get(66390);
            public string Email { get; set; } = StringTable.Get(66390);
            public string Responsavel { get; set; } = StringTable.Get(66390);
            public string CompanyName { get; set; } = StringTable.Get(66390);
            public string CpfResponsavel { get; set; } = StringTable.Get(66390);
        }
    }
}

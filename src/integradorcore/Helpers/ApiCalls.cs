/*
 * Wraps calls to the remote server API. Each method turns its input into a request body and passes
 * it either to GetRequest, along with SWH_SERVER_AUTH, or to ServiceStack's PostToUrl, with
 * SWH_SERVER_AUTH as the Authorization header. Methods that take a JSON string deserialize it with
 * ServiceStack into a typed model before sending, so the JSON has to fit that model. Methods with
 * a try block log any exception through Logger.WriteFileLogs and return an empty string or false;
 * the others let exceptions reach the caller. Return types vary: some return the response Content
 * string, others the response object itself.
 */
using System;
using System.Net;
using System.Globalization;
using integradorcore.Models;
using static Integrador.Support.UTypes;
using ServiceStack;
using ServiceStack.Text;
using RestSharp;
using static Integrador.Support.RestGateway2;
using Integrador.Support;

namespace integradorcore.Helpers
{
    /// <summary>
    /// Stateless: every member except the empty constructor is static, and the only fields are the
    /// two constants.
    /// </summary>
    public class ApiCalls
    {
        /// <summary>
        /// Prefix for failure log entries; the URL that was being posted to is appended after it.
        /// </summary>
        private const string API_ERROR = @"Falha ao enviar requisicao - URL: ";
        /// <summary>
        /// Passed as the origin argument of every log entry written by this class.
        /// </summary>
        private const string ORIGEM = @"ApiCalls";
        public ApiCalls()
        {
        }
        /// <summary>
        /// Deserializes the JSON as IntegradorNFCEAuth, posts it to /publicar_ficha and returns the
        /// response body. A malformed string or a failed call is logged under the label
        /// PublicarFaturaApi and yields an empty string.
        /// </summary>
        internal static string GetNfceAuthRequest(string datainfo)
        {
            try
            {
                var input = JsonSerializer.DeserializeFromString<IntegradorNFCEAuth>(datainfo);

                var retorno = GetRequest(SWH_SERVER_AUTH, "/publicar_ficha", input, Method.POST);
                return retorno.Content;

            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "PublicarFaturaApi", false);
            }

            return "";
        }
        /// <summary>
        /// Same flow and model as GetNfceAuthRequest, but it posts to
        /// /publicar_ficha_darfsimplificado and logs under PublicarFaturaDarfSimplesApi.
        /// </summary>
        internal static string GetNfceStatusRequest(string datainfo)
        {
            try
            {
                var input = JsonSerializer.DeserializeFromString<IntegradorNFCEAuth>(datainfo);

                var retorno = GetRequest(SWH_SERVER_AUTH, "/publicar_ficha_darfsimplificado", input, Method.POST);
                return retorno.Content;

            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "PublicarFaturaDarfSimplesApi", false);
            }

            return "";
        }


        /// <summary>
        /// Declared as object, but both paths return a string (the response Content, or an empty
        /// string after logging), so callers can cast the result to string.
        /// </summary>
        internal static object GetMerchantSalesCheck(string datainfo)
        {
            try
            {
                var input = JsonSerializer.DeserializeFromString<CheckMerchantSales>(datainfo);
                var response = GetRequest(SWH_SERVER_AUTH, "/api/check_merchant_sales", input, Method.POST);
                return response.Content;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "CheckMerchantSalesApi", false);
                return "";
            }
        }

        /// <summary>
        /// Adds a second catch around PostErrorLog, which already catches its own exceptions, so
        /// the result is PostErrorLog's true or false.
        /// </summary>
        internal static bool SaveErrorLog(MerchantLogErros request)
        {
            try
            {
                return PostErrorLog(request);
            }
            catch
            {
                return false;
            }
        }

        internal static bool PostErrorLog(MerchantLogErros request)
        {
            try
            {
                var requestDate = DateTime.UtcNow;
                var timestamp = requestDate.ToString("yyyy - MM - dd T HH: mm:ss.fff zzz",
                    CultureInfo.InvariantCulture);
                string serialized = request.ToJson();
                // Runs before PostToUrl so that a default proxy asking for authentication receives
                // the current user's network credentials.
                SetProxy();
                // Sends only the listed properties of the request; Data10 is not among them, so it
                // never reaches the server. True means PostToUrl returned without throwing and the
                // response text is not inspected; a non-success HTTP status surfaces as a
                // WebException and takes the false path.
                string result = $"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogs".PostToUrl(
                    new
                    {
                        request.Data1,
                        request.Data2,
                        request.Data3,
                        request.Data4,
                        request.Data5,
                        request.Data6,
                        request.Data7,
                        request.Data8,
                        request.Data9,
                        request.Data11
                    }, accept: null, requestFilter: r => r.Headers["Authorization"] = SWH_SERVER_AUTH, responseFilter: null);


                return true;
            }
            catch (Exception e)
            {
                // The log text repeats the full URL so a failure can be tied to its endpoint; two
                // line breaks close the entry.
                Logger.WriteFileLogs(
                    API_ERROR + $@"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogs" +
                    e.ToJson() + $@"{Environment.NewLine}{Environment.NewLine}",
                    ORIGEM, "SaveMerchantSystemLogsApi", false);
                return false;
            }
        }

        /// <summary>
        /// Same endpoint and header as PostErrorLog, but built from MerchantSystemLogsModel and
        /// sending only Data1 to Data6.
        /// </summary>
        internal static bool PostSystemLogs(MerchantSystemLogsModel request)
        {
            try
            {
                string serialized = request.ToJson();
                SetProxy();
                string url = $"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogs";
                var data = new
                {
                    request.Data1,
                    request.Data2,
                    request.Data3,
                    request.Data4,
                    request.Data5,
                    request.Data6
                };
                string result = url.PostToUrl(data, accept: null, requestFilter: r => r.Headers["Authorization"] = SWH_SERVER_AUTH, responseFilter: null);
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs(
                    API_ERROR + $@"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogs" +
                    e.ToJson(),
                    ORIGEM, "SaveMerchantSystemLogsApi", false);
                return false;
            }
        }

        /// <summary>
        /// Sends the argument as merchantKeyCode and returns the whole response object rather than
        /// its Content; only the failure path returns a string, so callers can receive either type.
        /// </summary>
        internal static object GetKeyedRequest(string cupomfiscal)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/Softwarehouse/SoftwarehouseValida", new { merchantKeyCode = cupomfiscal }, Method.POST);
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "SoftwarehouseVerificaCnpjApi", false);
            }

            return "";
        }

        /// <summary>
        /// Deserializes the JSON as RegistroSequencialMfeOffLine and returns the response Content,
        /// or an empty string after logging the failure.
        /// </summary>
        internal static object GetSequentialMfeOffline(string jsonData)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/RegistroTempoOperacionalMfeOffLine", JsonSerializer.DeserializeFromString<RegistroSequencialMfeOffLine>(jsonData), Method.POST).Content;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "RegistroTempoOperacionalMfeOffLineApi", false);
            }

            return "";
        }

        /// <summary>
        /// Same pattern: a ConsultaXml model is posted to ConsultaNfceSat and the Content is
        /// returned, or an empty string on failure.
        /// </summary>
        internal static object GetConsultaXml(string jsonData)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/InvoiceNfceNf/ConsultaNfceSat", JsonSerializer.DeserializeFromString<ConsultaXml>(jsonData), Method.POST).Content;
            } catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "ConsultaNfceSatApi", false);
            }

            return "";
        }
        /// <summary>
        /// All three sales methods read the JSON as EnviarDadosVendaXml. This one returns the
        /// response object; the next two return Content from EnviarDadosVendaSatXmlCa and
        /// PrintDanfe respectively.
        /// </summary>
        internal static object SendSalesRequest(string jsonData)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/InvoiceNfceNf/EnviarDadosVendaSatXml", JsonSerializer.DeserializeFromString<EnviarDadosVendaXml>(jsonData), Method.POST);
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "EnviarDadosVendaSatXmlApi", false);
            }
            
            return "";
        }
        internal static object SendSalesRequestContent(string jsonData)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/InvoiceNfceNf/EnviarDadosVendaSatXmlCa", JsonSerializer.DeserializeFromString<EnviarDadosVendaXml>(jsonData), Method.POST).Content;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "EnviarDadosVendaSatXmlCaApi", false);
            }

            return "";
        }
        internal static string SendSalesRequestText(string jsonData)
        {
            try
            {
                return GetRequest(SWH_SERVER_AUTH, "/api/InvoiceNfceNf/PrintDanfe", JsonSerializer.DeserializeFromString<EnviarDadosVendaXml>(jsonData), Method.POST).Content;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs("APICALL" + e.ToJson(), ORIGEM, "PrintDanfeApi", false);
            }

            return "";
        }
        /// <summary>
        /// Has no try block, so any exception from GetRequest reaches the caller; it sends a GET
        /// with no body to GetNews.
        /// </summary>
        internal static string GetServerStatus()
        {
            return GetRequest(SWH_SERVER_AUTH, "/api/Components/GetNews", null, Method.GET).Content;
        }

        /// <summary>
        /// Sends the two identifiers as TaxID and IE and returns the raw response object;
        /// exceptions are not caught here.
        /// </summary>
        public static object GetMerchantInfo(string taxid,string ie)
        {
            return GetRequest(SWH_SERVER_AUTH, "/api/Merchants/GetMerchantInfo", new
            {
                TaxID = taxid,
                IE = ie
            }, Method.POST);
        }
        /// <summary>
        /// Same uncaught pattern, with the identifier sent as SoftwarehouseId.
        /// </summary>
        public static object GetSoftwareHouseInfo(string softwarehouseid)
        {
            var dataObj = new { SoftwarehouseId = softwarehouseid };
            return GetRequest(SWH_SERVER_AUTH, "/api/Softwarehouse/GetSoftWareHouseInfo", dataObj, Method.POST);
        }

        /// <summary>
        /// GetMerchantJson and GetMerchantByJson send the same deserialized MerchantJson to the
        /// same endpoint; GetMerchantByModel takes an already built model and skips the JSON step.
        /// None of the three catches exceptions.
        /// </summary>
        internal static object GetMerchantJson(string data)
        {
            return GetRequest(SWH_SERVER_AUTH, "/api/Fentavo/GetNfceHandlerResult", JsonSerializer.DeserializeFromString<MerchantJson>(data), Method.POST);
        }
        internal static object GetMerchantByModel(MerchantJson data)
        {
            return GetRequest(SWH_SERVER_AUTH, "/api/Fentavo/GetNfceHandlerResult", data, Method.POST);
        }
        internal static object GetMerchantByJson(string data)
        {
            return GetRequest(SWH_SERVER_AUTH, "/api/Fentavo/GetNfceHandlerResult", JsonSerializer.DeserializeFromString<MerchantJson>(data), Method.POST);
        }
        /// <summary>
        /// Returns Content directly, so unlike the wrapped methods a failure throws instead of
        /// yielding an empty string.
        /// </summary>
        public static string CheckMerchantSystemConfig(string merchantKeyCode)
        {
            return GetRequest(SWH_SERVER_AUTH, "Consultas/CheckMerchantSystemConfig", new { merchantKeyCode = merchantKeyCode }, Method.POST).Content;
        }

        /// <summary>
        /// Mirrors PostSystemLogs but targets SaveMerchantSystemLogsNew with Data1 to Data6 of the
        /// newer model, and logs under SaveMerchantSystemLogsNewApi on failure.
        /// </summary>
        internal static bool PostSystemLogsNew(MerchantSystemLogsModelNew request)
        {
            try
            {
                string serialized = request.ToJson();
                SetProxy();
                string result = $"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogsNew".PostToUrl(
                    new
                    {
                        request.Data1,
                        request.Data2,
                        request.Data3,
                        request.Data4,
                        request.Data5,
                        request.Data6
                    }, accept: null, requestFilter: r => r.Headers["Authorization"] = SWH_SERVER_AUTH, responseFilter: null);


                return true;
            }
            catch (Exception e)
            {
                Logger.WriteFileLogs(
                    API_ERROR + $@"{Settings.GetServerRestUrl()}{SWH_SERVER_HOST}/api/MerchantSystemLogs/SaveMerchantSystemLogsNew" +
                    e.ToJson(),
                    ORIGEM, "SaveMerchantSystemLogsNewApi", false);
                return false;
            }
        }

        /// <summary>
        /// Sets credentials on the process-wide default proxy, so the change applies to every later
        /// WebRequest in the process, not just these calls. When no default proxy exists it does
        /// nothing.
        /// </summary>
        public static void SetProxy()
        {
            if (WebRequest.DefaultWebProxy != null)
            {
                WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            }
        }

    }
}

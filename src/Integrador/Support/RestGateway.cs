/*
 * Sends NFC-e requests to a REST server and routes each operation to a production or homologation
 * method set. GetRequest builds a JSON request against the settings' server address unless a uri
 * is given. It adds two headers, puts the body in the JSON payload or, for GET, in query
 * parameters, and retries while no response comes back. Each operation wrapper checks the
 * request's Homologacao field against NfceProcessor.HMethod, forwards selected fields to the
 * matching MetodosNFCEHomologacao or MetodosNFCEProducao method and returns its string. Failures
 * inside GetRequest are logged and turned into null, while the wrappers add no handling of their
 * own.
 */
using System;
using System.Net;
using IntegradorNFCE;
using RestSharp;
using integradorcore.Models;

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
                // A null uri falls back to the server address of the settings.
                if (uri == null)
                    uri = Settings.GetServerRestUrl();

                // This setting applies to the whole process, not only to this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls12;

                // The base URL is built by formatting uri and route with a string-table pattern,
                // so the route becomes part of the client address rather than of the request.
                var client = new RestClient(string.Format(StringTable.Get(6226), uri, route));

                var request = new RestRequest(method)
                {
                    RequestFormat = RestSharp.DataFormat.Json
                };

                // Called on every request, after the client and request exist and before anything
                // is sent.
                integradorcore.Helpers.ApiCalls.SetProxy();

                // Both timeouts are effectively unlimited, so a stalled call blocks the caller.
                request.Timeout = request.ReadWriteTimeout = int.MaxValue;

                // These two headers come from the string table and are added to every request,
                // whatever the method or body.
                request.AddHeader(StringTable.Get(6239), StringTable.Get(6264));
                request.AddHeader(StringTable.Get(6327), StringTable.Get(6344));

                // A null body sends neither a JSON payload nor query parameters.
                if (body != null)
                {
                    if (method != Method.GET)
                    {
                        // For every non-GET method, POST by default, the whole body object is
                        // serialized as the JSON payload.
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
                // count starts at 0 and is post-incremented, so the test passes for 0, 1 and 2.
                // Example: two null results and then a response end the loop after the third call,
                // with count at 3.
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
                // The exception is only logged, so callers see a null return both here and when
                // all three executions came back null.
                Logger.LogText(ex.Message, StringTable.Get(4922), StringTable.Get(6487), false);
                Logger.WriteLine(StringTable.Get(6508) + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// One NFC-e operation each, in the order NfceProcessor declares them: the production
        /// method, or its homologation twin when the request's Homologacao carries the H mark.
        /// </summary>
        internal static string AutorizacaoLote(IntegradorNfecDataSend r)
        {
            // Argument order differs between operations: here NumeroSessao goes last, while the
            // other wrappers pass it second, so each call must match its own target's signature.
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeAutorizacaoLote12(r.NFCEXmlString, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters, r.NumeroSessao) : MetodosNFCEProducao.NfeAutorizacaoLote12(r.NFCEXmlString, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters, r.NumeroSessao);
        }

        internal static string AutorizacaoLoteZip(IntegradorNfecDataSend r)
        {
            // This wrapper and the retorno, consulta, status and cadastro ones forward the same
            // six fields; nNF, DataHoraCfeGerado and ValorNFCE are not passed.
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeAutorizacaoLoteZip12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters) : MetodosNFCEProducao.NfeAutorizacaoLoteZip12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters);
        }

        internal static string Inutilizacao(IntegradorNfecDataSend r)
        {
            // Inutilizacao and RecepcaoEvento forward nine fields, adding the number, the
            // timestamp and the value to the common six.
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeInutilizacao2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters) : MetodosNFCEProducao.NfeInutilizacao2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters);
        }

        internal static string RecepcaoEvento(IntegradorNfecDataSend r)
        {
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HRecepcaoEvento(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters) : MetodosNFCEProducao.RecepcaoEvento(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.nNF, r.DataHoraCfeGerado, r.ValorNFCE, r.parameters);
        }

        internal static string RetAutorizacaoLote(IntegradorNfecDataSend r)
        {
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeRetAutorizacaoLote12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters) : MetodosNFCEProducao.NfeRetAutorizacaoLote12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters);
        }

        internal static string Consulta(IntegradorNfecDataSend r)
        {
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeConsulta2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters) : MetodosNFCEProducao.NfeConsulta2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters);
        }

        internal static string StatusServico(IntegradorNfecDataSend r)
        {
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HNfeStatusServico2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters) : MetodosNFCEProducao.NfeStatusServico2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters);
        }

        internal static string ConsultaCadastro(IntegradorNfecDataSend r)
        {
            return IsHomologacao(r) ? MetodosNFCEHomologacao.HCadConsultaCadastro2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters) : MetodosNFCEProducao.CadConsultaCadastro2Soap12(r.NFCEXmlString, r.NumeroSessao, r.Identificador, r.versaoDados, r.cUF, r.parameters);
        }

        private static bool IsHomologacao(IntegradorNfecDataSend r)
        {
            // Exact, case-sensitive string equality, so any other value, including null or a
            // lowercase h, selects the production methods.
            return r.Homologacao == NfceProcessor.HMethod;
        }
    }
}

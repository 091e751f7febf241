using System;
using System.IO;
using RestSharp;
using Records;
using ServiceStack;

namespace Integrador.Support
{
    internal static class RestGateway2
    {
        /// <summary>
        /// The integrator's data folder (database, logs, server parameters), created on demand. The
        /// IntegradorDataDir setting names it; without one it is Integrador in the common
        /// application data folder.
        /// </summary>
        internal static string GetPublicIntegradorDir()
        {
            string directory = Settings.AppSettings("IntegradorDataDir");
            if (string.IsNullOrEmpty(directory))
                directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Integrador");
            Directory.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// Path of the named file in the data folder; the folder itself for null.
        /// </summary>
        internal static string GetIntegradorFilePath(string name)
        {
            return name == null ? GetPublicIntegradorDir() : Path.Combine(GetPublicIntegradorDir(), name);
        }

        internal static string ResolveValue(string name)
        {
            return Settings.AppSettings(name) ?? name;
        }

        internal static bool IsXMLFile(string path)
        {
            return string.Equals(Path.GetExtension(path), ".xml", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether the integrator's database is sound.
        /// </summary>
        internal static bool NewIntegration()
        {
            var rows = SqliteDatabase.SqlReader("PRAGMA integrity_check");
            return rows.Count == 1 && "ok".Equals(rows[0]["INTEGRITY_CHECK"]);
        }

        /// <summary>
        /// Calls the integrator's server: the settings' address and path segment, then route. A
        /// call that gets no answer throws; any answer, whatever its status, is returned.
        /// </summary>
        internal static IRestResponse GetRequest(string authorization, string route, object body, Method method)
        {
            var client = new RestClient(Settings.GetServerRestUrl() + UTypes.SWH_SERVER_HOST + route);
            var request = new RestRequest(method) { RequestFormat = DataFormat.Json };
            integradorcore.Helpers.ApiCalls.SetProxy();
            request.AddHeader("Authorization", authorization ?? "");
            if (body != null)
                request.AddJsonBody(body);
            var response = client.Execute(request);
            if (response.ResponseStatus != ResponseStatus.Completed)
                throw response.ErrorException ?? new Exception(response.ErrorMessage);
            return response;
        }

        /// <summary>
        /// Sends a call built by SatCommandComponent to the local MF-e service and returns the reply
        /// text. The service's certificate is checked by TlsSettings.CertificateValidator.
        /// </summary>
        internal static string SendMfeCall(object call)
        {
            var client = new RestClient(Settings.LocalServerUrl)
            {
                RemoteCertificateValidationCallback = TlsSettings.CertificateValidator.ValidationCallback ?? (TlsSettings.CertificateValidator.ValidationCallback = TlsSettings.CertificateValidator.Instance.ValidateServerCertificate)
            };
            var response = client.Execute((IRestRequest)call);
            if (response.ResponseStatus != ResponseStatus.Completed)
                throw response.ErrorException ?? new Exception(response.ErrorMessage);
            return response.Content;
        }
    }
}

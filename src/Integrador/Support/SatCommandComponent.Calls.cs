using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Records;
using RestSharp;
using ServiceStack;

namespace Integrador.Support
{
	internal partial class SatCommandComponent
	{
		/// <summary>
		/// The certificate this component keeps: the one in the user's store issued to the MF-e
		/// service's address, or null when there is none.
		/// </summary>
		internal X509Certificate2 FindCertificate()
		{
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			try
			{
				return store.Certificates.Find(X509FindType.FindBySubjectName, new System.Uri(ServiceUrl).Host, false).OfType<X509Certificate2>().FirstOrDefault();
			}
			finally
			{
				store.Close();
			}
		}

		/// <summary>
		/// The call to the MF-e service for one command: a POST of the request record as the JSON
		/// payload, waiting at most timeout milliseconds. RestGateway2.SendMfeCall sends it.
		/// </summary>
		internal object CreateServiceCall(object request, int timeout)
		{
			RestRequest call = new RestRequest((Method)System.Enum.Parse(typeof(Method), PostMethod));
			call.Timeout = timeout;
			call.ReadWriteTimeout = timeout;
			call.AddParameter(JsonContentType, new TlsSettings.PayloadContainer { Payload = request.ToJson() }.ToJson(), ParameterType.RequestBody);
			return call;
		}

		/// <summary>
		/// Whether the text is a bare message rather than a reply of separated fields.
		/// </summary>
		internal bool IsBareMessage(string message)
		{
			return !message.Contains(FieldSeparator);
		}
	}
}

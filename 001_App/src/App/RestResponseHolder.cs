using RestSharp;

namespace App
{
	internal static class RestResponseHolder
	{
		internal static IRestResponse Response = null;
	}
}

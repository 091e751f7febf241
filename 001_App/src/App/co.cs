using System.Web.Script.Serialization;

namespace App
{
	internal static class co
	{
		internal static string acp(object serializer, object value)
		{
			return ((JavaScriptSerializer)serializer).Serialize(value);
		}
	}
}

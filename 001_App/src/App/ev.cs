using System.Web.Script.Serialization;

namespace App
{
	internal static class ev
	{
		/// <summary>
		/// The serializer that co.acp writes with.
		/// </summary>
		internal static object agv()
		{
			return new JavaScriptSerializer();
		}
	}
}

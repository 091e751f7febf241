using System.IO;

namespace App
{
	internal static class MemoryStreamHolder
	{
		internal static MemoryStream Buffer = null;
	}
}

using System.Reflection;
using System.Resources;

namespace App
{
	internal static class fh
	{
		internal static ResourceManager ahr(string baseName, Assembly assembly)
		{
			return new ResourceManager(baseName, assembly);
		}
	}
}

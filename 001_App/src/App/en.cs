using System.Resources;

namespace App
{
	internal static class en
	{
		internal static ResourceManager agf()
		{
			return LocalizedResources.ResourceManager;
		}
	}
}

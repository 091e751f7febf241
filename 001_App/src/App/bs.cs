using System.Globalization;
using System.Resources;

namespace App
{
	internal static class bs
	{
		internal static object abb(ResourceManager manager, string name, CultureInfo culture)
		{
			return manager.GetObject(name, culture);
		}
	}
}

using System;

namespace App
{
	internal static class jg
	{
		internal static RuntimeTypeHandle aoy()
		{
			return typeof(LocalizedResources).TypeHandle;
		}
	}
}

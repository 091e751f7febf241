using System;

namespace App
{
	internal static class TypeResolver
	{
		internal static Type aej(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}
	}
}

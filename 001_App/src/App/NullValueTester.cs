using System;

namespace App
{
	internal static class NullValueTester
	{
		internal static bool ayn(object value)
		{
			return Convert.IsDBNull(value);
		}
	}
}

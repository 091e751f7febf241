using System;
using System.Reflection;

namespace App
{
	internal static class eg
	{
		internal static Assembly afs(Type type)
		{
			return type.Assembly;
		}
	}
}

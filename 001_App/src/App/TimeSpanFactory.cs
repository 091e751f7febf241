using System;

namespace App
{
	internal static class TimeSpanFactory
	{
		internal static TimeSpan atx(double milliseconds)
		{
			return TimeSpan.FromMilliseconds(milliseconds);
		}
	}
}

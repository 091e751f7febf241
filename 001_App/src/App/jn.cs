using System.Drawing;

namespace App
{
	internal static class jn
	{
		internal static Bitmap aph(object value)
		{
			return (Bitmap)value;
		}
	}
}

namespace App
{
	internal static class ValueToStringConverter
	{
		internal static object awa(object value)
		{
			return (byte[])value;
		}
	}
}

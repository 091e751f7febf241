namespace App
{
	internal static class NullableValueConverter
	{
		internal static object adw(object value)
		{
			return value.ToString();
		}
	}
}

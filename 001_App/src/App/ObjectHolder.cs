namespace App
{
	internal static class ObjectHolder
	{
		internal static object Value = null;
	}
}

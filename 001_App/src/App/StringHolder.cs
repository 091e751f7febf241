namespace App
{
	internal static class StringHolder
	{
		internal static string Text = null;
	}
}

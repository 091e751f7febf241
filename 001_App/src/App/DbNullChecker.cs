namespace App
{
	internal static class DbNullChecker
	{
		internal static bool agn(string first, string second)
		{
			return first != second;
		}
	}
}

using System.Data.SQLite;

namespace App
{
	internal static class ReaderValueFetcher
	{
		internal static string ail(SQLiteDataReader reader, int ordinal)
		{
			return reader.GetDataTypeName(ordinal);
		}
	}
}

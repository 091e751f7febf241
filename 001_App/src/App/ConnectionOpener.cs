using System.Data.SQLite;

namespace App
{
	internal static class ConnectionOpener
	{
		internal static void agp(SQLiteConnection connection, int timeout)
		{
			connection.BusyTimeout = timeout;
		}
	}
}

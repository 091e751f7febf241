namespace App
{
	internal sealed partial class Database
	{
		/// <summary>
		/// Per-query cleanup, the same as Integrador.Support.SqliteDatabase.CollectGarbage.
		/// </summary>
		internal static void ue()
		{
			Integrador.Support.SqliteDatabase.CollectGarbage();
		}
	}
}

/*
 * Keeps the merchant's settings in the MerchantSystems table, treated as a single row. The
 * constructor waits for SqliteDatabase.StartLib before any query runs. GetMerchantSystem is the
 * only read. GetIntegradorSettings caches its result in LocalMachine, and ObterMerchantInfo logs
 * its failures and rethrows them. SaveIntegradorSettings uses it to choose between INSERT and
 * UPDATE and to return the stored row. Both writes stamp DateUpdate from Now.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using integradorcore.Models;
using ServiceStack;

namespace Integrador.Support
{
    /// <summary>
    /// The merchant's settings: the one MerchantSystems row of the integrator's database.
    /// </summary>
    internal class MerchantSystemsService
    {
        internal MerchantSystemsService(bool IsJsonLocation)
        {
            this.IsJsonLocation = IsJsonLocation;
            // Wait blocks the constructor until StartLib has finished, so a query made right after
            // construction can't run ahead of it.
            SqliteDatabase.Execute(SqliteDatabase.StartLib, null, 30).Wait();
        }

        internal bool IsJsonLocation { get; }

        /// <summary>
        /// The row GetIntegradorSettings read last.
        /// </summary>
        internal MerchantSystemRecord LocalMachine { get; set; }

        /// <summary>
        /// The merchant row, or null while there is none.
        /// </summary>
        internal MerchantSystemRecord GetMerchantSystem()
        {
            // If there is more than one row, the lowest MerchantSystemId wins.
            var rows = SqliteDatabase.SqlReader("SELECT * FROM MerchantSystems ORDER BY MerchantSystemId LIMIT 1");
            // FirstOrDefault turns an empty table into null.
            return rows.Select(MerchantSystemRecord.FromRow).FirstOrDefault();
        }

        internal void GetIntegradorSettings()
        {
            // LocalMachine is a snapshot: later saves don't change it until this runs again, and
            // it becomes null when the table is empty.
            LocalMachine = GetMerchantSystem();
        }

        /// <summary>
        /// Reads the merchant row; origin names the caller in the log when that fails.
        /// </summary>
        internal MerchantSystemRecord ObterMerchantInfo(string origin)
        {
            try
            {
                return GetMerchantSystem();
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, origin, nameof(ObterMerchantInfo), false);
                // throw; rethrows the same exception, stack trace intact, after the log entry is
                // written.
                throw;
            }
        }

        internal void UpdateMerchantIntegradorKey(string key)
        {
            // The UPDATE has no WHERE, so it changes every row; on an empty table it changes
            // nothing and adds no row.
            SqliteDatabase.SqlReader("UPDATE MerchantSystems SET MerchantIntegradorKey = @key, DateUpdate = @date",
                new SQLiteParameter("@key", key), new SQLiteParameter("@date", Now()));
        }

        /// <summary>
        /// Stores the merchant's settings JSON, adding the row when there is none yet, and returns
        /// the stored row as the Content.
        /// </summary>
        internal Response SaveIntegradorSettings(string json, bool isServer)
        {
            try
            {
                MerchantJson merchant = json.FromJson<MerchantJson>();
                SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@MerchantId", merchant.cnpj),
                    new SQLiteParameter("@SoftwareHouseId", merchant.cnpjSH),
                    new SQLiteParameter("@HashSoftWareHouse", merchant.hashSH),
                    new SQLiteParameter("@MerchantIntegradorKey", merchant.chaveAcesso),
                    new SQLiteParameter("@MerchantJSON", json),
                    new SQLiteParameter("@isServer", isServer.ToString()),
                    new SQLiteParameter("@ComponentsInUse", merchant.ComponentsInUse),
                    new SQLiteParameter("@date", Now())
                };
                // An empty table takes the INSERT, which sets Date and DateUpdate to the same
                // moment; otherwise the UPDATE keeps Date. COALESCE keeps the stored key when the
                // JSON has no chaveAcesso: saving {"cnpj":"1"} over a row holding KEY-1 leaves
                // KEY-1.
                if (GetMerchantSystem() == null)
                    SqliteDatabase.SqlReader("INSERT INTO MerchantSystems (MerchantId, SoftwareHouseId, HashSoftWareHouse, MerchantIntegradorKey, MerchantJSON, isServer, ComponentsInUse, Date, DateUpdate) VALUES (@MerchantId, @SoftwareHouseId, @HashSoftWareHouse, @MerchantIntegradorKey, @MerchantJSON, @isServer, @ComponentsInUse, @date, @date)", parameters);
                else
                    SqliteDatabase.SqlReader("UPDATE MerchantSystems SET MerchantId = @MerchantId, SoftwareHouseId = @SoftwareHouseId, HashSoftWareHouse = @HashSoftWareHouse, MerchantIntegradorKey = COALESCE(@MerchantIntegradorKey, MerchantIntegradorKey), MerchantJSON = @MerchantJSON, isServer = @isServer, ComponentsInUse = @ComponentsInUse, DateUpdate = @date", parameters);

                // Reading back returns what the table now holds, including MerchantSystemId, which
                // the INSERT doesn't set.
                return new Response { Success = true, Content = GetMerchantSystem() };
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, nameof(MerchantSystemsService), nameof(SaveIntegradorSettings), false);
                // Unlike ObterMerchantInfo, failures here, malformed JSON included, come back as
                // Success false rather than as an exception.
                return new Response { Success = false, Error = new Error { Message = ex.Message } };
            }
        }

        private static string Now()
        {
            // Local time in a fixed year-month-day hour:minute:second form with the invariant
            // culture, so the text doesn't depend on the machine's locale.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Runs SQL queries against one shared SQLite connection and returns each row as a dictionary from
 * upper-cased column name to value. SqlReader serializes callers with both a lock and a mutex,
 * opens the connection on demand through Retry and OpenConnection, and reads all rows into memory
 * before returning them. The connection is static, so every caller shares it and its settings, and
 * SqlReader does not close it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SQLite;
using ServiceStack;

namespace Integrador.Support
{
    internal partial class SqliteDatabase
    {
        public SqliteDatabase() { }

        static readonly System.Threading.Mutex AccessMutex = new System.Threading.Mutex();
        public static readonly object SyncRoot = new object();

        /// <summary>
        /// The database path comes from RestGateway2 and the string table; this single connection
        /// is created when the class is first used.
        /// </summary>
        static readonly SQLiteConnection Connection = new SQLiteConnection(string.Format("Data Source={0};Version=3;cache=shared;Pooling=False;Journal Mode=Off;Jounal Mode=File;UseUTF16Encoding=True;PRAGMA synchronous = OFF;", RestGateway2.GetIntegradorFilePath(StringTable.Get(6729))));

        internal static SQLiteConnection Conn
        {
            get
            {
                return Connection;
            }
        }

        internal static List<Dictionary<string, object>> SqlReader(string sql, params SQLiteParameter[] parameters)
        {
            lock (SyncRoot)
            {
                // Taken inside the lock and released in the finally block, so it is freed whether
                // the query succeeds or throws.
                AccessMutex.WaitOne();
                List<Dictionary<string, object>> items = new List<Dictionary<string, object>>(); ;
                try
                {
                    // Up to 30 attempts 300 ms apart, about 8.7 s of waiting at most; Wait blocks
                    // the caller and wraps a final failure in an AggregateException, which reaches
                    // the general catch below, not the SQLite one.
                    Retry(OpenConnection, null, 30).Wait();
                    using SQLiteCommand command = Conn.CreateCommand();
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    using SQLiteDataReader reader = command.ExecuteReader();

                    List<string> fields = new List<string>();
                    // A query with no rows returns an empty list, not null.
                    if (reader.HasRows)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                            fields.Add(reader.GetName(i));

                        while (reader.Read())
                        {
                            Dictionary<string, object> register = new Dictionary<string, object>();
                            foreach (var field in fields)
                            {
                                // Non-BLOB values are stored as their ToString text, so numbers
                                // become strings and NULL becomes an empty string; keys are
                                // upper-cased, so two columns whose names differ only by case make
                                // Add throw.
                                if (reader.GetDataTypeName(reader.GetOrdinal(field)) != "BLOB")
                                    register.Add(field.ToUpper(), reader[field].ToString());
                                else
                                {
                                    if (reader[field] != null)
                                    {
                                        if (!Convert.IsDBNull(reader[field]))
                                        {
                                            // BLOB cells keep their bytes; a NULL BLOB is stored
                                            // as a null value.
                                            register.Add(field.ToUpper(), (byte[])reader[field]);
                                            continue;
                                        }
                                    }
                                    register.Add(field.ToUpper(), null);
                                }
                            }
                            items.Add(register);
                        }
                    }
                }
                catch (SQLiteException exceptionSql)
                {
                    Logger.WriteLine(exceptionSql.Message);
                    Logger.WriteLine(exceptionSql.InnerException?.Message);
                    Logger.LogText(exceptionSql.ToJson(), "SQL", "SqlReader", false);
                    throw new Exception("Exception in SQLite: ", exceptionSql);
                }
                catch
                {
                    // Any other exception is logged and rethrown, so the caller never takes the
                    // rows read so far for the whole result.
                    Logger.LogText("ClosedConnection.", "SQL", "SqlReader", false);
                    throw;
                }
                finally
                {
                    // Runs before the mutex is released, on both success and failure.
                    CollectGarbage();
                    AccessMutex.ReleaseMutex();
                }
                return items;
            }
        }

        static async Task OpenConnection()
        {
            try
            {
                // Lets a statement wait up to 30 seconds on a locked database before failing; it
                // is set on every call, whether or not the connection is already open.
                Conn.BusyTimeout = 30000;
                if (Conn.State != System.Data.ConnectionState.Open)
                    await Conn.OpenAsync().ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                Logger.LogText(exception.ToJson(), "SQL", "OpenConnection", false);
                // Rethrown so that Retry tries again, and SqlReader fails after the last attempt.
                throw;
            }
            catch
            {
                Logger.LogText("ClosedConnection.", "SQL", "OpenConnection", false);
            }
        }

        static async Task Retry(Func<Task> operation, TimeSpan? delay = null, int retriesLeft = 10)
        {
            if (delay == null)
                delay = TimeSpan.FromMilliseconds(300);
            // A count of zero or less is refused before any attempt.
            if (retriesLeft <= 0)
                throw new ArgumentOutOfRangeException(StringTable.Get(74988));

            while (true)
            {
                try
                {
                    await operation();
                    break;
                }
                catch (Exception)
                {
                    // The count covers attempts, not extra retries: with 30, the 30th failure is
                    // rethrown.
                    if (--retriesLeft == 0)
                        throw;
                    await Task.Delay(delay.Value);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Net;
using Integrador.Support;
using integradorcore.Application;
using integradorcore.Models;
using RestSharp;
using ServiceStack;

namespace integradorcore.Helpers
{
    /// <summary>
    /// The background tasks BootStrap.StartBackgroundJobs runs on its timers. Each reads what it
    /// needs from BootStrap and the database, and logs a failure instead of ending its timer.
    /// </summary>
    internal static class Helpers2
    {
        private const string ORIGEM = "Helpers2";

        /// <summary>
        /// Records a heartbeat of this integrator (data00008).
        /// </summary>
        internal static void StartMainTask()
        {
            Run(nameof(StartMainTask), () =>
                SqliteDatabase.SqlReader("INSERT INTO data00008 (Data1, Data2, Data3, Data4) VALUES (@key, @merchant, @version, @date)",
                    new SQLiteParameter("@key", BootStrap.AccessKey), new SQLiteParameter("@merchant", BootStrap.DatabaseHandler?.LocalMachine?.MerchantId),
                    new SQLiteParameter("@version", VersionInfo.productVersion), new SQLiteParameter("@date", Now())));
        }

        /// <summary>
        /// Sends the request records not sent yet (LogNewErrors) to the server; a sent one is
        /// marked, a failed one counts the attempt.
        /// </summary>
        internal static void StartAttemptSendTask()
        {
            Run(nameof(StartAttemptSendTask), () =>
            {
                foreach (var row in SqliteDatabase.SqlReader("SELECT * FROM LogNewErrors WHERE IFNULL(Data2, '') <> '1' AND Counts < @max", new SQLiteParameter("@max", Settings.MaxAttempts)))
                {
                    bool sent = ApiCalls.PostSystemLogsNew(new MerchantSystemLogsModelNew
                    {
                        Data1 = (string)row["DATA1"], Data2 = (string)row["DATA3"], Data3 = (string)row["DATA4"],
                        Data4 = (string)row["DATA6"], Data5 = (string)row["DATA8"], Data6 = (string)row["DATA10"]
                    });
                    SqliteDatabase.SqlReader(sent ? "UPDATE LogNewErrors SET Data2 = '1', Data5 = @date WHERE Id = @id" : "UPDATE LogNewErrors SET Counts = Counts + 1, Data5 = @date WHERE Id = @id",
                        new SQLiteParameter("@date", Now()), new SQLiteParameter("@id", row["ID"]));
                }
            });
        }

        /// <summary>
        /// Downloads the server's news into the news table.
        /// </summary>
        internal static void StartDownloadTablesTask()
        {
            Run(nameof(StartDownloadTablesTask), () =>
            {
                foreach (var news in ApiCalls.GetServerStatus().FromJson<List<NewsItem>>() ?? new List<NewsItem>())
                    SqliteDatabase.SqlReader("INSERT OR REPLACE INTO news (Id, News, [Date]) VALUES (@id, @news, @date)",
                        new SQLiteParameter("@id", news.Id), new SQLiteParameter("@news", news.News), new SQLiteParameter("@date", news.Date));
            });
        }

        /// <summary>
        /// Asks the server to validate the merchant's key and records its answer (data00007).
        /// </summary>
        internal static void StartCheckAuthenticationTask()
        {
            Run(nameof(StartCheckAuthenticationTask), () =>
            {
                var answer = ApiCalls.GetKeyedRequest(MerchantKey()) as IRestResponse;
                Record("data00007", "SoftwarehouseValida", answer == null ? "" : (int)answer.StatusCode + " " + answer.Content);
            });
        }

        /// <summary>
        /// Asks the server for the merchant's system configuration and records its answer in the
        /// update control table (LogErrosLoad).
        /// </summary>
        internal static void StartCheckServerUpdateTask()
        {
            Run(nameof(StartCheckServerUpdateTask), () =>
                SqliteDatabase.SqlReader("INSERT INTO LogErrosLoad (Data1, Data2, Data3, Data4, Data5, Data6) VALUES (@path, @name, @url, @size, @date, @answer)",
                    new SQLiteParameter("@path", typeof(Helpers2).Assembly.Location), new SQLiteParameter("@name", Settings.CoreDllName),
                    new SQLiteParameter("@url", Settings.GetServerRestUrl()), new SQLiteParameter("@size", new System.IO.FileInfo(typeof(Helpers2).Assembly.Location).Length.ToString()),
                    new SQLiteParameter("@date", Now()), new SQLiteParameter("@answer", ApiCalls.CheckMerchantSystemConfig(MerchantKey()))));
        }

        /// <summary>
        /// Removes what needs no keeping: sent records and sales, and records past MaxAttempts.
        /// </summary>
        internal static void StartDatabaseMaintenanceTask()
        {
            Run(nameof(StartDatabaseMaintenanceTask), () =>
            {
                SqliteDatabase.SqlReader("DELETE FROM LogNewErrors WHERE Data2 = '1' OR Counts >= @max", new SQLiteParameter("@max", Settings.MaxAttempts));
                SqliteDatabase.SqlReader("DELETE FROM data00001 WHERE Data16 = '1'");
            });
        }

        /// <summary>
        /// Sends the sales data not saved at the server yet (data00001) and marks what it took.
        /// </summary>
        internal static void RunSAVETask()
        {
            Run(nameof(RunSAVETask), () =>
            {
                foreach (var row in SqliteDatabase.SqlReader("SELECT * FROM data00001 WHERE IFNULL(Data16, '') <> '1'"))
                {
                    var sale = new EnviarDadosVendaXml
                    {
                        NumeroSessao = (string)row["DATA01"], XmlRecebido = (string)row["DATA02"], XmlMFE = (string)row["DATA03"], NumeroDocumento = (string)row["DATA04"],
                        MaqSolicitante = (string)row["DATA05"], IPInterno = (string)row["DATA06"], IPExterno = (string)row["DATA07"], XmlAssinado = (string)row["DATA08"],
                        CnpjContribuinte = (string)row["DATA09"], InscricaoEstadualContribuinte = (string)row["DATA10"], CnpjSoftwarehouse = (string)row["DATA11"],
                        SoftwarehouseKey = (string)row["DATA12"], DataHoraTransacao = (string)row["DATA13"], Seq = (string)row["DATA14"], XmlVendaRetorno = (string)row["DATA15"],
                        Identificador = (string)row["DATA17"]
                    };
                    if (ApiCalls.SendSalesRequest(sale.ToJson()) is IRestResponse answer && answer.StatusCode == HttpStatusCode.OK)
                        SqliteDatabase.SqlReader("UPDATE data00001 SET Data16 = '1' WHERE Id = @id", new SQLiteParameter("@id", row["ID"]));
                }
            });
        }

        /// <summary>
        /// Records an app log row (LogIntegradorErrors layout) in the given table.
        /// </summary>
        internal static void Record(string table, string apps, object data5)
        {
            SqliteDatabase.SqlReader("INSERT INTO " + table + " (Data1, Data2, Data3, Data4, Data5) VALUES (@apps, @date, @ip, @key, @data)",
                new SQLiteParameter("@apps", apps), new SQLiteParameter("@date", Now()), new SQLiteParameter("@ip", LocalIp()),
                new SQLiteParameter("@key", BootStrap.AccessKey), new SQLiteParameter("@data", data5));
        }

        internal static string LocalIp()
        {
            return Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)?.ToString();
        }

        internal static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        private static string MerchantKey()
        {
            return BootStrap.DatabaseHandler?.LocalMachine?.MerchantIntegradorKey ?? BootStrap.AccessKey;
        }

        private static void Run(string task, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, ORIGEM, task, false);
            }
        }

        private class NewsItem
        {
            public long Id { get; set; }
            public string News { get; set; }
            public string Date { get; set; }
        }
    }
}

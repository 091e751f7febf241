using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using BackendStandIn;
using Integrador.Support;
using integradorcore.Application;
using integradorcore.Helpers;
using integradorcore.IntegradorProcess;
using Xunit;

namespace integradorcore.Tests
{
    public class BackgroundTaskTests
    {
        public BackgroundTaskTests()
        {
            ServerStandIn.Start();
            BootStrap.DatabaseHandler = new MerchantSystemsService(true);
            // Emptying MerchantSystems before the save makes SaveIntegradorSettings insert a fresh
            // row.
            foreach (string table in new[] { "MerchantSystems", "LogNewErrors", "LogIntegradorErrors", "LogErrosLoad", "data00001", "data00007", "data00008", "news" })
                SqliteDatabase.SqlReader("DELETE FROM " + table);
            BootStrap.DatabaseHandler.SaveIntegradorSettings("{\"cnpj\":\"12345678000190\",\"chaveAcesso\":\"KEY-1\"}", true);
            BootStrap.DatabaseHandler.GetIntegradorSettings();
            BootStrap.AccessKey = "KEY-1";
        }

        private static List<Dictionary<string, object>> Rows(string table) => SqliteDatabase.SqlReader("SELECT * FROM " + table);

        private static void PendingRecord(string data1)
        {
            // A pending record starts with Data2 '0' and names EnviarDadosVenda in Data10. A
            // successful send turns Data2 into '1'; a failed one leaves it and raises COUNTS.
            SqliteDatabase.SqlReader("INSERT INTO LogNewErrors (Data1, Data2, Data10) VALUES (@data1, '0', 'EnviarDadosVenda')", new SQLiteParameter("@data1", data1));
        }

        [Fact]
        public void EachTask_LeavesItsEffectInTheDatabaseOrAtTheServer()
        {
            PendingRecord("26236 4728 venda-7");
            SqliteDatabase.SqlReader("INSERT INTO data00001 (Data01, Data02, Data17) VALUES ('123', '<venda/>', 'venda-7')");
            int logs = Backend.Logs.Count;

            Helpers2.StartMainTask();
            Helpers2.StartAttemptSendTask();
            Assert.True(IntegradorActions.SetLog());
            Helpers2.StartDownloadTablesTask();
            Helpers2.StartCheckServerUpdateTask();
            Helpers2.RunSAVETask();

            Assert.Equal("KEY-1", Rows("data00008").Single()["DATA1"]);
            Assert.Equal("1", Rows("LogNewErrors").Single()["DATA2"]);
            Assert.Contains(Backend.Logs.Skip(logs), l => (string)l["Data1"] == "26236 4728 venda-7");
            Assert.Equal("KEY-1", Rows("LogIntegradorErrors").Single()["DATA4"]);
            Assert.Equal(logs + 2, Backend.Logs.Count);
            Assert.Contains("logs recebidos", (string)Rows("news").Single()["NEWS"]);
            Assert.Contains("\"merchantKeyCode\":\"KEY-1\"", (string)Rows("LogErrosLoad").Single()["DATA6"]);
            Assert.Equal("1", Rows("data00001").Single()["DATA16"]);

            // Its rows were marked sent above, and the maintenance task leaves both tables empty.
            Helpers2.StartDatabaseMaintenanceTask();

            Assert.Empty(Rows("LogNewErrors"));
            Assert.Empty(Rows("data00001"));
        }

        [Fact]
        public void QueryFailingAfterItRan_ReachesTheCaller()
        {
            // The two column names differ only in case; the exception this raises must reach the
            // caller instead of being swallowed.
            Assert.ThrowsAny<System.Exception>(() => SqliteDatabase.SqlReader("SELECT 1 AS Id, 2 AS id"));
        }

        [Fact]
        public void NothingToSend_SendsNothing()
        {
            int logs = Backend.Logs.Count;

            Helpers2.StartAttemptSendTask();
            Helpers2.RunSAVETask();

            // The constructor emptied every table, so neither task has anything to post.
            Assert.Equal(logs, Backend.Logs.Count);
        }

        [Fact]
        public void ServerUnreachable_CountsTheAttemptAndKeepsTheRecord()
        {
            PendingRecord("26236 4728 venda-8");

            ServerStandIn.Down(Helpers2.StartAttemptSendTask);

            var record = Rows("LogNewErrors").Single();
            Assert.Equal("0", record["DATA2"]);
            // The unreachable server leaves the record unsent and counts one attempt.
            Assert.Equal("1", record["COUNTS"]);
        }

        [Fact]
        public void RefusedAuthorization_IsRecordedAsTheServerAnswered()
        {
            Helpers2.StartCheckAuthenticationTask();

            var answer = Rows("data00007").Single();
            Assert.Equal("SoftwarehouseValida", answer["DATA1"]);
            Assert.StartsWith("401 ", (string)answer["DATA5"]);
            Assert.Contains("\"valid\":false", (string)answer["DATA5"]);
        }

        [Fact]
        public void StoreCall_ThroughStartup_IsTheStoresAnswer()
        {
            Assert.Equal("{\"id\":5,\"machine\":\"" + ServerInformation.GetAppAccessKey() + "\",\"name\":\"Componente 5\",\"versioning\":true}",
                Installation.Invoke("GetVirtualStoreComponent", 5, "addVersioning"));
        }
    }
}

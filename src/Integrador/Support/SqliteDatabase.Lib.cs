using System;
using System.Threading.Tasks;

namespace Integrador.Support
{
    internal partial class SqliteDatabase
    {
        /// <summary>
        /// Runs the operation with Retry's attempts and delay.
        /// </summary>
        internal static Task Execute(Func<Task> operation, TimeSpan? delay, int retriesLeft)
        {
            return Retry(operation, delay, retriesLeft);
        }

        /// <summary>
        /// Creates the integrator's tables (Settings.CreateTablesScript) where they are missing.
        /// </summary>
        internal static Task StartLib()
        {
            SqlReader(Settings.CreateTablesScript);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Per-query cleanup: collects and finalizes what the query left behind before the next
        /// query.
        /// </summary>
        internal static void CollectGarbage()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}

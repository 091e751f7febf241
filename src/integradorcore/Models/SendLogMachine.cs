/*
 * Carries one settable string property named Sql and nothing else.
 */
namespace integradorcore.Models
{
    public class SendLogMachine
    {
        public string Sql { get; set; }
    }
}

/*
 * Mutable record combining string identifiers and status texts, two DateTime stamps, two integer
 * counters and the NFCE content as a string.
 */
using System;

namespace integradorcore.Models
{
    public class NFCEOffLineObject
    {
        public NFCEOffLineObject() { }

        public string Id { get; set; }
        /// <summary>
        /// A DateTime that is never assigned reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime RegistryDate { get; set; }
        public DateTime TransactionDate { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// Sequence and BillingSequence default to 0 when unset.
        /// </summary>
        public int Sequence { get; set; }
        public string AccessKey { get; set; }
        public string Token { get; set; }
        public string Situation { get; set; }
        public string Protocol { get; set; }
        public string Authorization { get; set; }
        public string StatusSEFAZ { get; set; }
        public int BillingSequence { get; set; }
        public string NFCE { get; set; }
    }
}

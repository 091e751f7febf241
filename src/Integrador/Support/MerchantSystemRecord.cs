/*
 * Maps one row from SqliteDatabase.SqlReader onto the record's text properties, so
 * MerchantSystemsService can return typed rows. FromRow visits every public property and copies
 * the matching column value; columns without a property are ignored.
 */
using System.Collections.Generic;

namespace Integrador.Support
{
    /// <summary>
    /// One row of MerchantSystems, every column as the text SqliteDatabase.SqlReader gives.
    /// </summary>
    internal class MerchantSystemRecord
    {
        public string MerchantSystemId { get; set; }
        public string MerchantId { get; set; }
        public string SoftwareHouseId { get; set; }
        public string MfeActivateCode { get; set; }
        public string MfeCertificateType { get; set; }
        public string MfeState { get; set; }
        public string LastIp { get; set; }
        public string Date { get; set; }
        public string HashSoftWareHouse { get; set; }
        public string MerchantIntegradorKey { get; set; }
        public string MerchantJSON { get; set; }
        public string MerchantServer { get; set; }
        public string isServer { get; set; }
        public string ComponentsInUse { get; set; }
        public string DateUpdate { get; set; }

        internal static MerchantSystemRecord FromRow(Dictionary<string, object> row)
        {
            MerchantSystemRecord record = new MerchantSystemRecord();
            foreach (var property in typeof(MerchantSystemRecord).GetProperties())
            {
                // The lookup uses the property name in upper case, so MerchantId needs the key
                // MERCHANTID. A missing key leaves the property null, and so does a value that
                // isn't a string, through as.
                if (row.TryGetValue(property.Name.ToUpper(), out object value))
                    property.SetValue(record, value as string);
            }
            return record;
        }
    }
}

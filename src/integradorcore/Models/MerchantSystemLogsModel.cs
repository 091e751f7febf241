/*
 * Six positional slots, Data1 to Data6. All are strings except Data5, which holds raw bytes.
 */
namespace integradorcore.Models
{
    public class MerchantSystemLogsModel
    {
        public MerchantSystemLogsModel() { }

        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public string Data3 { get; set; }
        public string Data4 { get; set; }
        public byte[] Data5 { get; set; }
        public string Data6 { get; set; }

    }
}

/*
 * Mutable carrier for four strings: CnpjContribuinte, InscricaoEstadualContribuinte,
 * CnpjSoftwarehouse and SoftwarehouseKey. Nothing here validates them.
 */
namespace integradorcore.Models
{
    public class CheckMerchantSales
    {
        public CheckMerchantSales() { }

        public string CnpjContribuinte { get; set; }
        public string InscricaoEstadualContribuinte { get; set; }
        public string CnpjSoftwarehouse { get; set; }
        public string SoftwarehouseKey { get; set; }

    }


}

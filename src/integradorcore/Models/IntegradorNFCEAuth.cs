/*
 * Three virtual strings: MerchantCnpj, MerchantIE and SoftwarehouseCnpj. Because they are virtual,
 * derived types can override them.
 */
namespace integradorcore.Models
{
    public class IntegradorNFCEAuth
    {
        public IntegradorNFCEAuth() { }

        public virtual string MerchantCnpj { get; set; }
        public virtual string MerchantIE { get; set; }
        public virtual string SoftwarehouseCnpj { get; set; }

    }
}

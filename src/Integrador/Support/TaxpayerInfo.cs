/*
 * Plain data holder with five string properties, each backed by its own private field with no
 * checks, so values come back exactly as they were set.
 */
namespace Integrador.Support
{
    internal class TaxpayerInfo
    {
        public TaxpayerInfo() { }

        /// <summary>
        /// All five fields start out null until their setters run.
        /// </summary>
        string cnpjContribuinte;
        string inscricaoEstadualContribuinte;
        string cnpjSoftwarehouse;
        string softwarehouseKey;
        string integradorKey;

        /// <summary>
        /// Each getter and setter only reads or writes its field, with no trimming or format
        /// checks; empty strings and null pass through unchanged.
        /// </summary>
        public string CnpjContribuinte
        {
            get
            {
                return cnpjContribuinte;
            }

            set
            {
                cnpjContribuinte = value;
            }
        }

        public string InscricaoEstadualContribuinte
        {
            get
            {
                return inscricaoEstadualContribuinte;
            }

            set
            {
                inscricaoEstadualContribuinte = value;
            }
        }

        public string CnpjSoftwarehouse
        {
            get
            {
                return cnpjSoftwarehouse;
            }

            set
            {
                cnpjSoftwarehouse = value;
            }
        }

        public string SoftwarehouseKey
        {
            get
            {
                return softwarehouseKey;
            }

            set
            {
                softwarehouseKey = value;
            }
        }

        public string IntegradorKey
        {
            get
            {
                return integradorKey;
            }

            set
            {
                integradorKey = value;
            }
        }
    }
}

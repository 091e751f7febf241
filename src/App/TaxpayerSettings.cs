/*
 * Groups five string properties, each a plain read and write of its own private field, whose names
 * repeat properties of NfceRequest. The two classes share no storage, so a caller must copy values
 * across, and changing one object never changes the other.
 */
namespace App
{
	internal sealed class TaxpayerSettings
	{

		private string _cnpjContribuinte;

		private string _inscricaoEstadualContribuinte;

		private string _cnpjSoftwarehouse;

		private string _softwarehouseKey;

		private string _integradorKey;

		
		public TaxpayerSettings()
		{
		}

		public string CnpjContribuinte
		{
			get
			{
				return this._cnpjContribuinte;
			}
			set
			{
				this._cnpjContribuinte = value;
			}
		}

		public string InscricaoEstadualContribuinte
		{
			get
			{
				return this._inscricaoEstadualContribuinte;
			}
			set
			{
				this._inscricaoEstadualContribuinte = value;
			}
		}

		public string CnpjSoftwarehouse
		{
			get
			{
				return this._cnpjSoftwarehouse;
			}
			set
			{
				this._cnpjSoftwarehouse = value;
			}
		}

		public string SoftwarehouseKey
		{
			get
			{
				return this._softwarehouseKey;
			}
			set
			{
				this._softwarehouseKey = value;
			}
		}

		public string IntegradorKey
		{
			get
			{
				return this._integradorKey;
			}
			set
			{
				this._integradorKey = value;
			}
		}
	}
}

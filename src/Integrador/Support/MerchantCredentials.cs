/*
 * Holds one merchant's Key, MerchantId, DllVersion and ClientTimestamp, plus an optional integer
 * Id. Id and ClientTimestamp are fixed once constructed, while the other three can be reassigned
 * through their setters.
 */
namespace Integrador.Support {
    class MerchantCredentials
    {
		private readonly int id;
		private string key;
		private string merchantId;
		private string dllVersion;

		/// <summary>
		/// Readonly and exposed through a getter only, so the timestamp passed to either
		/// constructor cannot change afterwards.
		/// </summary>
		private readonly string clientTimestamp;

		/// <summary>
		/// This overload never sets id, so Id reads 0 on instances built here.
		/// </summary>
		public MerchantCredentials(string key, string merchantId, string dllVersion, string clientTimestamp)
		{
			// Goes through the Key setter, which only stores the value, so the result matches
			// assigning the field directly.
			Key = key;
			this.merchantId = merchantId;
			this.dllVersion = dllVersion;
			this.clientTimestamp = clientTimestamp;
		}

		public MerchantCredentials(int id, string key, string merchantId, string dllVersion, string clientTimestamp)
		{
			this.id = id;
			Key = key;
			this.merchantId = merchantId;
			this.dllVersion = dllVersion;
			this.clientTimestamp = clientTimestamp;
		}


		public int Id {
			get {
				return id;
			}
		}
		public string Key {
			get {
				return key;
			}
			set {
				key = value;
			}
		}
		public string MerchantId {
			get {
				return merchantId;
			}
			set {
				merchantId = value;
			}
		}
		public string DllVersion {
			get {
				return dllVersion;
			}
			set {
				dllVersion = value;
			}
		}
		public string ClientTimestamp {
			get {
				return clientTimestamp;
			}
		}
	}

}

/*
 * Gathers a user's identity, contact, credential and address data as plain properties with no
 * checks, so values pass through unchanged and unset ones stay null.
 */
namespace integradorcore.Models {
	public class UserByIntegratorModel {
		private string _taxId;

		private string _name;

		private string _email;

		private string _birthday;

		private string _phoneNumber;

		private string _password;

		/// <summary>
		/// Holds a reference to the address object, not a copy, so changes made to that object
		/// through any holder are seen here too.
		/// </summary>
		private integradorcore.Models.CustomersAddress _customersAddress;

		public UserByIntegratorModel() {
		}

		public string tax_id {
			get {
				return _taxId;
			}
			set {
				_taxId = value;
			}
		}

		public string name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}

		public string email {
			get {
				return _email;
			}
			set {
				_email = value;
			}
		}

		public string birthday {
			get {
				return _birthday;
			}
			set {
				_birthday = value;
			}
		}

		public string phone_number {
			get {
				return _phoneNumber;
			}
			set {
				_phoneNumber = value;
			}
		}

		public string password {
			get {
				return _password;
			}
			set {
				_password = value;
			}
		}

		public integradorcore.Models.CustomersAddress customersAddress {
			get {
				return _customersAddress;
			}
			set {
				_customersAddress = value;
			}
		}
	}
}

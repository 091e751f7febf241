/*
 * Carries one postal address as eight independent string properties, with no validation or
 * formatting, so each value reads back exactly as it was set and unset fields stay null.
 */
namespace integradorcore.Models {
	/// <summary>
	/// Serves as the nested address of UserByIntegratorModel; Number and PostalCode are strings, so
	/// leading zeros or letters survive unchanged.
	/// </summary>
	public class CustomersAddress {
		private string city;

		private string state;

		private string number;

		private string address;

		private string country;

		private string complement;

		private string postalCode;

		private string neighborhood;

		public CustomersAddress() {
		}

		public string City {
			get {
				return city;
			}
			set {
				city = value;
			}
		}

		public string State {
			get {
				return state;
			}
			set {
				state = value;
			}
		}

		public string Number {
			get {
				return number;
			}
			set {
				number = value;
			}
		}

		public string Address {
			get {
				return address;
			}
			set {
				address = value;
			}
		}

		public string Country {
			get {
				return country;
			}
			set {
				country = value;
			}
		}

		public string Complement {
			get {
				return complement;
			}
			set {
				complement = value;
			}
		}

		public string PostalCode {
			get {
				return postalCode;
			}
			set {
				postalCode = value;
			}
		}

		public string Neighborhood {
			get {
				return neighborhood;
			}
			set {
				neighborhood = value;
			}
		}
	}
}

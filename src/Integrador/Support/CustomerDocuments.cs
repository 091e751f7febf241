/*
 * Holds a customer's identification and contact values as plain string properties; nothing is
 * validated, normalized or derived, so any value, including null or empty, is stored and returned
 * unchanged.
 */
namespace Integrador.Support {
	internal class CustomerDocuments {
		private string taxId;

		private string email;

		private string phone;

		private string rg;

		private string cnpj;

		public CustomerDocuments() {
		}

		public string TaxId {
			get {
				return taxId;
			}
			set {
				taxId = value;
			}
		}

		public string Email {
			get {
				return email;
			}
			set {
				email = value;
			}
		}

		public string Phone {
			get {
				return phone;
			}
			set {
				phone = value;
			}
		}

		public string Rg {
			get {
				return rg;
			}
			set {
				rg = value;
			}
		}

		public string Cnpj {
			get {
				return cnpj;
			}
			set {
				cnpj = value;
			}
		}
	}
}

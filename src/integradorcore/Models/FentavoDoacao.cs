/*
 * Pairs a tax identifier and a name as plain strings under the lowercase property names tax_id and
 * name.
 */
namespace integradorcore.Models {
	public class FentavoDoacao {
		private string _taxId;

		private string _name;

		public FentavoDoacao() {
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
	}
}

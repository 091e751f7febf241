/*
 * Declares an internal class with no state and only an empty constructor.
 */
namespace Integrador.Support {
	internal class PlaceholderHelper {
		public PlaceholderHelper() {
		}
	}
}

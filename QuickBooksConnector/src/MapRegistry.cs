/*
 * Keeps one static map whose values are string maps, plus a string map per instance.
 */
namespace QuickBooksConnector {
	internal partial class MapRegistry {
		private static KeyIndexMap<string, KeyIndexMap<string, string>> registry;
		private KeyIndexMap<string, string> entries = new KeyIndexMap<string, string>();

		/// <summary>
		/// Private, so only MapRegistry's own code can create instances.
		/// </summary>
		private MapRegistry() {
		}
	}
}

/*
 * Adds only the IRowCell interface to lt, passing the wrapped object straight to its constructor.
 */
using QuickBooksConnector;

namespace QuickBooksConnector {
	internal class WrappedValue : lt, IRowCell {
		public WrappedValue(object a) : base(a) { }
	}
}

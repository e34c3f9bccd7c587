/*
 * A ServiceLineItem for sales receipt lines. After base initialization it takes the same line,
 * group and return element names that SalesReceipt passes to its line list.
 */
namespace QuickBooksConnector {
	internal sealed class SalesReceiptLine : ServiceLineItem {
		public SalesReceiptLine() {
			Initialize("SalesReceiptLine", 1, 1, 2);
		}

		public SalesReceiptLine(string line):this() {
			SetValue(line);
			EmptyOverride = line;
		}

		protected internal override void OnInitialized() {
			base.OnInitialized();
			SetElementName("SalesReceiptLine");
			((AddModCompositeField)this).SetAlias("SalesReceiptLineGroup");
			((AddModCompositeField)this).SetDependsOn("SalesReceiptLineRet");
			((AddModCompositeField)this).SetAltName("SalesReceiptLineGroupRet");
		}
	}
}

/*
 * A RefItemListField for sales receipt lines. Its constructor passes all arguments straight to the
 * base, and AddChild creates SalesReceiptLine entries.
 */
namespace QuickBooksConnector {
internal sealed class SalesReceiptLineList : RefItemListField {

	internal SalesReceiptLineList(object inParent, string inLineName, string inLineGroupName, string inLineRetName, string inLineGroupRetName, int inAggType, int inTagType, int inPresence) : base(inParent, inLineName, inLineGroupName, inLineRetName, inLineGroupRetName, inAggType, inTagType, inPresence) {
	}

	public override void AddChild(string filterValue) {
		// Children is created on the first add. Each call appends a new line built from
		// filterValue, with no check for duplicates.
		bool isMissing = Children == null;
		if(isMissing){
			Children = new ObjectList();
		}

		Children.Add(new SalesReceiptLine(filterValue));
	}
}

}

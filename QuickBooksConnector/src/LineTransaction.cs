/*
 * Adds line-collection support for transactions: an expense-line collection, an item-line accessor
 * that returns null unless overridden, and indexed access to child fields. The two ThrowMissing
 * methods accept the collection names LineItem, LineItems, Items, Item or the field name at the
 * subclass's group index, compared without case. They then get or set a named child of the item
 * line at the given index. Other names raise error 401, and an absent item collection raises 303.
 * ReadProperty adds the ExpenseLineAggregate property and defers the rest to the base.
 */
using System;

namespace QuickBooksConnector {
	internal abstract class LineTransaction : TxnQueryRequest {
		protected internal PriceLevelItemList ExpenseLines;
		public ObjectList GetResponseXml () {
			ObjectList result = ExpenseLines.GetChildren ();
			return result;
		}
		public virtual ObjectList GetItemLines () {
			ObjectList result = null;
			return result;
		}
		public ReferenceField EntityRef;
		public LineTransaction (Object owner) : base (owner) {}
		protected internal override void OnParsed (XmlResponseReader reader) {
			base.OnParsed (reader);
		}
		internal override String ThrowMissingField(String collectionName, String fieldName, Int32 index) {
			String result;
			// A group index of -1 makes the group name empty instead of reading fields[-1].
			String groupName = (GetGroupIndex () == -1)? "" : fields[GetGroupIndex ()].GetFieldName ();
			if (StringUtil.EqualsIgnoreCase (collectionName, "LineItem") || StringUtil.EqualsIgnoreCase (collectionName, "LineItems") || StringUtil.EqualsIgnoreCase (collectionName, "Items") || StringUtil.EqualsIgnoreCase (collectionName, "Item") || StringUtil.EqualsIgnoreCase (collectionName, groupName)) {
				if (GetItemLines () == null) {
					throw new QbErrorException (303, "No LineItems collection present.");
				}
				result = ((CompositeField)GetItemLines ().GetEntry (index)).GetChildXml (fieldName);
			} else {
				throw new QbErrorException (401, "The field does not exist: " + collectionName + "." + fieldName + "[" + index + "]");
			}
			return result;
		}
		internal override void ThrowMissingFieldRecord(String collectionName, String fieldName, String value, Int32 index) {
			String groupName = (GetGroupIndex () == -1)? "" : fields[GetGroupIndex ()].GetFieldName ();
			if (StringUtil.EqualsIgnoreCase (collectionName, "LineItem") || StringUtil.EqualsIgnoreCase (collectionName, "LineItems") || StringUtil.EqualsIgnoreCase (collectionName, "Items") || StringUtil.EqualsIgnoreCase (collectionName, "Item") || StringUtil.EqualsIgnoreCase (collectionName, groupName)) {
				// This check runs before the entry lookup, so a subclass without item lines gets
				// error 303 rather than a null dereference.
				if (GetItemLines () == null) {
					throw new QbErrorException (303, "No LineItems collection present.");
				}
				((CompositeField)GetItemLines ().GetEntry (index)).SetChildValue (fieldName, value);
			} else {
				throw new QbErrorException (401, "The field does not exist: " + collectionName + "." + fieldName + "[" + index + "]");
			}
		}
		protected internal override String ReadProperty(QbxmlMessage message) {
			String result;
			if (message.IsProperty ("ExpenseLineAggregate")) {
				Int32 index = message.GetIndex ();
				// When no line exists at the index, both get and set return an empty result.
				// Otherwise a get returns the line's value XML built for this transaction, and a
				// set overrides that value with the message value.
				ExpenseLine line = ExpenseLines.GetItem (index);
				if (line == null) {
					result = "";
				} else if (message.IsGet ()) {
					result = ((ValueCompositeField)line).GetValueXmlFor (this);
				} else {
					((ValueCompositeField)line).SetValueOverride (message.GetValue ());
					result = "";
				}
			} else {
				result = base.ReadProperty (message);
			}
			return result;
		}
	}
}

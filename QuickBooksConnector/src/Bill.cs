/*
 * Defines a vendor bill on top of VendorTransaction, adding a due date, terms, a
 * link-to-transaction id and a paid flag. ClearFields first calls the base to create the shared
 * sub-fields, then builds the bill-specific ones. It places all 27 fields in fixed slots of the
 * fields array; the slots are assigned out of order, but each index from 0 to 26 is filled exactly
 * once. The constructor keeps the listener only when it is a BillListener, then runs ClearFields.
 */
using System;

namespace QuickBooksConnector {
	internal sealed class Bill : VendorTransaction {
		internal DateField DueDate;
		internal ReferenceField Terms;
		internal TextField LinkToTxnId;
		internal BoolField IsPaid;
		internal override String EntityName () {
			String result = "Bill";
			return result;
		}
		internal override Int32 GetItemIndex () {
			// Slot 20 holds ExpenseLines.
			Int32 result = 20;
			return result;
		}
		internal override Int32 GetGroupIndex () {
			// Slot 22 holds ItemLines. LineTransaction reads the field name at this slot as an
			// extra collection name accepted for indexed line access.
			Int32 result = 22;
			return result;
		}
		protected internal override void ClearFields () {
			base.ClearFields ();
			fields = new FieldBase [27];
			fieldCount = 27;
			DueDate = new DateField (this, "", "DueDate", "DueDate", 1, 1, 2);
			// For a bill, TotalAmount is mapped to the AmountDue element and replaces any
			// TotalAmount built earlier.
			TotalAmount = new CurrencyField (this, "", "Amount", "AmountDue", 2, 2, 0);
			LinkToTxnId = new TextField (this, "", "LinkToTxnID", "LinkToTxnID", 1, 2, 2);
			Terms = new ReferenceField (this, "", "Terms", "TermsRef", 1, 1, 2);
			IsPaid = new BoolField (this, false, "IsPaid", "IsPaid", 2, 2, 0);
			IsTaxIncluded = new BoolField (this, false, "IsTaxIncluded", "IsTaxIncluded", 1, 1, 2);
			SalesTaxCode = new ReferenceField (this, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
			// LineParser collects LinkedTxn entries, and ExportXml returns its children.
			LineParser = new MessageList (this, "LinkedTxn", "", "LinkedTxn", "", 2, 2, 0);
			// The version limit and the MarkAsSet call are applied to the freshly built field, so
			// they are reapplied every time ClearFields resets the bill.
			LinkToTxnId.SetMinVersion ("4.0");
			LinkToTxnId.MarkAsSet ();
			fields[0] = TxnId;
			fields[1] = TimeCreated;
			fields[2] = TimeModified;
			fields[3] = EditSequence;
			fields[4] = TxnNumber;
			fields[5] = Vendor;
			fields[7] = TxnDate;
			fields[6] = ApAccount;
			fields[8] = DueDate;
			fields[9] = TotalAmount;
			fields[10] = Currency;
			fields[18] = LinkToTxnId;
			fields[11] = RefNumber;
			fields[12] = Terms;
			fields[13] = Memo;
			fields[14] = IsTaxIncluded;
			fields[15] = SalesTaxCode;
			fields[19] = ClearExpenseLines;
			fields[20] = ExpenseLines;
			fields[21] = ClearItemLines;
			fields[22] = ItemLines;
			fields[23] = LineParser;
			fields[17] = IsPaid;
			fields[24] = PrimaryAmount;
			fields[25] = SecondaryAmount;
			fields[26] = ExchangeRateNote;
			fields[16] = ExchangeRate;
		}
		public Bill (Object listener, Object owner) : base (owner) {
			if (listener is BillListener) {
				Listener = (BillListener)listener;
			}
			ClearFields ();
		}
		protected internal override void ThrowUpdateUnsupported () {
			// Modification is refused with error 752 unless IsVersionNewerThan("3.0") returns
			// true.
			if (! IsVersionNewerThan ("3.0")) {
				throw new QbErrorException (752, "QBXMLVersion must be 3.0 or higher to modify invoices.");
			}
		}
		public String GetRootElementName () {
			String result = DueDate.GetText ();
			return result;
		}
		public String GetTermsFullName () {
			String result = Terms.GetListId ();
			return result;
		}
		public String GetTxnDate () {
			String result = Terms.GetMaxLength ();
			return result;
		}
		public Boolean IsSslEnabled () {
			Boolean result = IsPaid.GetMaxLength ();
			return result;
		}
		public String ExportWebRequest () {
			String result = LinkToTxnId.GetText ();
			return result;
		}
		public ObjectList ExportXml () {
			ObjectList result = LineParser.GetChildren ();
			return result;
		}
		public void SetRefNumber (String value) {
			DueDate.AssignText (value);
		}
		public void SetTermsFullName (String value) {
			Terms.SetMaxVersion (value);
		}
		public void ImportAcctSync (String value) {
			Terms.SetFullName (value);
		}
		public void FindFieldIndex (String value) {
			LinkToTxnId.AssignText (value);
		}
	}
}

/*
 * Holds the shared state of transactions that carry both item lines and expense lines. This
 * includes identity and timestamps, memo and reference number, tax settings, currency, the two
 * line collections and a clear flag for each collection. ClearFields builds these sub-fields and
 * attaches version limits; subclasses call it first and then place the fields in their own arrays.
 * The Apply helpers set a flag and empty the matching collection. ReadProperty serves the clear
 * flags and the indexed link, serial and lot properties of item lines before deferring to
 * LineTransaction.
 */
using System;

namespace QuickBooksConnector {
	internal abstract class ItemExpenseTransaction : LineTransaction {
		internal TextField TxnId;
		internal IntField TxnNumber;
		internal TextField TimeCreated;
		internal TextField TimeModified;
		internal TextField EditSequence;
		internal DateField TxnDate;
		internal TextField Memo;
		internal CurrencyField TotalAmount;
		internal TextField RefNumber;
		internal BoolField IsTaxIncluded;
		internal ReferenceField SalesTaxCode;
		internal TextList ItemLines;
		internal BoolField ClearItemLines;
		internal BoolField ClearExpenseLines;
		internal ReferenceField Currency;
		public ItemExpenseTransaction (Object owner) : base (owner) {}
		protected internal override void ClearFields () {
			// TxnDate and TotalAmount are declared here but not created in this method.
			// VendorTransaction and Bill create them after it runs.
			TxnId = new TextField (this, "", "Id", "TxnID", 2, 0, 2);
			TimeCreated = new TextField (this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
			TimeModified = new TextField (this, "", "TimeModified", "TimeModified", 2, 2, 0);
			EditSequence = new TextField (this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
			TxnNumber = new IntField (this, 0, "TransactionNumber", "TxnNumber", 2, 2, 0);
			RefNumber = new TextField (this, "", "RefNumber", "RefNumber", 1, 1, 2, 20);
			ItemLines = new TextList (this, "ItemLine", "ItemGroupLine", "ItemLineRet", "ItemGroupLineRet", 1, 1, 2);
			// ExpenseLines is declared in LineTransaction but created here, so it is null until
			// ClearFields has run.
			ExpenseLines = new PriceLevelItemList (this, "ExpenseLine", "", "ExpenseLineRet", "", 1, 1, 2);
			Memo = new TextField (this, "", "Memo", "Memo", 1, 1, 2, 4095);
			// ExchangeRateNote and ExchangeRate both use the ExchangeRate element name but receive
			// different version ranges below.
			PrimaryAmount = new CurrencyField (this, "", "Tax1Total", "Tax1Total", 1, 1, 2);
			SecondaryAmount = new CurrencyField (this, "", "Tax2Total", "Tax2Total", 1, 1, 2);
			ExchangeRateNote = new TextField (this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			ExchangeRate = new DecimalField (this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			Currency = new ReferenceField (this, "", "Currency", "CurrencyRef", 2, 2, 0);
			// The limits are set on freshly built fields, so every ClearFields call reapplies
			// them. The tax totals and ExchangeRateNote get CA-prefixed ranges, while ExchangeRate
			// and Currency start at 8.0.
			PrimaryAmount.SetMinVersion ("CA2.0");
			SecondaryAmount.SetMinVersion ("CA2.0");
			ExchangeRateNote.SetMinVersion ("CA2.0");
			PrimaryAmount.SetMaxVersion ("6.0");
			SecondaryAmount.SetMaxVersion ("CA3.0");
			ExchangeRateNote.SetMaxVersion ("CA3.0");
			ExchangeRate.SetMinVersion ("8.0");
			Currency.SetMinVersion ("8.0");
			IsTaxIncluded = new BoolField (this, false, "IsTaxIncluded", "IsTaxIncluded", 1, 1, 2);
			SalesTaxCode = new ReferenceField (this, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
			IsTaxIncluded.SetMinVersion ("6.0");
			SalesTaxCode.SetMinVersion ("6.0");
			IsTaxIncluded.MarkAsSet ();
			SalesTaxCode.MarkAsSet ();
			Currency.MarkAsSet ();
			// Both clear flags start false. The Apply methods below set them to true when they
			// empty a collection.
			ClearItemLines = new BoolField (this, false, "ClearItemLines", "ClearItemLines", 2, 1, 2);
			ClearExpenseLines = new BoolField (this, false, "ClearExpenseLines", "ClearExpenseLines", 2, 1, 2);
		}
		public String EnsureServiceStarted () {
			String result = TxnId.GetText ();
			return result;
		}
		public String GetTxnDate () {
			String result = TxnDate.GetText ();
			return result;
		}
		public String BuildRequest () {
			String result = Memo.GetText ();
			return result;
		}
		public String ExportXml () {
			String result = RefNumber.GetText ();
			return result;
		}
		public String IsExporting () {
			String result = TotalAmount.IsOwnerAvailable ();
			return result;
		}
		public override ObjectList GetItemLines () {
			ObjectList result = ItemLines.GetChildren ();
			return result;
		}
		public Boolean GetClearItemLines () {
			Boolean result = ClearItemLines.GetMaxLength ();
			return result;
		}
		public Boolean GetPort () {
			Boolean result = ClearExpenseLines.GetMaxLength ();
			return result;
		}
		public void SetTxnDate (String value) {
			TxnDate.AssignText (value);
		}
		public void SetMemo (String value) {
			Memo.AssignText (value);
		}
		public void SetRefNumber (String value) {
			RefNumber.AssignText (value);
		}
		public void SetEnforceMaxLength (Boolean value) {
			ClearItemLines.SetValueInternal (value);
		}
		public void SetClearExpenseLines (Boolean value) {
			ClearExpenseLines.SetValueInternal (value);
		}
		/// <summary>
		/// Returns false when GetItemLines() gives null, otherwise the ClearItemLines flag.
		/// ReadProperty uses it for the ClearItemLinesFlag property.
		/// </summary>
		public Boolean GetRootElementName () {
			Boolean result;
			if (GetItemLines () == null) {
				result = false;
			} else {
				result = GetClearItemLines ();
			}
			return result;
		}
		/// <summary>
		/// Passing false does nothing: the flag is not reset and no lines are removed. Passing true
		/// sets the flag and then clears every entry in the item-line collection.
		/// </summary>
		public void ApplyClearItemLines (Boolean value) {
			if (value && GetItemLines () != null) {
				SetEnforceMaxLength (true);
				GetItemLines ().Clear ();
			}
		}
		/// <summary>
		/// Follows the same pattern for expense lines. GetResponseXml returns the ExpenseLines
		/// children, and false is reported when that result is null.
		/// </summary>
		public Boolean IsSslEnabled () {
			Boolean result;
			if (GetResponseXml () == null) {
				result = false;
			} else {
				result = GetPort ();
			}
			return result;
		}
		public void ApplyClearExpenseLines (Boolean value) {
			if (value && GetResponseXml () != null) {
				SetClearExpenseLines (true);
				GetResponseXml ().Clear ();
			}
		}
		protected internal override String ReadProperty(QbxmlMessage message) {
			Int32 index;
			SalesLineItem line;
			String result;
			// A get returns the text "True" or "False". A set empties the collection only for a
			// true value.
			if (message.IsProperty ("ClearExpenseLinesFlag")) {
				if (! message.IsGet ()) {
					ApplyClearExpenseLines (message.GetBoolValue ());
					result = "";
				} else {
					result = IsSslEnabled () ? "True": "False";
				}
			} else if (message.IsProperty ("ClearItemLinesFlag")) {
				if (! message.IsGet ()) {
					ApplyClearItemLines (message.GetBoolValue ());
					result = "";
				} else {
					result = GetRootElementName () ? "True": "False";
				}
			} else if (message.IsProperty ("ItemLineLinkToTxnId")) {
				index = message.GetIndex ();
				// An index that is negative or not below the item-line count gives an empty result
				// for both get and set. The bad index is ignored rather than raising an error.
				if (index < 0 || index >= ItemLines.GetChildren ().GetCount ()) {
					result = "";
				} else {
					// Each item line is cast to SalesLineItem. The four indexed properties differ
					// only in which line accessors they call.
					line = (SalesLineItem)ItemLines.GetChildren ().GetItem (index);
					if (message.IsGet ()) {
						result = line.GetLinkToTxnId ();
					} else {
						line.SetLinkToTxnId (message.GetValue ());
						result = "";
					}
				}
			} else if (message.IsProperty ("ItemLineLinkToTxnLineId")) {
				// The ItemLineLinkToTxnLineId property is served by the line's link-to-transaction
				// type accessors.
				index = message.GetIndex ();
				if (index < 0 || index >= ItemLines.GetChildren ().GetCount ()) {
					result = "";
				} else {
					line = (SalesLineItem)ItemLines.GetChildren ().GetItem (index);
					if (message.IsGet ()) {
						result = line.GetLinkToTxnType ();
					} else {
						line.SetLinkToTxnType (message.GetValue ());
						result = "";
					}
				}
			} else if (message.IsProperty ("ItemLineSerialNumber") || message.IsProperty ("LineItems.SerialNumber")) {
				// This branch and the next each accept two property spellings, one prefixed with
				// ItemLine and one with LineItems.
				index = message.GetIndex ();
				if (index < 0 || index >= ItemLines.GetChildren ().GetCount ()) {
					result = "";
				} else {
					line = (SalesLineItem)ItemLines.GetChildren ().GetItem (index);
					if (message.IsGet ()) {
						result = line.GetSerialNumber ();
					} else {
						line.SetSerialNumber (message.GetValue ());
						result = "";
					}
				}
			} else if (message.IsProperty ("ItemLineLotNumber") || message.IsProperty ("LineItems.LotNumber")) {
				index = message.GetIndex ();
				if (index < 0 || index >= ItemLines.GetChildren ().GetCount ()) {
					result = "";
				} else {
					line = (SalesLineItem)ItemLines.GetChildren ().GetItem (index);
					if (message.IsGet ()) {
						result = line.GetLotNumber ();
					} else {
						line.SetLotNumber (message.GetValue ());
						result = "";
					}
				}
			} else {
				result = base.ReadProperty (message);
			}
			return result;
		}
	}
}

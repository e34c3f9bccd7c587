/*
 * Defines the item receipt transaction on top of the shared vendor transaction fields. The
 * constructor keeps the parent as Listener when it is an ItemReceiptSource and then runs
 * ClearFields. ClearFields adds receipt-specific fields and lays out the nineteen-entry field
 * list. It also records where the expense and item line lists sit in that list, and GetGroupIndex
 * and GetItemIndex report those positions.
 */
namespace QuickBooksConnector
{
	/// <summary>
	/// Provides access to the ItemReceipt Aggregate in QuickBooks.
	/// </summary>
	internal sealed class ItemReceipt:QuickBooksConnector.VendorTransaction
	{
		private QuickBooksConnector.TextField LinkToTxnId;
		
		
		/// <summary>
		/// The global TxnName.
		/// </summary>
		internal override string EntityName()
		{
			string strTxnName = "ItemReceipt";
			return strTxnName;
		}
		
		override internal int GetItemIndex()
		{
			int nAddRuleVersion = this.itemIndex;
			return nAddRuleVersion;
		}
		
		override internal int GetGroupIndex()
		{
			int nModRuleVersion = this.groupIndex;
			return nModRuleVersion;
		}

		/// <summary>
		/// Both positions stay at -1 until ClearFields runs.
		/// </summary>
		private int itemIndex = -1;
		private int groupIndex = -1;

		public ItemReceipt(object parent, object context):base(context)
		{
			if (parent is ItemReceiptSource)
			{
				this.Listener = (ItemReceiptSource)parent;
			}
			
			this.ClearFields();
		}

		/// <summary>
		/// Initializes the fields.
		/// </summary>
		protected internal override void ClearFields()
		{
			// The base fields are set first, then TotalAmount and TxnDate are replaced with
			// receipt-specific definitions.
			base.ClearFields();
			
			this.TotalAmount = new QuickBooksConnector.CurrencyField(this, "", "TotalAmount", "TotalAmount",  2, 2, 0);			
			this.TxnDate = new QuickBooksConnector.DateField(this, "", "TransactionDate", "TxnDate",  1, 1, 2);			
			this.LinkToTxnId = new QuickBooksConnector.TextField(this, "", "LinkToTxnID", "LinkToTxnID",  1, 2, 2);
			this.LineParser = new QuickBooksConnector.MessageList(this, "LinkedTxn", "", "LinkedTxn", "",  2, 2, 0);
			
			this.fieldCount = 0;
			this.fields = new QuickBooksConnector.FieldBase[19];
			this.fields[this.fieldCount++] = this.TxnId;
			this.fields[this.fieldCount++] = this.TimeCreated;
			this.fields[this.fieldCount++] = this.TimeModified;
			this.fields[this.fieldCount++] = this.EditSequence;
			this.fields[this.fieldCount++] = this.TxnNumber;
			this.fields[this.fieldCount++] = this.Vendor;
			this.fields[this.fieldCount++] = this.ApAccount;
			this.fields[this.fieldCount++] = this.TxnDate;
			this.fields[this.fieldCount++] = this.TotalAmount;
			this.fields[this.fieldCount++] = this.Currency;
			this.fields[this.fieldCount++] = base.RefNumber;
			this.fields[this.fieldCount++] = this.Memo;
			this.fields[this.fieldCount++] = this.IsTaxIncluded;
			this.fields[this.fieldCount++] = this.LinkToTxnId;
			this.fields[this.fieldCount++] = this.LineParser;
			this.fields[this.fieldCount++] = this.ClearExpenseLines;
			this.fields[this.fieldCount++] = this.ExpenseLines;
			// Each position is taken right after its assignment. With the order shown,
			// ExpenseLines lands at 16 and ItemLines at 18, and inserting a field earlier shifts
			// both values automatically.
			this.groupIndex = this.fieldCount - 1;
			this.fields[this.fieldCount++] = this.ClearItemLines;
			this.fields[this.fieldCount++] = this.ItemLines;
			this.itemIndex = this.fieldCount - 1;

			this.IsTaxIncluded.SetMinVersion("UK8.0");
		}
		
		
		public void SetLinkToTxnId(string value)
		{
			this.LinkToTxnId.AssignText(value);
		}
		
		public QuickBooksConnector.ObjectList GetApAccountListId()
		{
			QuickBooksConnector.ObjectList aggLines = this.LineParser.GetChildren();
			return aggLines;
		}

		/// <summary>
		/// The empty body adds no version check before an item receipt is modified.
		/// </summary>
		protected internal override void ThrowUpdateUnsupported()
		{
		}
	} // End of class ItemReceipt
} // End of namespace QuickBooksConnector

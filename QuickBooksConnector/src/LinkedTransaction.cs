/*
 * Holds one linked transaction entry with six values: transaction id, type, date, reference
 * number, link type and amount. Both constructors call Initialize with the LinkedTxn name, and the
 * text constructor then passes its data to SetValue. The class offers only getters; each returns
 * one field's text, and the amount is read through IsOwnerAvailable.
 */
namespace QuickBooksConnector
{
	using System;
	
	/// <summary>
	/// Provides class to track the LinkedTxn Aggregate in ItemReceipt
	/// QuickBooks.
	/// </summary>
	internal sealed class LinkedTransaction:QuickBooksConnector.AddModCompositeField,ICloneable
	{
		// Aggregate columns
		internal QuickBooksConnector.TextField TxnId = null;
		internal QuickBooksConnector.TextField TxnType = null;
		internal QuickBooksConnector.DateField TxnDate = null;
		internal QuickBooksConnector.TextField RefNumber = null;
		internal QuickBooksConnector.TextField LinkType = null;
		internal QuickBooksConnector.CurrencyField Amount = null;		
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public LinkedTransaction()
		{
			this.Initialize("LinkedTxn", 1, 1, 2);
		}
		
		/// <summary>
		/// The internal data constructor.
		/// </summary>
		public LinkedTransaction(string data)
		{
			// This constructor repeats Initialize rather than chaining to the parameterless one,
			// so a change to that call must be made in both places.
			this.Initialize("LinkedTxn", 1, 1, 2);
			this.SetValue(data);
		}
		
		public object Clone()
		{
			// This is a shallow copy, so the clone shares the six field objects with the original.
			object oCLone = this.MemberwiseClone();
			return oCLone;
		}
		
		protected internal override void OnInitialized()
		{		
			// base.OnInitialized runs first, then FieldCount and Fields are reset here, so the
			// six-entry list below is the one in effect.
			base.OnInitialized();
			this.TxnId = new QuickBooksConnector.TextField(null, "", "TxnId", "TxnID", 2, 2, 0);
			this.TxnType = new QuickBooksConnector.TextField(null, "", "TxnType", "TxnType", 2, 2, 0);
			this.TxnDate = new QuickBooksConnector.DateField(null, "", "TxnDate", "TxnDate", 2, 2, 0);
			this.RefNumber = new QuickBooksConnector.TextField(null, "", "RefNumber", "RefNumber", 2, 2, 0);
			this.LinkType = new QuickBooksConnector.TextField(null, "", "LinkType", "LinkType", 2, 2, 0);
			this.Amount = new QuickBooksConnector.CurrencyField(null, "", "Amount", "Amount", 2, 2, 0);
			
			this.FieldCount = 0;
			
			this.Fields = new QuickBooksConnector.FieldBase[6];
			this.Fields[this.FieldCount++] = this.TxnId;
			this.Fields[this.FieldCount++] = this.TxnType;
			this.Fields[this.FieldCount++] = this.TxnDate;
			this.Fields[this.FieldCount++] = this.RefNumber;
			this.Fields[this.FieldCount++] = this.LinkType;
			this.Fields[this.FieldCount++] = this.Amount;
		}
		
		public string MarkAsLocked()
		{
			// MarkAsLocked returns the transaction id text, and GetMaxLength below returns the
			// reference number text.
			string strTxnID = this.TxnId.GetText();
			return strTxnID;
		}
		public string GetTxnType()
		{
			string strTxnType = this.TxnType.GetText();
			return strTxnType;
		}
		public string GetTxnDate()
		{
			string strTxnDate = this.TxnDate.GetText();
			return strTxnDate;
		}
		public string GetMaxLength()
		{
			string strRefNumber = this.RefNumber.GetText();
			return strRefNumber;
		}
		public string GetLinkType()
		{
			string strLinkType = this.LinkType.GetText();
			return strLinkType;

		}
		public string IsOwnerReady()
		{
			string strAmount = this.Amount.IsOwnerAvailable();
			return strAmount;
		}
	} // End of class LinkedTransaction
} // End of namespace QuickBooksConnector

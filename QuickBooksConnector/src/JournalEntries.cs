/*
 * Defines a journal entry transaction and the collection of its credit and debit lines.
 * JournalLineCollection turns each line's raw text into a JournalLine, which decides for itself
 * whether it is a credit or a debit. JournalEntry sets up thirteen fields at fixed slots, marks
 * some of them as needing newer QBXML versions, and reads its lines in OnParsed. It refuses
 * modification unless the version check passes.
 */
namespace QuickBooksConnector
{
	/// <summary>
	/// Holds the JournalCreditLine and JournalDebitLine Aggregates of a journal entry in QuickBooks.
	/// </summary>
	internal sealed class JournalLineCollection:QuickBooksConnector.LineCollection
	{
		internal JournalLineCollection(object context, int eci, int eio, int ein) : base(context, "", "", "JournalCreditLine", "JournalDebitLine", eci, eio, ein)
		{ }
		
		public override void AddChild(string strData)
		{
			// The line is built straight from the raw text, and the JournalLine constructor makes
			// the credit or debit choice from that same text.
			this.Children.Add(new QuickBooksConnector.JournalLine(strData));
		}
		
		public QuickBooksConnector.ObjectList IsOwnerSelected()
		{
			// The Children list itself is returned, not a copy, so changes a caller makes affect
			// the collection.
			QuickBooksConnector.ObjectList agg = this.Children;
			return agg;
		}		
	} // End of class JournalLineCollection

	/// <summary>
	/// Provides access to the JournalEntry Aggregate in QuickBooks.
	/// </summary>
	internal sealed class JournalEntry : QuickBooksConnector.TxnQueryRequest
	{		
		internal QuickBooksConnector.TextField Id = null;
		internal QuickBooksConnector.IntField TransactionNumber = null;
		internal QuickBooksConnector.TextField TimeCreated = null;
		internal QuickBooksConnector.TextField TimeModified = null;
		internal QuickBooksConnector.TextField EditSequence = null;
		internal QuickBooksConnector.DateField TransactionDate = null;
		internal QuickBooksConnector.TextField RefNumber = null;
		internal QuickBooksConnector.JournalLineCollection JournalLines = null;
		internal QuickBooksConnector.TriStateField IsAdjustment = null;
		internal QuickBooksConnector.BoolField IsAmountsEnteredInHomeCurrency = null;
		internal QuickBooksConnector.BoolField IsHomeCurrencyAdjustment = null ;
		internal QuickBooksConnector.ReferenceField Currency = null;
		/// <summary>
		/// The global TxnName.
		/// </summary>
		internal override string EntityName()
		{
			string strTxnName = "JournalEntry";
			return strTxnName;
		}
		
		internal override int GetItemIndex()
		{
			// Both indices are -1 because this entry has no item or group line slot in its field
			// list.
			int ntAddRuleVersion = -1;
			return (ntAddRuleVersion);
		}
		
		internal override int GetGroupIndex()
		{
			int ntModRuleVersion = -1;
			return (ntModRuleVersion);
		}
		
		/// <summary>
		/// Initializes the fields.
		/// </summary>
		protected internal override void ClearFields()
		{
			// fieldCount is set to the full 13 up front, and each slot is filled by index instead
			// of appended. The order is 0 Id, 1 TimeCreated, 2 TimeModified, 3 EditSequence, 4
			// TransactionNumber, 5 TransactionDate, 6 RefNumber, 7 IsAdjustment, 8
			// IsHomeCurrencyAdjustment, 9 IsAmountsEnteredInHomeCurrency, 10 Currency, 11
			// ExchangeRate and 12 JournalLines. All 13 slots are assigned, so none is left null.
			this.fields = new QuickBooksConnector.FieldBase[13];
			this.fieldCount = 13;
			
			this.Id = new QuickBooksConnector.TextField(this, "", "Id", "TxnID",  2, 0, 0); 
			this.EditSequence = new QuickBooksConnector.TextField(this, "", "EditSequence", "EditSequence",  2, 0, 0);
			this.TransactionNumber = new QuickBooksConnector.IntField(this, 0, "TransactionNumber", "TxnNumber",  2, 2, 0);
			this.RefNumber = new QuickBooksConnector.TextField(this, "", "RefNumber", "RefNumber",  1, 1, 2, 20);
			this.TransactionDate = new QuickBooksConnector.DateField(this, "", "TransactionDate", "TxnDate",  3, 2, 2);
			this.TimeCreated = new QuickBooksConnector.TextField(this, "", "TimeCreated", "TimeCreated",  2, 2, 0);
			this.TimeModified = new QuickBooksConnector.TextField(this, "", "TimeModified", "TimeModified",  2, 2, 0);
			this.JournalLines = new QuickBooksConnector.JournalLineCollection(this, 0, 1, 2);
			this.IsAdjustment = new QuickBooksConnector.TriStateField(this, 0, "Adjustment", "IsAdjustment",  1, 1, 2);
			this.IsHomeCurrencyAdjustment = new QuickBooksConnector.BoolField(this, false, "IsHomeCurrencyAdjustment", "IsHomeCurrencyAdjustment",  1, 2, 2);
			this.IsAmountsEnteredInHomeCurrency = new QuickBooksConnector.BoolField(this, false, "IsAmountsEnteredInHomeCurrency", "IsAmountsEnteredInHomeCurrency",  1, 1, 2);
			// ExchangeRate is not declared in this class, but it is assigned here like the local
			// fields.
			this.ExchangeRate = new QuickBooksConnector.DecimalField(this, "", "ExchangeRate", "ExchangeRate",  1, 1, 2);
			this.Currency = new QuickBooksConnector.ReferenceField(this, "", "Currency", "CurrencyRef",  1, 1, 2);
			
			this.IsHomeCurrencyAdjustment.SetMinVersion("8.0");
			this.IsAmountsEnteredInHomeCurrency.SetMinVersion("8.0");
			this.ExchangeRate.SetMinVersion("8.0");
			this.Currency.SetMinVersion("8.0");

			this.IsAdjustment.SetMinVersion("3.0");

			this.fields[0] = this.Id;
			this.fields[1] = this.TimeCreated;
			this.fields[2] = this.TimeModified;
			this.fields[3] = this.EditSequence;
			this.fields[4] = this.TransactionNumber;
			this.fields[6] = this.RefNumber;
			this.fields[5] = this.TransactionDate;
			this.fields[7] = this.IsAdjustment;
			this.fields[12] = this.JournalLines;

			this.fields[10] = this.Currency;
			this.fields[11] = this.ExchangeRate;

			this.fields[9] = this.IsAmountsEnteredInHomeCurrency;
			this.fields[8] = this.IsHomeCurrencyAdjustment;
		}

		public JournalEntry(object context, object father):base(father)
		{
			// As in ItemReceipt, the first argument is tested as the listener source and the
			// second goes to the base constructor, though here the parameter names are the other
			// way round.
			if (context is JournalEntrySource)
			{
				this.Listener = (JournalEntrySource)context;
			}
			
			// ClearFields runs last, so the fields exist before any accessor below is used.
			this.ClearFields();
		}

		public string HasSessionTicket()
		{
			string strId = this.Id.GetText();
			return strId;
		}
		public string GetRefNumber()
		{
			string strRefNumber = this.RefNumber.GetText();
			return strRefNumber;
		}
		public string GetResponseXml()
		{
			string strTransactionDate = this.TransactionDate.GetText();
			return strTransactionDate;
		}		
		public int GetIsAdjustment()
		{
			int nAdjustment = this.IsAdjustment.GetState2();
			return nAdjustment;
		}

		public QuickBooksConnector.ObjectList ModRequestStart()
		{
			QuickBooksConnector.ObjectList agg = this.JournalLines.IsOwnerSelected();
			return agg;
		}
		
		public void BuildRequest(int value)
		{
			this.IsAdjustment.SetState2(value);
		}
		
		public void GetRequest(string strValue)
		{
			this.TransactionDate.AssignText(strValue);
		}
		
		public void SetRefNumber(string strValue)
		{
			this.RefNumber.AssignText(strValue);
		}

		protected internal override void OnParsed(QuickBooksConnector.XmlResponseReader parser)
		{
			this.JournalLines.ReadChildren(parser);
		}

		protected internal override int ThrowSpecialUsage(int nClassNotFoundException, int eci)
		{
			int nRetValue = 0;
			// Only usage code 5 is handled: it yields 1 when IsVersionNewerThan("2.0") is true and
			// 0 otherwise. Any other code throws error 904 naming that code.
			switch (nClassNotFoundException)
			{
				case 5:
					nRetValue = (this.IsVersionNewerThan("2.0")) ? 1 : 0;
					break;
				default:
					throw new QuickBooksConnector.QbErrorException (904,
												"Internal error: Unknown usage for field " + nClassNotFoundException);
			}
			return nRetValue;
		}

		protected internal override void ThrowUpdateUnsupported()
		{
			// Modifying a journal entry throws error 752 unless IsVersionNewerThan("6.0") returns
			// true.
			bool bCheck = IsVersionNewerThan("6.0");
			if (!bCheck)
			{
				throw new QuickBooksConnector.QbErrorException (752,
											"QBXMLVersion must be 6.0 or higher to modify " +
											"Journal Entry transactions.");
			}
		}
	} // End of class JournalEntry
} // End of namespace QuickBooksConnector

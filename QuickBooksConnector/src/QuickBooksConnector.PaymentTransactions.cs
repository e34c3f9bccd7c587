/*
 * Models QBXML transaction and company requests as classes that each register typed field objects
 * in a table built by ClearFields, which the inherited request and parse code then works from.
 * BillPaymentTxn switches its required accounts, its entity name and its update rules on an
 * integer payment method. CreditCardTxnBase and CheckTxn place line fields at fixed slots that
 * GetItemIndex and GetGroupIndex report, and CheckTxn uses the two-field ApplyCheckToTxnLine
 * composite. CompanyQuery builds and sends a CompanyQueryRq, reads an OwnerID back, and lets
 * SubscribedServiceList turn raw XML into SubscribedService objects. Each ClearFields call
 * recreates its field objects, so values held by those fields are lost.
 */
using System;
using System.Data.Common;
using System.Security.Cryptography;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace QuickBooksConnector
{
    /// <summary>
    /// Bill payment transaction whose payment method, 0 or 1, decides the entity name, the minimum
    /// lengths of four fields and whether updates are allowed.
    /// </summary>
    internal sealed class BillPaymentTxn : TxnQueryRequest
	{
		private TextField TxnId;

		private TextField TimeCreated;

		private TextField TimeModified;

		private TextField EditSequence;

		private IntField TxnNumber;

		private ReferenceField PayeeEntity;

		private ReferenceField ApAccount;

		private DateField TxnDate;

		private ReferenceField BankAccount;

		private ReferenceField CreditCardAccount;

		private CurrencyField Amount;

		private ReferenceField Currency;

		private BoolField IsToBePrinted;

		private TextField RefNumber;

		private TextField Memo;

		private TextListItem AppliedToTxns;

		private Address Address;

		private Address AddressBlock;

		/// <summary>
		/// SetPaymentMethod accepts only 0 and 1. Method 0 gives the entity name "BillPaymentCheck"
		/// and method 1 gives "BillPaymentCreditCard".
		/// </summary>
		private int paymentMethod;

		/// <summary>
		/// Holds the table slot of IsToBePrinted so that ThrowSpecialUsage can recognise that field
		/// by index. ClearFields sets it to 13, and it stays -1 until then.
		/// </summary>
		private int isToBePrintedIndex = -1;

		/// <summary>
		/// A listener is attached only when context is a BillContext, and any other context is
		/// ignored without error. ClearFields then builds the table and resets the method to 0.
		/// </summary>
		public BillPaymentTxn(object context, object owner) : base(owner)
		{
			if (context is BillContext)
			{
				this.Listener = (BillContext)context;
			}
			this.ClearFields();
		}

		/// <summary>
		/// The suffix comes from ExportXml, which returns paymentMethod. A value of 0 gives
		/// "BillPaymentCheck" and any other value gives "BillPaymentCreditCard".
		/// </summary>
		internal override string EntityName()
		{
			string text = "BillPayment" + ((this.ExportXml() == 0) ? "Check" : "CreditCard");
			return text;
		}

		/// <summary>
		/// Returns -1. The table built by ClearFields holds no item-line or group-line field.
		/// </summary>
		internal override int GetItemIndex()
		{
			int result = -1;
			return result;
		}

		internal override int GetGroupIndex()
		{
			int result = -1;
			return result;
		}

		protected internal override void ClearFields()
		{
			// The array is sized for exactly the nineteen fields appended below. fieldCount is
			// then reset to 0 so the appends count it back up to 19, and any new field also needs
			// a larger array.
			this.fields = new FieldBase[19];
			this.fieldCount = 19;
			this.TxnId = new TextField(this, "", "Id", "TxnID", 2, 0, 0);
			this.TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
			this.TimeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
			this.EditSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 0);
			this.TxnNumber = new IntField(this, 0, "TransactionNumber", "TxnNumber", 2, 2, 0);
			this.PayeeEntity = new ReferenceField(this, "", "PayeeEntity", "PayeeEntityRef", 0, 2, 2);
			this.ApAccount = new ReferenceField(this, "", "APAccount", "APAccountRef", 1, 2, 2);
			this.TxnDate = new DateField(this, "", "TxnDate", "TxnDate", 1, 1, 2);
			this.BankAccount = new ReferenceField(this, "", "BankAccount", "BankAccountRef", 0, 1, 0);
			this.CreditCardAccount = new ReferenceField(this, "", "CreditCardAccount", "CreditCardAccountRef", 0, 2, 2);
			this.Amount = new CurrencyField(this, "", "Amount", "Amount", 2, 1, 2);
			this.Currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 2, 2, 0);
			this.ExchangeRate = new DecimalField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			this.IsToBePrinted = new BoolField(this, false, "IsToBePrinted", "IsToBePrinted", 1, 3, 2);
			this.RefNumber = new TextField(this, "", "RefNumber", "RefNumber", 1, 1, 2);
			this.Memo = new TextField(this, "", "Memo", "Memo", 1, 1, 2);
			this.Address = new Address(this, "", "Address", "Address", 2, 2, 0);
			this.AddressBlock = new Address(this, "", "AddressBlock", "AddressBlock", 2, 2, 0);
			this.AppliedToTxns = new TextListItem(this, "AppliedToTxn", "", "AppliedToTxnRet", "", 0, 1, 2);
			// These version limits and MarkAsSet calls act on the objects just created, so they
			// must come after the constructions above.
			this.AddressBlock.SetIsDetailed(true);
			this.ExchangeRate.SetMinVersion("8.0");
			this.Currency.SetMinVersion("8.0");
			this.Currency.MarkAsSet();
			this.fieldCount = 0;
			this.fields[this.fieldCount++] = this.TxnId;
			this.fields[this.fieldCount++] = this.TimeCreated;
			this.fields[this.fieldCount++] = this.TimeModified;
			this.fields[this.fieldCount++] = this.EditSequence;
			this.fields[this.fieldCount++] = this.TxnNumber;
			this.fields[this.fieldCount++] = this.PayeeEntity;
			this.fields[this.fieldCount++] = this.ApAccount;
			this.fields[this.fieldCount++] = this.TxnDate;
			this.fields[this.fieldCount++] = this.BankAccount;
			this.fields[this.fieldCount++] = this.CreditCardAccount;
			this.fields[this.fieldCount++] = this.Amount;
			this.fields[this.fieldCount++] = this.Currency;
			this.fields[this.fieldCount++] = this.ExchangeRate;
			this.fields[this.fieldCount++] = this.IsToBePrinted;
			// This runs right after the IsToBePrinted append, when fieldCount is 14, which gives
			// index 13. Moving that append without moving this line makes ThrowSpecialUsage check
			// the wrong slot.
			this.isToBePrintedIndex = this.fieldCount - 1;
			this.fields[this.fieldCount++] = this.RefNumber;
			this.fields[this.fieldCount++] = this.Memo;
			this.fields[this.fieldCount++] = this.AppliedToTxns;
			this.fields[this.fieldCount++] = this.Address;
			this.fields[this.fieldCount++] = this.AddressBlock;
			// This must run last because it calls SetMinLength on the field objects created above.
			// It also puts paymentMethod back to 0 on every clear.
			this.SetPaymentMethod(0);
		}

		/// <summary>
		/// The version is checked first. If IsVersionNewerThan("6.0") is false, error 752 is thrown
		/// even when the method is 1. Only once the version passes is any nonzero method rejected
		/// with 421.
		/// </summary>
		protected internal override void ThrowUpdateUnsupported()
		{
			bool flag = !base.IsVersionNewerThan("6.0");
			if (flag)
			{
				throw new QbErrorException(752, "QBXMLVersion must be 6.0 or higher to modify BillPayments.");
			}
			flag = (this.ExportXml() != 0);
			if (flag)
			{
				throw new QbErrorException(421, "Updates are only allowed for the 'Check' PaymentMethod.");
			}
		}

		public override void SetQbxmlVersion(string value)
		{
			// The value is validated before base.SetQbxmlVersion, so a rejected version throws 752
			// and never reaches the base.
			bool flag = !QbConnection.IsFirstVersionNewer(value, "2.0");
			if (flag)
			{
				throw new QbErrorException(752, "The BillPayment component requires that QBXMLVersion be 2.0 or higher.");
			}
			base.SetQbxmlVersion(value);
		}

		public override void AddRequest()
		{
			// Only method 0 is checked here. Method 1 goes straight to base.AddRequest.
			bool flag = this.paymentMethod == 0;
			if (flag)
			{
				flag = (this.IsToBePrinted.IsMissing() || this.RefNumber.IsMissing());
				bool flag2 = !flag;
				if (flag2)
				{
					throw new QbErrorException(201, "You must set IsToBePrinted or RefNumber when adding Bill Payment Check transactions.");
				}
			}
			base.AddRequest();
		}

		/// <summary>
		/// For the IsToBePrinted slot this returns 2 only when mode is 1 and RefNumber is missing,
		/// and 1 otherwise. For example, mode 1 with RefNumber set gives 1, and mode 0 gives 1
		/// whatever RefNumber holds. Every other index defers to the base.
		/// </summary>
		protected internal override int ThrowSpecialUsage(int index, int mode)
		{
			int result;
			bool flag = index == this.isToBePrintedIndex;
			if (flag)
			{
				flag = (mode != 1 || !this.RefNumber.IsMissing());
				if (flag)
				{
					result = 1;
					return result;
				}
				result = 2;
			}
			else
			{
				result = base.ThrowSpecialUsage(index, mode);
			}
			return result;
		}

		/// <summary>
		/// Returns the raw paymentMethod. EntityName and ThrowUpdateUnsupported both branch on this
		/// value.
		/// </summary>
		public int ExportXml()
		{
			int method = this.paymentMethod;
			return method;
		}

		public string GetTxnId()
		{
			string text = this.TxnId.GetText();
			return text;
		}

		/// <summary>
		/// Each reference is read through two methods, one returning GetListId and the other
		/// GetMaxLength of the same field. Go by the body: here GetApAccountName returns
		/// ApAccount.GetListId and GetRequestXml2 returns ApAccount.GetMaxLength.
		/// </summary>
		public string GetApAccountName()
		{
			string text = this.ApAccount.GetListId();
			return text;
		}

		public string GetRequestXml2()
		{
			string text = this.ApAccount.GetMaxLength();
			return text;
		}

		public string GetBankAccountName()
		{
			string text = this.BankAccount.GetListId();
			return text;
		}

		public string IsExporting()
		{
			string text = this.BankAccount.GetMaxLength();
			return text;
		}

		public string ExportWebRequest()
		{
			string text = this.CreditCardAccount.GetListId();
			return text;
		}

		public string BuildRequest()
		{
			string text = this.CreditCardAccount.GetMaxLength();
			return text;
		}

		public bool GetResponseXml()
		{
			bool boolValue = this.IsToBePrinted.GetMaxLength();
			return boolValue;
		}

		public string IsSslEnabled()
		{
			string text = this.Memo.GetText();
			return text;
		}

		public string EnsureServiceStarted()
		{
			string text = this.PayeeEntity.GetListId();
			return text;
		}

		public string GetPort()
		{
			string text = this.PayeeEntity.GetMaxLength();
			return text;
		}

		public string GetLocalAuth()
		{
			string text = this.RefNumber.GetText();
			return text;
		}

		public string GetTxnDate()
		{
			string text = this.TxnDate.GetText();
			return text;
		}

		public string GetAmount()
		{
			string text = this.Amount.IsOwnerAvailable();
			return text;
		}

		public string GetAddress()
		{
			string text = this.Address.FormatForDisplay();
			return text;
		}

		/// <summary>
		/// The setters follow the same pattern. For each reference, one method calls SetMaxVersion
		/// and another calls SetFullName; SetApAccountId uses SetMaxVersion and SetApAccountName
		/// uses SetFullName.
		/// </summary>
		public void SetApAccountId(string value)
		{
			this.ApAccount.SetMaxVersion(value);
		}

		public void SetApAccountName(string value)
		{
			this.ApAccount.SetFullName(value);
		}

		public void ImportAcctSync(string value)
		{
			this.BankAccount.SetMaxVersion(value);
		}

		public void FindFieldIndex(string value)
		{
			this.BankAccount.SetFullName(value);
		}

		public void SetCreditCardAccountId(string value)
		{
			this.CreditCardAccount.SetMaxVersion(value);
		}

		public void Ignore(string value)
		{
			this.CreditCardAccount.SetFullName(value);
		}

		/// <summary>
		/// Stores the value. With method 0 it also sets RefNumber again from RefNumber's own
		/// GetOriginalText, so changing IsToBePrinted also touches RefNumber. Method 1 leaves
		/// RefNumber alone.
		/// </summary>
		public void SetIsToBePrinted(bool value)
		{
			this.IsToBePrinted.SetValueInternal(value);
			bool flag = this.paymentMethod == 0;
			if (flag)
			{
				this.RefNumber.SetValue(this.RefNumber.GetOriginalText());
			}
		}

		public void SetMemo(string value)
		{
			this.Memo.SetText(value);
		}

		public void BuildGetQuery(string value)
		{
			this.PayeeEntity.SetMaxVersion(value);
		}

		public void SetPayeeName(string value)
		{
			this.PayeeEntity.SetFullName(value);
		}

		/// <summary>
		/// This is the counterpart of SetIsToBePrinted: with method 0, setting RefNumber also calls
		/// IsOwnerSelected on IsToBePrinted.
		/// </summary>
		public void SetRefNumber(string value)
		{
			this.RefNumber.SetText(value);
			bool flag = this.paymentMethod == 0;
			if (flag)
			{
				this.IsToBePrinted.IsOwnerSelected();
			}
		}

		public void SetTxnDate(string value)
		{
			this.TxnDate.SetText(value);
		}

		/// <summary>
		/// Any value other than 0 or 1 throws 104 before paymentMethod or any minimum length
		/// changes, so a failed call keeps the previous method. Each branch sets minimum lengths on
		/// the same four fields. Because ClearFields calls this with 0, a different method must be
		/// set again after every clear.
		/// </summary>
		public void SetPaymentMethod(int value)
		{
			int num = value;
			int method = num;
			if (method != 0)
			{
				if (method != 1)
				{
					throw new QbErrorException(104, "Invalid value for PaymentMethod.");
				}
				this.BankAccount.SetMinLength(2);
				this.CreditCardAccount.SetMinLength(0);
				this.RefNumber.SetMinLength(0);
				this.IsToBePrinted.SetMinLength(2);
			}
			else
			{
				this.BankAccount.SetMinLength(0);
				this.CreditCardAccount.SetMinLength(2);
				this.RefNumber.SetMinLength(1);
				this.IsToBePrinted.SetMinLength(1);
			}
			this.paymentMethod = value;
		}

		/// <summary>
		/// Returns the children of AppliedToTxns, which OnParsed fills from the response.
		/// </summary>
		public ObjectList GetAppliedToTxns()
		{
			ObjectList list = this.AppliedToTxns.GetChildren();
			return list;
		}

		/// <summary>
		/// The applied-to children are read from the reader before base.OnParsed handles the rest
		/// of the response.
		/// </summary>
		protected internal override void OnParsed(XmlResponseReader reader)
		{
			this.AppliedToTxns.ReadChildren(reader);
			base.OnParsed(reader);
		}

		/// <summary>
		/// When message.Q matches "AppliedToAggregate", message.pv() picks one AppliedToTxn, and a
		/// negative index returns "" without touching any child. If message.pL() is true, the
		/// child's XML is returned. Otherwise message.pC() is stored as that child's raw XML and ""
		/// is returned. Any other property goes to base.ReadProperty.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage message)
		{
			string result;
			bool flag = message.Q("AppliedToAggregate");
			if (flag)
			{
				int index = message.pv();
				bool flag2 = index < 0 || index > this.AppliedToTxns.GetChildren().b();
				if (flag2)
				{
					result = "";
				}
				else
				{
					AppliedToTxn appliedToTxn = (AppliedToTxn)this.AppliedToTxns.GetChildren().n(index);
					bool flag3 = message.pL();
					if (flag3)
					{
						result = appliedToTxn.GetXmlOrEmpty();
					}
					else
					{
						appliedToTxn.SetRawXml(message.pC());
						result = "";
					}
				}
			}
			else
			{
				result = base.ReadProperty(message);
			}
			return result;
		}
	}
	/// <summary>
	/// Shared base for credit card charges and credit card credits. It fills a 22-slot table with
	/// inherited fields plus its own Payee and AccountRef, and allows updates only when the version
	/// check passes.
	/// </summary>
	internal abstract class CreditCardTxnBase : ItemExpenseTransaction
	{
		internal ReferenceField Payee;

		internal ReferenceField AccountRef;

		/// <summary>
		/// 16 and 18 are the slots that ClearFields gives to ExpenseLines and ItemLines. These
		/// numbers must change along with those slot assignments.
		/// </summary>
		internal override int GetItemIndex()
		{
			return 16;
		}

		internal override int GetGroupIndex()
		{
			return 18;
		}

		/// <summary>
		/// Slots are assigned by explicit index rather than in append order, and each index from 0
		/// to 21 is assigned exactly once. TxnDate and TotalAmount are recreated after
		/// base.ClearFields, so the names and settings given here are the ones that end up in the
		/// table.
		/// </summary>
		protected internal override void ClearFields()
		{
			this.fields = new FieldBase[22];
			this.fieldCount = 22;
			base.ClearFields();
			this.Payee = new ReferenceField(this, "", "Payee", "PayeeEntityRef", 1, 1, 2);
			this.AccountRef = new ReferenceField(this, "", "Account", "AccountRef", 0, 1, 2);
			this.TxnDate = new DateField(this, "", "TransactionDate", "TxnDate", 1, 1, 2);
			this.TotalAmount = new CurrencyField(this, "", "Amount", "Amount", 2, 2, 0);
			this.fields[0] = this.TxnId;
			this.fields[4] = this.TxnNumber;
			this.fields[6] = this.Payee;
			this.fields[5] = this.AccountRef;
			this.fields[10] = this.RefNumber;
			this.fields[7] = this.TxnDate;
			this.fields[15] = this.ClearExpenseLines;
			this.fields[16] = this.ExpenseLines;
			this.fields[17] = this.ClearItemLines;
			this.fields[18] = this.ItemLines;
			this.fields[8] = this.TotalAmount;
			this.fields[9] = this.Currency;
			this.fields[11] = this.Memo;
			this.fields[12] = this.IsTaxIncluded;
			this.fields[13] = this.SalesTaxCode;
			this.fields[1] = this.TimeCreated;
			this.fields[2] = this.TimeModified;
			this.fields[3] = this.EditSequence;
			this.fields[19] = this.PrimaryAmount;
			this.fields[20] = this.SecondaryAmount;
			this.fields[21] = this.ExchangeRateNote;
			this.fields[14] = this.ExchangeRate;
		}

		/// <summary>
		/// ClearFields runs from this constructor, so CreditCardCharge and CreditCardCredit need no
		/// setup of their own.
		/// </summary>
		public CreditCardTxnBase(object owner) : base(owner)
		{
			this.ClearFields();
		}

		/// <summary>
		/// Only the version is checked. Unlike BillPaymentTxn, there is no payment-method
		/// restriction.
		/// </summary>
		protected internal override void ThrowUpdateUnsupported()
		{
			bool flag = !base.IsVersionNewerThan("6.0");
			if (flag)
			{
				throw new QbErrorException(752, "QBXMLVersion must be 6.0 or higher to modify Credit Card transactions.");
			}
		}

		/// <summary>
		/// IsSslEnabled returns Payee.GetMaxLength and EnsureServiceStarted returns
		/// Payee.GetListId. AddRequestEnd and GetRequestXml2 form the same pair for AccountRef.
		/// </summary>
		public string IsSslEnabled()
		{
			string text = this.Payee.GetMaxLength();
			return text;
		}

		public string EnsureServiceStarted()
		{
			string text = this.Payee.GetListId();
			return text;
		}

		public string AddRequestEnd()
		{
			string text = this.AccountRef.GetMaxLength();
			return text;
		}

		public string GetRequestXml2()
		{
			string text = this.AccountRef.GetListId();
			return text;
		}

		/// <summary>
		/// IsVersionAtMost and BuildGetQuery call SetFullName, and SetPayeeName and FindFieldIndex
		/// call SetMaxVersion, on Payee and AccountRef respectively.
		/// </summary>
		public void IsVersionAtMost(string value)
		{
			this.Payee.SetFullName(value);
		}

		public void SetPayeeName(string value)
		{
			this.Payee.SetMaxVersion(value);
		}

		public void BuildGetQuery(string value)
		{
			this.AccountRef.SetFullName(value);
		}

		public void FindFieldIndex(string value)
		{
			this.AccountRef.SetMaxVersion(value);
		}

    }

    /// <summary>
    /// Only the entity name sets this apart from CreditCardCredit. Its fields and rules all come
    /// from CreditCardTxnBase.
    /// </summary>
    internal sealed class CreditCardCharge : CreditCardTxnBase
	{
		internal override string EntityName()
		{
			return "CreditCardCharge";
		}

		public CreditCardCharge(object context, object owner) : base(owner)
		{
		}

	}
	internal sealed class CreditCardCredit : CreditCardTxnBase
	{
		internal override string EntityName()
		{
			return "CreditCardCredit";
		}

		public CreditCardCredit(object context, object owner) : base(owner)
		{
		}

	}
	/// <summary>
	/// Composite of a TxnID and an Amount, limited to version 7.0 and marked as set at
	/// construction. OpenTag and CloseTag emit ApplyCheckToTxnAdd, while the update variants emit
	/// ApplyCheckToTxnMod.
	/// </summary>
	internal sealed class ApplyCheckToTxnLine : CompositeField
	{
		internal CurrencyField Amount;

		internal TextField TxnId;

		public ApplyCheckToTxnLine(object owner, string name, string xmlName, int usageA, int usageB, int usageC) : base(owner, name, xmlName, usageA, usageB, usageC)
		{
			this.TxnId = new TextField(this, "", "TxnID", "TxnID", 0, 0, 2);
			this.Amount = new CurrencyField(this, "", "Amount", "Amount", 1, 1, 2);
			// The array holds exactly the two children, and FieldCount goes from 0 to 2 through
			// the appends.
			this.Fields = new FieldBase[2];
			this.Fields[this.FieldCount++] = this.TxnId;
			this.Fields[this.FieldCount++] = this.Amount;
			this.SetMinVersion("7.0");
			this.MarkAsSet();
		}

		public override string OpenTag()
		{
			return "<ApplyCheckToTxnAdd>";
		}

		public override string CloseTag()
		{
			return "</ApplyCheckToTxnAdd>";
		}

		public override string OpenUpdateTag()
		{
			return "<ApplyCheckToTxnMod>";
		}

		public override string CloseUpdateTag()
		{
			return "</ApplyCheckToTxnMod>";
		}

	}
	/// <summary>
	/// Check transaction with a 25-slot field table. It has its own payee, account, address, print
	/// flag, tax fields and apply-to line, and allows updates only when the version check passes.
	/// </summary>
	internal sealed class CheckTxn : ItemExpenseTransaction
	{
		internal ReferenceField Payee;

		internal ReferenceField Account;

		internal Address Address;

		internal BoolField IsToBePrinted;

		internal BoolField IsTaxIncluded2;

		internal ReferenceField SalesTaxCode2;

		internal ApplyCheckToTxnLine ApplyCheckToTxnLine;

		internal override string EntityName()
		{
			return "Check";
		}

		/// <summary>
		/// Must match the slots of ExpenseLines (19) and ItemLines (21) in ClearFields, just as
		/// GetGroupIndex must.
		/// </summary>
		internal override int GetItemIndex()
		{
			return 19;
		}

		internal override int GetGroupIndex()
		{
			return 21;
		}

		/// <summary>
		/// base.ClearFields runs first and the 25-slot array is allocated afterwards, so any table
		/// the base built is replaced. Only the inherited field objects survive, and they are
		/// placed by index below.
		/// </summary>
		protected internal override void ClearFields()
		{
			base.ClearFields();
			this.fields = new FieldBase[25];
			this.fieldCount = 25;
			this.Payee = new ReferenceField(this, "", "Payee", "PayeeEntityRef", 1, 1, 2);
			this.Account = new ReferenceField(this, "", "Account", "AccountRef", 0, 1, 2);
			this.TotalAmount = new CurrencyField(this, "", "Amount", "Amount", 2, 2, 0);
			this.Address = new Address(this, "", "Address", "Address", 1, 1, 2);
			this.IsToBePrinted = new BoolField(this, false, "IsToBePrinted", "IsToBePrinted", 1, 1, 2);
			this.TxnDate = new DateField(this, "", "TransactionDate", "TxnDate", 0, 1, 2);
			// SalesTaxCode2 and IsTaxIncluded2 are separate objects, and only these two occupy the
			// tax slots 14 and 15 of this table.
			this.SalesTaxCode2 = new ReferenceField(this, "", "SalesTaxCode", "SalesTaxCodeRef", 1, 1, 2);
			this.IsTaxIncluded2 = new BoolField(this, false, "IsTaxIncluded", "IsTaxIncluded", 1, 1, 2);
			this.ApplyCheckToTxnLine = new ApplyCheckToTxnLine(this, "ApplyCheckToTxn", "ApplyCheckToTxn", 1, 1, 2);
			// These limits and MarkAsSet calls must follow the constructions above because they
			// act on the new objects.
			this.IsTaxIncluded2.SetMinVersion("6.0");
			this.SalesTaxCode2.SetMinVersion("6.0");
			this.ApplyCheckToTxnLine.SetMinVersion("7.0");
			((FieldBase)this.Address).MarkAsSet();
			this.SalesTaxCode2.MarkAsSet();
			this.IsTaxIncluded2.MarkAsSet();
			this.ApplyCheckToTxnLine.MarkAsSet();
			// Each index from 0 to 24 is assigned exactly once, so reordering these lines does not
			// change the table.
			this.fields[0] = this.TxnId;
			this.fields[1] = this.TimeCreated;
			this.fields[2] = this.TimeModified;
			this.fields[3] = this.EditSequence;
			this.fields[4] = this.TxnNumber;
			this.fields[6] = this.Payee;
			this.fields[8] = this.TxnDate;
			this.fields[5] = this.Account;
			this.fields[9] = this.TotalAmount;
			this.fields[10] = this.Currency;
			this.fields[18] = this.ClearExpenseLines;
			this.fields[19] = this.ExpenseLines;
			this.fields[20] = this.ClearItemLines;
			this.fields[21] = this.ItemLines;
			this.fields[12] = this.Address;
			this.fields[11] = this.Memo;
			this.fields[7] = this.RefNumber;
			this.fields[14] = this.IsTaxIncluded2;
			this.fields[15] = this.SalesTaxCode2;
			this.fields[13] = this.IsToBePrinted;
			this.fields[22] = this.PrimaryAmount;
			this.fields[23] = this.SecondaryAmount;
			this.fields[24] = this.ExchangeRateNote;
			this.fields[16] = this.ExchangeRate;
			this.fields[17] = this.ApplyCheckToTxnLine;
		}

		protected internal override void ThrowUpdateUnsupported()
		{
			bool flag = !base.IsVersionNewerThan("6.0");
			if (flag)
			{
				throw new QbErrorException(752, "QBXMLVersion must be 6.0 or higher to modify Checks.");
			}
		}

		/// <summary>
		/// A listener is attached only when context is a SessionContext2. ClearFields then rebuilds
		/// the table.
		/// </summary>
		public CheckTxn(object context, object owner) : base(owner)
		{
			if (context is SessionContext2)
			{
				this.Listener = (SessionContext2)context;
			}
			this.ClearFields();
		}

		/// <summary>
		/// GetLocalAuth returns Payee.GetMaxLength and GetRequestXml2 returns Payee.GetListId.
		/// GetAccountId and IsSslEnabled form the same pair for Account.
		/// </summary>
		public string GetLocalAuth()
		{
			string text = this.Payee.GetMaxLength();
			return text;
		}

		public string GetRequestXml2()
		{
			string text = this.Payee.GetListId();
			return text;
		}

		public string GetAccountId()
		{
			string text = this.Account.GetMaxLength();
			return text;
		}

		public string IsSslEnabled()
		{
			string text = this.Account.GetListId();
			return text;
		}

		public string AddRequestEnd()
		{
			string text = this.Address.FormatForDisplay();
			return text;
		}

		public bool ModRequestStart()
		{
			bool boolValue = this.IsToBePrinted.GetMaxLength();
			return boolValue;
		}

		/// <summary>
		/// SetPayeeName and SetAccountName use SetFullName, while SetPayeeId and IsVersionNewerThan
		/// use SetMaxVersion.
		/// </summary>
		public void SetPayeeName(string value)
		{
			this.Payee.SetFullName(value);
		}

		public void SetPayeeId(string value)
		{
			this.Payee.SetMaxVersion(value);
		}

		public void SetAccountName(string value)
		{
			this.Account.SetFullName(value);
		}

		/// <summary>
		/// ThrowUpdateUnsupported calls base.IsVersionNewerThan explicitly, so it never reaches
		/// this method, which only sets Account.
		/// </summary>
		public void IsVersionNewerThan(string value)
		{
			this.Account.SetMaxVersion(value);
		}

		/// <summary>
		/// The string is handed to Address.ApplyXml.
		/// </summary>
		public void SetAddress(string value)
		{
			this.Address.ApplyXml(value);
		}

		public void SetIsToBePrinted(bool value)
		{
			this.IsToBePrinted.SetValueInternal(value);
		}

		/// <summary>
		/// Two property names map onto the single ApplyCheckToTxnLine. When message.pL() is false,
		/// the child XML is returned. Otherwise message.pC() is stored under the child name "TxnID"
		/// or "Amount" and "" is returned. Other names go to the base.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage message)
		{
			string result;
			bool flag = message.Q("ApplyCheckToTxnId");
			if (flag)
			{
				flag = !message.pL();
				if (flag)
				{
					result = this.ApplyCheckToTxnLine.GetChildXml("");
				}
				else
				{
					this.ApplyCheckToTxnLine.SetChildValue("TxnID", message.pC());
					result = "";
				}
			}
			else
			{
				flag = message.Q("ApplyCheckToTxnAmount");
				if (flag)
				{
					flag = !message.pL();
					if (flag)
					{
						result = this.ApplyCheckToTxnLine.GetChildXml("Amount");
					}
					else
					{
						this.ApplyCheckToTxnLine.SetChildValue("Amount", message.pC());
						result = "";
					}
				}
				else
				{
					result = base.ReadProperty(message);
				}
			}
			return result;
		}
	}
	/// <summary>
	/// Response-only field: it builds no XML and never reports itself as missing, so it neither
	/// adds to nor blocks a request. SetValue is its only input.
	/// </summary>
	internal sealed class SubscribedServiceList : FieldBase
	{
		internal SubscribedServiceList(object owner, string name, string xmlName, int usageA, int usageB, int usageC) : base(owner, name, xmlName, usageA, usageB, usageC)
		{
		}

		internal override string BuildXml()
		{
			return "";
		}

		internal override bool IsMissing()
		{
			return false;
		}

		internal override string GetXmlOrEmpty()
		{
			return "";
		}

		/// <summary>
		/// Each call starts a new list, so earlier services are dropped even if parsing fails at
		/// once. The value is wrapped in a SubscribedServices root so that a run of sibling
		/// elements parses as one document. A QbException ends parsing silently, and services added
		/// before it remain.
		/// </summary>
		internal override void SetValue(string value)
		{
			this.services = new ObjectList();
			try
			{
				XmlResponseReader reader = new XmlResponseReader();
				reader.tY(true);
				reader.tN("<SubscribedServices>" + value + "</SubscribedServices>");
				reader.tp("/SubscribedServices");
				ObjectList nodes = reader.n();
				int i = 0;
				while (i < nodes.b())
				{
					ObjectList children = ((XmlNode)nodes.n(i)).n();
					string text = "";
					string text2 = "";
					string text3 = "";
					// Children named Name, Domain and ServiceStatus are captured and any other
					// child is ignored. A repeated name keeps its last text: Name "A" followed by
					// Name "B" yields "B". A name that never appears stays "".
					int j = 0;
					while (j < children.b())
					{
						XmlNode node = (XmlNode)children.n(j);
						bool flag = node.V().Equals("Name");
						if (flag)
						{
							text = node.W();
						}
						else
						{
							flag = node.V().Equals("Domain");
							if (flag)
							{
								text2 = node.W();
							}
							else
							{
								flag = node.V().Equals("ServiceStatus");
								if (flag)
								{
									text3 = node.W();
								}
							}
						}
						j++;
					}
					this.services.Add(new SubscribedService(text, text2, text3));
					i++;
				}
			}
			catch (QbException)
			{
			}
		}

		public ObjectList GetServices()
		{
			ObjectList list = this.services;
			return list;
		}

        /// <summary>
        /// Initialised here so GetServices returns an empty list, not null, before any SetValue
        /// call.
        /// </summary>
        private ObjectList services = new ObjectList();
    }
    /// <summary>
    /// Sends a company query and exposes the returned company fields. All four tag methods return
    /// empty strings.
    /// </summary>
    internal sealed class CompanyQuery : RequestProcessorBase
	{
		internal Address AddressBlock;

		internal Address ShipToAddressBlock;

		internal SubscribedServiceList SubscribedServices;

		internal override string EntityName()
		{
			return "Company";
		}

		internal override string GetOpenTag()
		{
			return "";
		}

		internal override string GetCloseTag()
		{
			return "";
		}

		internal override string ListOpenTag()
		{
			return "";
		}

		internal override string ListCloseTag()
		{
			return "";
		}

		/// <summary>
		/// The nineteen appends match the array size. Table order is append order, so Ein comes
		/// before Ssn even though Ssn is created first.
		/// </summary>
		protected internal override void ClearFields()
		{
			this.fields = new FieldBase[19];
			this.IsSampleCompany = new BoolField(this, false, "IsSampleCompany", "IsSampleCompany", 2, 2, 0);
			this.CompanyName = new TextField(this, "", "CompanyName", "CompanyName", 2, 2, 0);
			this.LegalName = new TextField(this, "", "LegalName", "LegalCompanyName", 2, 2, 0);
			this.Address = new Address(this, "", "Address", "Address", 2, 2, 0);
			this.LegalAddress = new Address(this, "", "LegalAddress", "LegalAddress", 2, 2, 0);
			this.ShipToAddress = new Address(this, "", "ShipToAddress", "CompanyAddressForCustomer", 2, 2, 0);
			this.Phone = new TextField(this, "", "Phone", "Phone", 2, 2, 0);
			this.Fax = new TextField(this, "", "Fax", "Fax", 2, 2, 0);
			this.Email = new TextField(this, "", "Email", "Email", 2, 2, 0);
			this.Website = new TextField(this, "", "Website", "CompanyWebSite", 2, 2, 0);
			this.FirstMonthFiscal = new TextField(this, "", "FirstMonthFiscal", "FirstMonthFiscalYear", 2, 2, 0);
			this.FirstMonthTax = new TextField(this, "", "FirstMonthTax", "FirstMonthIncomeTaxYear", 2, 2, 0);
			this.CompanyType = new TextField(this, "", "CompanyType", "CompanyType", 2, 2, 0);
			this.Ssn = new TextField(this, "", "SSN", "SSN", 2, 2, 0);
			this.Ein = new TextField(this, "", "EIN", "EIN", 2, 2, 0);
			this.TaxForm = new TextField(this, "", "TaxForm", "TaxForm", 2, 2, 0);
			this.AddressBlock = new Address(this, "", "AddressBlock", "AddressBlock", 2, 2, 0);
			this.ShipToAddressBlock = new Address(this, "", "ShipToAddressBlock", "CompanyAddressBlockForCustomer", 2, 2, 0);
			this.SubscribedServices = new SubscribedServiceList(this, "SubscribedServices", "SubscribedServices", 2, 2, 0);
			this.ShipToAddressBlock.SetIsDetailed(true);
			this.AddressBlock.SetIsDetailed(true);
			this.fieldCount = 0;
			this.fields[this.fieldCount++] = this.IsSampleCompany;
			this.fields[this.fieldCount++] = this.CompanyName;
			this.fields[this.fieldCount++] = this.LegalName;
			this.fields[this.fieldCount++] = this.Address;
			this.fields[this.fieldCount++] = this.LegalAddress;
			this.fields[this.fieldCount++] = this.ShipToAddress;
			this.fields[this.fieldCount++] = this.Phone;
			this.fields[this.fieldCount++] = this.Fax;
			this.fields[this.fieldCount++] = this.Email;
			this.fields[this.fieldCount++] = this.Website;
			this.fields[this.fieldCount++] = this.FirstMonthFiscal;
			this.fields[this.fieldCount++] = this.FirstMonthTax;
			this.fields[this.fieldCount++] = this.CompanyType;
			this.fields[this.fieldCount++] = this.Ein;
			this.fields[this.fieldCount++] = this.Ssn;
			this.fields[this.fieldCount++] = this.TaxForm;
			this.fields[this.fieldCount++] = this.AddressBlock;
			this.fields[this.fieldCount++] = this.ShipToAddressBlock;
			this.fields[this.fieldCount++] = this.SubscribedServices;
		}

		public CompanyQuery(object context, object owner) : base(owner)
		{
			if (context is CompanyContext)
			{
				this.Listener = (CompanyContext)context;
			}
			this.ClearFields();
		}

		/// <summary>
		/// The session is initialised, then the request is built from BuildRequest(3), the company
		/// query and the closing tag. BuildRequest(3) is the inherited int overload, not the
		/// parameterless one below that returns the company name. The request is sent with
		/// ProcessRequest using the same 3, and the session is then reset.
		/// </summary>
		public void AddRequestEnd()
		{
			this.InitializeSession();
			string xml = this.BuildRequest(3) + this.BuildCompanyQuery() + ((QbConnection)this).GetRequestClosingTag();
			this.ProcessRequest(xml, 3);
			this.ResetSession();
		}

		public string BuildRequest()
		{
			string text = this.CompanyName.GetText();
			return text;
		}

		public string GetLegalName()
		{
			string text = this.LegalName.GetText();
			return text;
		}

		public string GetAddress()
		{
			string text = this.Address.FormatForDisplay();
			return text;
		}

		public string ExportXml()
		{
			string text = this.LegalAddress.FormatForDisplay();
			return text;
		}

		public string GetLocalAuth()
		{
			string text = this.ShipToAddress.FormatForDisplay();
			return text;
		}

		public string EnsureServiceStarted()
		{
			string text = this.Phone.GetText();
			return text;
		}

		public string GetFax()
		{
			string text = this.Fax.GetText();
			return text;
		}

		public string GetPort()
		{
			string text = this.Email.GetText();
			return text;
		}

		public string GetWebsite()
		{
			string text = this.Website.GetText();
			return text;
		}

		public string GetFirstMonthFiscal()
		{
			string text = this.FirstMonthFiscal.GetText();
			return text;
		}

		public string HasSessionTicket()
		{
			string text = this.FirstMonthTax.GetText();
			return text;
		}

		public string GetCompanyType()
		{
			string text = this.CompanyType.GetText();
			return text;
		}

		public string GetEin()
		{
			string text = this.Ein.GetText();
			return text;
		}

		public string GetSsn()
		{
			string text = this.Ssn.GetText();
			return text;
		}

		public string GetTaxForm()
		{
			string text = this.TaxForm.GetText();
			return text;
		}

		public ObjectList GetSubscribedServices()
		{
			ObjectList list = this.SubscribedServices.GetServices();
			return list;
		}

		/// <summary>
		/// Sets OwnerId for the next BuildCompanyQuery. OnParsed overwrites it on every response.
		/// </summary>
		public void LoadResponse(string value)
		{
			this.OwnerId = value;
		}

		/// <summary>
		/// A null OwnerId is treated like an empty one. With OwnerId "" and b(text) at most 0, the
		/// result is "&lt;CompanyQueryRq /&gt;", and a positive b wraps text. With OwnerId "X", the
		/// result is "&lt;CompanyQueryRq&gt;" + text +
		/// "&lt;OwnerID&gt;X&lt;/OwnerID&gt;&lt;/CompanyQueryRq&gt;" whatever b returns.
		/// </summary>
		private string BuildCompanyQuery()
		{
			string text = base.GetPort();
			bool flag = this.OwnerId == null || this.OwnerId.Length == 0;
			string result;
			if (flag)
			{
				bool flag2 = ((EngineBase)this).b(text) > 0;
				if (flag2)
				{
					result = "<CompanyQueryRq>" + text + "</CompanyQueryRq>";
					return result;
				}
				result = "<CompanyQueryRq />";
			}
			else
			{
				result = "<CompanyQueryRq>" + text + "<OwnerID>" + this.OwnerId + "</OwnerID></CompanyQueryRq>";
			}
			return result;
		}

		/// <summary>
		/// Both values are cleared first, so a response without an OwnerID leaves them empty
		/// instead of keeping earlier ones. FileId is looked up through GetCustomValue("FileID")
		/// only when an OwnerID was read.
		/// </summary>
		protected internal override void OnParsed(XmlResponseReader reader)
		{
			this.OwnerId = "";
			this.FileId = "";
			bool flag = reader.tG("/[1]/DataExtRet/OwnerID");
			if (flag)
			{
				reader.tp("/[1]/DataExtRet/OwnerID");
				this.OwnerId = reader.PH();
			}
			flag = (this.OwnerId != null && this.OwnerId.Length > 0);
			if (flag)
			{
				this.FileId = this.GetCustomValue("FileID");
			}
		}

        /// <summary>
        /// These fields stay null until the constructor calls ClearFields, which creates each one.
        /// </summary>
        internal TextField CompanyName = null;

        internal TextField LegalName = null;

        internal Address Address = null;

        internal Address LegalAddress = null;

        internal Address ShipToAddress = null;

        internal TextField Phone = null;

        internal TextField Fax = null;

        internal TextField Email = null;

        internal TextField Website = null;

        internal TextField FirstMonthFiscal = null;

        internal TextField FirstMonthTax = null;

        internal TextField CompanyType = null;

        internal TextField Ein = null;

        internal TextField Ssn = null;

        internal TextField TaxForm = null;

        internal BoolField IsSampleCompany = null;

        internal string OwnerId = "";

        internal string FileId = "";
    }
	/// <summary>
	/// Holds three strings read from a subscribed-services response. Clone makes a memberwise copy,
	/// and since .NET strings are immutable, the copy shares nothing that can change.
	/// </summary>
	internal sealed class SubscribedService : ICloneable
	{
		public object Clone()
		{
			object result = this.MemberwiseClone();
			return result;
		}

		public string GetName()
		{
			string value = this.name;
			return value;
		}

		public string GetDomain()
		{
			string value = this.domain;
			return value;
		}

		public string GetStatus()
		{
			string value = this.status;
			return value;
		}

		public SubscribedService()
		{
			this.status = "";
			this.name = "";
			this.domain = "";
		}


		public SubscribedService(string status, string name, string domain)
		{
			this.status = status;
			this.name = name;
			this.domain = domain;
		}


		private string status = "";

		private string name = "";

		private string domain = "";
	}
	internal class RefItemListField : LineCollection
	{
		internal RefItemListField(object owner, string name, string listName, string xmlName, string detailName, int usageA, int usageB, int usageC) : base(owner, name, listName, xmlName, detailName, usageA, usageB, usageC)
		{
		}

		/// <summary>
		/// Children is created on first use, and a ServiceLineItem built from value is appended.
		/// The object returned by Children.d() is then given ListId as element name, DetailName as
		/// dependency, ItemTag as alias and ValueName as alternate name.
		/// </summary>
		public override void AddChild(string value)
		{
			bool flag = this.Children == null;
			if (flag)
			{
				this.Children = new ObjectList();
			}
			this.Children.Add(new ServiceLineItem(value));
			((ServiceLineItem)this.Children.d()).SetElementName(this.ListId);
			((AddModCompositeField)this.Children.d()).SetDependsOn(this.DetailName);
			((AddModCompositeField)this.Children.d()).SetAlias(this.ItemTag);
			((AddModCompositeField)this.Children.d()).SetAltName(this.ValueName);
		}

	}
	internal sealed class TextItemListField : RefItemListField
	{
		internal TextItemListField(object owner, string name, string listName, string xmlName, string detailName, int usageA, int usageB, int usageC) : base(owner, name, listName, xmlName, detailName, usageA, usageB, usageC)
		{
		}

		/// <summary>
		/// This override does not call the base, so the appended CreditMemoLine receives none of
		/// the element-name, dependency, alias or alternate-name settings that RefItemListField
		/// applies.
		/// </summary>
		public override void AddChild(string value)
		{
			bool flag = this.Children == null;
			if (flag)
			{
				this.Children = new ObjectList();
			}
			this.Children.Add(new CreditMemoLine(value));
		}

        internal static char[] Delimiters;
	}
}

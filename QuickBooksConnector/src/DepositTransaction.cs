/*
 * Maps deposit transactions and their lines, employees with their payroll settings, earnings
 * entries and sick or vacation hours onto field objects that read and build QBXML. Each type
 * creates its member fields and stores them in a fixed-order Fields or fields array, in
 * ClearFields, in OnInitialized or in the constructor. Its public accessors then forward to one of
 * those fields. ReadProperty overrides handle a few property names themselves and pass every other
 * name to the base class. LineCollection subclasses turn each child XML string into a new item
 * through AddChild. Several members throw QbErrorException 752 when the QBXML version is too old.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DepositClass.
	/// </summary>
	internal sealed class DepositTransaction : TxnQueryRequest
	{
		/// <summary>
		/// Every field declared here is created in ClearFields and placed in the inherited fields
		/// array, so until the constructor has run ClearFields they are all null.
		/// </summary>
		private TextField txnId;
		private TextField timeCreated;
		private TextField timeModified;
		private TextField editSequence;
		private IntField txnNumber;
		private DateField txnDate;
		private TextField memo;
		private SimpleLine depositLines;
		private ReferenceField depositToAccount;
		private CashBackInfo cashBackInfo;
		private CurrencyField depositTotal;
		private ReferenceField currency;
		/// <summary>
		/// Holds the index of the last entry in fields. ClearFields sets it to 12, and
		/// GetGroupIndex returns it.
		/// </summary>
		private int lastMemberIndex;

		/// <summary>
		/// Returns the fixed entity name "Deposit" on every call.
		/// </summary>
		internal override string EntityName()
		{
			string strReturn = "Deposit";

			return strReturn;
		}

		/// <summary>
		/// Listener is assigned only when objClient is a DepositData; any other object, including
		/// null, leaves Listener as the base constructor set it.
		/// </summary>
		public DepositTransaction(object objClient, object @objParent) : base(@objParent)
		{
			if (objClient is DepositData)
				Listener = (DepositData)objClient;

			ClearFields();  // init sizes and names, needed for reading
		}


		protected internal override void ClearFields()
		{
			// The array size of 13 matches the 13 assignments at the end of this method, so adding
			// a member means raising this size and appending one more assignment.
			fields = new FieldBase[13];

			//Scalar Member Keys First
			txnId = new TextField(this, "", "Id", "TxnID", 2, 0, 0);
			timeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
			timeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
			editSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
			txnNumber = new IntField(this, 0, "TransactionNumber", "TxnNumber", 2, 2, 0);
			txnDate = new DateField(this, "", "TransactionDate", "TxnDate", 1, 1, 2);
			memo = new TextField(this, "", "Memo", "Memo", 1, 1, 2, 4095);
			depositTotal = new CurrencyField(this, "", "DepositTotal", "DepositTotal", 2, 2, 0);

			//Aggregate Member Keys Next
			depositToAccount = new ReferenceField(this, "", "DepositToAccount", "DepositToAccountRef", 0, 1, 2);
			cashBackInfo = new CashBackInfo(this, "CashBackInfo", "CashBackInfoRet", 1, 1, 2);
			depositLines = new SimpleLine(this, "DepositLine", "", "DepositLineRet", "", 1, 1, 2);
			// ExchangeRate is not declared in this class and is the inherited member. Each call to
			// ClearFields replaces it with a fresh DecimalField, in the same way as the private
			// fields.
			ExchangeRate = new DecimalField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			currency = new ReferenceField(this, "", "Currency", "CurrencyRef", 1, 1, 2);
			//Set versions

			ExchangeRate.SetMinVersion("8.0");
			// Both currency and ExchangeRate get the minimum version "8.0", and currency is also
			// marked as set right after it is created.
			currency.SetMinVersion("8.0");
			currency.MarkAsSet();

			// fieldCount is reset to 0 and incremented once per assignment, ending at 13. The
			// order in the array is not the order of creation: depositToAccount comes right after
			// txnDate, currency comes before ExchangeRate, and depositLines is last.
			fieldCount = 0;
			fields[fieldCount++] = txnId;
			fields[fieldCount++] = timeCreated;
			fields[fieldCount++] = timeModified;
			fields[fieldCount++] = editSequence;
			fields[fieldCount++] = txnNumber;
			fields[fieldCount++] = txnDate;
			fields[fieldCount++] = depositToAccount;
			fields[fieldCount++] = memo;
			fields[fieldCount++] = depositTotal;
			fields[fieldCount++] = cashBackInfo;
			fields[fieldCount++] = currency;
			fields[fieldCount++] = ExchangeRate;
			fields[fieldCount++] = depositLines;

			// With 13 entries, fieldCount is 13 here, so lastMemberIndex becomes 12, the slot that
			// holds depositLines.
			lastMemberIndex = fieldCount - 1;

		}
		/// <summary>
		/// Rejects any version for which IsFirstVersionNewer(strNewVersion, "2.0") is false,
		/// throwing error 752 before the base method is called, so the stored version stays
		/// unchanged on rejection.
		/// </summary>
		public override void SetQbxmlVersion(string strNewVersion)
		{
			if (!QbConnection.IsFirstVersionNewer(strNewVersion, "2.0"))
			{
				throw new QbErrorException(752, "The Deposit component requires that QBXMLVersion be 2.0 or higher.");
			}
			base.SetQbxmlVersion(strNewVersion);
		}

		/// <summary>
		/// Returns the text of txnId. Like the getters that follow, it forwards to exactly one
		/// member field and adds no logic of its own.
		/// </summary>
		public string AddRequestEnd()
		{
			string tempVal = txnId.GetText();
			return tempVal;
		}

		public string GetMemo()
		{
			string tempVal = memo.GetText();
			return tempVal;
		}

		public string ModRequestStart()
		{
			string tempVal = txnDate.GetText();
			return tempVal;
		}

		public string IsSslEnabled()
		{
			string tempVal = depositTotal.IsOwnerAvailable();
			return tempVal;
		}

		public string GetRootElementName()
		{
			string tempVal = depositToAccount.GetMaxLength();
			return tempVal;
		}

		public string HasSessionTicket()
		{
			string tempVal = depositToAccount.GetListId();
			return tempVal;
		}

		/// <summary>
		/// The cash-back getters from here on all read from the single cashBackInfo composite, each
		/// through a different CashBackInfo method.
		/// </summary>
		public string GetCashBackName()
		{
			string tempVal = cashBackInfo.GetLineId();
			return tempVal;
		}

		public string GetCashBackMemo()
		{
			string tempVal = cashBackInfo.MarkAsLocked();
			return tempVal;
		}

		public string GetCashBackAmount()
		{
			string tempVal = cashBackInfo.GetAccountName();
			return tempVal;
		}

		public string GetLocalAuth()
		{
			string tempVal = cashBackInfo.IsSet();
			return tempVal;
		}

		public string BuildRequest()
		{
			string tempVal = cashBackInfo.IsOwnerTransient();
			return tempVal;
		}

		/// <summary>
		/// Returns the children list of depositLines itself, not a copy. ReadProperty indexes into
		/// this list for the TxnType property.
		/// </summary>
		public ObjectList ExportXml()
		{
			ObjectList tempVal = depositLines.GetChildren();
			return tempVal;
		}

		/// <summary>
		/// Each setter below hands its argument unchanged to one method of one member field.
		/// </summary>
		public void SetTransactionDate(string param)
		{
			txnDate.AssignText(param);
		}

		public void ImportAcctSync(string param)
		{
			memo.AssignText(param);
		}

		public void SetDepositToAccountId(string param)
		{
			depositToAccount.SetFullName(param);
		}

		public void SetDepositToAccountName(string param)
		{
			depositToAccount.SetMaxVersion(param);
		}

		public void SetCashBackName(string param)
		{
			cashBackInfo.SetAccountId(param);
		}

		public void SetCashBackAmount(string param)
		{
			cashBackInfo.GetChildXml(param);
		}

		public void Ignore(string param)
		{
			cashBackInfo.SetMaxVersion(param);
		}

		public void ParseDataExt(string param)
		{
			cashBackInfo.SetAmount(param);
		}

		/// <summary>
		/// Always returns -1.
		/// </summary>
		internal override int GetItemIndex()
		{
			int iTmp = -1;

			return iTmp;
		}

		/// <summary>
		/// Returns lastMemberIndex, which the constructor sets to 12 by calling ClearFields.
		/// </summary>
		internal override int GetGroupIndex()
		{
			int iTmp = lastMemberIndex;

			return iTmp;

		}

		/// <summary>
		/// Adds nothing to the base parse handling.
		/// </summary>
		protected internal override void OnParsed(XmlResponseReader oXMLReader)
		{
			base.OnParsed(oXMLReader);
		}

		/// <summary>
		/// Throws error 752 whenever IsVersionNewerThan("7.0") returns false. When it returns true,
		/// the method returns without doing anything.
		/// </summary>
		protected internal override void ThrowUpdateUnsupported()
		{
			if (IsVersionNewerThan("7.0") == false)
			{
				throw new QbErrorException(752, "QBXMLVersion must be 7.0 or higher to modify Deposits.");
			}
		}

		/// <summary>
		/// Checks xmlSetter.Q against two property names in turn; any name that matches neither
		/// falls through to base.ReadProperty at the end.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage xmlSetter)
		{
			string strTemp = "";
			int iTmp;

			// When pL() is true, the result is the XML built by cashBackInfo. Otherwise
			// cashBackInfo takes its value from pC(), and the method returns an empty string.
			if (xmlSetter.Q("CashBackItemsAggregate"))
			{
				if (xmlSetter.pL())
				{
					strTemp = cashBackInfo.BuildXml();
				}
				else
				{
					cashBackInfo.SetValue(xmlSetter.pC());
				}
			}
			else if (xmlSetter.Q("TxnType"))
			{
				// iTmp is taken from pv() before pL() is tested, and it picks which deposit line
				// to read. When pL() is false, nothing is set and the method returns an empty
				// string.
				iTmp = xmlSetter.pv();
				if (xmlSetter.pL())
				{
					// Reads element iTmp of the depositLines children, casts it to
					// DepositLineItem, and returns its txnType text by way of GetPrefix.
					strTemp = ((DepositLineItem)ExportXml().h(iTmp)).GetPrefix();
				}
			}
			else
			{
				strTemp = base.ReadProperty(xmlSetter);
			}

			return strTemp;
		}
	}

	/// <summary>
	/// One deposit line. Its memo, check number and class values are kept in two fields each: a
	/// regular field and an override field.
	/// </summary>
	internal sealed class DepositLineItem : AddModCompositeField, System.ICloneable
	{
		private TextField txnType;
		private TextField txnId;
		private TextField paymentTxnId;
		private TextField paymentTxnLineId;
		private TextField memo;
		private TextField checkNumber;
		private TextField overrideMemo;
		private TextField overrideCheckNumber;
		private ReferenceField entity;
		private ReferenceField account;
		private ReferenceField paymentMethod;
		private ReferenceField classRef;
		private ReferenceField overrideClassRef;
		private CurrencyField amount;

		/// <summary>
		/// Initialize is called with the element name "DepositLine", the same name SimpleLine
		/// receives for depositLines in DepositTransaction.ClearFields.
		/// </summary>
		public DepositLineItem() : base()
		{
			this.Initialize("DepositLine", 1, 1, 2);
		}

		/// <summary>
		/// SetValue dereferences the override fields, which are created only in OnInitialized, so
		/// Initialize has to come before SetValue, as it does here.
		/// </summary>
		public DepositLineItem(string strSolidus) : base()
		{
			this.Initialize("DepositLine", 1, 1, 2);
			SetValue(strSolidus);
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone holds the same field objects as the
		/// original, and changes made through either one show up in both.
		/// </summary>
		public object Clone()
		{
			object objClonedDepositLine = this.MemberwiseClone();

			return objClonedDepositLine;
		}

		/// <summary>
		/// Returns "DepositLineRet", which matches the returned-element name given to depositLines
		/// in DepositTransaction.ClearFields.
		/// </summary>
		public override string GetElementType()
		{
			string strReturn = "DepositLineRet";

			return strReturn;
		}

		/// <summary>
		/// Every field is created with a null owner. PrimaryField is the inherited member and holds
		/// the TxnLineID field.
		/// </summary>
		protected internal override void OnInitialized()
		{
			//Scalar keys first
			txnType = new TextField(null, "", "TxnType", "TxnType", 2, 2, 0);
			txnId = new TextField(null, "", "Id", "TxnID", 2, 2, 0);
			PrimaryField = new TextField(null, "", "LineId", "TxnLineID", 2, 0, 0);
			paymentTxnId = new TextField(null, "", "PaymentTxnID", "PaymentTxnID", 3, 3, 2);
			paymentTxnLineId = new TextField(null, "", "PaymentTxnLineID", "PaymentTxnLineID", 3, 3, 2);
			overrideMemo = new TextField(null, "", "OverrideMemo", "OverrideMemo", 3, 3, 1);
			overrideCheckNumber = new TextField(null, "", "OverrideCheckNumber", "OverrideCheckNumber", 3, 3, 1);
			overrideClassRef = new ReferenceField(null, "", "OverrideClassRef", "OverrideClassRef", 3, 3, 1);

			//Aggregate Keys next
			entity = new ReferenceField(null, "", "Entity", "EntityRef", 1, 1, 2);
			account = new ReferenceField(null, "", "Account", "AccountRef", 1, 1, 2);
			memo = new TextField(null, "", "Memo", "Memo", 1, 1, 2);
			checkNumber = new TextField(null, "", "CheckNumber", "CheckNumber", 1, 1, 2);
			paymentMethod = new ReferenceField(null, "", "PaymentMethod", "PaymentMethodRef", 1, 1, 2);
			classRef = new ReferenceField(null, "", "Class", "ClassRef", 1, 1, 2);
			amount = new CurrencyField(null, "", "Amount", "Amount", 1, 1, 2);

			//Create Array of keys
			FieldCount = 0;
			// The array size of 15 matches the 15 assignments below. The three override fields are
			// stored last.
			Fields = new FieldBase[15];
			Fields[FieldCount++] = txnType;
			Fields[FieldCount++] = txnId;
			Fields[FieldCount++] = PrimaryField;
			Fields[FieldCount++] = paymentTxnId;
			Fields[FieldCount++] = paymentTxnLineId;
			Fields[FieldCount++] = entity;
			Fields[FieldCount++] = account;
			Fields[FieldCount++] = memo;
			Fields[FieldCount++] = checkNumber;
			Fields[FieldCount++] = paymentMethod;
			Fields[FieldCount++] = classRef;
			Fields[FieldCount++] = amount;
			Fields[FieldCount++] = overrideMemo;
			Fields[FieldCount++] = overrideCheckNumber;
			Fields[FieldCount++] = overrideClassRef;

		}

		/// <summary>
		/// The result depends on paymentTxnId.IsMissing(). When it returns true, the XML is built
		/// only from paymentTxnId and from whichever of the four other payment or override fields
		/// also return true. Otherwise the base class builds the children XML.
		/// </summary>
		protected internal override string BuildChildrenXml()
		{
			string strTemp;

			if (paymentTxnId.IsMissing())
			{
				strTemp = "";
				strTemp += paymentTxnId.BuildXml();
				if (paymentTxnLineId.IsMissing())
					strTemp += paymentTxnLineId.BuildXml();

				if (overrideMemo.IsMissing())
					strTemp += overrideMemo.BuildXml();
				if (overrideCheckNumber.IsMissing())
					strTemp += overrideCheckNumber.BuildXml();
				if (overrideClassRef.IsMissing())
					strTemp += overrideClassRef.BuildXml();
			}
			else
			{
				strTemp = base.BuildChildrenXml();
			}

			return strTemp;
		}

		/// <summary>
		/// After the base class has read NewValue, the override fields are copied from the fields
		/// that were just read. For example, a memo read as "Rent" leaves overrideMemo holding
		/// "Rent" as well.
		/// </summary>
		internal override void SetValue(string NewValue)
		{
			base.SetValue(NewValue);

			overrideMemo.SetValue(memo.GetText());
			overrideCheckNumber.SetValue(checkNumber.GetText());
			overrideClassRef.SetValue(classRef.GetXmlOrEmpty());
		}

	
		public void SetMaxVersion(string NewValue)
		{
			entity.SetMaxVersion(NewValue);
		}

		public void SetEntityId(string NewValue)
		{
			entity.SetFullName(NewValue);
		}

		public void SetDependsOn(string NewValue)
		{
			account.SetMaxVersion(NewValue);
		}

		public void SetElementName(string NewValue)
		{
			account.SetFullName(NewValue);
		}

		/// <summary>
		/// Writes the value to both memo and overrideMemo, so the two fields stay equal after any
		/// call to this setter.
		/// </summary>
		public void SetMemo(string NewValue)
		{
			memo.AssignText(NewValue);
			overrideMemo.AssignText(NewValue);
		}

		/// <summary>
		/// Writes the value to both checkNumber and overrideCheckNumber, in the same way SetMemo
		/// writes the memo pair.
		/// </summary>
		public void SetAlias(string NewValue)
		{
			checkNumber.AssignText(NewValue);
			overrideCheckNumber.AssignText(NewValue);
		}

		public void SetPaymentMethodName(string NewValue)
		{
			paymentMethod.SetMaxVersion(NewValue);
		}

		public void SetValueOverride(string NewValue)
		{
			paymentMethod.SetFullName(NewValue);
		}

		/// <summary>
		/// Calls SetMaxVersion with the same value on both classRef and overrideClassRef.
		/// </summary>
		public void SetClassName(string NewValue)
		{
			classRef.SetMaxVersion(NewValue);
			overrideClassRef.SetMaxVersion(NewValue);
		}

		/// <summary>
		/// Calls SetFullName with the same value on both classRef and overrideClassRef, keeping the
		/// pair in step in the same way SetClassName does.
		/// </summary>
		public void GetChildXml(string NewValue)
		{
			classRef.SetFullName(NewValue);
			overrideClassRef.SetFullName(NewValue);
		}

		/// <summary>
		/// Stores the amount through SetDollarAmount on the amount field.
		/// </summary>
		public void SetAmount(string NewValue)
		{
			amount.SetDollarAmount(NewValue);
		}

		public void SetPaymentTxnId(string NewValue)
		{
			paymentTxnId.AssignText(NewValue);
		}

		public void SetPaymentTxnLineId(string NewValue)
		{
			paymentTxnLineId.AssignText(NewValue);
		}

		/// <summary>
		/// Returns the txnType text. DepositTransaction.ReadProperty returns this value for the
		/// TxnType property.
		/// </summary>
		public string GetPrefix()
		{
			string strTemp;
			strTemp = txnType.GetText();

			return strTemp;
		}

		/// <summary>
		/// Like the getters that follow, it returns the result of one method on one field and
		/// changes nothing.
		/// </summary>
		public string GetOwner()
		{
			string strTemp;
			strTemp = txnId.GetText();

			return strTemp;
		}

		public string HasReference()
		{
			string strTemp;
			strTemp = entity.GetListId();

			return strTemp;
		}

		public string GetEntityName()
		{
			string strTemp;
			strTemp = entity.GetMaxLength();

			return strTemp;
		}

		public string IsOwnerTransient()
		{
			string strTemp;
			strTemp = account.GetListId();

			return strTemp;
		}

		public string IsSet()
		{
			string strTemp;
			strTemp = account.GetMaxLength();

			return strTemp;
		}

		public string GetMemo()
		{
			string strTemp;
			strTemp = memo.GetText();

			return strTemp;
		}

		public string GetFlags()
		{
			string strTemp;
			strTemp = checkNumber.GetText();

			return strTemp;
		}

		public string IsOwnerReady()
		{
			string strTemp;
			strTemp = paymentMethod.GetListId();

			return strTemp;
		}

		public string GetMaxLength()
		{
			string strTemp;
			strTemp = paymentMethod.GetMaxLength();

			return strTemp;
		}

		public string GetMinLength()
		{
			string strTemp;
			strTemp = classRef.GetListId();

			return strTemp;
		}

		public string MarkAsLocked()
		{
			string strTemp;
			strTemp = classRef.GetMaxLength();

			return strTemp;
		}

		public string GetValueXml()
		{
			string strTemp;
			strTemp = amount.IsOwnerAvailable();

			return strTemp;
		}


		public string GetPaymentTxnId()
		{
			string strTemp;
			strTemp = paymentTxnId.GetText();

			return strTemp;
		}


		public string GetPaymentTxnLineId()
		{
			string strTemp;
			strTemp = paymentTxnLineId.GetText();

			return strTemp;
		}

	}

	/// <summary>
	/// A line collection whose children are EarningsItem objects.
	/// </summary>
	internal sealed class EarningsCollection : LineCollection
	{

		//Constructors
		internal EarningsCollection(object @base, string strTheElementName, string strThePluralElementName, string strTheActualElementName, string strTheActualPluralElementName, int iTheVersion, int iTheAvail, int iTheAggAvail)
			: base(@base, strTheElementName, strThePluralElementName, strTheActualElementName, strTheActualPluralElementName, iTheVersion, iTheAvail, iTheAggAvail)
		{
		}

		/// <summary>
		/// Appends one new EarningsItem built from the given string, so each call adds exactly one
		/// child.
		/// </summary>
		public override void AddChild(string PosIdxIterator)
		{
			Children.Add(new EarningsItem(PosIdxIterator));
		}

	}

	internal sealed class PayrollInfo : CompositeField
	{
		/// <summary>
		/// Values 0 through 7. payPeriod is created with a final argument of 7, the highest value
		/// here.
		/// </summary>
		private enum PayPeriodOption
		{
			NotSet = 0,
			Daily = 1,
			Weekly = 2,
			Biweekly = 3,
			Semimonthly = 4,
			Monthly = 5,
			Quarterly = 6,
			Yearly = 7
		}

		/// <summary>
		/// Values 0 through 2. useTimeData is created with a final argument of 2, the highest value
		/// here.
		/// </summary>
		private enum TimeDataOption
		{
			NotSet = 0,
			UseTimeData = 1,
			DoNotUseTimeData = 2
		}

		/// <summary>
		/// The members are internal so that Employee can read sickHours and vacationHours directly.
		/// </summary>
		internal EnumField payPeriod;
		internal ReferenceField payrollClass;
		internal BoolField clearEarnings;
		internal EarningsCollection earnings;
		internal EnumField useTimeData;
		internal TriStateField isUsingTimeData;
		internal HoursItem sickHours;
		internal HoursItem vacationHours;

		internal PayrollInfo(object @base, string strTheElementName, string strThePluralElementName, int iTheVersion, int iTheAvail, int iTheAggAvail) : base(@base, strTheElementName, strThePluralElementName, iTheVersion, iTheAvail, iTheAggAvail)
		{
			// Most fields are created with @base as their owner. sickHours and vacationHours get
			// null, and BuildXml sets their owner only while it runs.
			payPeriod = new EnumField(@base, 0, "PayPeriod", "PayPeriod", 1, 0, 2, 7);
			payrollClass = new ReferenceField(@base, "", "PayrollClass", "ClassRef", 1, 1, 2);
			clearEarnings = new BoolField(@base, false, "ClearEarnings", "ClearEarnings", 2, 1, 2);
			earnings = new EarningsCollection(@base, "Earnings", "", "Earnings", "", 1, 1, 2);
			useTimeData = new EnumField(@base, 0, "UseTimeDataToCreatePaychecks", "UseTimeDataToCreatePaychecks", 1, 1, 2, 2);
			sickHours = new HoursItem(null, "SickHours", "SickHours", 1, 1, 2);
			vacationHours = new HoursItem(null, "VacationHours", "VacationHours", 1, 1, 2);

			isUsingTimeData = new TriStateField(@base, 0, "IsUsingTimeDataToCreatePaychecks", "IsUsingTimeDataToCreatePaychecks", 1, 1, 2);

			// The array size of 8 matches the 8 assignments below. isUsingTimeData is stored
			// before useTimeData, although it is created after it.
			Fields = new FieldBase[8];
			FieldCount = 0;
			Fields[FieldCount++] = payPeriod;
			Fields[FieldCount++] = payrollClass;
			Fields[FieldCount++] = clearEarnings;
			Fields[FieldCount++] = earnings;
			Fields[FieldCount++] = isUsingTimeData;
			Fields[FieldCount++] = useTimeData;
			Fields[FieldCount++] = sickHours;
			Fields[FieldCount++] = vacationHours;

			// The minimum version "2.0" and the set mark apply to the PayrollInfo composite
			// itself, not to its members.
			SetMinVersion("2.0");
			MarkAsSet();

			// The same time-data setting is kept in two fields with different version limits:
			// isUsingTimeData has the maximum version "2.1" and useTimeData has the minimum
			// version "3.0". SetUseTimeData writes both.
			isUsingTimeData.SetMaxVersion("2.1");
			useTimeData.SetMinVersion("3.0");

			//Set up mapping
			payPeriod.SetOption("NotSet", (int)PayPeriodOption.NotSet);
			// Each option name is mapped to its enum value. For example, "Weekly" maps to 2.
			payPeriod.SetOption("Daily", (int)PayPeriodOption.Daily);
			payPeriod.SetOption("Weekly", (int)PayPeriodOption.Weekly);
			payPeriod.SetOption("Biweekly", (int)PayPeriodOption.Biweekly);
			payPeriod.SetOption("Semimonthly", (int)PayPeriodOption.Semimonthly);
			payPeriod.SetOption("Monthly", (int)PayPeriodOption.Monthly);
			payPeriod.SetOption("Quarterly", (int)PayPeriodOption.Quarterly);
			payPeriod.SetOption("Yearly", (int)PayPeriodOption.Yearly);

			// The three time-data option names map to 0, 1 and 2.
			useTimeData.SetOption("NotSet", (int)TimeDataOption.NotSet);
			useTimeData.SetOption("UseTimeData", (int)TimeDataOption.UseTimeData);
			useTimeData.SetOption("DoNotUseTimeData", (int)TimeDataOption.DoNotUseTimeData);


		}

		/// <summary>
		/// After the base class reads NewValue, the earnings collection reads its children again
		/// from the same text through a separate XmlResponseReader.
		/// </summary>
		internal override void SetValue(string NewValue)
		{
			base.SetValue(NewValue);
			XmlResponseReader obj = new XmlResponseReader();
			obj.tY(true);
			// Wrapping NewValue in one outer element gives the text a single root, which XML
			// requires when the fragment holds several sibling Earnings elements.
			obj.tN("<DummyTag>" + NewValue + "</DummyTag>");
			earnings.ReadChildren(obj);
		}

		internal ObjectList GetEarningsList()
		{
			ObjectList tempVal = earnings.GetChildren();
			return tempVal;
		}

		internal int GetPayPeriod()
		{
			int tempVal = payPeriod.GetValue();
			return tempVal;
		}

		internal string IsOwnerSelected()
		{
			string tempVal = payrollClass.GetListId();
			return tempVal;
		}

		internal string GetMaxLength()
		{
			string tempVal = payrollClass.GetMaxLength();
			return tempVal;
		}

		internal int IsOwnerReady()
		{
			int tempVal = useTimeData.GetValue();
			return tempVal;
		}

		internal bool GetClearEarnings()
		{
			bool tempVal = clearEarnings.GetMaxLength();
			return tempVal;
		}


		internal void SetPayPeriod(int param)
		{
			payPeriod.SetValue(param);
		}

		internal void SetPayrollClassName(string param)
		{
			payrollClass.SetMaxVersion(param);
		}

		internal void SetPayrollClassId(string param)
		{
			payrollClass.SetFullName(param);
		}

		/// <summary>
		/// Writes param to both time-data fields. For example, 1 sets both to 1, and
		/// isUsingTimeData stays specified.
		/// </summary>
		internal void SetUseTimeData(int param)
		{
			useTimeData.SetValue(param);
			isUsingTimeData.SetState2(param);

			// With 0 (NotSet), both fields get 0, and isUsingTimeData is also marked unspecified.
			if (param == (int)TimeDataOption.NotSet)
			{
				isUsingTimeData.SetSpecified(false);
			}

		}

		internal void SetClearEarnings(bool param)
		{
			clearEarnings.SetValueInternal(param);
		}

		/// <summary>
		/// Returns false when earnings is null. Otherwise it returns the stored clear-earnings
		/// flag.
		/// </summary>
		public bool GetMinLength()
		{
			bool tempVal;

			if (earnings == null)
			{
				tempVal = false;
			}
			else
			{
				tempVal = GetClearEarnings();
			}

			return tempVal;
		}

		/// <summary>
		/// Acts only when param is true and earnings exists: it sets the flag to true and empties
		/// the earnings children list. A false argument changes nothing and does not reset the flag
		/// to false.
		/// </summary>
		public void ClearEarnings(bool param)
		{
			if ((param == true) && (earnings != null))
			{
				SetClearEarnings(true);
				earnings.GetChildren().Clear();
			}
		}

		/// <summary>
		/// Adds "Mod" to the element name. For example, if GetElementName() returns "PayrollInfo",
		/// the tag is "&lt;PayrollInfoMod&gt;".
		/// </summary>
		public override string OpenUpdateTag()
		{
			string tempVal = "<" + GetElementName() + "Mod>";
			return tempVal;
		}

		public override string CloseUpdateTag()
		{
			string tempVal = "</" + GetElementName() + "Mod>";
			return tempVal;
		}

		/// <summary>
		/// The two hours items get this composite's owner only for the duration of base.BuildXml,
		/// and are then set back to their null owner.
		/// </summary>
		internal override string BuildXml()
		{
			string strTemp;

			// The null checks keep this step from running into a missing hours item.
			if (sickHours != null)
			{
				sickHours.SetOwner(GetOwner());
			}

			if (vacationHours != null)
			{
				vacationHours.SetOwner(GetOwner());
			}

			// Create the actual xml
			strTemp = base.BuildXml();


			// and reset both SickHours and VacationHours back to default
			if (sickHours != null)
			{
				sickHours.SetOwner(null);
			}

			if (vacationHours != null)
			{
				vacationHours.SetOwner(null);
			}

			return strTemp;
		}

		/// <summary>
		/// Returns true as soon as any of the stored fields reports IsSpecified. It returns false
		/// only when none of them do.
		/// </summary>
		internal override bool IsSpecified()
		{
			for (int i = 0; i < FieldCount; i++)  // Loop through all keys to see if there is anything there...
			{
				if (Fields[i].IsSpecified())
				{
					return true;
				}
			}
			return false;  // Nothing in any attribute.  Just return false.
		}
	}

	/// <summary>
	/// An employee record. The payroll settings live in a PayrollInfo member, and the name parts
	/// are combined through a PersonName composite.
	/// </summary>
	internal sealed class Employee : QueryRequestBase
	{
		/// <summary>
		/// Values 1 through 4. employeeType is created with a final argument of 4, the highest
		/// value here.
		/// </summary>
		private enum EmployeeTypeOption
		{
			Regular = 1,
			Officer = 2,
			Statutory = 3,
			Owner = 4
		}

		private enum GenderOption
		{
			Male = 1,
			Female = 2
		}

		/// <summary>
		/// -1 is the only index RejectFieldAccess accepts and the only one ThrowInvalidField names.
		/// </summary>
		private enum IteratorIndex
		{
			Common = -1
		}

		internal TextField listId;
		internal BoolField isActive;
		internal PersonName nameComposite;
		internal Address address;
		internal TextField phone;
		internal TextField mobile;
		internal TextField pager;
		internal TextField pagerPin;
		internal TextField altPhone;
		internal TextField fax;
		internal TextField email;
		internal TextField ssn;
		internal EnumField employeeType;
		internal EnumField gender;
		internal DateField hiredDate;
		internal DateField releasedDate;
		internal DateField birthDate;
		internal TextField accountNumber;
		internal TextField timeCreated;
		internal TextField timeModified;
		internal TextField editSequence;
		internal TextField employeeName;
		internal TextField salutation;
		internal TextField firstName;
		internal TextField middleInitial;
		internal TextField lastName;
		internal TextField printAs;
		internal TextField notes;
		internal TextField jobTitle;
		internal PayrollInfo payrollInfo;
		internal ReferenceField billingRateRef;

		/// <summary>
		/// Returns the fixed entity name "Employee".
		/// </summary>
		internal override string EntityName()
		{
			string strReturn = "Employee";

			return strReturn;
		}

		protected internal override void ClearFields()
		{
			// The array is sized at 30 and fieldCount is set to 30 before any slot is filled.
			// Every index from 0 to 29 is then assigned explicitly below.
			fields = new FieldBase[30];

			fieldCount = 30;

			listId = new TextField(this, "", "Id", "ListID", 2, 0, 2);
			timeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
			timeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
			editSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
			employeeName = new TextField(this, "", "EmployeeName", "Name", 2, 2, 0, 41);

			isActive = new BoolField(this, true, "IsActive", "IsActive", 1, 1, 2);
			salutation = new TextField(this, "", "Salutation", "Salutation", 1, 1, 2, 15);
			firstName = new TextField(this, "", "FirstName", "FirstName", 1, 1, 2, 25);
			middleInitial = new TextField(this, "", "MiddleInitial", "MiddleName", 1, 1, 2, 5);
			lastName = new TextField(this, "", "LastName", "LastName", 1, 1, 2, 25);
			jobTitle = new TextField(this, "", "JobTitle", "JobTitle", 1, 1, 2);
			address = new Address(this, "", "Address", "EmployeeAddress", 1, 1, 2);
			printAs = new TextField(this, "", "PrintAs", "PrintAs", 1, 1, 2, 41);
			phone = new TextField(this, "", "Phone", "Phone", 1, 1, 2, 21);
			mobile = new TextField(this, "", "Mobile", "Mobile", 1, 1, 2, 21);
			pager = new TextField(this, "", "Pager", "Pager", 1, 1, 2, 21);
			pagerPin = new TextField(this, "", "PagerPIN", "PagerPIN", 1, 1, 2, 10);
			altPhone = new TextField(this, "", "AltPhone", "AltPhone", 1, 1, 2, 21);
			fax = new TextField(this, "", "Fax", "Fax", 1, 1, 2, 21);
			ssn = new TextField(this, "", "SSN", "SSN", 1, 2, 2, 15);
			email = new TextField(this, "", "Email", "Email", 1, 1, 2, 99);
			employeeType = new EnumField(this, 0, "EmployeeType", "EmployeeType", 1, 2, 2, 4);
			gender = new EnumField(this, 0, "Gender", "Gender", 1, 2, 2, 2);
			hiredDate = new DateField(this, "", "HiredDate", "HiredDate", 1, 1, 2);
			releasedDate = new DateField(this, "", "ReleasedDate", "ReleasedDate", 1, 2, 2);
			birthDate = new DateField(this, "", "BirthDate", "BirthDate", 1, 1, 2);
			accountNumber = new TextField(this, "", "AccountNumber", "AccountNumber", 1, 1, 2, 99);
			// nameComposite wraps five fields that are also stored in fields, but the composite
			// itself is not stored in the array.
			nameComposite = new PersonName(employeeName, salutation, firstName, middleInitial, lastName);
			notes = new TextField(this, "", "Notes", "Notes", 1, 1, 2);
			// payrollInfo is created last and stored in the last slot, 29.
			payrollInfo = new PayrollInfo(this, "PayrollInfo", "EmployeePayrollInfo", 1, 1, 2);
			billingRateRef = new ReferenceField(this, "", "BillingRate", "BillingRateRef", 1, 1, 2);

			isActive.SetDependsOn("3.0");
			hiredDate.SetDependsOn("5.0");
			// hiredDate is created and then immediately passed false through SetHasValue.
			hiredDate.SetHasValue(false);
			address.SetUsesCountyFormat(true);
			mobile.SetMinVersion("2.1");
			pager.SetMinVersion("2.1");
			pagerPin.SetMinVersion("2.1");
			fax.SetMinVersion("2.1");
			birthDate.SetMinVersion("2.0");
			billingRateRef.SetMinVersion("6.0");
			jobTitle.SetMinVersion("12.0");
			// ssn and gender get extra names through SetExcludeMode and SetRefName. The strings
			// are given as they appear and are not explained here.
			ssn.SetExcludeMode("SIN");
			ssn.SetRefName("NiNumber");
			gender.SetRefName("Sex");

			// Employee type names map to 1 through 4, and the gender names map to 1 and 2. Neither
			// enum registers a value of 0.
			employeeType.SetOption("Regular", (int)EmployeeTypeOption.Regular);
			employeeType.SetOption("Officer", (int)EmployeeTypeOption.Officer);
			employeeType.SetOption("Statutory", (int)EmployeeTypeOption.Statutory);
			employeeType.SetOption("Owner", (int)EmployeeTypeOption.Owner);
			gender.SetOption("Male", (int)GenderOption.Male);
			gender.SetOption("Female", (int)GenderOption.Female);

			// The order in this array is the field order the base class sees. Inserting a field
			// means moving every later index and raising both the array size and fieldCount.
			fields[0] = listId;
			fields[1] = timeCreated;
			fields[2] = timeModified;
			fields[3] = editSequence;
			fields[4] = employeeName;
			fields[5] = isActive;
			fields[6] = salutation;
			fields[7] = firstName;
			fields[8] = middleInitial;
			fields[9] = lastName;
			fields[10] = jobTitle;
			fields[11] = address;
			fields[12] = printAs;
			fields[13] = phone;
			fields[14] = mobile;
			fields[15] = pager;
			fields[16] = pagerPin;
			fields[17] = altPhone;
			fields[18] = fax;
			fields[19] = ssn;
			fields[20] = email;
			fields[21] = employeeType;
			fields[22] = gender;
			fields[23] = hiredDate;
			fields[24] = releasedDate;
			fields[25] = birthDate;
			fields[26] = accountNumber;
			fields[27] = notes;
			fields[28] = billingRateRef;
			fields[29] = payrollInfo;

		}


		/// <summary>
		/// Listener is assigned only when objClient is an EmployeeData. ClearFields then creates
		/// all fields, so the object can be read from.
		/// </summary>
		public Employee(object objClient, object objParent) : base(objParent)
		{
			if (objClient is EmployeeData)
				Listener = (EmployeeData)objClient;

			ClearFields();  // init sizes and names, needed for reading
		}

		/// <summary>
		/// Like the getters that follow, it returns the value of one field's method with no further
		/// logic.
		/// </summary>
		public string IsExporting()
		{
			string tempVal = listId.GetText();
			return tempVal;
		}

		public bool ModRequestEnd()
		{
			bool tempVal = isActive.GetMaxLength();
			return tempVal;
		}

		public void SetIsActive(bool param)
		{
			isActive.SetValue(param);
		}

		public string GetResponseXml()
		{
			string tempVal = notes.GetText();
			return tempVal;
		}

		/// <summary>
		/// The full name comes from nameComposite, which combines the name-part fields.
		/// </summary>
		public string GetFullName()
		{
			string tempVal = nameComposite.GetFullName();
			return tempVal;
		}

		public string GetJobTitle()
		{
			string tempVal = jobTitle.GetText();
			return tempVal;
		}

		public string ModRequestStart()
		{
			string tempVal = address.FormatForDisplay();
			return tempVal;
		}

		public string EnsureServiceStarted()
		{
			string tempVal = phone.GetText();
			return tempVal;
		}

		public string IsSslEnabled()
		{
			string tempVal = altPhone.GetText();
			return tempVal;
		}

		public string ExportWebRequest()
		{
			string tempVal = ssn.GetText();
			return tempVal;
		}

		public string ExportXml()
		{
			string tempVal = email.GetText();
			return tempVal;
		}

		public int HasSessionTicket()
		{
			int tempVal = employeeType.GetValue();
			return tempVal;
		}

		public int GetGender()
		{
			int tempVal = gender.GetValue();
			return tempVal;
		}

		public string GetHiredDate()
		{
			string tempVal = hiredDate.GetText();
			return tempVal;
		}

		public string GetReleasedDate()
		{
			string tempVal = releasedDate.GetText();
			return tempVal;
		}

		public string GetRootElementName()
		{
			string tempVal = accountNumber.GetText();
			return tempVal;
		}

		public void SetNotes(string param)
		{
			notes.SetText(param);
		}

		/// <summary>
		/// Hands the name to nameComposite instead of to a single field, so all the parts it wraps
		/// can change.
		/// </summary>
		public void ImportAcctSync(string param)
		{
			nameComposite.SetName(param);
		}

		public void FindFieldIndex(string param)
		{
			jobTitle.AssignText(param);
		}

		public void SetAddress(string param)
		{
			address.ReadFromXml(param);
		}

		public void Ignore(string param)
		{
			phone.AssignText(param);
		}

		public void GetCustomValue(string param)
		{
			altPhone.AssignText(param);
		}

		public void SetSsn(string param)
		{
			ssn.AssignText(param);
		}

		public void BuildGetQuery(string param)
		{
			email.AssignText(param);
		}

		public void SetEmployeeType(int param)
		{
			employeeType.SetValue(param);
		}

		public void SetGender(int param)
		{
			gender.SetValue(param);
		}

		public void SetHiredDate(string param)
		{
			hiredDate.AssignText(param);
		}

		public void SetReleasedDate(string param)
		{
			releasedDate.AssignText(param);
		}

		public void SetAccountNumber(string param)
		{
			accountNumber.AssignText(param);
		}

		/// <summary>
		/// This method and the payroll accessors below all forward to the matching method on
		/// payrollInfo.
		/// </summary>
		public int BuildRequest()
		{
			int tempVal = payrollInfo.GetPayPeriod();

			return tempVal;
		}

		public string GetPayrollClassId()
		{
			string tempVal = payrollInfo.IsOwnerSelected();

			return tempVal;
		}

		public string GetPayrollClassName()
		{
			string tempVal = payrollInfo.GetMaxLength();

			return tempVal;
		}

		public int GetPayrollUseTimeDataMode()
		{
			int tempVal = payrollInfo.IsOwnerReady();

			return tempVal;
		}

		public void SetPayrollPayPeriod(int param)
		{
			payrollInfo.SetPayPeriod(param);
		}

		public void SetPayrollClassName(string param)
		{
			payrollInfo.SetPayrollClassName(param);
		}

		public void SetPayrollClassId(string param)
		{
			payrollInfo.SetPayrollClassId(param);
		}

		public void SetPayrollUseTimeDataMode(int param)
		{
			payrollInfo.SetUseTimeData(param);
		}

		public ObjectList GetEarnings()
		{
			ObjectList tempVal = payrollInfo.GetEarningsList();

			return tempVal;
		}

		/// <summary>
		/// Returns the HoursItem that payrollInfo holds, not a clone, so changes made through it
		/// show up in payrollInfo.
		/// </summary>
		public HoursItem GetSickHours()
		{
			HoursItem tempVal = payrollInfo.sickHours;

			return tempVal;
		}

		public HoursItem GetVacationHours()
		{
			HoursItem tempVal = payrollInfo.vacationHours;

			return tempVal;
		}
		/// <summary>
		/// Handles ClearEarningsFlag and JobTitle here and passes any other property name to
		/// base.ReadProperty.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage xmlSetter)
		{
			string strTemp = "";

			if (xmlSetter.Q("ClearEarningsFlag"))
			{
				if (xmlSetter.pL() == false)  //SET
				{
					// The value from pX() goes to PayrollInfo.ClearEarnings, which acts only on
					// true. A false value leaves both the flag and the earnings unchanged.
					payrollInfo.ClearEarnings(xmlSetter.pX());
				}
				else
				{
					// The flag is returned as the literal strings "True" or "False".
					strTemp = payrollInfo.GetMinLength() == true ? "True" : "False";
				}
			}
			else if (xmlSetter.Q("JobTitle"))
			{
				// On the set path, the value from pC() goes to FindFieldIndex, which assigns
				// jobTitle. On the other path, GetJobTitle returns jobTitle's text.
				if (xmlSetter.pL() == false)  //SET
					FindFieldIndex(xmlSetter.pC());
				else
				{
					strTemp = GetJobTitle();
				}
			}
			else
			{
				strTemp = base.ReadProperty(xmlSetter);
			}

			return strTemp;
		}

		protected internal override void PrepareField(int iIteratorIdx)
		{
			// Only index 0 is checked; any other index returns without doing anything.
			if (iIteratorIdx == 0)
			{
				if (employeeName.IsMissing() == false)
				{
					if (!salutation.IsMissing() && !firstName.IsMissing() && !middleInitial.IsMissing() && !lastName.IsMissing())
					{
						throw new QbErrorException(201, "You must specify an employee name.");
					}
				}
			}
		}

		/// <summary>
		/// Accepts only index -1 (Common), for which the count is passed to
		/// nameComposite.SetAllStatus. Any other index throws error 902 with that index in the
		/// message.
		/// </summary>
		protected internal override void RejectFieldAccess(int iIteratorIdx, int lNumberOfSets)
		{
			if (iIteratorIdx == (int)IteratorIndex.Common)
			{
				nameComposite.SetAllStatus(lNumberOfSets);
			}
			else
			{
				throw new QbErrorException(902, "Invalid field index " + iIteratorIdx);
			}
		}


		/// <summary>
		/// Maps -1 to "Name" and every other index to "Unknown".
		/// </summary>
		protected internal override string ThrowInvalidField(int lIterateIndex)
		{
			string strTmp;     // Return value
			int iIterIdxValue = lIterateIndex;
			if (iIterIdxValue == (int)IteratorIndex.Common)
			{
				strTmp = "Name";
			}
			else
			{
				strTmp = "Unknown";
			}

			return strTmp;
		}

		/// <summary>
		/// Returns strSymbol unchanged.
		/// </summary>
		internal override string ResolveName(string strSymbol)
		{
			string strRet;

			strRet = strSymbol;

			return strRet;
		}

		/// <summary>
		/// The address's Addr3 suppression is set from HasSessionTicket() each time a request body
		/// is built, before the base class builds it.
		/// </summary>
		protected internal override string BuildRequestBody(int iIteratorIdx)
		{
			address.SetAddr3Suppressed(((QbConnection)this).HasSessionTicket());
			return base.BuildRequestBody(iIteratorIdx);
		}
	}

	/// <summary>
	/// One earnings entry, made up of a wage item reference, a rate and a rate percent.
	/// </summary>
	internal sealed class EarningsItem : AddModCompositeField, System.ICloneable
	{
		internal ReferenceField payrollItemWageRef;
		internal DecimalField rate;
		internal DecimalField ratePercent;

		internal bool isEnabled = false;

		/// <summary>
		/// Both constructors call Initialize with "Earnings". The string overload then reads the
		/// item's value from its argument.
		/// </summary>
		public EarningsItem() : base()
		{
			this.Initialize("Earnings", 1, 1, 2);
		}

		public EarningsItem(string strOldSolidus) : base()
		{
			this.Initialize("Earnings", 1, 1, 2);
			SetValue(strOldSolidus);
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares the three field objects with
		/// the original.
		/// </summary>
		public object Clone()
		{
			object objClonedEarning = this.MemberwiseClone();

			return objClonedEarning;
		}

		public override string GetElementType()
		{
			string strReturn = "Earnings";

			return strReturn;
		}

		/// <summary>
		/// The open and close tags are fixed strings. OpenUpdateTag and CloseUpdateTag return the
		/// same strings.
		/// </summary>
		public override string OpenTag()
		{
			string strReturn = "<Earnings>";

			return strReturn;
		}

		public override string CloseTag()
		{
			string strReturn = "</Earnings>";

			return strReturn;
		}

		public override string OpenUpdateTag()
		{
			string strReturn = OpenTag();

			return strReturn;
		}

		public override string CloseUpdateTag()
		{
			string strReturn = CloseTag();

			return strReturn;
		}



		protected internal override void OnInitialized()
		{
			payrollItemWageRef = new ReferenceField(null, "", "PayrollItemWage", "PayrollItemWageRef", 0, 1, 2);
			rate = new DecimalField(null, "", "Rate", "Rate", 1, 1, 2);
			ratePercent = new DecimalField(null, "", "RatePercent", "RatePercent", 1, 1, 2);

			FieldCount = 0;
			// The array size of 3 matches the three assignments below, and all three fields are
			// created with a null owner.
			Fields = new FieldBase[3];
			Fields[FieldCount++] = payrollItemWageRef;
			Fields[FieldCount++] = rate;
			Fields[FieldCount++] = ratePercent;
		}




		public void SetAltName(string NewValue)
		{
			payrollItemWageRef.SetFullName(NewValue);
		}

		public void SetAlias(string NewValue)
		{
			payrollItemWageRef.SetMaxVersion(NewValue);
		}

		/// <summary>
		/// ratePercent is cleared before rate is set, so after this call only rate holds a value.
		/// For example, SetRate("20") leaves rate at "20" and ratePercent at "".
		/// </summary>
		public void SetRate(string NewValue)
		{
			ratePercent.SetAmountValue("");

			rate.SetAmountValue(NewValue);
		}

		/// <summary>
		/// This is the mirror of SetRate: rate is cleared and ratePercent gets the value.
		/// </summary>
		public void SetRatePercent(string NewValue)
		{
			rate.SetAmountValue("");
			ratePercent.SetAmountValue(NewValue);
		}



		public string GetPayrollItemWageName()
		{
			string strTemp;

			strTemp = payrollItemWageRef.GetMaxLength();
			return strTemp;
		}

		public string IsOwnerAvailable()
		{
			string strTemp;

			strTemp = payrollItemWageRef.GetListId();
			return strTemp;
		}

		public string GetMinLength()
		{
			string strTemp;

			strTemp = rate.GetMinLength();
			return strTemp;
		}

		public string GetRatePercent()
		{
			string strTemp;

			strTemp = ratePercent.GetMinLength();
			return strTemp;
		}
	}

	/// <summary>
	/// Hours settings used for both the sick and vacation entries in PayrollInfo.
	/// </summary>
	internal sealed class HoursItem : ValueCompositeField, System.ICloneable
	{
		/// <summary>
		/// Values 0 through 3. accrualPeriod is created with a final argument of 3, the highest
		/// value here.
		/// </summary>
		private enum AccrualPeriodOption
		{
			NotSet = 0,
			BeginningOfYear = 1,
			EveryHourOnPaycheck = 2,
			EveryPaycheck = 3
		}

		private DurationField hoursAvailable;
		private EnumField accrualPeriod;
		private DurationField hoursAccrued;
		private DurationField maximumHours;
		private BoolField resetEachYear;
		private DurationField hoursUsed;
		private DateField accrualStartDate;
		internal bool isActive = false;

		/// <summary>
		/// Only this constructor calls Initialize("Hours", ...). The other one passes its arguments
		/// to the base class and does nothing more.
		/// </summary>
		public HoursItem() : base()
		{
			this.Initialize("Hours", 1, 1, 2);
		}

		public HoursItem(object @base, string strTheElementName, string strThePluralElementName, int iTheVersion, int iTheAvail, int iTheAggAvail) : base(@base, strTheElementName, strThePluralElementName, iTheVersion, iTheAvail, iTheAggAvail)
		{
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares all seven field objects with
		/// the original.
		/// </summary>
		public object Clone()
		{
			object objClonedHours = this.MemberwiseClone();

			return objClonedHours;
		}

		protected internal override void OnInitialized()
		{
			hoursAvailable = new DurationField(null, 0, "HoursAvailable", "HoursAvailable", 1, 1, 2);
			accrualPeriod = new EnumField(null, 0, "AccrualPeriod", "AccrualPeriod", 1, 0, 2, 3);
			hoursAccrued = new DurationField(null, 0, "HoursAccrued", "HoursAccrued", 1, 1, 2);
			maximumHours = new DurationField(null, 0, "MaximumHours", "MaximumHours", 1, 1, 2);
			resetEachYear = new BoolField(null, false, "HoursResetEachYear", "IsResettingHoursEachNewYear", 1, 0, 2);
			hoursUsed = new DurationField(null, 0, "HoursUsed", "HoursUsed", 1, 1, 2);
			accrualStartDate = new DateField(null, "", "AccrualStartDate", "AccrualStartDate", 1, 1, 2);

			// NotSet is registered under an empty option name, where PayrollInfo's enum fields use
			// "NotSet".
			accrualPeriod.SetOption("", (int)AccrualPeriodOption.NotSet);
			accrualPeriod.SetOption("BeginningOfYear", (int)AccrualPeriodOption.BeginningOfYear);
			accrualPeriod.SetOption("EveryHourOnPaycheck", (int)AccrualPeriodOption.EveryHourOnPaycheck);
			accrualPeriod.SetOption("EveryPaycheck", (int)AccrualPeriodOption.EveryPaycheck);

			// hoursUsed and accrualStartDate both get the minimum version "5.0". The other five
			// fields get no version limit here.
			hoursUsed.SetMinVersion("5.0");
			accrualStartDate.SetMinVersion("5.0");

			// The array is sized at 7 and FieldCount is set to 7, then indices 0 through 6 are
			// assigned explicitly.
			Fields = new FieldBase[7];
			FieldCount = 7;
			Fields[0] = hoursAvailable;
			Fields[1] = accrualPeriod;
			Fields[2] = hoursAccrued;
			Fields[3] = maximumHours;
			Fields[4] = resetEachYear;
			Fields[5] = hoursUsed;
			Fields[6] = accrualStartDate;
		}


		/// <summary>
		/// Returns the accrual period as its integer option value, from 0 to 3.
		/// </summary>
		public int GetMinLength()
		{
			int tempVal = accrualPeriod.GetValue();
			return tempVal;
		}

		public string GetAccrualStartDate()
		{
			string tempVal = accrualStartDate.GetText();
			return tempVal;
		}

		/// <summary>
		/// This getter and the others here that read duration fields return their value through
		/// GetTimeString.
		/// </summary>
		public string MarkAsSet()
		{
			string tempVal = hoursAccrued.GetTimeString();
			return tempVal;
		}

		public string MarkAsLocked()
		{
			string tempVal = hoursAvailable.GetTimeString();
			return tempVal;
		}

		public string GetMaximumHours()
		{
			string tempVal = maximumHours.GetTimeString();
			return tempVal;
		}

		public bool IsResettingEachYear()
		{
			bool tempVal = resetEachYear.GetMaxLength();
			return tempVal;
		}

		public string IsOwnerReady()
		{
			string tempVal = hoursUsed.GetTimeString();
			return tempVal;
		}

		public void SetAccrualPeriod(int param)
		{
			accrualPeriod.SetValue(param);
		}

		public void SetRefName(string param)
		{
			accrualStartDate.SetText(param);
		}

		/// <summary>
		/// The duration setters all pass their string to SetFromHoursMinutes on one duration field.
		/// </summary>
		public void SetElementName(string param)
		{
			hoursAccrued.SetFromHoursMinutes(param);
		}

		public void SetHoursAvailable(string param)
		{
			hoursAvailable.SetFromHoursMinutes(param);
		}

		public void SetMaximumHours(string param)
		{
			maximumHours.SetFromHoursMinutes(param);
		}

		public void SetDependsOn(string param)
		{
			hoursUsed.SetFromHoursMinutes(param);
		}

		/// <summary>
		/// Returns early only when param is false and the current value is already false, so the
		/// field is not written in that case. For example, if the current value is true, passing
		/// false calls SetValueInternal(false). If both are false, nothing is called.
		/// </summary>
		public void SetResettingEachYear(bool param)
		{
			if ((param == resetEachYear.GetMaxLength()) && (param == false))
				return;

			resetEachYear.SetValueInternal(param);

		}

		/// <summary>
		/// Returns true as soon as any of the seven fields reports IsMissing. It returns false only
		/// when none of them do.
		/// </summary>
		internal override bool IsMissing()
		{
			for (int i = 0; i < FieldCount; i++)  // Loop through all keys to see if there is anything there...
			{
				if (Fields[i].IsMissing())
				{
					return true;
				}
			}
			return false;  // Nothing in any attribute.  Just return false.
		}
	}

	/// <summary>
	/// A line collection whose children are EstimateGroupLine objects.
	/// </summary>
	internal sealed class EntryCollection : LineCollection
	{
		//Constructors
		internal EntryCollection(object @base, string strTheElementName, string strThePluralElementName, string strTheActualElementName, string strTheActualPluralElementName, int iTheVersion, int iTheAvail, int iTheAggAvail)
			: base(@base, strTheElementName, strThePluralElementName, strTheActualElementName, strTheActualPluralElementName, iTheVersion, iTheAvail, iTheAggAvail)
		{
		}

		/// <summary>
		/// Appends one new EstimateGroupLine built from the given string, so each call adds exactly
		/// one child.
		/// </summary>
		public override void AddChild(string PosIdxIterator)
		{
			Children.Add(new EstimateGroupLine(PosIdxIterator));
		}
	}
}

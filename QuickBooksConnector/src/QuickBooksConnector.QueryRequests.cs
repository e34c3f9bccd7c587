using System;
using System.ComponentModel;
using System.Data.CData;

namespace QuickBooksConnector
{
	/// <exclude/>
	internal sealed class StatementCharge : TxnQueryRequest
	{
		#region Declarations
		internal ReferenceField Customer;
		internal DateField TransactionDate;
		internal TextField RefNumber;
		internal ReferenceField Item;
		internal DecimalField Quantity;
		internal TextField Description;
		internal ReferenceField ArAccount;
		internal ReferenceField Class;
		internal DateField BilledDate;
		internal DateField DueDate;
		internal ReferenceField OverrideItemAccount;
		internal TextField UnitOfMeasure;

		internal CurrencyField Amount;
		internal CurrencyField BalanceRemaining;
		internal CurrencyField Rate;
		internal TextField TransactionId;
		internal TextField TimeCreated;
		internal TextField TimeModified;
		internal TextField EditSequence;
		internal TextField TransactionNumber;
		internal ReferenceField OverrideUomSet;
		internal BoolField IsPaid;
		#endregion

		#region Overrides
		/// <exclude/>
		internal override int GetItemIndex()
		{
			// Returns -1 because this record has no item index.
			return -1;
		}

		/// <exclude/>
		internal override int GetGroupIndex()
		{
			// Returns -1 because this record has no group index.
			return -1;
		}

		/// <exclude/>
		internal override String EntityName()
		{
			return "Charge";
		}
		#endregion Overrides

		/// <exclude/>
		public StatementCharge(object up, object pp)
			: base(pp)
		{
			// Only an aQS listener is attached. Any other object is ignored without error.
			if(up is aQS)
				this.Listener = (aQS)up;

			// The fields must exist before SetIncludeLineItems runs, so this order is required.
			ClearFields();
			SetIncludeLineItems(false);
		}

		/// <exclude/>
		protected internal override void ClearFields()
		{
			#region Rows
			TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated",
				2, 2, 0);
			TimeModified = new TextField(this, "", "TimeModified", "TimeModified",
				2, 2, 0);
			EditSequence = new TextField(this, "", "EditSequence", "EditSequence",
				2, 0, 2,
				16);
			Customer = new ReferenceField(this, "", "Customer", "CustomerRef",
				0, 1, 2);
			TransactionDate = new DateField(this, "", "TransactionDate", "TxnDate",
				1, 1, 2);
			RefNumber = new TextField(this, "", "RefNumber", "RefNumber",
				1, 1, 2);
			Item = new ReferenceField(this, "", "Item", "ItemRef",
				0, 1, 2);
			Quantity = new DecimalField(this, "", "Quantity", "Quantity",
				1, 1, 2);
			Rate = new CurrencyField(this, "", "Rate", "Rate",
				1, 1, 2);
			Description = new TextField(this, "", "Desc", "Desc",
				1, 1, 2);
			ArAccount = new ReferenceField(this, "", "ARAccount", "ARAccountRef",
				1, 1, 2);
			Class = new ReferenceField(this, "", "Class", "ClassRef",
				1, 1, 2);
			BilledDate = new DateField(this, "", "BilledDate", "BilledDate",
				1, 1, 2);
			DueDate = new DateField(this, "", "DueDate", "DueDate",
				1, 1, 2);
			OverrideItemAccount = new ReferenceField(this, "", "OverrideItemAccount", "OverrideItemAccountRef",
				1, 1, 2);
			UnitOfMeasure = new TextField(this, "", "UnitOfMeasure", "UnitOfMeasure",
				1, 1, 2);
			TransactionId = new TextField(this, "", "Id", "TxnID",
				2, 0, 2);
			EditSequence = new TextField(this, "", "EditSequence", "EditSequence",
				2, 0, 2);
			OverrideUomSet = new ReferenceField(this, "", "OverrideUOMSet", "OverrideUOMSetRef",
				2, 1, 2);
			BalanceRemaining = new CurrencyField(this, "", "BalanceRemaining", "BalanceRemaining",
				2, 2, 0);
			TransactionNumber = new TextField(this, "", "TransactionNumber", "TxnNumber",
				2, 2, 0);
			IsPaid = new BoolField(this, false, "IsPaid", "IsPaid",
				2, 2, 0);
			// The linked transactions are held as a child message list under LinkedTxn, not as a
			// scalar field.
			LineParser = new MessageList(this, "LinkedTxn", "", "LinkedTxn", "",
				2, 2, 0);
			Amount = new CurrencyField(this, "", "Amount", "Amount",
				1, 1, 2);
			#endregion

			#region Min Version
			// Unit of measure and its set override are sent only from version 7.0 on, and the item
			// account override only from version 3.0 on.
			UnitOfMeasure.SetMinVersion("7.0");
			OverrideUomSet.SetMinVersion("7.0");
			OverrideItemAccount.SetMinVersion("3.0");
			#endregion

			#region Field List
			// There are 23 slots, and the assignments below fill all of them in order, so
			// fieldCount ends at 23. Adding a field means enlarging this array too.
			this.fields = new FieldBase[23];
			fieldCount = 0;
			fields[fieldCount++] = TransactionId;
			fields[fieldCount++] = TimeCreated;
			fields[fieldCount++] = TimeModified;
			fields[fieldCount++] = EditSequence;
			fields[fieldCount++] = TransactionNumber;
			fields[fieldCount++] = Customer;
			fields[fieldCount++] = TransactionDate;
			fields[fieldCount++] = RefNumber;
			fields[fieldCount++] = Item;
			fields[fieldCount++] = Quantity;
			fields[fieldCount++] = UnitOfMeasure;
			fields[fieldCount++] = OverrideUomSet;
			fields[fieldCount++] = Rate;
			fields[fieldCount++] = Amount;
			fields[fieldCount++] = BalanceRemaining;
			fields[fieldCount++] = Description;
			fields[fieldCount++] = ArAccount;
			fields[fieldCount++] = Class;
			fields[fieldCount++] = BilledDate;
			fields[fieldCount++] = DueDate;
			fields[fieldCount++] = OverrideItemAccount;
			fields[fieldCount++] = IsPaid;
			fields[fieldCount++] = LineParser;
			#endregion
		}

		/// <exclude/>
		protected internal override void ThrowUpdateUnsupported()
		{
			// Updates are refused below version 3.0 with error 752, while reads still need only
			// version 2.0.
			if(!base.IsVersionNewerThan("3.0"))
				throw new QbErrorException(752,
							 "QBXMLVersion must be 3.0 or higher to modify Statement Charges.");
		}

		#region Properties
		/// <exclude/>
		public override void SetQbxmlVersion(String value)
		{
			// Rejects any version older than 2.0 before the base class stores it, so a failed call
			// leaves the previous version in place.
			if(!QbConnection.IsFirstVersionNewer(value, "2.0"))
				throw new QbErrorException(752,
					"The StatementCharge component requires that QBXMLVersion be 2.0 or higher.");

			base.SetQbxmlVersion(value);
		}

		/// <summary>
		/// Gets the SOCustomer contents of the Customer field.
		/// </summary>
		public String ExportXml()
		{
			return Customer.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOCustomer contents of the Customer field.
		/// </summary>
		public void SetCustomerName(String value)
		{
			Customer.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOCustomer contents of the Customer field.
		/// </summary>
		public String GetRootElementName()
		{
			return Customer.GetListId();
		}
		/// <summary>
		/// Sets the SOCustomer contents of the Customer field.
		/// </summary>
		public void SetCustomerFullName(String value)
		{
			Customer.SetMaxVersion(value);
		}

		/// <summary>
		/// Gets the ARAccount contents of the ARAccount field.
		/// </summary>
		public String GetArAccountName()
		{
			return ArAccount.GetMaxLength();
		}
		/// <summary>
		/// Sets the ARAccount contents of the ARAccount field.
		/// </summary>
		public void SetArAccountName(String value)
		{
			ArAccount.SetFullName(value);
		}
		/// <summary>
		/// Gets the ARAccount contents of the ARAccount field.
		/// </summary>
		public String GetArAccountFullName()
		{
			return ArAccount.GetListId();
		}
		/// <summary>
		/// Sets the ARAccount contents of the ARAccount field.
		/// </summary>
		public void LoadResponse(String value)
		{
			ArAccount.SetMaxVersion(value);
		}

		/// <summary>
		/// Gets the SOAmount contents of the Amount field.
		/// </summary>
		public String HasSessionTicket()
		{
			return Amount.IsOwnerAvailable();
		}
		/// <summary>
		/// Sets the SOAmount contents of the Amount field.
		/// </summary>
		public void ImportAcctSync(String value)
		{
			Amount.SetValue2(value);
		}

		/// <summary>
		/// Gets the SOBalanceRemaining contents of the BalanceRemaining field.
		/// </summary>
		public String GetBalanceRemainingValue()
		{
			return BalanceRemaining.IsOwnerAvailable();
		}

		/// <summary>
		/// Gets the SODate contents of the BilledDate field.
		/// </summary>
		public String BuildRequest()
		{
			return BilledDate.GetText();
		}
		/// <summary>
		/// Sets the SODate contents of the BilledDate field.
		/// </summary>
		public void BuildGetQuery(String value)
		{
			BilledDate.SetText(value);
		}

		/// <summary>
		/// Gets the SOClassRef contents of the Class field.
		/// </summary>
		public String EnsureServiceStarted()
		{
			return Class.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOClassRef contents of the Class field.
		/// </summary>
		public void IsVersionNewerThan(String value)
		{
			Class.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOClassRef contents of the Class field.
		/// </summary>
		public String GetClassFullName()
		{
			return Class.GetListId();
		}
		/// <summary>
		/// Sets the SOClassRef contents of the Class field.
		/// </summary>
		public void Ignore(String value)
		{
			Class.SetMaxVersion(value);
		}

		/// <summary>
		/// Gets the SODesc contents of the Desc field.
		/// </summary>
		public String GetDescriptionValue()
		{
			return Description.GetText();
		}
		/// <summary>
		/// Sets the SODesc contents of the Desc field.
		/// </summary>
		public void ParseDataExt(String value)
		{
			Description.SetText(value);
		}

		/// <summary>
		/// Gets the SODate contents of the DueDate field.
		/// </summary>
		public String ModRequestEnd()
		{
			return DueDate.GetText();
		}
		/// <summary>
		/// Sets the SODate contents of the DueDate field.
		/// </summary>
		public void SetDueDateValue(String value)
		{
			DueDate.SetText(value);
		}

		/// <summary>
		/// Gets the SOIsPaid contents of the IsPaid status of the result.
		/// </summary>
		public bool IsPaidValue()
		{
			return IsPaid.GetMaxLength();
		}

		/// <summary>
		/// Gets the SOItemServiceRef contents of the Item field.
		/// </summary>
		public String GetLocalAuth()
		{
			return Item.GetListId();
		}
		/// <summary>
		/// Sets the SOItemServiceRef contents of the Item field.
		/// </summary>
		public void SetItemName(String value)
		{
			Item.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOItemServiceRef contents of the Item field.
		/// </summary>
		public String GetItemName()
		{
			return Item.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOItemServiceRef contents of the Item field.
		/// </summary>
		public void SetItemFullName(String value)
		{
			Item.SetFullName(value);
		}

		/// <summary>
		/// Gets the SOLinkedTxn components of the LinkedTxn field.
		/// </summary>
		public ObjectList GetResponseXml()
		{
			return LineParser.GetChildren();
		}

		/// <summary>
		/// Gets the SOQuantityOrEmpty contents of the Quantity field.
		/// </summary>
		public String GetPort()
		{
			return Quantity.GetMinLength();
		}
		/// <summary>
		/// Sets the SOQuantityOrEmpty contents of the Quantity field.
		/// </summary>
		public void SetQuantityValue(String value)
		{
			Quantity.SetAmountValue(value);
		}

		/// <summary>
		/// Gets the SOAmount contents of the Rate field.
		/// </summary>
		public String GetRateValue()
		{
			return Rate.IsOwnerAvailable();
		}
		/// <summary>
		/// Sets the SOAmount contents of the Rate field.
		/// </summary>
		public void LoadCertificate(String value)
		{
			Rate.SetValue2(value);
		}

		/// <summary>
		/// Gets the SOString1023 contents of the RefNumber field.
		/// </summary>
		public String GetRefNumberValue()
		{
			return RefNumber.GetText();
		}
		/// <summary>
		/// Sets the SOString1023 contents of the RefNumber field.
		/// </summary>
		public void SetRefNumberValue(String value)
		{
			RefNumber.SetText(value);
		}

		/// <summary>
		/// Gets the SODate contents of the TransactionDate field.
		/// </summary>
		public String GetTransactionDateValue()
		{
			return TransactionDate.GetText();
		}
		/// <summary>
		/// Sets the SODate contents of the TransactionDate field.
		/// </summary>
		public void SetTransactionDateValue(String value)
		{
			TransactionDate.SetText(value);
		}

		/// <summary>
		/// Gets the SOTxnID contents of the Id field.
		/// </summary>
		public String GetTransactionIdValue()
		{
			return TransactionId.GetText();
		}
		#endregion
	}

	/// <exclude/>
	/// <summary>
	/// Currency filter type with validation
	/// </summary>
	internal class CurrencyField : FieldBase
	{
		#region Declarations
		/// <exclude/>
		protected internal String Value;
		/// <exclude/>
		protected internal String OriginalValue;
		#endregion Declarations

		/// <exclude/>
		internal CurrencyField()
			: base()
		{
		}

		/// <exclude/>
		internal CurrencyField(object pp, String defaultvalue, String myxml, String myqbxml,
			   int reqlevel, int addlevel, int chglevel)
			: base(pp, myxml, myqbxml, reqlevel, addlevel, chglevel)
		{
			// Both copies start equal, so a new field reports no change until its value is
			// replaced.
			this.Value = defaultvalue;
			this.OriginalValue = defaultvalue;
		}

		/// <exclude/>
		internal void SetValue2(String value)
		{
			// Goes through SetValue, so the amount is stored unchecked and unpadded.
			SetValue(value);
		}

		/// <summary>
		/// Validate and save the currency amount.
		/// </summary>
		/// <param name="value">amount to validate and save</param>
		internal void SetDollarAmount(String value)
		{
			// Marks the field as specified and blanks the value before any check. A null or empty
			// input therefore clears the amount, and an input that fails the checks leaves it
			// blank rather than keeping the earlier amount.
			SetSpecified(true);
			
			Value = "";

			if (value == null || value.Length == 0)
				return;

			int iLen = value.Length;
			int iDot = -1;
			bool bPercent = false;
			// A leading minus sign is skipped so that only the digits, the dot and a trailing
			// percent sign are checked. A lone "-" passes the loop and is stored as "-.00".
			int count = (value[0] == '-' ? 1 : 0);
			char c;
			while (count < iLen)
			{
				c = value[count];
				if (c == '.')
				{
					// Only one decimal point is allowed. A second dot throws error 106, and the
					// value stays blank.
					if (iDot != -1)
						throw new QbErrorException(106,
							"Failure to parse " + value + " as dollar amount.");

					iDot = count;
				}
				else if (c < '0' || c > '9')
				{
					// A percent sign is accepted only as the last character. Any other non-digit,
					// such as a comma, a space or a plus sign, throws error 106.
					if (c == '%' && count == iLen - 1)
						bPercent = true;
					else
						throw new QbErrorException(106,
							"Failure to parse " + value + " as dollar amount.");
				}
				count++;
			} //while

			// Reached only when every character has passed the checks, so the value assigned below
			// is always a validated amount.
			SetSpecified(true);
			Value = value;
			// The percent sign is stripped before padding, so the dot position is measured against
			// the digits alone, and the sign is put back afterwards.
			if (bPercent)
				Value = Value.Substring(0, Value.Length - 1);

			// Pads to at least two decimal places. For example, "12" becomes "12.00", "12."
			// becomes "12.00", "12.5" becomes "12.50" and "5%" becomes "5.00%". Values with more
			// decimals, such as "1.234", are kept as given and are not rounded.
			if (iDot == -1)
				Value = Value + ".00";
			else if (iDot == Value.Length - 1)
				Value = Value + "00";
			else if (iDot == Value.Length - 2)
				Value = Value + "0";

			if (bPercent)
				Value += "%";
		}

		/// <summary>
		/// Save the currency amount.
		/// </summary>
		/// <param name="value">amount</param>
		internal override void SetValue(String value)
		{
			// Stores the text as given, without the dollar-amount checks or padding that
			// SetDollarAmount applies.
			Value = value;
		}

		#region get-set value
		/// <summary>
		/// Read the currency amount.
		/// </summary>
		/// <returns>Value held.</returns>
		internal override String GetXmlOrEmpty()
		{
			return Value;
		}

		/// <summary>
		/// Read the currency amount.
		/// </summary>
		/// <returns>Value held.</returns>
		internal String IsOwnerAvailable()
		{
			return Value;
		}
		#endregion

		/// <exclude/>
		internal override bool IsMissing()
		{
			// Reports a change whenever the current text differs from the constructor default. An
			// amount set back to that default counts as unchanged.
			return (!Value.Equals(OriginalValue));
		}

		/// <exclude/>
		internal override String BuildXml()
		{
			// Wraps the held text in the element name without escaping, so the stored amount must
			// already be valid element content.
			return "<" + GetElementName() + ">" + GetXmlOrEmpty() + "</" + GetElementName() + ">";
		}

	} //CurrencyField

	/// <exclude/>
	internal sealed class RateField : CurrencyField
	{
		/// <exclude/>
		internal RateField(object pp, String defaultvalue, String myxml, String myqbxml,
		int reqlevel, int addlevel, int chglevel)
			: base(pp, defaultvalue, myxml, myqbxml, reqlevel, addlevel, chglevel)
		{
		}

		/// <exclude/>
		internal override bool IsMissing()
		{
			// The inherited change check applies only when the owning connection reports a session
			// ticket. Otherwise the rate is never reported as changed. The owner must be a
			// QbConnection, or the cast throws.
			if (((QbConnection)GetOwner()).HasSessionTicket())
				return base.IsMissing();

			return false;
		}

	} //RateField

	/// <exclude/>
	internal sealed class TimeTracking : TxnQueryRequest
	{
		#region Declarations
		
		internal TextField TxnId;
		internal TextField TimeCreated;
		internal TextField TimeModified;
		internal TextField EditSequence;
		internal DateField TransactionDate;
		internal ReferenceField EmployeeRef;
		internal ReferenceField CustomerRef;
		internal ReferenceField ServiceItemRef;
		internal DurationField Duration;
		internal ReferenceField ClassRef;
		internal ReferenceField PayrollWageItemRef;
		internal TextField Notes;
		internal TriStateField IsBillable;
		internal TriStateField IsBilled;

		internal RateField Rate;
		internal EnumField BillableStatus;

		#endregion

		/// <exclude/>
		internal override String GetCloseTag()
		{
			// Closes both the TxnID element and the query request element for this entity.
			return "</TxnID></" + EntityName() + "QueryRq>";
		}

		/// <exclude/>
		internal override String EntityName()
		{
			return "TimeTracking";
		}

		#region Overrides
		/// <exclude/>
		internal override int GetItemIndex()
		{
			return -1;
		}

		/// <exclude/>
		internal override int GetGroupIndex()
		{
			return -1;
		}
		#endregion Overrides

		#region Construction / Destruction
		/// <exclude/>
		protected internal override void ClearFields()
		{
			#region Field List
			// The array size and fieldCount are fixed at 16 up front, and the assignments at the
			// end of ClearFields fill slots 0 to 15 directly. Any change must keep the size, the
			// count and the slot numbers in step.
			fields = new FieldBase[16];
			fieldCount = 16;
			#endregion Fields

			#region Rows
			TxnId = new TextField(this, "", "Id", "TxnID",
				2, 0, 0);
			TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated",
				2, 2, 0);
			TimeModified = new TextField(this, "", "TimeModified", "TimeModified",
				2, 2, 0);
			EditSequence = new TextField(this, "", "EditSequence", "EditSequence",
				2, 0, 0, 16);
			TransactionDate = new DateField(this, "", "TransactionDate", "TxnDate",
				0, 1, 2);
			EmployeeRef = new ReferenceField(this, "", "Employee", "EntityRef",
				0, 0, 2);
			CustomerRef = new ReferenceField(this, "", "Customer", "CustomerRef",
				3, 1, 2);
			ServiceItemRef = new ReferenceField(this, "", "ServiceItem", "ItemServiceRef",
				3, 1, 2);
			// Rate uses RateField, so whether it counts as changed depends on the session ticket
			// of the owning connection.
			Rate = new RateField(this, "", "Rate", "Rate", 
				1, 2, 2);
			Duration = new DurationField(this, 0, "Duration", "Duration",
				0, 0, 2);
			ClassRef = new ReferenceField(this, "", "Class", "ClassRef",
				1, 1, 2);
			PayrollWageItemRef = new ReferenceField(this, "", "PayrollWageItem", "PayrollItemWageRef",
				1, 1, 2);
			// The number after the three levels is the length limit used by this field, here 4095
			// for Notes.
			Notes = new TextField(this, "", "Notes", "Notes",
				1, 1, 2, 4095);
			IsBillable = new TriStateField(this, 0, "IsBillable", "IsBillable",
				1, 1, 2);
			IsBilled = new TriStateField(this, 0, "IsBilled", "IsBilled",
				2, 1, 0);
			BillableStatus = new EnumField(this, 0, "BillableStatus", "BillableStatus",
				1, 1, 2, 3);
			#endregion Rows

			// BillableStatus starts with no value, so nothing is sent until one of the three
			// options is chosen.
			BillableStatus.SetHasValue(false);
			BillableStatus.SetOption("Billable", 1);
			BillableStatus.SetOption("NotBillable", 2);
			BillableStatus.SetOption("HasBeenBilled", 3);
			// BillableStatus exists from version 6.0 on, while IsBillable and IsBilled exist only
			// up to version 5.0. The setter keeps both forms in step so either version range gets
			// a consistent request.
			BillableStatus.SetMinVersion("6.0");
			IsBillable.SetMaxVersion("5.0");
			IsBilled.SetMaxVersion("5.0");
			#region Field List
			fields[0] = TxnId;
			fields[1] = TimeCreated;
			fields[2] = TimeModified;
			fields[3] = EditSequence;
			fields[4] = TransactionDate;
			fields[5] = EmployeeRef;
			fields[6] = CustomerRef;
			fields[7] = ServiceItemRef;
			fields[8] = Rate;
			fields[9] = Duration;
			fields[10] = ClassRef;
			fields[11] = PayrollWageItemRef;
			fields[12] = Notes;
			fields[13] = BillableStatus;
			fields[14] = IsBillable;
			fields[15] = IsBilled;
			#endregion
		}

		/// <exclude/>
		public TimeTracking(object up, object pp)
			: base(pp)
		{
			// Unlike the other records, the fields are built before the listener is attached.
			ClearFields();
			// Only an aQR listener is attached. Any other object is ignored.
			if (up is aQR)
				this.Listener = (aQR)up;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the SODate contents of the TransactionDate field.
		/// </summary>
		public String GetLocalAuth()
		{
			return TransactionDate.GetText();
		}
		/// <summary>
		/// Sets the SODate contents of the TransactionDate field.
		/// </summary>
		public void SetTransactionDate(String value)
		{
			TransactionDate.SetText(value);
		}
		/// <summary>
		/// Gets the SOEmployeeRef contents of the Employee field.
		/// </summary>
		public String GetEmployeeName()
		{
			return EmployeeRef.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOEmployeeRef contents of the Employee field.
		/// </summary>
		public void GetCustomValue(String value)
		{
			EmployeeRef.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOEmployeeRef contents of the Employee field.
		/// </summary>
		public String GetPort()
		{
			return EmployeeRef.GetListId();
		}
		/// <summary>
		/// Sets the SOEmployeeRef contents of the Employee field.
		/// </summary>
		public void BuildGetQuery(String value)
		{
			EmployeeRef.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOCustomer contents of the Customer field.
		/// </summary>
		public String GetCustomerName()
		{
			return CustomerRef.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOCustomer contents of the Customer field.
		/// </summary>
		public void SetCustomerName(String value)
		{
			CustomerRef.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOCustomer contents of the Customer field.
		/// </summary>
		public String BuildRequest()
		{
			return CustomerRef.GetListId();
		}
		/// <summary>
		/// Sets the SOCustomer contents of the Customer field.
		/// </summary>
		public void ParseDataExt(String value)
		{
			CustomerRef.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOServiceItem contents of the ServiceItem field.
		/// </summary>
		public String GetResponseXml()
		{
			return ServiceItemRef.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOServiceItem contents of the ServiceItem field.
		/// </summary>
		public void SetServiceItemName(String value)
		{
			ServiceItemRef.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOServiceItem contents of the ServiceItem field.
		/// </summary>
		public String ModRequestEnd()
		{
			return ServiceItemRef.GetListId();
		}
		/// <summary>
		/// Sets the SOServiceItem contents of the ServiceItem field.
		/// </summary>
		public void SetServiceItemFullName(String value)
		{
			ServiceItemRef.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOPayrollItem contents of the PayrollWageItem field.
		/// </summary>
		public String GetPayrollWageItemName()
		{
			return PayrollWageItemRef.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOPayrollItem contents of the PayrollWageItem field.
		/// </summary>
		public void StripEnvelope(String value)
		{
			PayrollWageItemRef.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOPayrollItem contents of the PayrollWageItem field.
		/// </summary>
		public String IsExtendedRegion()
		{
			return PayrollWageItemRef.GetListId();
		}
		/// <summary>
		/// Sets the SOPayrollItem contents of the PayrollWageItem field.
		/// </summary>
		public void SetPayrollWageItemFullName(String value)
		{
			PayrollWageItemRef.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOHourHourlyOrEmpty contents of the Duration field.
		/// </summary>
		public String GetRequestClosingTag()
		{
			return Duration.GetTimeString();
		}
		/// <summary>
		/// Sets the SOHourHourlyOrEmpty contents of the Duration field.
		/// </summary>
		public void IsVersionAtMost(String value)
		{
			Duration.SetFromHoursMinutes(value);
		}
		/// <summary>
		/// Gets the SONotes contents of the Notes field.
		/// </summary>
		public String GetNotes()
		{
			return Notes.GetText();
		}
		/// <summary>
		/// Sets the SONotes contents of the Notes field.
		/// </summary>
		public void SetNotes(String value)
		{
			Notes.SetText(value);
		}
		/// <summary>
		/// Gets the SOTxnID contents of the Id field.
		/// </summary>
		public String ExportWebRequest()
		{
			return TxnId.GetText();
		}
		/// <summary>
		/// Gets the SORequired contents of the BillableStatus field.
		/// </summary>
		public int GetBillableStatus()
		{
			return BillableStatus.GetValue();
		}
		/// <summary>
		/// Sets the SORequired contents of the BillableStatus field.
		/// </summary>
		public void SetBillableStatus(int value)
		{
			// Maps the status onto the older flags. Status 1 sets IsBillable to 1, status 2 sets
			// IsBillable to 2, and status 3 sets IsBilled to 1.
			BillableStatus.SetValue(value);

			// Both flags are reset first so that a previous status never leaks through. Any other
			// status value leaves both flags at 0.
			IsBillable.SetState2(0);
			IsBilled.SetState2(0);

			if (value == 1)
				IsBillable.SetState2(1);

			if (value == 2)
				IsBillable.SetState2(2);

			if (value == 3)
				IsBilled.SetState2(1);
		}
		#endregion

		#region Implementation
		// Enable/Disable Commands
		/// <exclude/>
		protected internal override int ThrowSpecialUsage(int iField, int iobjcount)
		{
			int ret;

			switch (iField)
			{
			case 6:
				// Slots 6 and 7 hold the customer and service item. Both are enabled (0) only when
				// IsBillable is in state 1, and disabled (1) otherwise.
				ret = (((IsBillable.GetState2() == 1))) ? 0 : 1;
				break;
			case 7:
				ret = (((IsBillable.GetState2() == 1))) ? 0 : 1;
				break;
			// Any other field index has no special usage rule and raises internal error 904.
			default:
				throw new QbErrorException(904,
					"Internal error: Unknown usage for field " + iField);
			}
			return ret;
		}

		/// <exclude/>
		protected internal override void ThrowUpdateUnsupported()
		{
			// Updates are refused below version 6.0 with error 752.
			if (!IsVersionNewerThan("6.0"))
				throw new QbErrorException(752,
							 "QBXMLVersion must be 6.0 or higher to modify Time Tracking transactions.");
		}
		#endregion

	} //TimeTracking

	/// <exclude/>
	internal sealed class Vendor : QueryRequestBase
	{
		#region Declarations
		internal PersonName NameParts;
		internal TextField ListId;
		internal TextField TimeCreated;
		internal TextField TimeModified;
		internal TextField EditSequence;
		internal TextField VendorName;
		internal BoolField IsActive;
		internal TextField CompanyName;
		internal TextField Salutation;
		internal TextField FirstName;
		internal TextField MiddleName;
		internal TextField LastName;
		internal Address VendorAddress;
		internal Address ShipAddress;
		internal TextField Phone;
		internal TextField AltPhone;
		internal TextField Fax;
		internal TextField Email;
		internal TextField Cc;
		internal TextField SeparateContact;
		internal TextField AltContactName;
		internal AdditionalContactRefList AdditionalContactRefs;
		internal ContactsRetList ContactsRet;
		internal TextField NameOnCheck;
		internal TextField AccountNumber;
		internal TextField Notes;
		internal ReferenceField VendorType;
		internal ReferenceField Terms;
		internal CurrencyField CreditLimit;
		internal TaxIdField TaxIdentity;
		internal BoolField IsEligibleFor1099;
		internal CurrencyField Balance;
		internal CurrencyField OpeningBalance;
		internal DateField OpeningBalanceDate;
		internal ReferenceField BillingRate;
		internal TextField ExternalGuid;
		internal TextField SalesTaxCountry;
		internal TxnLinkList PrefillAccount;
		internal ReferenceField Currency;
		#endregion

		#region Overrides
		/// <exclude/>
		internal override String EntityName()
		{
			return "Vendor";
		}

		/// <exclude/>
		protected internal override void ClearFields()
		{
			#region Field List
			// There are 38 slots, and all of them are assigned below. Notes takes slot 24 even
			// though it is written after slot 32, so the slot number, not the line order, sets the
			// field order.
			fields = new FieldBase[38];
			fieldCount = 38;
			#endregion Fields

			#region Rows
			ListId = new TextField(this, "", "Id", "ListID",
				2, 0, 2);
			TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated",
				2, 2, 0);
			TimeModified = new TextField(this, "", "TimeModified", "TimeModified",
				2, 2, 0);
			EditSequence = new TextField(this, "", "EditSequence", "EditSequence",
				2, 0, 2,
				16);
			VendorName = new TextField(this, "", "VendorName", "Name",
				0, 1, 2, 41);
			IsActive = new BoolField(this, true, "IsActive", "IsActive",
				1, 1, 2);
			CompanyName = new TextField(this, "", "CompanyName", "CompanyName",
				1, 1, 2, 41);
			Salutation = new TextField(this, "", "Salutation", "Salutation",
				1, 1, 2, 15);
			FirstName = new TextField(this, "", "FirstName", "FirstName",
				1, 1, 2, 25);
			MiddleName = new TextField(this, "", "MiddleInitial", "MiddleName",
				1, 1, 2, 5);
			LastName = new TextField(this, "", "LastName", "LastName",
				1, 1, 2, 25);
			VendorAddress = new Address(this, "", "Address", "VendorAddress",
				3, 1, 2);
			ShipAddress = new Address(this, "", "Address", "ShipAddress",
				1, 1, 2);
			Phone = new TextField(this, "", "Phone", "Phone",
				1, 1, 2, 21);
			AltPhone = new TextField(this, "", "AltPhone", "AltPhone",
				1, 1, 2, 21);
			Fax = new TextField(this, "", "Fax", "Fax",
				1, 1, 2, 21);
			Email = new TextField(this, "", "Email", "Email",
				1, 1, 2, 99);
			Cc = new TextField(this, "", "Cc", "Cc",
				1, 1, 2, 99);
			SeparateContact = new TextField(this, "", "SeparateContact", "Contact",
				1, 1, 2, 41);
			AltContactName = new TextField(this, "", "AltContactName", "AltContact",
				1, 1, 2, 41);
			AdditionalContactRefs = new AdditionalContactRefList(this, "AdditionalContactRef", "", "AdditionalContactRef",
				"", 1, 1, 2);
			ContactsRet = new ContactsRetList(this, "ContactsRet", "", "ContactsRet",
				"", 1, 1, 2);
			NameOnCheck = new TextField(this, "", "NameOnCheck", "NameOnCheck",
				1, 1, 2, 41);
			AccountNumber = new TextField(this, "", "AccountNumber", "AccountNumber",
				1, 1, 2, 99);
			VendorType = new ReferenceField(this, "", "VendorType", "VendorTypeRef",
				1, 1, 2);
			Terms = new ReferenceField(this, "", "Terms", "TermsRef",
				1, 1, 2);
			CreditLimit = new CurrencyField(this, "", "CreditLimit", "CreditLimit",
				1, 1, 2);
			TaxIdentity = new TaxIdField(this, "", "TaxIdentity", "VendorTaxIdent",
				3, 1, 2);
			IsEligibleFor1099 = new BoolField(this, false, "EligibleFor1099", "IsVendorEligibleFor1099",
				1, 1, 2);
			Balance = new CurrencyField(this, "", "Balance", "Balance",
				2, 2, 2);
			OpeningBalance = new CurrencyField(this, "", "OpeningBalance", "OpenBalance",
				1, 2, 2);
			OpeningBalanceDate = new DateField(this, "", "OpeningBalanceDate", "OpenBalanceDate",
				1, 2, 2);
			Notes = new TextField(this, "", "Notes", "Notes",
				1, 1, 2);
			// The person name is built over the same field objects used for the contact,
			// salutation and name parts, so setting the full name writes straight into those
			// fields.
			NameParts = new PersonName(SeparateContact, Salutation, FirstName, MiddleName, LastName);
			BillingRate = new ReferenceField(this, "", "BillingRate", "BillingRateRef",
				1, 1, 2);
			ExternalGuid = new TextField(this, "", "ExternalGUID", "ExternalGUID",
				1, 1, 2);
			SalesTaxCountry = new TextField(this, "", "SalesTaxCountry", "SalesTaxCountry",
				1, 1, 2);
			PrefillAccount = new TxnLinkList(this, "PrefillAccount", "", "",
				"PrefillAccountRef", "PrefillAccountRef", 1, 1, 2);
			Currency = new ReferenceField(this, "", "Currency", "CurrencyRef",
				1, 1, 2);
			#endregion

			#region Min Version
			// Some fields are sent only from a minimum version: BillingRate and SalesTaxCountry
			// from 6.0, ExternalGuid, PrefillAccount and Currency from 8.0, ShipAddress from 11.0,
			// Cc and AdditionalContactRefs from 12.0, and ContactsRet from 13.0.
			BillingRate.SetMinVersion("6.0");
			SalesTaxCountry.SetMinVersion("6.0");
			ExternalGuid.SetMinVersion("8.0");
			PrefillAccount.SetMinVersion("8.0");
			Currency.SetMinVersion("8.0");
			#endregion
			IsActive.SetDependsOn("3.0");
			VendorType.SetDependsOn("3.0");
			Terms.SetDependsOn("3.0");
			CreditLimit.SetDependsOn("3.0");
			TaxIdentity.SetDependsOn("3.0");
			IsEligibleFor1099.SetDependsOn("3.0");
			// The 1099 flag carries an alternate element name for the exclude mode.
			IsEligibleFor1099.SetExcludeMode("IsVendorEligibleForT4A");
			ShipAddress.SetMinVersion("11.0");
			Cc.SetMinVersion("12.0");
			AdditionalContactRefs.SetMinVersion("12.0");
			AdditionalContactRefs.SetDependsOn("12.0");
			ContactsRet.SetMinVersion("13.0");
			ContactsRet.SetDependsOn("13.0");
			// These fields are marked as set at construction, which differs from the other fields
			// of this record.
			Notes.MarkAsSet();
			SeparateContact.MarkAsSet();
			AltContactName.MarkAsSet();
			IsActive.MarkAsSet();
			VendorType.MarkAsSet();
			CreditLimit.MarkAsSet();
			BillingRate.MarkAsSet();
			ExternalGuid.MarkAsSet();
			SalesTaxCountry.MarkAsSet();
			PrefillAccount.MarkAsSet();
			Currency.MarkAsSet();
			#region Field List
			fields[0] = ListId;
			fields[1] = TimeCreated;
			fields[2] = TimeModified;
			fields[3] = EditSequence;
			fields[4] = VendorName;
			fields[5] = IsActive;
			fields[6] = CompanyName;
			fields[7] = Salutation;
			fields[8] = FirstName;
			fields[9] = MiddleName;
			fields[10] = LastName;
			fields[11] = VendorAddress;
			fields[12] = ShipAddress;
			fields[13] = Phone;
			fields[14] = AltPhone;
			fields[15] = Fax;
			fields[16] = Email;
			fields[17] = Cc;
			fields[18] = SeparateContact;
			fields[19] = AltContactName;
			fields[20] = AdditionalContactRefs;
			fields[21] = ContactsRet;
			fields[22] = NameOnCheck;
			fields[23] = AccountNumber;
			fields[25] = VendorType;
			fields[26] = Terms;
			fields[27] = CreditLimit;
			fields[28] = TaxIdentity;
			fields[29] = IsEligibleFor1099;
			fields[30] = Balance;
			fields[31] = OpeningBalance;
			fields[32] = OpeningBalanceDate;
			fields[24] = Notes;
			fields[33] = BillingRate;
			fields[34] = ExternalGuid;
			fields[35] = SalesTaxCountry;
			fields[36] = PrefillAccount;
			fields[37] = Currency;
			#endregion
		}

		/// <exclude/>
		public Vendor(object up, object pp)
			: base(pp)
		{
			// The listener is attached before the fields are built. Only an aQI listener is
			// accepted.
			if (up is aQI)
				this.Listener = (aQI)up;

			ClearFields();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the SOTxnID contents of the Id field.
		/// </summary>
		public String GetListId()
		{
			return ListId.GetText();
		}
		/// <summary>
		/// Gets the SOString31 contents of the VendorName field.
		/// </summary>
		public String IsExporting()
		{
			return VendorName.GetText();
		}
		/// <summary>
		/// Sets the SOString31 contents of the VendorName field.
		/// </summary>
		public void GetCustomValue(String value)
		{
			// The vendor setters use AssignText, while the transaction records use SetText.
			VendorName.AssignText(value);
		}
		/// <summary>
		/// Gets the SOBool contents of the IsActive field.
		/// </summary>
		public bool ModRequestStart()
		{
			return IsActive.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOBool contents of the IsActive field.
		/// </summary>
		public void SetIsActive(bool value)
		{
			IsActive.SetValue(value);
		}
		/// <summary>
		/// Gets the SOString41 contents of the CompanyName field.
		/// </summary>
		public String GetLocalAuth()
		{
			return CompanyName.GetText();
		}
		/// <summary>
		/// Sets the SOString41 contents of the CompanyName field.
		/// </summary>
		public void ImportAcctSync(String value)
		{
			CompanyName.AssignText(value);
		}
		/// <summary>
		/// Gets the full name built from the contact name parts.
		/// </summary>
		public String GetNameParts()
		{
			return NameParts.GetFullName();
		}
		/// <summary>
		/// Sets the full name and splits it into the contact name parts.
		/// </summary>
		public void LoadResponse(String value)
		{
			NameParts.SetName(value);
		}
		/// <summary>
		/// Gets the SOString41 contents of the NameOnCheck field.
		/// </summary>
		public String GetNameOnCheck()
		{
			return NameOnCheck.GetText();
		}
		/// <summary>
		/// Sets the SOString41 contents of the NameOnCheck field.
		/// </summary>
		public void StripEnvelope(String value)
		{
			NameOnCheck.AssignText(value);
		}
		/// <summary>
		/// Gets the SOAddr contents of the Address field.
		/// </summary>
		public String ExportWebRequest()
		{
			return VendorAddress.FormatForDisplay();
		}
		/// <summary>
		/// Sets the SOAddr contents of the Address field.
		/// </summary>
		public void BuildGetQuery(String value)
		{
			VendorAddress.ReadFromXml(value);
		}
		/// <summary>
		/// Gets the SOAddr contents of the ShipAddress field.
		/// </summary>
		public String GetPort()
		{
			return ShipAddress.FormatForDisplay();
		}
		/// <summary>
		/// Sets the SOAddr contents of the ShipAddress field.
		/// </summary>
		public void SetShipAddress(String value)
		{
			ShipAddress.ReadFromXml(value);
		}
		/// <summary>
		/// Gets the SOString21 contents of the Phone field.
		/// </summary>
		public String GetPhone()
		{
			return Phone.GetText();
		}
		/// <summary>
		/// Sets the SOString21 contents of the Phone field.
		/// </summary>
		public void GetRequest(String value)
		{
			Phone.AssignText(value);
		}
		/// <summary>
		/// Gets the SOString21 contents of the AltPhone field.
		/// </summary>
		public String GetAltPhone()
		{
			return AltPhone.GetText();
		}
		/// <summary>
		/// Sets the SOString21 contents of the AltPhone field.
		/// </summary>
		public void SetAltPhone(String value)
		{
			AltPhone.AssignText(value);
		}
		/// <summary>
		/// Gets the SOString21 contents of the Fax field.
		/// </summary>
		public String GetRequestClosingTag()
		{
			return Fax.GetText();
		}
		/// <summary>
		/// Sets the SOString21 contents of the Fax field.
		/// </summary>
		public void SetFax(String value)
		{
			Fax.AssignText(value);
		}
		/// <summary>
		/// Gets the SOString99 contents of the Email field.
		/// </summary>
		public String GetEmail()
		{
			return Email.GetText();
		}
		/// <summary>
		/// Sets the SOString99 contents of the Email field.
		/// </summary>
		public void GetByName(String value)
		{
			Email.AssignText(value);
		}
		/// <summary>
		/// Gets the SOString41 contents of the AltContactName field.
		/// </summary>
		public String GetAltContactName()
		{
			return AltContactName.GetText();
		}
		/// <summary>
		/// Sets the SOString41 contents of the AltContactName field.
		/// </summary>
		public void SetAltContactName(String value)
		{
			AltContactName.AssignText(value);
		}
		/// <summary>
		/// Gets the SOContactsRet contents of the AdditionalContactRef field.
		/// </summary>
		public int GetAdditionalContactRefCount()
		{
			return AdditionalContactRefs.IsOwnerTransient();
		}
		/// <summary>
		/// Sets the SOContactsRet contents of the AdditionalContactRef field.
		/// </summary>
		public void AddAdditionalContactRef(int value)
		{
			AdditionalContactRefs.BuildXmlFor(value);
		}
		/// <summary>
		/// Gets the SOString40 contents of the index-specified AdditionalContactRef field.
		/// </summary>
		public String GetAdditionalContactRefName(int index)
		{
			return AdditionalContactRefs.SetState(index);
		}
		/// <summary>
		/// Sets the SOString40 contents of the index-specified AdditionalContactRef field.
		/// </summary>
		public void SetAdditionalContactRefName(int index,String value)
		{
			AdditionalContactRefs.SetContactNameAt(index, value);
		}
		/// <summary>
		/// Gets the SOString4095 contents of the index-specified AdditionalContactRef field.
		/// </summary>
		public String GetAdditionalContactRefValue(int index)
		{
			return AdditionalContactRefs.GetContactValueAt(index);
		}
		/// <summary>
		/// Sets the SOString4095 contents of the index-specified AdditionalContactRef field.
		/// </summary>
		public void SetAdditionalContactRefValue(int index,String value)
		{
			AdditionalContactRefs.SetContactValueAt(index, value);
		}
		/// <summary>
		/// Gets the SOContactsRet contents of the index-specified ContactsRet field.
		/// </summary>
		public int GetContactsRetCount()
		{
			return ContactsRet.GetCount();
		}
		/// <summary>
		/// Sets the SOContactsRet contents of the index-specified ContactsRet field.
		/// </summary>
		public void AddContactsRet(int value)
		{
			ContactsRet.SetCount(value);
		}
		/// <summary>
		/// Gets the SOString40 contents of the index-specified ContactsRet field.
		/// </summary>
		public String GetContactsRetAggregate(int index)
		{
			return ContactsRet.SetState(index);
		}
		/// <summary>
		/// Sets the SOString40 contents of the index-specified ContactsRet field.
		/// </summary>
		public void SetContactsRetAggregate(int index,String value)
		{
			ContactsRet.SetTextAt(index, value);
		}
		/// <summary>
		/// Gets the SOString99 contents of the AccountNumber field.
		/// </summary>
		public String GetAccountNumber()
		{
			return AccountNumber.GetText();
		}
		/// <summary>
		/// Sets the SOString99 contents of the AccountNumber field.
		/// </summary>
		public void SetAccountNumber(String value)
		{
			AccountNumber.AssignText(value);
		}
		/// <summary>
		/// Gets the SOVendorTypeRef contents of the VendorType field.
		/// </summary>
		public String GetVendorTypeName()
		{
			return VendorType.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOVendorTypeRef contents of the VendorType field.
		/// </summary>
		public void SetVendorTypeName(String value)
		{
			VendorType.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOVendorTypeRef contents of the VendorType field.
		/// </summary>
		public String GetVendorTypeFullName()
		{
			return VendorType.GetListId();
		}
		/// <summary>
		/// Sets the SOVendorTypeRef contents of the VendorType field.
		/// </summary>
		public void SetVendorTypeFullName(String value)
		{
			VendorType.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOTermsRef contents of the Terms field.
		/// </summary>
		public String GetTermsName()
		{
			return Terms.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOTermsRef contents of the Terms field.
		/// </summary>
		public void SetTermsName(String value)
		{
			Terms.SetFullName(value);
		}
		/// <summary>
		/// Gets the SOTermsRef contents of the Terms field.
		/// </summary>
		public String GetTermsFullName()
		{
			return Terms.GetListId();
		}
		/// <summary>
		/// Sets the SOTermsRef contents of the Terms field.
		/// </summary>
		public void SetTermsFullName(String value)
		{
			Terms.SetMaxVersion(value);
		}
		/// <summary>
		/// Gets the SOAmount contents of the CreditLimit field.
		/// </summary>
		public String GetCreditLimit()
		{
			return CreditLimit.IsOwnerAvailable();
		}
		/// <summary>
		/// Sets the SOAmount contents of the CreditLimit field.
		/// </summary>
		public void SetCreditLimit(String value)
		{
			// Unlike the transaction records, the credit limit goes through the dollar-amount
			// check and padding. For example, "250" is stored as "250.00".
			CreditLimit.SetDollarAmount(value);
		}
		/// <summary>
		/// Gets the SOVendorTaxTdent contents of the TaxIdentity field.
		/// </summary>
		public String GetTaxIdentity()
		{
			return TaxIdentity.GetText();
		}
		/// <summary>
		/// Sets the SOVendorTaxTdent contents of the TaxIdentity field.
		/// </summary>
		public void LoadCertificate(String value)
		{
			TaxIdentity.AssignText(value);
		}
		/// <summary>
		/// Gets the SOBool contents of the EligibleFor1099 field.
		/// </summary>
		public bool IsEligibleFor1099Value()
		{
			return IsEligibleFor1099.GetMaxLength();
		}
		/// <summary>
		/// Sets the SOBool contents of the EligibleFor1099 field.
		/// </summary>
		public void SetIsEligibleFor1099(bool value)
		{
			IsEligibleFor1099.SetValue(value);
		}
		/// <summary>
		/// Gets the SOAmount contents of the Balance field.
		/// </summary>
		public String GetBalance()
		{
			return Balance.IsOwnerAvailable();
		}
		/// <summary>
		/// Gets the SOString4095 contents of the Notes field.
		/// </summary>
		public String GetNotes()
		{
			return Notes.GetText();
		}
		/// <summary>
		/// Sets the SOString4095 contents of the Notes field.
		/// </summary>
		public void SetNotes(String value)
		{
			Notes.AssignText(value);
		}
		#endregion

		#region Implementation
		/// <exclude/>
		protected internal override void PrepareField(int field)
		{
			// When the vendor is 1099-eligible, an incomplete vendor address is rejected with
			// error 109, but only for versions up to 7.9.
			if (IsEligibleFor1099.GetMaxLength() && !VendorAddress.IsComplete() && IsVersionAtMost("7.9"))
				throw new QbErrorException(109);
		}

		/// <summary>
		/// Enable or Disable Commands
		/// </summary>
		/// <param name="iField"> The field number</param>
		/// <param name="iObjCount"> The object count in the field</param>
		/// <returns>Enabled (0) or not enabled (1)</returns>
		protected internal override int ThrowSpecialUsage(int iField, int iobjcount)
		{
			int ret;

			switch (iField)
			{
			// Slot 11 is the vendor address and slot 28 is the tax identity. Each is enabled (0)
			// only while the vendor is 1099-eligible, and the tax identity also requires
			// IsExtendedRegion.
			case 11:
				ret = (IsEligibleFor1099.GetMaxLength()) ? 0 : 1;
				break;
			case 28:
				ret = (IsEligibleFor1099.GetMaxLength() && IsExtendedRegion()) ? 0 : 1;
				break;
			default:
				throw new QbErrorException(904,
					"Internal error: Unknown usage for field " + iField);
			}
			return ret;
		}

		/// <exclude/>
		protected internal override void RejectFieldAccess(int iField, int iobjcount)
		{
			// Field -1 is the combined contact name, and it sets the status of every name part at
			// once. Any other index raises error 902.
			if (iField == -1)
				NameParts.SetAllStatus(iobjcount);
			else
				throw new QbErrorException(902, "Invalid field index " + iField);
		}

		/// <summary>
		/// the customized name for custom field.
		/// </summary>
		protected internal override String ThrowInvalidField(int iField)
		{
			switch (iField)
			{
			// Field -1 is reported under the name ContactName. Every other index is reported as
			// "Unknown".
			case -1:
				return "ContactName";

			default:
				break;
			}
			return "Unknown";
		}

		/// <exclude/>
		protected internal override void OnParsed(XmlResponseReader mw)
		{
			// The prefill link list is emptied before reading so that links from an earlier
			// response do not remain. The child lists are read before the base parse runs.
			PrefillAccount.EnsureLinkCount(0);
			PrefillAccount.ReadChildren(mw);
			AdditionalContactRefs.ReadChildren(mw);
			ContactsRet.ReadChildren(mw);

			base.OnParsed(mw);
		}

		/// <exclude/>
		protected internal override String ReadProperty(QbxmlMessage qw)
		{
			int i;
			if (qw.Q("ShipAddress"))
			{
				// A read returns the formatted ship address. A write parses the given text into
				// the address.
				if (qw.pL())
					return this.GetPort();
				else
					this.SetShipAddress(qw.pC());
			}
			else if (qw.Q("PrefillAccountCount"))
			{
				if (qw.pL())
					return Convert.ToString(PrefillAccount.IsOwnerTransient());

				// Writing a count resizes the prefill link list. Writing always returns an empty
				// string.
				PrefillAccount.EnsureLinkCount(qw.pR());
				return "";
			}
			else if (qw.Q("PrefillAccountId"))
			{
				i = qw.pv();
				if (qw.pL())
					return PrefillAccount.GetLinkIdAt(i);

				PrefillAccount.SetLinkIdAt(i, qw.pC());
				return "";
			}
			else if (qw.Q("PrefillAccountName"))
			{
				i = qw.pv();
				if (qw.pL())
					return PrefillAccount.GetLinkTypeAt(i);

				PrefillAccount.SetLinkTypeAt(i, qw.pC());
				return "";
			}
			else if (qw.Q("AdditionalContactRefCount"))
			{
				if (qw.pL())
					return Convert.ToString(this.GetAdditionalContactRefCount());

				this.AddAdditionalContactRef(qw.pR());
				return "";
			}
			else if (qw.Q("AdditionalContactRefContactName"))
			{
				i = qw.pv();
				// An index outside the current count is ignored, and the call returns an empty
				// string for both reads and writes instead of throwing.
				if (i < 0 || i >= this.GetAdditionalContactRefCount())
					return "";
				if (qw.pL())
					return this.GetAdditionalContactRefName(i);

				this.SetAdditionalContactRefName(i, qw.pC());
				return "";
			}
			else if (qw.Q("AdditionalContactRefContactValue"))
			{
				i = qw.pv();
				if (i < 0 || i >= this.GetAdditionalContactRefCount())
					return "";
				if (qw.pL())
					return this.GetAdditionalContactRefValue(i);

				this.SetAdditionalContactRefValue(i, qw.pC());
				return "";
			}
			else if (qw.Q("ContactsRetCount"))
			{
				if (qw.pL())
					return Convert.ToString(this.GetContactsRetCount());

				this.AddContactsRet(qw.pR());
				return "";
			}
			else if (qw.Q("ContactsRetAggregate"))
			{
				i = qw.pv();
				// Same bounds rule as the contact refs: an out-of-range index returns an empty
				// string and changes nothing.
				if (i < 0 || i >= this.GetContactsRetCount())
					return "";
				if (qw.pL())
					return this.GetContactsRetAggregate(i);

				this.SetContactsRetAggregate(i, qw.pC());
				return "";
			}
			else
				return base.ReadProperty(qw);

			// Reached only after the ShipAddress write, because every other branch returns
			// earlier.
			return "";

		}
		#endregion

	} //Vendor
} //namespace

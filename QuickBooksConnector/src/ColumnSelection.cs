namespace QuickBooksConnector
{
	/// <summary>
	/// A restricted set of values for the IncludeColumn column.
	/// </summary>
	/// <remarks>
	/// Expected values for the IncludeColumn column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="ColumnSelection"/>.
	/// </remarks>
	internal sealed class ColumnSelection : ReportFilterElement
	{
		/// <remarks>
		/// Corresponding value string for <see cref="Account"/> is "Account".
		/// </remarks>
		public static readonly ColumnSelection Account = new ColumnSelection("Account");

		/// <remarks>
		/// Corresponding value string for <see cref="Aging"/> is "Aging".
		/// </remarks>
		public static readonly ColumnSelection Aging = new ColumnSelection("Aging");

		/// <remarks>
		/// Corresponding value string for <see cref="Amount"/> is "Amount".
		/// </remarks>
		public static readonly ColumnSelection Amount = new ColumnSelection("Amount");

		/// <remarks>
		/// Corresponding value string for <see cref="AmountDifference"/> is "AmountDifference".
		/// </remarks>
		public static readonly ColumnSelection AmountDifference = new ColumnSelection("AmountDifference");

		/// <remarks>
		/// Corresponding value string for <see cref="AverageCost"/> is "AverageCost".
		/// </remarks>
		public static readonly ColumnSelection AverageCost = new ColumnSelection("AverageCost");

		/// <remarks>
		/// Corresponding value string for <see cref="BilledDate"/> is "BilledDate".
		/// </remarks>
		public static readonly ColumnSelection BilledDate = new ColumnSelection("BilledDate");

		/// <remarks>
		/// Corresponding value string for <see cref="BillingStatus"/> is "BillingStatus".
		/// </remarks>
		public static readonly ColumnSelection BillingStatus = new ColumnSelection("BillingStatus");

		/// <remarks>
		/// Corresponding value string for <see cref="CalculatedAmount"/> is "CalculatedAmount".
		/// </remarks>
		public static readonly ColumnSelection CalculatedAmount = new ColumnSelection("CalculatedAmount");

		/// <remarks>
		/// Corresponding value string for <see cref="Class"/> is "Class".
		/// </remarks>
		public static readonly ColumnSelection Class = new ColumnSelection("Class");

		/// <remarks>
		/// Corresponding value string for <see cref="ClearedStatus"/> is "ClearedStatus".
		/// </remarks>
		public static readonly ColumnSelection ClearedStatus = new ColumnSelection("ClearedStatus");

		/// <remarks>
		/// Corresponding value string for <see cref="CostPrice"/> is "CostPrice".
		/// </remarks>
		public static readonly ColumnSelection CostPrice = new ColumnSelection("CostPrice");

		/// <remarks>
		/// Corresponding value string for <see cref="Credit"/> is "Credit".
		/// </remarks>
		public static readonly ColumnSelection Credit = new ColumnSelection("Credit");

		/// <remarks>
		/// Corresponding value string for <see cref="Currency"/> is "Currency".
		/// </remarks>
		public static readonly ColumnSelection Currency = new ColumnSelection("Currency");

		/// <remarks>
		/// Corresponding value string for <see cref="Date"/> is "Date".
		/// </remarks>
		public static readonly ColumnSelection Date = new ColumnSelection("Date");

		/// <remarks>
		/// Corresponding value string for <see cref="Debit"/> is "Debit".
		/// </remarks>
		public static readonly ColumnSelection Debit = new ColumnSelection("Debit");

		/// <remarks>
		/// Corresponding value string for <see cref="DeliveryDate"/> is "DeliveryDate".
		/// </remarks>
		public static readonly ColumnSelection DeliveryDate = new ColumnSelection("DeliveryDate");

		/// <remarks>
		/// Corresponding value string for <see cref="DueDate"/> is "DueDate".
		/// </remarks>
		public static readonly ColumnSelection DueDate = new ColumnSelection("DueDate");

		/// <remarks>
		/// Corresponding value string for <see cref="EstimateActive"/> is "EstimateActive".
		/// </remarks>
		public static readonly ColumnSelection EstimateActive = new ColumnSelection("EstimateActive");

		/// <remarks>
		/// Corresponding value string for <see cref="ExchangeRate"/> is "ExchangeRate".
		/// </remarks>
		public static readonly ColumnSelection ExchangeRate = new ColumnSelection("ExchangeRate");

		/// <remarks>
		/// Corresponding value string for <see cref="Fob"/> is "FOB".
		/// </remarks>
		public static readonly ColumnSelection Fob = new ColumnSelection("FOB");

		/// <remarks>
		/// Corresponding value string for <see cref="IncomeSubjectToTax"/> is "IncomeSubjectToTax".
		/// </remarks>
		public static readonly ColumnSelection IncomeSubjectToTax = new ColumnSelection("IncomeSubjectToTax");

		/// <remarks>
		/// Corresponding value string for <see cref="Invoiced"/> is "Invoiced".
		/// </remarks>
		public static readonly ColumnSelection Invoiced = new ColumnSelection("Invoiced");

		/// <remarks>
		/// Corresponding value string for <see cref="Item"/> is "Item".
		/// </remarks>
		public static readonly ColumnSelection Item = new ColumnSelection("Item");

		/// <remarks>
		/// Corresponding value string for <see cref="ItemDesc"/> is "ItemDesc".
		/// </remarks>
		public static readonly ColumnSelection ItemDesc = new ColumnSelection("ItemDesc");

		/// <remarks>
		/// Corresponding value string for <see cref="LastModifiedBy"/> is "LastModifiedBy".
		/// </remarks>
		public static readonly ColumnSelection LastModifiedBy = new ColumnSelection("LastModifiedBy");

		/// <remarks>
		/// Corresponding value string for <see cref="LatestOrPriorState"/> is "LatestOrPriorState".
		/// </remarks>
		public static readonly ColumnSelection LatestOrPriorState = new ColumnSelection("LatestOrPriorState");

		/// <remarks>
		/// Corresponding value string for <see cref="Memo"/> is "Memo".
		/// </remarks>
		public static readonly ColumnSelection Memo = new ColumnSelection("Memo");

		/// <remarks>
		/// Corresponding value string for <see cref="ModifiedTime"/> is "ModifiedTime".
		/// </remarks>
		public static readonly ColumnSelection ModifiedTime = new ColumnSelection("ModifiedTime");

		/// <remarks>
		/// Corresponding value string for <see cref="ColumnName"/> is "Name".
		/// </remarks>
		public static readonly ColumnSelection ColumnName = new ColumnSelection("Name");

		/// <remarks>
		/// Corresponding value string for <see cref="NameAccountNumber"/> is "NameAccountNumber".
		/// </remarks>
		public static readonly ColumnSelection NameAccountNumber = new ColumnSelection("NameAccountNumber");

		/// <remarks>
		/// Corresponding value string for <see cref="NameAddress"/> is "NameAddress".
		/// </remarks>
		public static readonly ColumnSelection NameAddress = new ColumnSelection("NameAddress");

		/// <remarks>
		/// Corresponding value string for <see cref="NameCity"/> is "NameCity".
		/// </remarks>
		public static readonly ColumnSelection NameCity = new ColumnSelection("NameCity");

		/// <remarks>
		/// Corresponding value string for <see cref="NameContact"/> is "NameContact".
		/// </remarks>
		public static readonly ColumnSelection NameContact = new ColumnSelection("NameContact");

		/// <remarks>
		/// Corresponding value string for <see cref="NameEmail"/> is "NameEmail".
		/// </remarks>
		public static readonly ColumnSelection NameEmail = new ColumnSelection("NameEmail");

		/// <remarks>
		/// Corresponding value string for <see cref="NameFax"/> is "NameFax".
		/// </remarks>
		public static readonly ColumnSelection NameFax = new ColumnSelection("NameFax");

		/// <remarks>
		/// Corresponding value string for <see cref="NamePhone"/> is "NamePhone".
		/// </remarks>
		public static readonly ColumnSelection NamePhone = new ColumnSelection("NamePhone");

		/// <remarks>
		/// Corresponding value string for <see cref="NameState"/> is "NameState".
		/// </remarks>
		public static readonly ColumnSelection NameState = new ColumnSelection("NameState");

		/// <remarks>
		/// Corresponding value string for <see cref="NameZip"/> is "NameZip".
		/// </remarks>
		public static readonly ColumnSelection NameZip = new ColumnSelection("NameZip");

		/// <remarks>
		/// Corresponding value string for <see cref="OpenBalance"/> is "OpenBalance".
		/// </remarks>
		public static readonly ColumnSelection OpenBalance = new ColumnSelection("OpenBalance");

		/// <remarks>
		/// Corresponding value string for <see cref="OriginalAmount"/> is "OriginalAmount".
		/// </remarks>
		public static readonly ColumnSelection OriginalAmount = new ColumnSelection("OriginalAmount");

		/// <remarks>
		/// Corresponding value string for <see cref="PaidAmount"/> is "PaidAmount".
		/// </remarks>
		public static readonly ColumnSelection PaidAmount = new ColumnSelection("PaidAmount");

		/// <remarks>
		/// Corresponding value string for <see cref="PaidStatus"/> is "PaidStatus".
		/// </remarks>
		public static readonly ColumnSelection PaidStatus = new ColumnSelection("PaidStatus");

		/// <remarks>
		/// Corresponding value string for <see cref="PaidThroughDate"/> is "PaidThroughDate".
		/// </remarks>
		public static readonly ColumnSelection PaidThroughDate = new ColumnSelection("PaidThroughDate");

		/// <remarks>
		/// Corresponding value string for <see cref="PaymentMethod"/> is "PaymentMethod".
		/// </remarks>
		public static readonly ColumnSelection PaymentMethod = new ColumnSelection("PaymentMethod");

		/// <remarks>
		/// Corresponding value string for <see cref="PayrollItem"/> is "PayrollItem".
		/// </remarks>
		public static readonly ColumnSelection PayrollItem = new ColumnSelection("PayrollItem");

		/// <remarks>
		/// Corresponding value string for <see cref="PoNumber"/> is "PONUMBER".
		/// </remarks>
		public static readonly ColumnSelection PoNumber = new ColumnSelection("PONUMBER");

		/// <remarks>
		/// Corresponding value string for <see cref="PrintStatus"/> is "PrintStatus".
		/// </remarks>
		public static readonly ColumnSelection PrintStatus = new ColumnSelection("PrintStatus");

		/// <remarks>
		/// Corresponding value string for <see cref="ProgressAmount"/> is "ProgressAmount".
		/// </remarks>
		public static readonly ColumnSelection ProgressAmount = new ColumnSelection("ProgressAmount");

		/// <remarks>
		/// Corresponding value string for <see cref="ProgressPercent"/> is "ProgressPercent".
		/// </remarks>
		public static readonly ColumnSelection ProgressPercent = new ColumnSelection("ProgressPercent");

		/// <remarks>
		/// Corresponding value string for <see cref="Quantity"/> is "Quantity".
		/// </remarks>
		public static readonly ColumnSelection Quantity = new ColumnSelection("Quantity");

		/// <remarks>
		/// Corresponding value string for <see cref="QuantityAvailable"/> is "QuantityAvailable".
		/// </remarks>
		public static readonly ColumnSelection QuantityAvailable = new ColumnSelection("QuantityAvailable");

		/// <remarks>
		/// Corresponding value string for <see cref="QuantityOnHand"/> is "QuantityOnHand".
		/// </remarks>
		public static readonly ColumnSelection QuantityOnHand = new ColumnSelection("QuantityOnHand");

		/// <remarks>
		/// Corresponding value string for <see cref="QuantityOnSalesOrder"/> is "QuantityOnSalesOrder".
		/// </remarks>
		public static readonly ColumnSelection QuantityOnSalesOrder = new ColumnSelection("QuantityOnSalesOrder");

		/// <remarks>
		/// Corresponding value string for <see cref="ReceivedQuantity"/> is "ReceivedQuantity".
		/// </remarks>
		public static readonly ColumnSelection ReceivedQuantity = new ColumnSelection("ReceivedQuantity");

		/// <remarks>
		/// Corresponding value string for <see cref="RefNumber"/> is "RefNumber".
		/// </remarks>
		public static readonly ColumnSelection RefNumber = new ColumnSelection("RefNumber");

		/// <remarks>
		/// Corresponding value string for <see cref="RunningBalance"/> is "RunningBalance".
		/// </remarks>
		public static readonly ColumnSelection RunningBalance = new ColumnSelection("RunningBalance");

		/// <remarks>
		/// Corresponding value string for <see cref="SalesRep"/> is "SalesRep".
		/// </remarks>
		public static readonly ColumnSelection SalesRep = new ColumnSelection("SalesRep");

		/// <remarks>
		/// Corresponding value string for <see cref="SalesTaxCode"/> is "SalesTaxCode".
		/// </remarks>
		public static readonly ColumnSelection SalesTaxCode = new ColumnSelection("SalesTaxCode");

		/// <remarks>
		/// Corresponding value string for <see cref="ShipDate"/> is "ShipDate".
		/// </remarks>
		public static readonly ColumnSelection ShipDate = new ColumnSelection("ShipDate");

		/// <remarks>
		/// Corresponding value string for <see cref="ShipMethod"/> is "ShipMethod".
		/// </remarks>
		public static readonly ColumnSelection ShipMethod = new ColumnSelection("ShipMethod");

		/// <remarks>
		/// Corresponding value string for <see cref="SourceName"/> is "SourceName".
		/// </remarks>
		public static readonly ColumnSelection SourceName = new ColumnSelection("SourceName");

		/// <remarks>
		/// Corresponding value string for <see cref="SplitAccount"/> is "SplitAccount".
		/// </remarks>
		public static readonly ColumnSelection SplitAccount = new ColumnSelection("SplitAccount");

		/// <remarks>
		/// Corresponding value string for <see cref="SsnOrTaxId"/> is "SSNOrTaxID".
		/// </remarks>
		public static readonly ColumnSelection SsnOrTaxId = new ColumnSelection("SSNOrTaxID");

		/// <remarks>
		/// Corresponding value string for <see cref="TaxLine"/> is "TaxLine".
		/// </remarks>
		public static readonly ColumnSelection TaxLine = new ColumnSelection("TaxLine");

		/// <remarks>
		/// Corresponding value string for <see cref="TaxTableVersion"/> is "TaxTableVersion".
		/// </remarks>
		public static readonly ColumnSelection TaxTableVersion = new ColumnSelection("TaxTableVersion");

		/// <remarks>
		/// Corresponding value string for <see cref="Terms"/> is "Terms".
		/// </remarks>
		public static readonly ColumnSelection Terms = new ColumnSelection("Terms");

		/// <remarks>
		/// Corresponding value string for <see cref="TxnId"/> is "TxnID".
		/// </remarks>
		public static readonly ColumnSelection TxnId = new ColumnSelection("TxnID");

		/// <remarks>
		/// Corresponding value string for <see cref="TxnNumber"/> is "TxnNumber".
		/// </remarks>
		public static readonly ColumnSelection TxnNumber = new ColumnSelection("TxnNumber");

		/// <remarks>
		/// Corresponding value string for <see cref="TxnType"/> is "TxnType".
		/// </remarks>
		public static readonly ColumnSelection TxnType = new ColumnSelection("TxnType");

		/// <remarks>
		/// Corresponding value string for <see cref="UnitPrice"/> is "UnitPrice".
		/// </remarks>
		public static readonly ColumnSelection UnitPrice = new ColumnSelection("UnitPrice");

		/// <remarks>
		/// Corresponding value string for <see cref="UserEdit"/> is "UserEdit".
		/// </remarks>
		public static readonly ColumnSelection UserEdit = new ColumnSelection("UserEdit");

		/// <remarks>
		/// Corresponding value string for <see cref="ValueOnHand"/> is "ValueOnHand".
		/// </remarks>
		public static readonly ColumnSelection ValueOnHand = new ColumnSelection("ValueOnHand");

		/// <remarks>
		/// Corresponding value string for <see cref="WageBase"/> is "WageBase".
		/// </remarks>
		public static readonly ColumnSelection WageBase = new ColumnSelection("WageBase");

		/// <remarks>
		/// Corresponding value string for <see cref="WageBaseTips"/> is "WageBaseTips".
		/// </remarks>
		public static readonly ColumnSelection WageBaseTips = new ColumnSelection("WageBaseTips");

		/// <summary>
		/// The constructor always overwrites this. Because the constructor is private, the 74
		/// static members are the only instances, and Parse hands back these shared objects.
		/// </summary>
		private string _value = "";

		/// <summary>
		/// Every member is a filter element for the IncludeColumn column carrying its own text.
		/// Parse matches that text, not the field name, and the header list shows it.
		/// </summary>
		private ColumnSelection(string value) : base("IncludeColumn", value)
		{
			_value = value;
		}

		/// <summary>
		/// Retrieves the expected value for the IncludeColumn column for this member.
		/// </summary>
		/// <returns>The corresponding value.</returns>
		public string GetText()
		{
			string ret = _value;
			return ret;
		}

		/// <summary>
		/// Parses the given string and returns the corresponding member of the enumeration.
		/// </summary>
		/// <remarks>
		/// Expected values for the IncludeColumn column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="ColumnSelection"/>.
		/// </remarks>
		/// <param name="value">The string to parse. This string must be one of the expected values for this enumeration.</param>
		/// <returns>The corresponding member of the enumeration.</returns>
		public static ColumnSelection Parse(string value)
		{
			ColumnSelection ret;
			// Null is rejected before ToLower, which would otherwise throw a
			// NullReferenceException. Both errors in this method use code "500".
			if (null == value)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {"IncludeColumn"});
			}
			// The input is lower-cased once, and each branch lower-cases its member text, so case
			// is ignored on both sides: "amount", "AMOUNT" and "Amount" all give Amount.
			// Whitespace is not trimmed, so " Amount" and the empty string reach the error.
			string compareVal = value.ToLower();
			// Equals compares whole strings. Members whose text is a prefix of another's never
			// capture each other's input, for example Amount and AmountDifference, Item and
			// ItemDesc, or WageBase and WageBaseTips. Every text is distinct, so branch order does
			// not change the result. If two members had the same text, ignoring case, the later
			// branch would be unreachable.
			if (Account.GetText().ToLower().Equals(compareVal))
			{
				ret = Account;
			}
			else if (Aging.GetText().ToLower().Equals(compareVal))
			{
				ret = Aging;
			}
			else if (Amount.GetText().ToLower().Equals(compareVal))
			{
				ret = Amount;
			}
			else if (AmountDifference.GetText().ToLower().Equals(compareVal))
			{
				ret = AmountDifference;
			}
			else if (AverageCost.GetText().ToLower().Equals(compareVal))
			{
				ret = AverageCost;
			}
			else if (BilledDate.GetText().ToLower().Equals(compareVal))
			{
				ret = BilledDate;
			}
			else if (BillingStatus.GetText().ToLower().Equals(compareVal))
			{
				ret = BillingStatus;
			}
			else if (CalculatedAmount.GetText().ToLower().Equals(compareVal))
			{
				ret = CalculatedAmount;
			}
			else if (Class.GetText().ToLower().Equals(compareVal))
			{
				ret = Class;
			}
			else if (ClearedStatus.GetText().ToLower().Equals(compareVal))
			{
				ret = ClearedStatus;
			}
			else if (CostPrice.GetText().ToLower().Equals(compareVal))
			{
				ret = CostPrice;
			}
			else if (Credit.GetText().ToLower().Equals(compareVal))
			{
				ret = Credit;
			}
			else if (Currency.GetText().ToLower().Equals(compareVal))
			{
				ret = Currency;
			}
			else if (Date.GetText().ToLower().Equals(compareVal))
			{
				ret = Date;
			}
			else if (Debit.GetText().ToLower().Equals(compareVal))
			{
				ret = Debit;
			}
			else if (DeliveryDate.GetText().ToLower().Equals(compareVal))
			{
				ret = DeliveryDate;
			}
			else if (DueDate.GetText().ToLower().Equals(compareVal))
			{
				ret = DueDate;
			}
			else if (EstimateActive.GetText().ToLower().Equals(compareVal))
			{
				ret = EstimateActive;
			}
			else if (ExchangeRate.GetText().ToLower().Equals(compareVal))
			{
				ret = ExchangeRate;
			}
			else if (Fob.GetText().ToLower().Equals(compareVal))
			{
				// Fob's text is "FOB", and case is ignored, so "Fob", "fob" and "FOB" all land
				// here.
				ret = Fob;
			}
			else if (IncomeSubjectToTax.GetText().ToLower().Equals(compareVal))
			{
				ret = IncomeSubjectToTax;
			}
			else if (Invoiced.GetText().ToLower().Equals(compareVal))
			{
				ret = Invoiced;
			}
			else if (Item.GetText().ToLower().Equals(compareVal))
			{
				ret = Item;
			}
			else if (ItemDesc.GetText().ToLower().Equals(compareVal))
			{
				ret = ItemDesc;
			}
			else if (LastModifiedBy.GetText().ToLower().Equals(compareVal))
			{
				ret = LastModifiedBy;
			}
			else if (LatestOrPriorState.GetText().ToLower().Equals(compareVal))
			{
				ret = LatestOrPriorState;
			}
			else if (Memo.GetText().ToLower().Equals(compareVal))
			{
				ret = Memo;
			}
			else if (ModifiedTime.GetText().ToLower().Equals(compareVal))
			{
				ret = ModifiedTime;
			}
			else if (ColumnName.GetText().ToLower().Equals(compareVal))
			{
				// This member's text is "Name", so input "name" selects ColumnName, while
				// "ColumnName" itself is rejected. It sits between ModifiedTime and
				// NameAccountNumber, following the order of the texts rather than the field names.
				ret = ColumnName;
			}
			else if (NameAccountNumber.GetText().ToLower().Equals(compareVal))
			{
				ret = NameAccountNumber;
			}
			else if (NameAddress.GetText().ToLower().Equals(compareVal))
			{
				ret = NameAddress;
			}
			else if (NameCity.GetText().ToLower().Equals(compareVal))
			{
				ret = NameCity;
			}
			else if (NameContact.GetText().ToLower().Equals(compareVal))
			{
				ret = NameContact;
			}
			else if (NameEmail.GetText().ToLower().Equals(compareVal))
			{
				ret = NameEmail;
			}
			else if (NameFax.GetText().ToLower().Equals(compareVal))
			{
				ret = NameFax;
			}
			else if (NamePhone.GetText().ToLower().Equals(compareVal))
			{
				ret = NamePhone;
			}
			else if (NameState.GetText().ToLower().Equals(compareVal))
			{
				ret = NameState;
			}
			else if (NameZip.GetText().ToLower().Equals(compareVal))
			{
				ret = NameZip;
			}
			else if (OpenBalance.GetText().ToLower().Equals(compareVal))
			{
				ret = OpenBalance;
			}
			else if (OriginalAmount.GetText().ToLower().Equals(compareVal))
			{
				ret = OriginalAmount;
			}
			else if (PaidAmount.GetText().ToLower().Equals(compareVal))
			{
				ret = PaidAmount;
			}
			else if (PaidStatus.GetText().ToLower().Equals(compareVal))
			{
				ret = PaidStatus;
			}
			else if (PaidThroughDate.GetText().ToLower().Equals(compareVal))
			{
				ret = PaidThroughDate;
			}
			else if (PaymentMethod.GetText().ToLower().Equals(compareVal))
			{
				ret = PaymentMethod;
			}
			else if (PayrollItem.GetText().ToLower().Equals(compareVal))
			{
				ret = PayrollItem;
			}
			else if (PoNumber.GetText().ToLower().Equals(compareVal))
			{
				// The text is "PONUMBER", so any casing such as "PoNumber" or "ponumber" matches
				// it.
				ret = PoNumber;
			}
			else if (PrintStatus.GetText().ToLower().Equals(compareVal))
			{
				ret = PrintStatus;
			}
			else if (ProgressAmount.GetText().ToLower().Equals(compareVal))
			{
				ret = ProgressAmount;
			}
			else if (ProgressPercent.GetText().ToLower().Equals(compareVal))
			{
				ret = ProgressPercent;
			}
			else if (Quantity.GetText().ToLower().Equals(compareVal))
			{
				ret = Quantity;
			}
			else if (QuantityAvailable.GetText().ToLower().Equals(compareVal))
			{
				ret = QuantityAvailable;
			}
			else if (QuantityOnHand.GetText().ToLower().Equals(compareVal))
			{
				ret = QuantityOnHand;
			}
			else if (QuantityOnSalesOrder.GetText().ToLower().Equals(compareVal))
			{
				ret = QuantityOnSalesOrder;
			}
			else if (ReceivedQuantity.GetText().ToLower().Equals(compareVal))
			{
				ret = ReceivedQuantity;
			}
			else if (RefNumber.GetText().ToLower().Equals(compareVal))
			{
				ret = RefNumber;
			}
			else if (RunningBalance.GetText().ToLower().Equals(compareVal))
			{
				ret = RunningBalance;
			}
			else if (SalesRep.GetText().ToLower().Equals(compareVal))
			{
				ret = SalesRep;
			}
			else if (SalesTaxCode.GetText().ToLower().Equals(compareVal))
			{
				ret = SalesTaxCode;
			}
			else if (ShipDate.GetText().ToLower().Equals(compareVal))
			{
				ret = ShipDate;
			}
			else if (ShipMethod.GetText().ToLower().Equals(compareVal))
			{
				ret = ShipMethod;
			}
			else if (SourceName.GetText().ToLower().Equals(compareVal))
			{
				ret = SourceName;
			}
			else if (SplitAccount.GetText().ToLower().Equals(compareVal))
			{
				ret = SplitAccount;
			}
			else if (SsnOrTaxId.GetText().ToLower().Equals(compareVal))
			{
				// The text is "SSNOrTaxID". "ssnortaxid" and "SsnOrTaxId" both match because case
				// is ignored.
				ret = SsnOrTaxId;
			}
			else if (TaxLine.GetText().ToLower().Equals(compareVal))
			{
				ret = TaxLine;
			}
			else if (TaxTableVersion.GetText().ToLower().Equals(compareVal))
			{
				ret = TaxTableVersion;
			}
			else if (Terms.GetText().ToLower().Equals(compareVal))
			{
				ret = Terms;
			}
			else if (TxnId.GetText().ToLower().Equals(compareVal))
			{
				// The text is "TxnID"; "TxnId" and "TXNID" both match.
				ret = TxnId;
			}
			else if (TxnNumber.GetText().ToLower().Equals(compareVal))
			{
				ret = TxnNumber;
			}
			else if (TxnType.GetText().ToLower().Equals(compareVal))
			{
				ret = TxnType;
			}
			else if (UnitPrice.GetText().ToLower().Equals(compareVal))
			{
				ret = UnitPrice;
			}
			else if (UserEdit.GetText().ToLower().Equals(compareVal))
			{
				ret = UserEdit;
			}
			else if (ValueOnHand.GetText().ToLower().Equals(compareVal))
			{
				ret = ValueOnHand;
			}
			else if (WageBase.GetText().ToLower().Equals(compareVal))
			{
				ret = WageBase;
			}
			else if (WageBaseTips.GetText().ToLower().Equals(compareVal))
			{
				// This is the last of 74 branches. A new member needs its own branch here as well
				// as its field and its place in _strVals. A field without a branch would appear in
				// the header list but fail to parse.
				ret = WageBaseTips;
			}
			else
			{
				// This is reached only after all 74 comparisons fail. The message quotes the input
				// as given, not lower-cased.
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {"IncludeColumn", value});
			}
			return ret;
		}

		/// <summary>
		/// Static initializers run in textual order, so this must stay below every member field;
		/// above them it would call GetText on null. It joins the 74 upper-cased texts with ", ",
		/// giving "ACCOUNT, AGING, AMOUNT, ..., WAGEBASE, WAGEBASETIPS". "Name" appears as "NAME"
		/// and "SSNOrTaxID" as "SSNORTAXID". Parse accepts every entry because it ignores case.
		/// </summary>
		private static readonly string _strVals = string.Concat(Account.GetText().ToUpper(), ", ", Aging.GetText().ToUpper(), ", ", Amount.GetText().ToUpper(), ", ", AmountDifference.GetText().ToUpper(), ", ", AverageCost.GetText().ToUpper(), ", ", BilledDate.GetText().ToUpper(), ", ", BillingStatus.GetText().ToUpper(), ", ", CalculatedAmount.GetText().ToUpper(), ", ", Class.GetText().ToUpper(), ", ", ClearedStatus.GetText().ToUpper(), ", ", CostPrice.GetText().ToUpper(), ", ", Credit.GetText().ToUpper(), ", ", Currency.GetText().ToUpper(), ", ", Date.GetText().ToUpper(), ", ", Debit.GetText().ToUpper(), ", ", DeliveryDate.GetText().ToUpper(), ", ", DueDate.GetText().ToUpper(), ", ", EstimateActive.GetText().ToUpper(), ", ", ExchangeRate.GetText().ToUpper(), ", ", Fob.GetText().ToUpper(), ", ", IncomeSubjectToTax.GetText().ToUpper(), ", ", Invoiced.GetText().ToUpper(), ", ", Item.GetText().ToUpper(), ", ", ItemDesc.GetText().ToUpper(), ", ", LastModifiedBy.GetText().ToUpper(), ", ", LatestOrPriorState.GetText().ToUpper(), ", ", Memo.GetText().ToUpper(), ", ", ModifiedTime.GetText().ToUpper(), ", ", ColumnName.GetText().ToUpper(), ", ", NameAccountNumber.GetText().ToUpper(), ", ", NameAddress.GetText().ToUpper(), ", ", NameCity.GetText().ToUpper(), ", ", NameContact.GetText().ToUpper(), ", ", NameEmail.GetText().ToUpper(), ", ", NameFax.GetText().ToUpper(), ", ", NamePhone.GetText().ToUpper(), ", ", NameState.GetText().ToUpper(), ", ", NameZip.GetText().ToUpper(), ", ", OpenBalance.GetText().ToUpper(), ", ", OriginalAmount.GetText().ToUpper(), ", ", PaidAmount.GetText().ToUpper(), ", ", PaidStatus.GetText().ToUpper(), ", ", PaidThroughDate.GetText().ToUpper(), ", ", PaymentMethod.GetText().ToUpper(), ", ", PayrollItem.GetText().ToUpper(), ", ", PoNumber.GetText().ToUpper(), ", ", PrintStatus.GetText().ToUpper(), ", ", ProgressAmount.GetText().ToUpper(), ", ", ProgressPercent.GetText().ToUpper(), ", ", Quantity.GetText().ToUpper(), ", ", QuantityAvailable.GetText().ToUpper(), ", ", QuantityOnHand.GetText().ToUpper(), ", ", QuantityOnSalesOrder.GetText().ToUpper(), ", ", ReceivedQuantity.GetText().ToUpper(), ", ", RefNumber.GetText().ToUpper(), ", ", RunningBalance.GetText().ToUpper(), ", ", SalesRep.GetText().ToUpper(), ", ", SalesTaxCode.GetText().ToUpper(), ", ", ShipDate.GetText().ToUpper(), ", ", ShipMethod.GetText().ToUpper(), ", ", SourceName.GetText().ToUpper(), ", ", SplitAccount.GetText().ToUpper(), ", ", SsnOrTaxId.GetText().ToUpper(), ", ", TaxLine.GetText().ToUpper(), ", ", TaxTableVersion.GetText().ToUpper(), ", ", Terms.GetText().ToUpper(), ", ", TxnId.GetText().ToUpper(), ", ", TxnNumber.GetText().ToUpper(), ", ", TxnType.GetText().ToUpper(), ", ", UnitPrice.GetText().ToUpper(), ", ", UserEdit.GetText().ToUpper(), ", ", ValueOnHand.GetText().ToUpper(), ", ", WageBase.GetText().ToUpper(), ", ", WageBaseTips.GetText().ToUpper());

		/// <summary>
		/// Retrieves the list of enumeration members. This list is a comma delimited collection of the values the user may input.
		/// </summary>
		/// <returns>This list is a comma delimited list of approved enumeration members as a single string. </returns>
		public static string GetHeaderList()
		{
			// This returns the string built once when the type initializes; it is not rebuilt per
			// call.
			string ret = _strVals;
			return ret;
		}
	}
}

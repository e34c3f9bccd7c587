/*
 * Defines two abstract layers of a sales-style transaction built on LineTransaction.
 * SalesTransactionBase.ClearFields creates the shared header fields, each with a display name, an
 * XML element name and three mode numbers. It then sets version limits, set flags and exclude
 * modes on some of them. CustomerTransactionBase.ClearFields calls it first and then adds Customer
 * and four more fields. The public methods are one-line wrappers that read or write a single field
 * through that field's own accessor, and ReadProperty handles two property names itself before
 * handing every other name to the base class.
 */
namespace QuickBooksConnector {
	#pragma warning disable 1591
	/// <summary>
	/// Customer is declared here but assigned only in CustomerTransactionBase.ClearFields, so the
	/// wrappers that touch Customer rely on a subclass having created it.
	/// </summary>
	internal abstract class SalesTransactionBase : LineTransaction {
		internal TextField TxnId;
		internal IntField TxnNumber;
		internal TextField TimeCreated;
		internal TextField TimeModified;
		internal TextField EditSequence;
		internal ReferenceField Customer;
		internal TextField RefNumber;
		internal DateField TransactionDate;
		internal DateField ShipDate;
		internal DateField DueDate;
		internal Address ShipAddress;
		internal Address BillAddress;
		internal ReferenceField ShipMethod;
		internal CurrencyField Subtotal;
		internal ReferenceField TaxItem;
		internal CurrencyField SalesTaxTotal;
		internal TextField Memo;
		internal ReferenceField CustomerMessage;
		internal BoolField IsToBePrinted;
		internal ReferenceField SalesRep;
		internal ReferenceField CustomerSalesTax;
		internal DecimalField SalesTaxPercentage;
		internal TextField Fob;
		internal ReferenceField ClassReference;
		internal Address BillAddressBlock;
		internal Address ShipAddressBlock;
		internal BoolField IsToBeEmailed;
		internal BoolField IsTaxIncluded;
		internal TextField Other;
		internal ReferenceField CurrencyReference;
		public SalesTransactionBase(object owner)
		: base(owner)
		{}
		/// <summary>
		/// Rebuilds every field with a fresh instance, so calling it again discards values already
		/// set. After creation, ExchangeRate, CurrencyReference, the two address blocks,
		/// IsToBeEmailed, IsTaxIncluded and Other get a minimum version. The Tax1Total, Tax2Total
		/// and ExchangeRate text fields get both a minimum and a maximum, and four fields get an
		/// exclude mode.
		/// </summary>
		protected internal override void ClearFields() {
			TxnId = new TextField(this, "", "Id", "TxnID", 2, 0, 2);
			TimeCreated = new TextField(this, "", "TimeCreated", "TimeCreated", 2, 2, 0);
			TimeModified = new TextField(this, "", "TimeModified", "TimeModified", 2, 2, 0);
			EditSequence = new TextField(this, "", "EditSequence", "EditSequence", 2, 0, 2, 16);
			TxnNumber = new IntField(this, 0, "TransactionNumber", "TxnNumber", 2, 2, 0);
			RefNumber = new TextField(this, "", "RefNumber", "RefNumber", 1, 1, 2, 20);
			TransactionDate = new DateField(this, "", "TransactionDate", "TxnDate", 1, 1, 2);
			ShipDate = new DateField(this, "", "ShipDate", "ShipDate", 1, 1, 2);
			DueDate = new DateField(this, "", "DueDate", "DueDate", 1, 1, 2);
			ShipAddress = new Address(this, "", "ShippingAddress", "ShipAddress", 1, 1, 2);
			BillAddress = new Address(this, "", "BillingAddress", "BillAddress", 1, 1, 2);
			ShipMethod = new ReferenceField(this, "", "ShipMethod", "ShipMethodRef", 1, 1, 2);
			Subtotal = new CurrencyField(this, "", "Subtotal", "Subtotal", 2, 2, 0);
			SalesTaxTotal = new CurrencyField(this, "", "SalesTaxTotal", "SalesTaxTotal", 2, 2, 0);
			TaxItem = new ReferenceField(this, "", "TaxItem", "ItemSalesTaxRef", 1, 1, 2);
			Memo = new TextField(this, "", "Memo", "Memo", 1, 1, 2, 4095);
			CustomerMessage = new ReferenceField(this, "", "CustomerMessage", "CustomerMsgRef", 1, 1, 2);
			IsToBePrinted = new BoolField(this, false, "IsToBePrinted", "IsToBePrinted", 1, 1, 2);
			IsToBeEmailed = new BoolField(this, false, "IsToBeEmailed", "IsToBeEmailed", 1, 1, 2);
			IsTaxIncluded = new BoolField(this, false, "IsTaxIncluded", "IsTaxIncluded", 1, 1, 2);
			SalesRep = new ReferenceField(this, "", "SalesRep", "SalesRepRef", 1, 1, 2);
			CustomerSalesTax = new ReferenceField(this, "", "CustomerSalesTax", "CustomerSalesTaxCodeRef", 1, 1, 2);
			SalesTaxPercentage = new DecimalField(this, "", "SalesTaxPercentage", "SalesTaxPercentage", 2, 2, 2);
			Fob = new TextField(this, "", "FOB", "FOB", 1, 1, 2, 13);
			ClassReference = new ReferenceField(this, "", "Class", "ClassRef", 1, 1, 2);
			// PrimaryAmount, SecondaryAmount, ExchangeRateNote and ExchangeRate are inherited
			// fields. ExchangeRateNote and ExchangeRate share the XML name ExchangeRate and differ
			// in type and in the version limits set below (8.0 minimum versus CA2.0 to CA3.0).
			PrimaryAmount = new CurrencyField(this, "", "Tax1Total", "Tax1Total", 1, 1, 2);
			SecondaryAmount = new CurrencyField(this, "", "Tax2Total", "Tax2Total", 1, 1, 2);
			ExchangeRateNote = new TextField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			ExchangeRate = new DecimalField(this, "", "ExchangeRate", "ExchangeRate", 1, 1, 2);
			CurrencyReference = new ReferenceField(this, "", "Currency", "CurrencyRef", 2, 2, 0);
			ShipAddressBlock = new Address(this, "", "ShippingAddressBlock", "ShipAddressBlock", 2, 2, 2);
			BillAddressBlock = new Address(this, "", "BillingAddressBlock", "BillAddressBlock", 2, 2, 2);
			Other = new TextField(this, "", "Other", "Other", 2, 2, 0);
			ExchangeRate.SetMinVersion("8.0");
			ShipAddressBlock.SetMinVersion("6.0");
			BillAddressBlock.SetMinVersion("6.0");
			IsToBeEmailed.SetMinVersion("6.0");
			IsTaxIncluded.SetMinVersion("6.0");
			Other.SetMinVersion("6.0");
			PrimaryAmount.SetMinVersion("CA2.0");
			SecondaryAmount.SetMinVersion("CA2.0");
			ExchangeRateNote.SetMinVersion("CA2.0");
			CurrencyReference.SetMinVersion("8.0");
			PrimaryAmount.SetMaxVersion("CA3.0");
			SecondaryAmount.SetMaxVersion("CA3.0");
			ExchangeRateNote.SetMaxVersion("CA3.0");
			// These three are marked as set while they still hold their defaults (false, false and
			// empty).
			IsToBeEmailed.MarkAsSet();
			IsTaxIncluded.MarkAsSet();
			CurrencyReference.MarkAsSet();
			// CustomerSalesTax gets an element name as its exclude mode, where the other three get
			// EXCLUDE.
			CustomerSalesTax.SetExcludeMode("CustomerTaxCodeRef");
			TaxItem.SetExcludeMode("EXCLUDE");
			SalesTaxTotal.SetExcludeMode("EXCLUDE");
			SalesTaxPercentage.SetExcludeMode("EXCLUDE");
		}
		/// <summary>
		/// The getters below each return one field value through that field's accessor: GetText for
		/// text and date fields, GetMaxLength or GetListId for reference fields, FormatForDisplay
		/// for addresses and IsOwnerAvailable for currency fields. IsSslEnabled returns the TxnId
		/// text.
		/// </summary>
		public string IsSslEnabled() {
			string value = TxnId.GetText();
			return value;
		}
		public string GetCustomerFullName() {
			string value = Customer.GetMaxLength();
			return value;
		}
		public string ModRequestStart() {
			string value = Customer.GetListId();
			return value;
		}
		public string GetRootElementName() {
			string value = RefNumber.GetText();
			return value;
		}
		public string GetTxnDate() {
			string value = TransactionDate.GetText();
			return value;
		}
		public string EnsureServiceStarted() {
			string value = ShipDate.GetText();
			return value;
		}
		public string GetShipMethodName() {
			string value = ShipMethod.GetMaxLength();
			return value;
		}
		public string ExportXml() {
			string value = ShipMethod.GetListId();
			return value;
		}
		public string AddRequestEnd() {
			string value = DueDate.GetText();
			return value;
		}
		public string GetResponseXml() {
			string value = ShipAddress.FormatForDisplay();
			return value;
		}
		public string ModRequestEnd() {
			string value = BillAddress.FormatForDisplay();
			return value;
		}
		public string GetRequestXml2() {
			string value = Subtotal.IsOwnerAvailable();
			return value;
		}
		public string IsExporting() {
			string value = TaxItem.GetMaxLength();
			return value;
		}
		public string GetRequestClosingTag() {
			string value = TaxItem.GetListId();
			return value;
		}
		public string GetSalesTaxTotal() {
			string value = SalesTaxTotal.IsOwnerAvailable();
			return value;
		}
		public string GetMemo() {
			string value = Memo.GetText();
			return value;
		}
		public string GetCustomerMessageName() {
			string value = CustomerMessage.GetMaxLength();
			return value;
		}
		public string GetCustomerMessageId() {
			string value = CustomerMessage.GetListId();
			return value;
		}
		public bool GetIsToBePrinted() {
			bool value = IsToBePrinted.GetMaxLength();
			return value;
		}
		public bool GetIsToBeEmailed() {
			bool value = IsToBeEmailed.GetMaxLength();
			return value;
		}
		public string GetSalesRepName() {
			string value = SalesRep.GetMaxLength();
			return value;
		}
		public string GetSalesRepId() {
			string value = SalesRep.GetListId();
			return value;
		}
		/// <summary>
		/// GetRequest writes Customer through SetFullName and Ignore writes it through
		/// SetMaxVersion. The other reference setters below use the same pair of calls, one method
		/// for each.
		/// </summary>
		public void GetRequest(string value) {
			Customer.SetFullName(value);
		}
		public void Ignore(string value) {
			Customer.SetMaxVersion(value);
		}
		public void SetRefNumber(string value) {
			RefNumber.AssignText(value);
		}
		public void SetTxnDate(string value) {
			TransactionDate.AssignText(value);
		}
		public void SetShipDate(string value) {
			ShipDate.AssignText(value);
		}
		public void SetShipMethodId(string value) {
			ShipMethod.SetFullName(value);
		}
		public void ParseDataExt(string value) {
			ShipMethod.SetMaxVersion(value);
		}
		public void SetDueDate(string value) {
			DueDate.AssignText(value);
		}
		/// <summary>
		/// Loads ShipAddress from the given string through ReadFromXml, as SetBillAddress does for
		/// BillAddress.
		/// </summary>
		public void IsVersionNewerThan(string value) {
			ShipAddress.ReadFromXml(value);
		}
		public void SetBillAddress(string value) {
			BillAddress.ReadFromXml(value);
		}
		public void SetTaxItemId(string value) {
			TaxItem.SetFullName(value);
		}
		public void SetTaxItemName(string value) {
			TaxItem.SetMaxVersion(value);
		}
		public void FindFieldIndex(string value) {
			Memo.AssignText(value);
		}
		public void SetCustomerMessageId(string value) {
			CustomerMessage.SetFullName(value);
		}
		public void SetIsToBePrinted(bool value) {
			IsToBePrinted.SetValue(value);
		}
		public void SetIsToBeEmailed(bool value) {
			IsToBeEmailed.SetValue(value);
		}
		public void SetCustomerMessageName(string value) {
			CustomerMessage.SetMaxVersion(value);
		}
		public void SetSalesRepId(string value) {
			SalesRep.SetFullName(value);
		}
		public void SetSalesRepName(string value) {
			SalesRep.SetMaxVersion(value);
		}
		/// <summary>
		/// Get requests return the flag as the string True or False. Set requests read the message
		/// as a bool, store it and return an empty string. Any other property name goes to the base
		/// class unchanged.
		/// </summary>
		protected internal override string ReadProperty(QbxmlMessage message) {
			string result;
			if (message.IsProperty("IsToBeEmailed")) {
				if (message.IsGet()) {
					result = (GetIsToBeEmailed() ? "True" : "False");
				} else {
					SetIsToBeEmailed(message.GetBool());
					result = "";
				}
			} else if (message.IsProperty("TaxItem.AlteredByUser")) {
				if (message.IsGet()) {
					result = (TaxItem.IsSpecified() ? "True" : "False");
				} else {
					TaxItem.SetSpecified(message.GetBool());
					result = "";
				}
			} else {
				result = base.ReadProperty(message);
			}
			return result;
		}
	}
	internal abstract class CustomerTransactionBase : SalesTransactionBase {
		internal ReferenceField ArAccount;
		internal TextField PoNumber;
		internal ReferenceField Terms;
		internal BoolField IsPending;
		public CustomerTransactionBase(object owner)
		: base(owner)
		{}
		/// <summary>
		/// Calls the base first so the shared fields exist. It then creates Customer, which the
		/// base never assigns, with a first mode number of 0 where the other fields created here
		/// use 1.
		/// </summary>
		protected internal override void ClearFields() {
			base.ClearFields();
			Customer = new ReferenceField(this, "", "Customer", "CustomerRef", 0, 1, 2);
			ArAccount = new ReferenceField(this, "", "ARAccount", "ARAccountRef", 1, 1, 2);
			PoNumber = new TextField(this, "", "PONumber", "PONumber", 1, 1, 2, 25);
			Terms = new ReferenceField(this, "", "Terms", "TermsRef", 1, 1, 2);
			IsPending = new BoolField(this, false, "IsPending", "IsPending", 1, 1, 2);
		}
		/// <summary>
		/// These methods reuse the names and signatures of SalesTransactionBase methods, so they
		/// hide them. Through a CustomerTransactionBase or CreditMemo reference, GetResponseXml
		/// returns the AR account value instead of the ship address, while a SalesTransactionBase
		/// reference still reaches the base version.
		/// </summary>
		public string GetResponseXml() {
			string value = ArAccount.GetMaxLength();
			return value;
		}
		public string IsExtendedRegion() {
			string value = ArAccount.GetListId();
			return value;
		}
		public string GetRootElementName() {
			string value = PoNumber.GetText();
			return value;
		}
		public string GetCustomerFullName() {
			string value = Terms.GetListId();
			return value;
		}
		public string ExportXml() {
			string value = Terms.GetMaxLength();
			return value;
		}
		public bool BuildRequest() {
			bool value = IsPending.GetMaxLength();
			return value;
		}
		public void ParseDataExt(string value) {
			ArAccount.SetFullName(value);
		}
		/// <summary>
		/// SetTxnDate and SetShipDate here write ArAccount and Terms through SetMaxVersion. When
		/// called through this type, they hide the base setters that write the transaction and ship
		/// dates.
		/// </summary>
		public void SetTxnDate(string value) {
			ArAccount.SetMaxVersion(value);
		}
		public void Ignore(string value) {
			PoNumber.AssignText(value);
		}
		public void SetShipDate(string value) {
			Terms.SetMaxVersion(value);
		}
		public void BuildGetQuery(string value) {
			Terms.SetFullName(value);
		}
		public void SetIsPending(bool value) {
			IsPending.SetValue(value);
		}
	}
	#pragma warning restore 1591
}

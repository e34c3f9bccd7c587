namespace QuickBooksConnector
{
    /// <summary>
    /// The bill payment component the bill payment operations use (CheckBillPaymentRequest, CreditCardBillPaymentRequest,
    /// GetBillPayment, ImportBillPayment, BillPaymentUpdateRequest, the deletes, through
    /// BillPaymentBase): the connector's BillPaymentTxn record (a check or a credit card payment, by PaymentMethod 0 or 1)
    /// with the transactions it pays (AppliedToTxn, by index).
    /// </summary>
    internal sealed class BillPaymentBuilder : ObjectComponent<BillPaymentTxn>
    {
        public BillPaymentBuilder() : base(new BillPaymentTxn(null, new object()))
        {
        }

        /// <summary>The record's AppliedToTxn list (the one list field it has).</summary>
        private LineCollection AppliedTo { get { return (LineCollection)System.Array.Find(Record.fields, f => f is TextListItem); } }

        // ---- connection, settings and requests ----

        public string wx(string setting) { return Config(setting); }
        public string SetConfig(string setting) { return Config(setting); }
        public void wD(string connection) { SetConnection(connection); }
        public void wh(string version) { SetQbxmlVersion(version); }

        /// <summary>The payment method: 0 a check, 1 a credit card.</summary>
        public void wy(int method) { Record.SetPaymentMethod(method); }
        public void SetPaymentMethod(int method) { wy(method); }
        public int GetPaymentMethod() { return Record.ExportXml(); }

        /// <summary>Adds, modifies (read first by its id) and deletes the payment; reads the payment of the id.</summary>
        public void generateForAdd() { AddObject(); }
        public void KT() { UpdateObject(); }
        public void Kq() { DeleteObject(); }
        public void wb(string id) { GetObject(id); }
        public void Get(string id) { GetObject(id); }
        public void setResultset(string xml) { LoadResponse(xml); }

        public string GetRequestAggregate() { return RequestXml(); }
        public string GetResponseAggregate() { return ResponseXml(); }
        public new void SetCustomField(string name, string value) { base.SetCustomField(name, value); }

        // ---- fields (set through the record's own setters: the accounts and payee are read-only settings) ----

        public string GetTxnID() { return Value("Id"); }
        public string GetRefNumber() { return Value("RefNumber"); }
        public void SetRefNumber(string value) { Record.SetRefNumber(value); }
        public string GetTxnDate() { return Value("TxnDate"); }
        public void SetTxnDate(string value) { Record.SetTxnDate(value); }
        public string GetAmount() { return Value("Amount"); }
        public string GetMemo() { return Value("Memo"); }
        public void SetMemo(string value) { Record.SetMemo(value); }
        public bool GetIsToBePrinted() { return BoolValue("IsToBePrinted"); }
        public void SetIsToBePrinted(bool value) { Record.SetIsToBePrinted(value); }
        public string GetBillAddress() { return Record.Config("Address"); }
        public string GetPayeeEntityRef_FullName() { return Value("PayeeEntityName"); }
        public void SetPayeeEntityRef_FullName(string value) { Record.SetPayeeName(value); }
        public string GetPayeeEntityRef_ListID() { return Value("PayeeEntityId"); }
        public void SetPayeeEntityRef_ListID(string value) { Record.BuildGetQuery(value); }
        public string GetAccountsPayableAccountRef_FullName() { return Value("APAccountName"); }
        public void SetAccountsPayableAccountRef_FullName(string value) { Record.SetApAccountName(value); }
        public string GetAccountsPayableAccountRef_ListID() { return Value("APAccountId"); }
        public void SetAccountsPayableAccountRef_ListID(string value) { Record.SetApAccountId(value); }
        public string GetBankAccountRef_FullName() { return Value("BankAccountName"); }
        public void SetBankAccountRef_FullName(string value) { Record.FindFieldIndex(value); }
        public string GetBankAccountRef_ListID() { return Value("BankAccountId"); }
        public void SetBankAccountRef_ListID(string value) { Record.ImportAcctSync(value); }
        public string GetCreditCardAccountRef_FullName() { return Value("CreditCardAccountName"); }
        public void SetCreditCardAccountRef_FullName(string value) { Record.Ignore(value); }
        public string GetCreditCardAccountRef_ListID() { return Value("CreditCardAccountId"); }
        public void SetCreditCardAccountRef_ListID(string value) { Record.SetCreditCardAccountId(value); }

        // ---- the transactions paid ----

        public int getAppliedToCount() { return Count(AppliedTo); }
        public void AddAppliedToTag() { AddChild(AppliedTo); }
        public void RemoveAppliedToTag() { ClearChildren(AppliedTo); }
        public void RemoveAppliedToTag(int index) { RemoveChild(AppliedTo, index); }
        public string GetAppliedToRefId(int index) { return ChildValue(AppliedTo, index, "Id"); }
        public void SetAppliedToRefId(int index, string value) { SetChildValue(AppliedTo, index, "Id", value); }
        public string GetAppliedToAmount(int index) { return ChildValue(AppliedTo, index, "Amount"); }
        public void SetAppliedToAmount(int index, string value) { SetChildValue(AppliedTo, index, "PaymentAmount", value); }
        public string GetAppliedToCreditMemoId(int index) { return ChildValue(AppliedTo, index, "CreditMemoId"); }
        public void SetAppliedToCreditMemoId(int index, string value) { SetChildValue(AppliedTo, index, "CreditMemoId", value); }
        public string GetAppliedToCreditAmount(int index) { return ChildValue(AppliedTo, index, "CreditMemoAppliedAmount"); }
        public void SetAppliedToCreditAmount(int index, string value) { SetChildValue(AppliedTo, index, "CreditMemoAppliedAmount", value); }
        public string GetAppliedToDiscountAmount(int index) { return ChildValue(AppliedTo, index, "DiscountAmount"); }
        public void SetAppliedToDiscountAmount(int index, string value) { SetChildValue(AppliedTo, index, "DiscountAmount", value); }
        public string GetAppliedToDiscountAccountName(int index) { return ChildRef(AppliedTo, index, "DiscountAccount", false); }
        public void SetAppliedToDiscountAccountName(int index, string value) { SetChildRef(AppliedTo, index, "DiscountAccount", false, value); }
        public string GetAppliedToDiscountAccountId(int index) { return ChildRef(AppliedTo, index, "DiscountAccount", true); }
        public void SetAppliedToDiscountAccountId(int index, string value) { SetChildRef(AppliedTo, index, "DiscountAccount", true, value); }
        public string GetAppliedToTxnType(int index) { return ChildValue(AppliedTo, index, "TransactionType"); }
        public string GetAppliedToTxnDate(int index) { return ChildValue(AppliedTo, index, "TransactionDate"); }
        public string GetAppliedToReferenceNumber(int index) { return ChildValue(AppliedTo, index, "RefNumber"); }
        public string GetAppliedToBalanceRemaining(int index) { return ChildValue(AppliedTo, index, "BalanceRemaining"); }
    }
}

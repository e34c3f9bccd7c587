namespace QuickBooksConnector
{
    /// <summary>
    /// The statement charge component the statement charge operations use (StatementChargeRequest, InvoiceSearchQuery,
    /// StatementChargeQuery, UpdateStatementChargeRequest, DeleteStatementCharge, through StatementChargeRequestBase): the
    /// connector's StatementCharge record.
    /// </summary>
    internal sealed class InvoiceRecord : ObjectComponent<StatementCharge>
    {
        public InvoiceRecord() : base(new StatementCharge(null, new object()))
        {
        }

        // ---- connection, settings and requests ----

        public string Nc(string setting) { return Config(setting); }
        public string appendMiscDetail(string setting) { return Config(setting); }
        public string SetIncludeRetElements(string setting) { return Config(setting); }
        public void F(string connection) { SetConnection(connection); }
        public void O(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the charge; reads the charge of the id.</summary>
        public void Add() { AddObject(); }
        public void OpenModification() { UpdateObject(); }
        public void dQ() { DeleteObject(); }
        public void NQ(string id) { GetObject(id); }
        public void SetTransactionId(string id) { GetObject(id); }
        public void UpdateCustomFields(string id) { GetObject(id); }
        public void setQoxStringHolder(string xml) { LoadResponse(xml); }
        public new void SetCustomField(string name, string value) { base.SetCustomField(name, value); }

        public string GetRequestXml() { return RequestXml(); }
        public string GetResponseXml() { return ResponseXml(); }
        public int getNumberOfLinkedTxns() { return Count(Record.LineParser); }

        // ---- fields ----

        public string GetTxnId() { return Value("Id"); }
        public string GetReferenceNumber() { return Value("RefNumber"); }
        public void SetReferenceNumber(string value) { SetValue("RefNumber", value); }
        public string GetCustomerName() { return Value("CustomerName"); }
        public void SetCustomerName(string value) { SetValue("CustomerName", value); }
        public string GetCustomerId() { return Value("CustomerId"); }
        public void SetCustomerId(string value) { SetValue("CustomerId", value); }
        public string GetTransactionDate() { return Value("TransactionDate"); }
        public void SetTransactionDate(string value) { SetValue("TransactionDate", value); }
        public string GetItemName() { return Value("ItemName"); }
        public void SetItemName(string value) { SetValue("ItemName", value); }
        public string GetItemId() { return Value("ItemId"); }
        public void SetItemId(string value) { SetValue("ItemId", value); }
        public string GetQuantity() { return Value("Quantity"); }
        public void SetQuantity(string value) { SetValue("Quantity", value); }
        public string GetRate() { return Value("Rate"); }
        public void SetRate(string value) { SetValue("Rate", value); }
        public string GetAmount() { return Value("Amount"); }
        public void SetAmount(string value) { SetValue("Amount", value); }
        public string GetBalance() { return Value("BalanceRemaining"); }
        public string GetDescription() { return Value("Desc"); }
        public void SetDescription(string value) { SetValue("Desc", value); }
        public string GetAccountsReceivableName() { return Value("ARAccountName"); }
        public void SetAccountsReceivableName(string value) { SetValue("ARAccountName", value); }
        public string GetAccountsReceivableId() { return Value("ARAccountId"); }
        public void SetAccountsReceivableId(string value) { SetValue("ARAccountId", value); }
        public string GetClassName() { return Value("ClassName"); }
        public void SetClassName(string value) { SetValue("ClassName", value); }
        public string GetClassId() { return Value("ClassId"); }
        public void SetClassId(string value) { SetValue("ClassId", value); }
        public string GetBilledDate() { return Value("BilledDate"); }
        public void SetBilledDate(string value) { SetValue("BilledDate", value); }
        public string GetDueDate() { return Value("DueDate"); }
        public void SetDueDate(string value) { SetValue("DueDate", value); }
        public bool IsPaid() { return BoolValue("IsPaid"); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The sales receipt component the sales receipt operations use (SalesReceiptRequest, SalesReceiptMessage,
    /// SalesReceiptQuery, SalesReceiptSearchQuery, UpdateSalesReceiptRequest, DeleteSalesReceipt): the connector's
    /// SalesReceipt record with its fields and lines.
    /// </summary>
    internal sealed class IRequestWriter : ObjectComponent<SalesReceipt>
    {
        public IRequestWriter() : base(new SalesReceipt(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.Lines; } }

        // ---- connection, settings and requests ----

        public string nv(string setting) { return Config(setting); }
        public string appendMiscDetail(string setting) { return Config(setting); }
        public string SetIncludeRetElements(string setting) { return Config(setting); }
        public void nH(string connection) { SetConnection(connection); }
        public void nn(string version) { SetQbxmlVersion(version); }
        public string nU() { return GetQbxmlVersion(); }
        public string ny() { return GetConnection(); }

        /// <summary>Adds the sales receipt to QuickBooks, modifies it, deletes it.</summary>
        public void Add() { AddObject(); }
        public void OpenLineItems() { UpdateObject(); }
        public void nh() { DeleteObject(); }

        /// <summary>Reads the sales receipt of the id from QuickBooks.</summary>
        public void ne(string id) { GetObject(id); }
        public void SetTransactionId(string id) { GetObject(id); }

        /// <summary>Loads a sales receipt a search returned (its SalesReceiptRet).</summary>
        public void setQoxStringHolder(string xml) { LoadResponse(xml); }

        public string GetRequestXml() { return RequestXml(); }
        public string nS() { return RequestXml(); }
        public string nt() { return ResponseXml(); }
        public void nE(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        public string np() { return Value("TransactionId"); }
        public void SetCustomerName(string value) { SetValue("CustomerName", value); }
        public string d() { return Value("CustomerName"); }
        public void SetCustomerId(string value) { SetValue("CustomerId", value); }
        public string y() { return Value("CustomerId"); }
        public void SetBillingAddress(string xml) { SetValue("BillingAddress", xml); }
        public string n() { return Record.Config("BillingAddress"); }
        public string GetBillingAddress() { return n(); }
        public void SetShippingAddress(string xml) { SetValue("ShippingAddress", xml); }
        public string nx() { return Record.Config("ShippingAddress"); }
        public string GetShippingAddress() { return nx(); }
        public void nr(string value) { SetValue("RefNumber", value); }
        public string nv() { return Value("RefNumber"); }
        public void nw(string value) { SetValue("TransactionDate", value); }
        public string nr() { return Value("TransactionDate"); }
        public void A(string value) { SetValue("DueDate", value); }
        public string A() { return Value("DueDate"); }
        public void nY(string value) { SetValue("ShipDate", value); }
        public string nj() { return Value("ShipDate"); }
        public void mA(string value) { SetValue("Memo", value); }
        public string nn() { return Value("Memo"); }
        public void n(string value) { SetValue("CheckNumber", value); }
        public string k() { return Value("CheckNumber"); }
        public void Z(bool value) { SetBoolValue("IsPending", value); }
        public bool F() { return BoolValue("IsPending"); }
        public void mH(bool value) { SetBoolValue("IsToBePrinted", value); }
        public bool r() { return BoolValue("IsToBePrinted"); }
        public void b(string value) { SetValue("CustomerMessageName", value); }
        public string E() { return Value("CustomerMessageName"); }
        public void P(string value) { SetValue("CustomerMessageId", value); }
        public string S() { return Value("CustomerMessageId"); }
        public void F(string value) { SetValue("DepositToAccountName", value); }
        public string x() { return Value("DepositToAccountName"); }
        public void O(string value) { SetValue("DepositToAccountId", value); }
        public string W() { return Value("DepositToAccountId"); }
        public void mZ(string value) { SetValue("PaymentMethodName", value); }
        public string nB() { return Value("PaymentMethodName"); }
        public void mU(string value) { SetValue("PaymentMethodId", value); }
        public string nk() { return Value("PaymentMethodId"); }
        public void nI(string value) { SetValue("ShipMethodName", value); }
        public string nW() { return Value("ShipMethodName"); }
        public string nL() { return Value("ShipMethodId"); }
        public void nL(string value) { SetValue("SalesRepName", value); }
        public string nd() { return Value("SalesRepName"); }
        public void nt(string value) { SetValue("SalesRepId", value); }
        public string nE() { return Value("SalesRepId"); }
        public void nP(string value) { SetValue("TaxItemName", value); }
        public string nq() { return Value("TaxItemName"); }
        public void nG(string value) { SetValue("TaxItemId", value); }
        public string nI() { return Value("TaxItemId"); }
        public string nA() { return Value("Subtotal"); }
        public string no() { return Value("SalesTaxTotal"); }
        public string nF() { return Value("TotalAmount"); }

        // ---- lines ----

        public int nC() { return Count(Lines); }
        public int getNumberOfLineItems() { return nC(); }
        public void h() { AddChild(Lines); }
        public void m() { ClearChildren(Lines); }
        public void mm(int index) { RemoveChild(Lines, index); }
        public string mr(int index) { return ChildXml(Lines, index); }
        public void k(int index, string xml) { SetChildXml(Lines, index, xml); }

        public string mn(int index) { return ChildValue(Lines, index, "LineId"); }
        public void n(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string mt(int index) { return ChildRef(Lines, index, "Item", false); }
        public void y(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string mL(int index) { return ChildRef(Lines, index, "Item", true); }
        public void S(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string mF(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public void np(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public string mX(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public void nv(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public string mY(int index) { return ChildValue(Lines, index, "Desc"); }
        public void E(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string mI(int index) { return ChildValue(Lines, index, "Quantity"); }
        public void d(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public string mD(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public void W(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string mG(int index) { return ChildValue(Lines, index, "Rate"); }
        public void x(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public string mP(int index) { return ChildValue(Lines, index, "RatePercent"); }
        public void A(int index, string value) { SetChildValue(Lines, index, "RatePercent", value); }
        public void F(int index, string value) { SetChildRef(Lines, index, "PriceLevel", false, value); }
        public void r(int index, string value) { SetChildRef(Lines, index, "PriceLevel", true, value); }
        public string mw(int index) { return ChildRef(Lines, index, "Class", false); }
        public void m(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string mv(int index) { return ChildRef(Lines, index, "Class", true); }
        public void h(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string mb(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public void nn(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public string mc(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public void ny(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string mO(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public void nS(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public string mq(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public void nk(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public string ms(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public void nB(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public string mK(int index) { return ChildValue(Lines, index, "Other1"); }
        public void nt(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public string mj(int index) { return ChildValue(Lines, index, "Other2"); }
        public void nU(int index, string value) { SetChildValue(Lines, index, "Other2", value); }
        public string me(int index) { return ChildValue(Lines, index, "Amount"); }
        public void nC(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The estimate component the estimate operations use (EstimateRequest, EstimateSearch, GetEstimate,
    /// EstimateUpdateRequest, DeleteEstimate, through EstimateRequestBuilder): the connector's Estimate record with its
    /// fields, lines (by index) and linked transactions.
    /// </summary>
    internal sealed class EstimateDeleteRequest : ObjectComponent<Estimate>
    {
        public EstimateDeleteRequest() : base(new Estimate(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.EstimateLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string iQ(string setting) { return Config(setting); }
        public void iE(string connection) { SetConnection(connection); }
        public void iy(string version) { SetQbxmlVersion(version); }
        public string xe() { return GetQbxmlVersion(); }
        public string n() { return GetConnection(); }
        public string xG() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the estimate.</summary>
        public void xA() { AddObject(); }
        public void xJ() { UpdateObject(); }
        public void xF() { DeleteObject(); }

        // ---- lines and linked transactions: counts, adding, removing ----

        public int b() { return Count(Lines); }
        public int lineItemCount() { return b(); }
        public int y() { return Count(Linked); }
        public int linkedTxnCount() { return y(); }
        public void h() { AddChild(Lines); }
        public void J() { ClearChildren(Lines); }
        public void d(int index) { RemoveChild(Lines, index); }
        public string m(int index) { return ChildValue(Lines, index, "LineId"); }

        // ---- fields (header, lines, linked transactions) ----

        public string A() { return Value("DueDate"); }
        public void A(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public void c(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string CA(int index) { return ChildValue(Linked, index, "Amount"); }
        public string Cb(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string CE(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string Cg(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string Ci(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string CQ(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string Cr(int index) { return ChildValue(Lines, index, "Other2"); }
        public string Cx(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string Cy(int index) { return ChildValue(Lines, index, "Other1"); }
        public string d() { return Value("CustomerMessageName"); }
        public void E(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public bool F() { return BoolValue("IsActive"); }
        public void g(bool value) { SetBoolValue("IsActive", value); }
        public void g(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public void h(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public void i(string xml) { SetValue("BillingAddress", xml); }
        public string iC(int index) { return ChildValue(Linked, index, "TxnId"); }
        public void iH(string value) { SetValue("PONumber", value); }
        public string ii(int index) { return ChildValue(Linked, index, "TxnType"); }
        public void ij(string id) { GetObject(id); }
        public void iK(string value) { SetValue("TransactionDate", value); }
        public string iL(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public void iN(string value) { SetValue("SalesRepId", value); }
        public void io(string value) { SetValue("TermsName", value); }
        public void ir(string value) { SetValue("RefNumber", value); }
        public void it(string value) { SetValue("SalesRepName", value); }
        public void iU(string value) { SetValue("Memo", value); }
        public void iv(string value) { SetValue("TaxItemName", value); }
        public void iw(string value) { SetValue("TermsId", value); }
        public string k() { return Value("CustomerName"); }
        public string LA(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public string Lb(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string Ld(int index) { return ChildRef(Lines, index, "Class", true); }
        public string LE(int index) { return ChildValue(Lines, index, "Desc"); }
        public string Lg(int index) { return ChildRef(Lines, index, "Class", false); }
        public string Li(int index) { return ChildRef(Lines, index, "Item", true); }
        public string Lm(int index) { return ChildValue(Lines, index, "Amount"); }
        public string LQ(int index) { return ChildValue(Lines, index, "RatePercent"); }
        public string Lx(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string Ly(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string O() { return Value("CustomerId"); }
        public void O(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public string Q() { return Record.Config("BillingAddress"); }
        public void Q(string value) { SetValue("DueDate", value); }
        public void setValue(string xml) { LoadResponse(xml); }
        public string u() { return Value("Memo"); }
        public void u(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string V() { return Value("PONumber"); }
        public void wA(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void wD(string name, string value) { SetCustomField(name, value); }
        public void wf(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public void wI(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void wj(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void ws(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void wv(int index, string value) { SetChildValue(Lines, index, "Other2", value); }
        public void ww(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string x() { return Value("TotalAmount"); }
        public string x(int index) { return ChildRef(Lines, index, "Item", false); }
        public void x(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string xC() { return RequestXml(); }
        public string xd() { return Value("TermsName"); }
        public string xI() { return Value("TermsId"); }
        public string xk() { return Value("TransactionDate"); }
        public string xL() { return Value("SalesRepName"); }
        public string xm() { return Value("TaxItemId"); }
        public string xO() { return Value("SalesTaxTotal"); }
        public string xp() { return Value("TaxItemName"); }
        public string xQ() { return Value("SalesRepId"); }
        public string xR() { return Value("RefNumber"); }
        public string xw() { return Value("Subtotal"); }
        public string xx() { return ResponseXml(); }
        public void y(string value) { SetValue("CustomerMessageName", value); }
        public void y(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public void Z(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }

        // ---- the remaining calls ----
        public string A(int index) { return ChildXml(Lines, index); }
        public void k(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string Cd(int index) { return ChildValue(Lines, index, "MarkupRate"); }
        public void wk(int index, string value) { SetChildValue(Lines, index, "MarkupRate", value); }
        public string Cm(int index) { return ChildValue(Lines, index, "MarkupRatePercent"); }
        public void wy(int index, string value) { SetChildValue(Lines, index, "MarkupRatePercent", value); }
        public string Lr(int index) { return ChildValue(Lines, index, "Rate"); }
        public string @is(int index) { return ChildValue(Linked, index, "LinkType"); }
        public void @if(string value) { SetValue("TaxItemId", value); }
        public void b(string value) { SetValue("CustomerMessageId", value); }
        public void r(string value) { SetValue("CustomerName", value); }
        public void E(string value) { SetValue("CustomerId", value); }
        public string setValues(string setting) { return Config(setting); }
            public void b(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void m(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public void n(int index, string value) { SetChildValue(Lines, index, "RatePercent", value); }
        public string m() { return Value("CustomerMessageId"); }
    }
}

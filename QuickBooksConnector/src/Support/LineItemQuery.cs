namespace QuickBooksConnector
{
    /// <summary>
    /// The credit memo component the credit memo operations use (CreditMemoRequest, CreditMemoSearch, GetCreditMemo,
    /// CreditMemoUpdateRequest, DeleteCreditMemo, through CreditMemoMapper): the connector's CreditMemo record with its
    /// fields, lines (by index) and linked transactions.
    /// </summary>
    internal sealed class LineItemQuery : ObjectComponent<CreditMemo>
    {
        public LineItemQuery() : base(new CreditMemo(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.CreditMemoLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string SO(string setting) { return Config(setting); }
        public void St(string connection) { SetConnection(connection); }
        public void SS(string version) { SetQbxmlVersion(version); }
        public string Nd() { return GetQbxmlVersion(); }
        public string Nk() { return GetConnection(); }

        /// <summary>Adds, modifies (read first by its id) and deletes the credit memo.</summary>
        public void lw() { AddObject(); }
        public void ls() { UpdateObject(); }
        public void lI() { DeleteObject(); }

        /// <summary>Reads the credit memo of the id; loads one a search returned (its CreditMemoRet).</summary>
        public void SU(string id) { GetObject(id); }
        public void Se(string xml) { LoadResponse(xml); }

        public string NO() { return RequestXml(); }
        public string Nc() { return ResponseXml(); }
        public void dX(string name, string value) { SetCustomField(name, value); }

        // ---- header fields ----

        public string Nh() { return Value("TransactionId"); }
        public void J(string value) { SetValue("CustomerName", value); }
        public string c() { return Value("CustomerName"); }
        public void x(string value) { SetValue("CustomerId", value); }
        public string m() { return Value("CustomerId"); }
        public void g(string xml) { SetValue("BillingAddress", xml); }
        public string P() { return Record.Config("BillingAddress"); }
        public void SM(string xml) { SetValue("ShippingAddress", xml); }
        public string lP() { return Record.Config("ShippingAddress"); }
        public void r(string value) { SetValue("ARAccountName", value); }
        public string l() { return Value("ARAccountName"); }
        public void S(string value) { SetValue("ARAccountId", value); }
        public string g() { return Value("ARAccountId"); }
        public void c(bool value) { SetBoolValue("IsToBePrinted", value); }
        public bool u() { return BoolValue("IsToBePrinted"); }
        public void F(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool h() { return Record.IncludeLinkedTxns; }
        public void SB(string value) { SetValue("TaxItemName", value); }
        public string lm() { return Value("TaxItemName"); }
        public void Sh(string value) { SetValue("TaxItemId", value); }
        public string lf() { return Value("TaxItemId"); }
        public void Sr(string value) { SetValue("RefNumber", value); }
        public string Nx() { return Value("RefNumber"); }
        public void d(bool value) { SetBoolValue("IsPending", value); }
        public bool x() { return BoolValue("IsPending"); }
        public void Sq(string value) { SetValue("TransactionDate", value); }
        public string lt() { return Value("TransactionDate"); }
        public void Sa(string value) { SetValue("ShipDate", value); }
        public string lg() { return Value("ShipDate"); }
        public void O(string value) { SetValue("DueDate", value); }
        public string d() { return Value("DueDate"); }
        public void SW(string value) { SetValue("ShipMethodName", value); }
        public string ll() { return Value("ShipMethodName"); }
        public void Sx(string value) { SetValue("ShipMethodId", value); }
        public string lN() { return Value("ShipMethodId"); }
        public void SJ(string value) { SetValue("TermsName", value); }
        public string lO() { return Value("TermsName"); }
        public void SN(string value) { SetValue("TermsId", value); }
        public string lk() { return Value("TermsId"); }
        public void ey(string value) { SetValue("Memo", value); }
        public string NP() { return Value("Memo"); }
        public void eZ(string value) { SetValue("PONumber", value); }
        public string Nm() { return Value("PONumber"); }
        public void h(string value) { SetValue("CustomerMessageName", value); }
        public string O() { return Value("CustomerMessageName"); }
        public void W(string value) { SetValue("CustomerMessageId", value); }
        public string k() { return Value("CustomerMessageId"); }
        public void Sv(string value) { SetValue("SalesRepName", value); }
        public string Ny() { return Value("SalesRepName"); }
        public void Sg(string value) { SetValue("SalesRepId", value); }
        public string Nu() { return Value("SalesRepId"); }
        public string NZ() { return Value("SalesTaxTotal"); }
        public string lR() { return Value("TotalAmount"); }
        public string la() { return Value("Subtotal"); }

        // ---- lines ----

        /// <summary>How many item lines the credit memo holds.</summary>
        public int Ng() { return Count(Lines); }

        /// <summary>Adds an empty line at the end; removes every line; removes the line at the index.</summary>
        public void Z() { AddChild(Lines); }
        public void y() { ClearChildren(Lines); }
        public void i(int index) { RemoveChild(Lines, index); }

        /// <summary>The line at the index as XML (as returned), and a line given as XML (a group's).</summary>
        public string y(int index) { return ChildXml(Lines, index); }
        public void d(int index, string xml) { SetChildXml(Lines, index, xml); }

        public string k(int index) { return ChildValue(Lines, index, "LineId"); }
        public void y(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string Z(int index) { return ChildRef(Lines, index, "Item", false); }
        public void E(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string et(int index) { return ChildRef(Lines, index, "Item", true); }
        public void Q(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string eU(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public void dE(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public string ep(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public void dG(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public string ee(int index) { return ChildValue(Lines, index, "Desc"); }
        public void k(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string eS(int index) { return ChildValue(Lines, index, "Quantity"); }
        public void J(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public string er(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public void b(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string eg(int index) { return ChildValue(Lines, index, "Rate"); }
        public void i(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public string ev(int index) { return ChildValue(Lines, index, "RatePercent"); }
        public void P(int index, string value) { SetChildValue(Lines, index, "RatePercent", value); }
        public void V(int index, string value) { SetChildRef(Lines, index, "PriceLevel", false, value); }
        public void W(int index, string value) { SetChildRef(Lines, index, "PriceLevel", true, value); }
        public string ea(int index) { return ChildRef(Lines, index, "Class", false); }
        public void F(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string ex(int index) { return ChildRef(Lines, index, "Class", true); }
        public void h(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string eW(int index) { return ChildValue(Lines, index, "Amount"); }
        public void n(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string eM(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public void c(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public string eh(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public void g(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public string eB(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public void dy(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public string eN(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public void dd(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string eJ(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public void dL(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public string eq(int index) { return ChildValue(Lines, index, "Other1"); }
        public void dR(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public string eO(int index) { return ChildValue(Lines, index, "Other2"); }
        public void ds(int index, string value) { SetChildValue(Lines, index, "Other2", value); }

        // ---- linked transactions (of a response) ----

        public int Nl() { return Count(Linked); }
        public string eL(int index) { return ChildValue(Linked, index, "TxnId"); }
        public string ek(int index) { return ChildValue(Linked, index, "TxnType"); }
        public string ed(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string ei(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public string ec(int index) { return ChildValue(Linked, index, "LinkType"); }
        public string eF(int index) { return ChildValue(Linked, index, "Amount"); }
    }
}

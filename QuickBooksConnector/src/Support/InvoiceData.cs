namespace QuickBooksConnector
{
    /// <summary>
    /// The invoice component the invoice operations use (AddInvoiceRequest, InvoiceSearch, GetInvoice, DeleteInvoice,
    /// InvoiceUpdateRequest): the connector's Invoice record with its fields, lines (by index) and linked transactions.
    /// </summary>
    internal sealed class InvoiceData : ObjectComponent<Invoice>
    {
        public InvoiceData() : base(new Invoice(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.InvoiceLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public void LS(string connection) { SetConnection(connection); }
        public string ex() { return GetConnection(); }
        public void LP(string version) { SetQbxmlVersion(version); }
        public string eh() { return GetQbxmlVersion(); }
        public string KS(string setting) { return Config(setting); }
        public string AddOption(string setting) { return Config(setting); }
        public string setValues(string setting) { return Config(setting); }

        /// <summary>Adds the invoice to QuickBooks.</summary>
        public void Submit() { AddObject(); }

        /// <summary>Modifies the invoice in QuickBooks.</summary>
        public void Sg() { UpdateObject(); }

        /// <summary>Deletes the invoice from QuickBooks.</summary>
        public void Sr() { DeleteObject(); }

        /// <summary>Reads the invoice of the id from QuickBooks.</summary>
        public void Kd(string id) { GetObject(id); }

        /// <summary>Loads an invoice a search returned (its InvoiceRet).</summary>
        public void setValue(string xml) { LoadResponse(xml); }

        public string GetRequestXml() { return RequestXml(); }
        public string eW() { return RequestXml(); }
        public string eM() { return ResponseXml(); }
        public void wh(string name, string value) { SetCustomField(name, value); }

        // ---- header fields ----

        public string eB() { return Value("TransactionId"); }
        public void SetCustomerName(string value) { SetValue("CustomerName", value); }
        public void T(string value) { SetCustomerName(value); }
        public string F() { return Value("CustomerName"); }
        public void SetCustomerId(string value) { SetValue("CustomerId", value); }
        public void P(string value) { SetCustomerId(value); }
        public string h() { return Value("CustomerId"); }
        public void SetBillingAddress(string xml) { SetValue("BillingAddress", xml); }
        public void d(string xml) { SetBillingAddress(xml); }
        public string W() { return Record.Config("BillingAddress"); }
        public void SetShippingAddress(string xml) { SetValue("ShippingAddress", xml); }
        public void KH(string xml) { SetShippingAddress(xml); }
        public string ed() { return Record.Config("ShippingAddress"); }
        public void SetTemplate(string value) { SetValue("TemplateName", value); }
        public void KU(string value) { SetTemplate(value); }
        public string ey() { return Value("TemplateName"); }
        public void KK(string value) { SetValue("TemplateId", value); }
        public string ek() { return Value("TemplateId"); }
        public void Ly(string value) { SetValue("RefNumber", value); }
        public string eN() { return Value("RefNumber"); }
        public void HS(bool value) { SetBoolValue("IsPending", value); }
        public bool y() { return BoolValue("IsPending"); }
        public void Kc(string value) { SetValue("TransactionDate", value); }
        public string Se() { return Value("TransactionDate"); }
        public void LJ(string value) { SetValue("ShipDate", value); }
        public string eU() { return Value("ShipDate"); }
        public void J(string value) { SetValue("DueDate", value); }
        public string d() { return Value("DueDate"); }
        public void KI(string value) { SetValue("ShipMethodName", value); }
        public string eF() { return Value("ShipMethodName"); }
        public void Lr(string value) { SetValue("ShipMethodId", value); }
        public string ep() { return Value("ShipMethodId"); }
        public void Ke(string value) { SetValue("TermsName", value); }
        public string St() { return Value("TermsName"); }
        public void Ka(string value) { SetValue("TermsId", value); }
        public string eZ() { return Value("TermsId"); }
        public void Mz(string value) { SetValue("Memo", value); }
        public string ev() { return Value("Memo"); }
        public void Lc(string value) { SetValue("PONumber", value); }
        public string ea() { return Value("PONumber"); }
        public void b(string value) { SetValue("CustomerMessageName", value); }
        public string O() { return Value("CustomerMessageName"); }
        public void y(string value) { SetValue("CustomerMessageId", value); }
        public string J() { return Value("CustomerMessageId"); }
        public void LT(string value) { SetValue("SalesRepName", value); }
        public string eq() { return Value("SalesRepName"); }
        public void Lb(string value) { SetValue("SalesRepId", value); }
        public string eJ() { return Value("SalesRepId"); }
        public void KL(string value) { SetValue("TaxItemName", value); }
        public string eL() { return Value("TaxItemName"); }
        public void KM(string value) { SetValue("TaxItemId", value); }
        public string ei() { return Value("TaxItemId"); }
        public void S(string value) { SetValue("ARAccountName", value); }
        public string g() { return Value("ARAccountName"); }
        public void c(string value) { SetValue("ARAccountId", value); }
        public string r() { return Value("ARAccountId"); }
        public void Hd(bool value) { SetBoolValue("IsToBePrinted", value); }
        public bool Z() { return BoolValue("IsToBePrinted"); }
        public void Hc(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool i() { return Record.IncludeLinkedTxns; }

        /// <summary>Finance charge: 0 not set, 1 a finance charge, 2 not one.</summary>
        public void r(int value) { Record.IsFinanceCharge.SetState2(value); }
        public int c() { return Record.IsFinanceCharge.GetXmlOrEmpty() == "true" ? 1 : Record.IsFinanceCharge.GetXmlOrEmpty() == "false" ? 2 : 0; }

        public bool k() { return BoolValue("IsPaid"); }
        public string x() { return Value("BalanceRemaining"); }
        public string S() { return Value("AppliedAmount"); }
        public string ec() { return Value("Subtotal"); }
        public string eO() { return Value("SalesTaxTotal"); }

        /// <summary>The linked transaction id at the index set by LinkToTxnIdIndex.</summary>
        public void MG(string value) { SetValue("LinkToTxnId", value); }
        public string eg() { return Value("LinkToTxnId"); }

        // ---- lines ----

        public int eS() { return Count(Lines); }
        public int lineItemCount() { return eS(); }

        /// <summary>Adds an empty line at the end.</summary>
        public void ee() { AddChild(Lines); }

        /// <summary>Removes every line.</summary>
        public void et() { ClearChildren(Lines); }

        /// <summary>Removes the line at the index.</summary>
        public void HP(int index) { RemoveChild(Lines, index); }

        /// <summary>The line at the index as XML (as returned), and a line given as XML.</summary>
        public string Hb(int index) { return ChildXml(Lines, index); }
        public void k(int index, string xml) { SetChildXml(Lines, index, xml); }

        public string Hy(int index) { return ChildValue(Lines, index, "LineId"); }
        public void A(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string HT(int index) { return ChildRef(Lines, index, "Item", false); }
        public void y(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string HJ(int index) { return ChildRef(Lines, index, "Item", true); }
        public void h(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string Mb(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public void wk(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public string Mq(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public void wy(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public string Hr(int index) { return ChildValue(Lines, index, "Desc"); }
        public void x(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string MI(int index) { return ChildValue(Lines, index, "Quantity"); }
        public void b(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public string MH(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public void c(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string MM(int index) { return ChildValue(Lines, index, "Rate"); }
        public void g(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public string ML(int index) { return ChildValue(Lines, index, "RatePercent"); }
        public void n(int index, string value) { SetChildValue(Lines, index, "RatePercent", value); }
        public void E(int index, string value) { SetChildRef(Lines, index, "PriceLevel", false, value); }
        public void u(int index, string value) { SetChildRef(Lines, index, "PriceLevel", true, value); }
        public string MK(int index) { return ChildRef(Lines, index, "Class", false); }
        public void m(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string MU(int index) { return ChildRef(Lines, index, "Class", true); }
        public void O(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string Ma(int index) { return ChildValue(Lines, index, "Amount"); }
        public void Z(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string Me(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public void wI(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public string Mc(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public void ww(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public string MS(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public void wj(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public string Md(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public void wf(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string MP(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public void wv(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public string My(int index) { return ChildValue(Lines, index, "Other1"); }
        public void ws(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public string Mo(int index) { return ChildValue(Lines, index, "Other2"); }
        public void wA(int index, string value) { SetChildValue(Lines, index, "Other2", value); }

        /// <summary>The transaction (and its line) an invoice line is linked to.</summary>
        public string Mv(int index) { return ((InvoiceLine)Child(Lines, index)).GetMaxLength(); }
        public void wD(int index, string value) { ((InvoiceLine)Child(Lines, index)).SetItemRefByName(value); }
        public string MT(int index) { return ((InvoiceLine)Child(Lines, index)).GetValueXml(); }
        public void wq(int index, string value) { ((InvoiceLine)Child(Lines, index)).SetRefName(value); }

        // ---- linked transactions (of a response) ----

        public int er() { return Count(Linked); }
        public int linkedTxnCount() { return er(); }
        public string Mw(int index) { return ChildValue(Linked, index, "TxnId"); }
        public string MX(int index) { return ChildValue(Linked, index, "TxnType"); }
        public string MJ(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string Mf(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public string Mr(int index) { return ChildValue(Linked, index, "LinkType"); }
        public string MN(int index) { return ChildValue(Linked, index, "Amount"); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The item receipt component the item receipt operations use (ItemReceiptAdd, ItemReceiptSearch, ItemReceiptQuery,
    /// ItemReceiptUpdateRequest, DeleteItemReceipt, through ItemReceiptAdapter): the connector's ItemReceipt record with
    /// its fields, item lines, expense lines (by index) and linked transactions.
    /// </summary>
    internal sealed class RequestBuffer : ObjectComponent<ItemReceipt>
    {
        public RequestBuffer() : base(new ItemReceipt(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string PL(string setting) { return Config(setting); }
        public void Pj(string connection) { SetConnection(connection); }
        public void PN(string version) { SetQbxmlVersion(version); }
        public string ww() { return GetQbxmlVersion(); }
        public string O() { return GetConnection(); }
        public string wj() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the item receipt.</summary>
        public void wk() { AddObject(); }
        public void wD() { UpdateObject(); }
        public void wy() { DeleteObject(); }

        /// <summary>Whether the linked transactions are returned; the transaction the receipt is linked to (a purchase order).</summary>
        public void KK(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool c() { return Record.IncludeLinkedTxns; }
        public void PO(string id) { SetValue("LinkToTxnID", id); }

        // ---- item lines, expense lines, linked transactions: counts, adding, removing, as XML ----

        public int E() { return Count(Lines); }
        public int LineItemCount() { return E(); }
        public int b() { return Count(Expenses); }
        public int ExpenseLineCount() { return b(); }
        public int u() { return Count(Linked); }
        public int LinkedTxnCount() { return u(); }
        public void n() { AddChild(Lines); }
        public void g() { ClearChildren(Lines); }
        public void KP(int index) { RemoveChild(Lines, index); }
        public void x() { AddChild(Expenses); }
        public void h() { ClearChildren(Expenses); }
        public void O(int index) { RemoveChild(Expenses, index); }
        public string KG(int index) { return ChildXml(Lines, index); }
        public void y(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string KO(int index) { return ChildValue(Lines, index, "LineId"); }
        public string T(int index) { return ChildValue(Expenses, index, "LineId"); }
        public void E(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public int Ky(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void mx(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public int A(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void S(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }

        // ---- fields (header, lines, linked transactions) ----

        public string c(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public void c(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string d(int index) { return ChildRef(Expenses, index, "Account", true); }
        public void g(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public string i(int index) { return ChildValue(Expenses, index, "Amount"); }
        public void i(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public void J(int index, string value) { SetChildRef(Expenses, index, "Account", true, value); }
        public string k() { return Value("APAccountId"); }
        public string KA(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string KB(int index) { return ChildValue(Linked, index, "Amount"); }
        public string Kc(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string Kd(int index) { return ChildRef(Lines, index, "Item", true); }
        public string Ke(int index) { return ChildValue(Lines, index, "Amount"); }
        public string Kf(int index) { return ChildRef(Lines, index, "Class", false); }
        public string KH(int index) { return ChildValue(Lines, index, "Cost"); }
        public string Ki(int index) { return ChildRef(Lines, index, "Class", true); }
        public string Kj(int index) { return ChildRef(Lines, index, "Item", false); }
        public string KL(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Km(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string KN(int index) { return ChildValue(Lines, index, "Desc"); }
        public string KQ(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string Kr(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string Ks(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string KT(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string KU(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string Kv(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string KW(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string Kx(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string KZ(int index) { return ChildValue(Linked, index, "LinkType"); }
        public void l(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public string m() { return Value("Memo"); }
        public void m(string value) { SetValue("APAccountId", value); }
        public void m(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public void mc(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public void mD(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void mE(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public void mg(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void mH(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public void mJ(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public void mK(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public void ml(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public void mm(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void mO(string name, string value) { SetCustomField(name, value); }
        public void mp(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void mQ(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void mr(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public void mS(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public void mu(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public void mv(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public void P(string value) { SetValue("APAccountName", value); }
        public void Pe(string value) { SetValue("VendorName", value); }
        public void PG(string value) { SetValue("Memo", value); }
        public void PH(string value) { SetValue("VendorId", value); }
        public string PK(int index) { return ChildValue(Linked, index, "TxnId"); }
        public string Pm(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public string PP(int index) { return ChildValue(Linked, index, "TxnType"); }
        public void PQ(string id) { GetObject(id); }
        public void PU(string value) { SetValue("RefNumber", value); }
        public void Pv(string value) { SetValue("TransactionDate", value); }
        public string Q(int index) { return ChildRef(Expenses, index, "Account", false); }
        public void Q(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string r(int index) { return ChildValue(Expenses, index, "Memo"); }
        public void r(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public void SetResponseXml(string xml) { LoadResponse(xml); }
        public void T(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public void u(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public string W(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public string wA() { return Value("VendorName"); }
        public string wf() { return Value("RefNumber"); }
        public string wI() { return ResponseXml(); }
        public string ws() { return Value("VendorId"); }
        public string wv() { return Value("TransactionDate"); }
        public string x(int index) { return ChildRef(Expenses, index, "Class", false); }
        public void x(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public string y() { return Value("APAccountName"); }
        public string y(int index) { return ChildRef(Expenses, index, "Class", true); }
        public string Z() { return RequestXml(); }
        public string Z(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public void Z(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }

        // ---- the remaining calls ----
        public void O(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public string A() { return Value("TotalAmount"); }
    }
}

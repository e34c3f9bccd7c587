namespace QuickBooksConnector
{
    /// <summary>
    /// The vendor credit component the vendor credit operations use (AddVendorCredit, VendorCreditSearchRequest,
    /// VendorCreditQuery, UpdateVendorCreditRequest, DeleteVendorCredit, through VendorCreditRequestBuilder): the
    /// connector's VendorCredit record with its fields, item lines, expense lines (by index) and linked transactions.
    /// </summary>
    internal sealed class VendorCreditData : ObjectComponent<VendorCredit>
    {
        public VendorCreditData() : base(new VendorCredit(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string yg(string setting) { return Config(setting); }
        public string SetIncludeRetElements(string setting) { return Config(setting); }
        public void yX(string connection) { SetConnection(connection); }
        public void yr(string version) { SetQbxmlVersion(version); }
        public string Je() { return GetQbxmlVersion(); }
        public string JJ() { return GetConnection(); }
        public string Jr() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the vendor credit.</summary>
        public void JD() { AddObject(); }
        public void OpenModification() { UpdateObject(); }
        public void JQ() { DeleteObject(); }
        public void nq(string name, string value) { SetCustomField(name, value); }

        /// <summary>Whether the linked transactions are returned.</summary>
        public void Oy(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool c() { return Record.IncludeLinkedTxns; }

        // ---- item lines, expense lines, linked transactions: counts, adding, removing, as XML ----

        public int V() { return Count(Lines); }
        public int l() { return Count(Expenses); }
        public int h() { return Count(Linked); }
        public void g() { AddChild(Lines); }
        public void x() { ClearChildren(Lines); }
        public void OE(int index) { RemoveChild(Lines, index); }
        public void Q() { AddChild(Expenses); }
        public void F() { ClearChildren(Expenses); }
        public void y(int index) { RemoveChild(Expenses, index); }
        public string OX(int index) { return ChildXml(Lines, index); }
        public void nC(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string OI(int index) { return ChildValue(Lines, index, "LineId"); }
        public void h(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string T(int index) { return ChildValue(Expenses, index, "LineId"); }
        public int OT(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void nL(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public int d(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void S(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }

        // ---- fields (header, lines, linked transactions) ----

        public string A(int index) { return ChildValue(Expenses, index, "Memo"); }
        public void A(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public void b(string value) { SetValue("APAccountId", value); }
        public void d(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public string E(int index) { return ChildRef(Expenses, index, "Account", true); }
        public void E(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public void F(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string g(int index) { return ChildRef(Expenses, index, "Class", true); }
        public string J() { return Value("Amount"); }
        public string JF() { return Value("VendorName"); }
        public string JM() { return Value("TransactionDate"); }
        public string Jo() { return Value("VendorId"); }
        public string Jp() { return RequestXml(); }
        public string Js() { return ResponseXml(); }
        public string Jt() { return Value("Memo"); }
        public string Jy() { return Value("RefNumber"); }
        public string k(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public void k(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public string m(int index) { return ChildRef(Expenses, index, "Class", false); }
        public void m(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public void n(int index, string value) { SetChildRef(Expenses, index, "Account", true, value); }
        public void nA(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void nB(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public void nd(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public void nE(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public void nI(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void nj(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void nk(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public void nn(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public void no(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public void np(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public void nS(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public void nt(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public void nU(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public void nv(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public void nW(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public void nx(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void ny(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void O(string value) { SetValue("APAccountName", value); }
        public string OA(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string Ob(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public string OC(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string Od(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string Of(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string Og(int index) { return ChildValue(Lines, index, "Amount"); }
        public string OH(int index) { return ChildValue(Linked, index, "Amount"); }
        public string Oj(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string Ok(int index) { return ChildRef(Lines, index, "Class", true); }
        public string OL(int index) { return ChildRef(Lines, index, "Item", false); }
        public string Om(int index) { return ChildRef(Lines, index, "Class", false); }
        public string ON(int index) { return ChildValue(Lines, index, "Desc"); }
        public string OO(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string Op(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Oq(int index) { return ChildValue(Lines, index, "Cost"); }
        public string Or(int index) { return ChildRef(Lines, index, "Item", true); }
        public string OS(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string OU(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string Ov(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string OW(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string Oz(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string r() { return Value("APAccountId"); }
        public string r(int index) { return ChildRef(Expenses, index, "Account", false); }
        public void r(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public string S(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public void SetTransactionId(string id) { GetObject(id); }
        public string W(int index) { return ChildValue(Expenses, index, "Amount"); }
        public void W(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public void x(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public string y() { return Value("APAccountName"); }
        public void y(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string yb(int index) { return ChildValue(Linked, index, "LinkType"); }
        public void yd(string value) { SetValue("VendorId", value); }
        public string yE(int index) { return ChildValue(Linked, index, "TxnType"); }
        public void yI(string value) { SetValue("Memo", value); }
        public void yL(string xml) { LoadResponse(xml); }
        public void yN(string value) { SetValue("RefNumber", value); }
        public string yO(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public void yp(string id) { GetObject(id); }
        public void yq(string value) { SetValue("VendorName", value); }
        public void yW(string value) { SetValue("TransactionDate", value); }
        public string yy(int index) { return ChildValue(Linked, index, "TxnId"); }

        // ---- the remaining calls ----
    }
}

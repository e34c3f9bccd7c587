namespace QuickBooksConnector
{
    /// <summary>
    /// The bill component the bill operations use (BillRequestBuilder's add, BillQuery, SearchBills, BillUpdateRequest,
    /// DeleteBill): the connector's Bill record with its fields, item lines, expense lines (by index) and linked
    /// transactions.
    /// </summary>
    internal sealed class BillDeleteRequest : ObjectComponent<Bill>
    {
        public BillDeleteRequest() : base(new Bill(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string Pi(string setting) { return Config(setting); }
        public string SetConfig(string setting) { return Config(setting); }
        public void Pd(string connection) { SetConnection(connection); }
        public void PU(string version) { SetQbxmlVersion(version); }
        public string MI() { return GetQbxmlVersion(); }
        public string HT() { return GetConnection(); }
        public string MH() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the bill.</summary>
        public void Add() { AddObject(); }
        public void generateForAdd() { AddObject(); }
        public void Md() { UpdateObject(); }
        public void MS() { DeleteObject(); }

        /// <summary>Whether the linked transactions are returned.</summary>
        public void KP(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool J() { return Record.IncludeLinkedTxns; }
        public bool r() { return BoolValue("IsPaid"); }

        // ---- item lines, expense lines, linked transactions: counts, adding, removing, as XML ----

        public int Hd() { return Count(Lines); }
        public int getLineItemCount() { return Hd(); }
        public int T() { return Count(Expenses); }
        public int getExpenseItemCount() { return T(); }
        public int HP() { return Count(Linked); }
        public int getLinkedTxnCount() { return HP(); }
        public void HS() { AddChild(Lines); }
        public void Hc() { ClearChildren(Lines); }
        public void KO(int index) { RemoveChild(Lines, index); }
        public void b() { AddChild(Expenses); }
        public void y() { ClearChildren(Expenses); }
        public void d(int index) { RemoveChild(Expenses, index); }
        public string Kj(int index) { return ChildXml(Lines, index); }
        public void nC(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string KG(int index) { return ChildValue(Lines, index, "LineId"); }
        public int Kx(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void nL(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public int y(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void S(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }
        public void nq(string name, string value) { SetCustomField(name, value); }

        // ---- fields (header, lines, linked transactions) ----

        public string A(int index) { return ChildValue(Expenses, index, "Amount"); }
        public void A(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public string c() { return Value("Amount"); }
        public string c(int index) { return ChildRef(Expenses, index, "Class", false); }
        public string d() { return Value("APAccountName"); }
        public void d(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public void E(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public void F(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string GetRequestAggregate() { return RequestXml(); }
        public void h(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string Hb() { return Value("Memo"); }
        public string HJ() { return RequestXml(); }
        public string Hr() { return ResponseXml(); }
        public string Hy() { return Value("LinkToTxnID"); }
        public string i(int index) { return ChildRef(Expenses, index, "Account", false); }
        public void k(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public string KA(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string KB(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string Kc(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string Kd(int index) { return ChildRef(Lines, index, "Item", false); }
        public string Ke(int index) { return ChildValue(Lines, index, "Cost"); }
        public string Kf(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string KH(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string Ki(int index) { return ChildRef(Lines, index, "Class", false); }
        public string KK(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string KL(int index) { return ChildValue(Lines, index, "Amount"); }
        public string Km(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public string KN(int index) { return ChildRef(Lines, index, "Item", true); }
        public string KQ(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Kr(int index) { return ChildValue(Linked, index, "Amount"); }
        public string Ks(int index) { return ChildRef(Lines, index, "Class", true); }
        public string KT(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string KU(int index) { return ChildValue(Lines, index, "Desc"); }
        public string Kv(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string KW(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string Ky(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string KZ(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public void m(string value) { SetValue("APAccountId", value); }
        public void m(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public string Ma() { return Value("VendorId"); }
        public string Me() { return Value("VendorName"); }
        public string MK() { return Value("TermsName"); }
        public string ML() { return Value("TermsId"); }
        public string MM() { return Value("RefNumber"); }
        public string MU() { return Value("TransactionDate"); }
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
        public void O(string value) { SetValue("DueDate", value); }
        public string P() { return Value("DueDate"); }
        public void P(string value) { SetValue("APAccountName", value); }
        public void Pe(string value) { SetValue("TermsName", value); }
        public void Pf(string value) { SetValue("VendorName", value); }
        public void PG(string value) { SetValue("LinkToTxnID", value); }
        public void PH(string value) { SetValue("TermsId", value); }
        public void Pj(string value) { SetValue("Memo", value); }
        public string PK(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public void PL(string value) { SetValue("TransactionDate", value); }
        public string Pm(int index) { return ChildValue(Linked, index, "LinkType"); }
        public string PO(int index) { return ChildValue(Linked, index, "TxnType"); }
        public string PP(int index) { return ChildValue(Linked, index, "TxnId"); }
        public void PQ(string value) { SetValue("VendorId", value); }
        public void Ps(string id) { GetObject(id); }
        public void Pv(string value) { SetValue("RefNumber", value); }
        public string Q(int index) { return ChildRef(Expenses, index, "Account", true); }
        public string r(int index) { return ChildValue(Expenses, index, "LineId"); }
        public void r(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public string S() { return Value("APAccountId"); }
        public void setResultset(string xml) { LoadResponse(xml); }
        public string T(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public string W(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public void W(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public string x(int index) { return ChildRef(Expenses, index, "Class", true); }
        public void x(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public void y(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string Z(int index) { return ChildValue(Expenses, index, "Memo"); }

    }
}

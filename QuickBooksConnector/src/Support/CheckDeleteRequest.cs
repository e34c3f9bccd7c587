namespace QuickBooksConnector
{
    /// <summary>
    /// The check component the check operations use (QuickBooksAddCheck, CheckSearch, SearchChecks, CheckUpdateRequest,
    /// DeleteCheck, through CheckRequestBuilder): the connector's CheckTxn record with its fields, item lines and expense
    /// lines (by index).
    /// </summary>
    internal sealed class CheckDeleteRequest : ObjectComponent<CheckTxn>
    {
        public CheckDeleteRequest() : base(new CheckTxn(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        // ---- connection, settings and requests ----

        public string KL(string setting) { return Config(setting); }
        public string AddOption(string setting) { return Config(setting); }
        public void KK(string connection) { SetConnection(connection); }
        public void KW(string version) { SetQbxmlVersion(version); }
        public string HE() { return GetQbxmlVersion(); }
        public string Hb() { return GetConnection(); }
        public string HO() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the check.</summary>
        public void Initialize() { AddObject(); }
        public void qH() { UpdateObject(); }
        public void qJ() { DeleteObject(); }

        /// <summary>The address (as XML).</summary>
        public string F() { return Record.Config("Address"); }
        public void r(string xml) { SetValue("Address", xml); }

        // ---- item lines and expense lines: counts, adding, removing, as XML ----

        public int y() { return Count(Lines); }
        public int GetLineItemCount() { return y(); }
        public int E() { return Count(Expenses); }
        public int GetExpenseItemCount() { return E(); }
        public void W() { AddChild(Lines); }
        public void m() { ClearChildren(Lines); }
        public void OH(int index) { RemoveChild(Lines, index); }
        public void u() { AddChild(Expenses); }
        public void S() { ClearChildren(Expenses); }
        public void V(int index) { RemoveChild(Expenses, index); }
        public string OD(int index) { return ChildXml(Lines, index); }
        public void HF(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string OY(int index) { return ChildValue(Lines, index, "LineId"); }

        // ---- fields (header, lines, linked transactions) ----

        public string b() { return Value("Amount"); }
        public void E(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public void F(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string HF() { return Value("PayeeName"); }
        public string HJ() { return Value("Memo"); }
        public void HJ(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public string Hm() { return Value("RefNumber"); }
        public void Hm(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public string Hr() { return Value("PayeeId"); }
        public void Hr(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string HS() { return RequestXml(); }
        public void HS(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string Hu() { return ResponseXml(); }
        public void Hu(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string HW() { return Value("TransactionDate"); }
        public void HW(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public void Hy(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public string J() { return Value("AccountId"); }
        public string J(int index) { return ChildRef(Expenses, index, "Account", true); }
        public void J(int index, string value) { SetChildRef(Expenses, index, "Account", true, value); }
        public void Ka(string value) { SetValue("TransactionDate", value); }
        public void KG(string id) { GetObject(id); }
        public void KO(string value) { SetValue("PayeeId", value); }
        public void Kq(string value) { SetValue("Memo", value); }
        public void Kr(string value) { SetValue("RefNumber", value); }
        public void KX(string value) { SetValue("PayeeName", value); }
        public void LoadResult(string xml) { LoadResponse(xml); }
        public void m(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public bool O() { return BoolValue("IsToBePrinted"); }
        public void O(string value) { SetValue("AccountId", value); }
        public void O(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public string Oa(int index) { return ChildValue(Expenses, index, "Memo"); }
        public string OB(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string OC(int index) { return ChildRef(Lines, index, "Item", false); }
        public string Oe(int index) { return ChildRef(Lines, index, "Item", true); }
        public string Of(int index) { return ChildValue(Lines, index, "Cost"); }
        public string OG(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string OI(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public string OJ(int index) { return ChildRef(Lines, index, "Class", false); }
        public string OK(int index) { return ChildRef(Expenses, index, "Class", false); }
        public string OL(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public string OM(int index) { return ChildValue(Lines, index, "Amount"); }
        public string ON(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Op(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string Oq(int index) { return ChildValue(Expenses, index, "Amount"); }
        public string Or(int index) { return ChildValue(Expenses, index, "LineId"); }
        public void Os(bool value) { SetBoolValue("IsToBePrinted", value); }
        public string Ot(int index) { return ChildValue(Lines, index, "Desc"); }
        public string OU(int index) { return ChildRef(Lines, index, "Class", true); }
        public string OV(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string OW(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public string OX(int index) { return ChildRef(Expenses, index, "Class", true); }
        public string OZ(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public void qa(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public void qD(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void qH(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public void qJ(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public void qL(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void qN(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void qq(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public void qr(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void qv(string name, string value) { SetCustomField(name, value); }
        public void qX(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string r() { return Value("AccountName"); }
        public void r(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public void S(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public string ToXml() { return RequestXml(); }
        public void u(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public void W(string value) { SetValue("AccountName", value); }
        public void W(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string XJ(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string XO(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string Xr(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string XV(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string XZ(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string Z(int index) { return ChildRef(Expenses, index, "Account", false); }

        // ---- the remaining calls ----
        public void HE(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void HO(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public void Hb(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public int XW(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void qI(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public void y(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public int OO(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void b(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The credit card charge component the credit card charge operations use (CreditCardChargeRequest, ChargeSearch,
    /// SearchCreditCardCharges, CreditCardChargeUpdateRequest, DeleteCreditCardCharge, through TransactionFieldMapper):
    /// the connector's CreditCardCharge record with its fields, item lines and expense lines (by index).
    /// </summary>
    internal sealed class CreditCardChargeDeleteRequest : ObjectComponent<CreditCardCharge>
    {
        public CreditCardChargeDeleteRequest() : base(new CreditCardCharge(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        // ---- connection, settings and requests ----

        public string Hr(string setting) { return Config(setting); }
        public void Hy(string connection) { SetConnection(connection); }
        public void HE(string version) { SetQbxmlVersion(version); }
        public string Nm() { return GetQbxmlVersion(); }
        public string Nx() { return GetConnection(); }
        public string Ni() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the charge; reads the charge of the id.</summary>
        public void Nk() { AddObject(); }
        public void NZ() { UpdateObject(); }
        public void Nb() { DeleteObject(); }
        public void Hm(string id) { GetObject(id); }
        public void LoadResult(string xml) { LoadResponse(xml); }
        public string Nh() { return RequestXml(); }
        public string Ng() { return ResponseXml(); }

        // ---- item lines and expense lines: counts, adding, removing, as XML ----

        public int k() { return Count(Lines); }
        public int GetLineItemCount() { return k(); }
        public int i() { return Count(Expenses); }
        public int GetExpenseItemCount() { return i(); }
        public void J() { AddChild(Lines); }
        public void d() { ClearChildren(Lines); }
        public void Qy(int index) { RemoveChild(Lines, index); }
        public void m() { AddChild(Expenses); }
        public void g() { ClearChildren(Expenses); }
        public void F(int index) { RemoveChild(Expenses, index); }
        public string QF(int index) { return ChildXml(Lines, index); }
        public void ah(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string QB(int index) { return ChildValue(Lines, index, "LineId"); }
        public void Z(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string Z(int index) { return ChildValue(Expenses, index, "LineId"); }
        public int QX(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void aK(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public int r(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void y(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }

        // ---- fields (header, lines, linked transactions) ----

        public void aa(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public void ab(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void aC(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public void ad(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public void aE(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void aI(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public void aj(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public void aL(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void aM(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public void aN(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public void aP(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public void aq(string name, string value) { SetCustomField(name, value); }
        public void ar(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void au(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void aw(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public void aX(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public void ay(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public string b() { return Value("Memo"); }
        public void b(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public string c() { return Value("AccountId"); }
        public void d(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string E(int index) { return ChildRef(Expenses, index, "Account", true); }
        public void E(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public void F(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string g(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public string h() { return Value("Amount"); }
        public void h(int index, string value) { SetChildRef(Expenses, index, "Account", true, value); }
        public void Hn(string value) { SetValue("TransactionDate", value); }
        public void HQ(string value) { SetValue("PayeeName", value); }
        public void HT(string value) { SetValue("RefNumber", value); }
        public string m(int index) { return ChildRef(Expenses, index, "Class", true); }
        public string n(int index) { return ChildValue(Expenses, index, "Amount"); }
        public string Nc() { return Value("PayeeName"); }
        public string Nd() { return Value("RefNumber"); }
        public string NJ() { return Value("TransactionDate"); }
        public void O(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public void P(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public void Q(string value) { SetValue("AccountId", value); }
        public string Qa(int index) { return ChildRef(Lines, index, "Class", false); }
        public void QC(string value) { SetValue("Memo", value); }
        public string QD(int index) { return ChildRef(Lines, index, "Class", true); }
        public string QE(int index) { return ChildRef(Lines, index, "Item", true); }
        public string Qg(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string QH(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string QI(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public string Qj(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string QK(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string QL(int index) { return ChildValue(Expenses, index, "Memo"); }
        public string Qm(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string Qn(int index) { return ChildValue(Lines, index, "Cost"); }
        public string Qo(int index) { return ChildRef(Lines, index, "Item", false); }
        public string Qp(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string QQ(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public string Qr(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string QS(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string QT(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string QU(int index) { return ChildValue(Lines, index, "Desc"); }
        public string QV(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string Qw(int index) { return ChildValue(Lines, index, "Amount"); }
        public void QZ(string value) { SetValue("PayeeId", value); }
        public void r(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public string S(int index) { return ChildRef(Expenses, index, "Class", false); }
        public string T(int index) { return ChildRef(Expenses, index, "Account", false); }
        public void T(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public void u(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public string V(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public void V(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public string x() { return Value("AccountName"); }
        public void y(string value) { SetValue("AccountName", value); }
        public string Z() { return Value("PayeeId"); }

        // ---- the remaining calls ----
        public void @as(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The credit card credit component the credit card credit operations use (CreditCardCreditAdder, CreditSearch,
    /// SearchCreditCardCredits, CreditCardCreditUpdateRequest, DeleteCreditCardCredit, through TransactionHandler): the
    /// connector's CreditCardCredit record with its fields, item lines and expense lines (by index).
    /// </summary>
    internal sealed class CreditCardCreditDeleteRequest : ObjectComponent<CreditCardCredit>
    {
        public CreditCardCreditDeleteRequest() : base(new CreditCardCredit(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        private LineCollection Expenses { get { return Record.ExpenseLines; } }

        // ---- connection, settings and requests ----

        public string wU(string setting) { return Config(setting); }
        public void Kz(string connection) { SetConnection(connection); }
        public void wK(string version) { SetQbxmlVersion(version); }
        public string wL() { return GetQbxmlVersion(); }
        public string pz() { return GetConnection(); }
        public string wH() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the credit; reads the credit of the id.</summary>
        public void wX() { AddObject(); }
        public void wY() { UpdateObject(); }
        public void wR() { DeleteObject(); }
        public void wy(string id) { GetObject(id); }
        public void LoadResult(string xml) { LoadResponse(xml); }
        public string wv() { return RequestXml(); }
        public string wf() { return ResponseXml(); }
        public void Pu(string name, string value) { SetCustomField(name, value); }

        // ---- item lines and expense lines: counts, adding, removing, as XML ----

        public int pa() { return Count(Lines); }
        public int GetLineItemCount() { return pa(); }
        public int pq() { return Count(Expenses); }
        public int GetExpenseItemCount() { return pq(); }
        public void pK() { AddChild(Lines); }
        public void pM() { ClearChildren(Lines); }
        public void KK(int index) { RemoveChild(Lines, index); }
        public void pU() { AddChild(Expenses); }
        public void pB() { ClearChildren(Expenses); }
        public void P(int index) { RemoveChild(Expenses, index); }
        public string Kf(int index) { return ChildXml(Lines, index); }
        public void PV(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string Kw(int index) { return ChildValue(Lines, index, "LineId"); }
        public string g(int index) { return ChildValue(Expenses, index, "LineId"); }
        public int Km(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void Px(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }
        public int l(int index) { return ChildStatus(Expenses, index, "BillableStatus"); }
        public void Q(int index, int status) { SetChildStatus(Expenses, index, "BillableStatus", status); }

        // ---- fields (header, lines, linked transactions) ----

        public string b(int index) { return ChildRef(Expenses, index, "Class", true); }
        public void b(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string c(int index) { return ChildRef(Expenses, index, "Class", false); }
        public void c(int index, string value) { SetChildRef(Expenses, index, "Class", true, value); }
        public void d(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", false, value); }
        public string h(int index) { return ChildValue(Expenses, index, "Memo"); }
        public string i(int index) { return ChildRef(Expenses, index, "Customer", false); }
        public string J(int index) { return ChildRef(Expenses, index, "SalesTaxCode", true); }
        public void J(int index, string value) { SetChildRef(Expenses, index, "Class", false, value); }
        public string Ka(int index) { return ChildRef(Lines, index, "Class", true); }
        public string Kb(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public string Kc(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public string KD(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string Ke(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public string Kg(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public void Kh(string value) { SetValue("Memo", value); }
        public string Ki(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public void KJ(string value) { SetValue("PayeeId", value); }
        public string Kl(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string Kn(int index) { return ChildValue(Lines, index, "Amount"); }
        public string Ko(int index) { return ChildRef(Lines, index, "Class", false); }
        public string KP(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string Kq(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string Kr(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Ks(int index) { return ChildRef(Expenses, index, "SalesTaxCode", false); }
        public string KT(int index) { return ChildValue(Lines, index, "Cost"); }
        public string KU(int index) { return ChildRef(Lines, index, "Item", false); }
        public string KV(int index) { return ChildValue(Lines, index, "Desc"); }
        public void KX(string value) { SetValue("PayeeName", value); }
        public string Ky(int index) { return ChildRef(Lines, index, "Item", true); }
        public void l(int index, string value) { SetChildValue(Expenses, index, "Memo", value); }
        public string m(int index) { return ChildRef(Expenses, index, "Customer", true); }
        public void m(int index, string value) { SetChildRef(Expenses, index, "Customer", false, value); }
        public string n(int index) { return ChildRef(Expenses, index, "Account", false); }
        public void P(int index, string value) { SetChildRef(Expenses, index, "Account", false, value); }
        public void Pa(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public void Pc(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string pD() { return Value("PayeeId"); }
        public void Pe(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public string pe() { return Value("Amount"); }
        public void Pf(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public void PG(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public void PH(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public string pI() { return Value("Memo"); }
        public void PJ(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public void PK(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void Pl(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public void Pm(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public void PN(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void Po(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string po() { return Value("PayeeName"); }
        public void PP(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string pp() { return Value("AccountId"); }
        public void PQ(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public void PS(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public void Pt(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public void PW(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string pw() { return Value("AccountName"); }
        public string r(int index) { return ChildValue(Expenses, index, "Amount"); }
        public void S(int index, string value) { SetChildValue(Expenses, index, "Amount", value); }
        public string T(int index) { return ChildRef(Expenses, index, "Account", true); }
        public void u(int index, string value) { SetChildRef(Expenses, index, "SalesTaxCode", true, value); }
        public void V(string value) { SetValue("AccountName", value); }
        public void V(int index, string value) { SetChildRef(Expenses, index, "Account", true, value); }
        public void W(int index, string value) { SetChildRef(Expenses, index, "Customer", true, value); }
        public string wC() { return Value("RefNumber"); }
        public void wf(string value) { SetValue("TransactionDate", value); }
        public string wj() { return Value("TransactionDate"); }
        public void ww(string value) { SetValue("RefNumber", value); }
        public void x(int index, string value) { SetChildValue(Expenses, index, "LineId", value); }
        public void y(string value) { SetValue("AccountId", value); }

        // ---- the remaining calls ----
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The deposit component the deposit operations use (DepositRequest, DepositSearch, SearchDeposits,
    /// DepositUpdateRequest, DeleteDeposit, through DepositRequestBase): the connector's DepositTransaction record with
    /// its cash back and its lines (by index). The record's own accessors are used: their names do not tell their fields.
    /// </summary>
    internal sealed class DepositMessageBuilder : ObjectComponent<DepositTransaction>
    {
        public DepositMessageBuilder() : base(new DepositTransaction(null, new object()))
        {
        }

        /// <summary>The record's deposit lines (its SimpleLine field).</summary>
        private LineCollection Lines { get { return (LineCollection)System.Array.Find(Record.fields, f => f is SimpleLine); } }

        // ---- connection, settings and requests ----

        public string rU(string setting) { return Config(setting); }
        public void rG(string connection) { SetConnection(connection); }
        public void rH(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the deposit; reads the deposit of the id.</summary>
        public void wH() { AddObject(); }
        public void wj() { UpdateObject(); }
        public void wC() { DeleteObject(); }
        public void rj(string id) { GetObject(id); }
        public void rx(string xml) { LoadResponse(xml); }
        public string po() { return RequestXml(); }
        public string pz() { return ResponseXml(); }
        public void nn(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        public string wv() { return Record.AddRequestEnd(); }
        public void rE(string date) { Record.SetTransactionDate(date); }
        public string wL() { return Record.ModRequestStart(); }
        public void rs(string memo) { Record.ImportAcctSync(memo); }
        public string pD() { return Record.GetMemo(); }
        public string wf() { return Record.IsSslEnabled(); }
        public void rW(string name) { Record.SetDepositToAccountId(name); }
        public string pI() { return Record.GetRootElementName(); }
        public void ro(string id) { Record.SetDepositToAccountName(id); }
        public string pa() { return Record.HasSessionTicket(); }

        /// <summary>The cash back: its account (name, id), amount and memo; its line id.</summary>
        public void y(string name) { Record.SetCashBackName(name); }
        public string pw() { return Record.GetCashBackMemo(); }
        public void r(string id) { Record.SetCashBackAmount(id); }
        public string pp() { return Record.GetCashBackAmount(); }
        public void n(string amount) { Record.ParseDataExt(amount); }
        public string pe() { return Record.BuildRequest(); }
        public void b(string memo) { Record.Ignore(memo); }
        public string pU() { return Record.GetLocalAuth(); }
        public string pB() { return Record.GetCashBackName(); }

        // ---- lines ----

        public int pK() { return Count(Lines); }
        public void pM() { AddChild(Lines); }
        public void pq() { ClearChildren(Lines); }
        public void W(int index) { RemoveChild(Lines, index); }
        public string rt(int index) { return ChildValue(Lines, index, "LineId"); }
        public void A(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string rb(int index) { return ChildValue(Lines, index, "Id"); }
        public string E(int index) { return ChildRef(Lines, index, "Account", false); }
        public void k(int index, string value) { SetChildRef(Lines, index, "Account", false, value); }
        public string x(int index) { return ChildRef(Lines, index, "Account", true); }
        public void n(int index, string value) { SetChildRef(Lines, index, "Account", true, value); }
        public string V(int index) { return ChildValue(Lines, index, "Amount"); }
        public void y(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string F(int index) { return ChildRef(Lines, index, "Entity", false); }
        public void x(int index, string value) { SetChildRef(Lines, index, "Entity", false, value); }
        public string d(int index) { return ChildRef(Lines, index, "Entity", true); }
        public void W(int index, string value) { SetChildRef(Lines, index, "Entity", true, value); }
        public string m(int index) { return ChildValue(Lines, index, "CheckNumber"); }
        public void S(int index, string value) { SetChildValue(Lines, index, "CheckNumber", value); }
        public string l(int index) { return ChildRef(Lines, index, "Class", false); }
        public void d(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string A(int index) { return ChildRef(Lines, index, "Class", true); }
        public void E(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string rr(int index) { return ChildValue(Lines, index, "Memo"); }
        public void F(int index, string value) { SetChildValue(Lines, index, "Memo", value); }
        public string rp(int index) { return ChildValue(Lines, index, "PaymentTxnID"); }
        public void r(int index, string value) { SetChildValue(Lines, index, "PaymentTxnID", value); }
        public string rK(int index) { return ChildValue(Lines, index, "PaymentTxnLineID"); }
        public void m(int index, string value) { SetChildValue(Lines, index, "PaymentTxnLineID", value); }
        public string rn(int index) { return ChildRef(Lines, index, "PaymentMethod", false); }
        public void nC(int index, string value) { SetChildRef(Lines, index, "PaymentMethod", false, value); }
        public string ry(int index) { return ChildRef(Lines, index, "PaymentMethod", true); }
        public void h(int index, string value) { SetChildRef(Lines, index, "PaymentMethod", true, value); }
    }
}

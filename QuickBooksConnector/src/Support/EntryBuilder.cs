namespace QuickBooksConnector
{
    /// <summary>
    /// The journal entry component the journal entry operations use (JournalEntryAdd, JournalEntrySearch,
    /// JournalEntryQuery, JournalEntryUpdateRequest, DeleteJournalEntry, through JournalEntryBase): the connector's
    /// JournalEntry record with its debit and credit lines (by index; a line's type 0 is a debit, 1 a credit).
    /// </summary>
    internal sealed class EntryBuilder : ObjectComponent<JournalEntry>
    {
        public EntryBuilder() : base(new JournalEntry(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.JournalLines; } }

        // ---- connection, settings and requests ----

        public string yV(string setting) { return Config(setting); }
        public void yC(string connection) { SetConnection(connection); }
        public void yA(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the journal entry; reads the entry of the id.</summary>
        public void V() { AddObject(); }
        public void F() { UpdateObject(); }
        public void W() { DeleteObject(); }
        public void yQ(string id) { GetObject(id); }
        public void SetResponseXml(string xml) { LoadResponse(xml); }
        public string k() { return RequestXml(); }
        public string J() { return ResponseXml(); }
        public void c(string name, string value) { SetCustomField(name, value); }

        // ---- fields ----

        public string b() { return Value("Id"); }
        public void yF(string value) { SetValue("RefNumber", value); }
        public string i() { return Value("RefNumber"); }
        public void ys(string date) { SetValue("TransactionDate", date); }
        public string P() { return Value("TransactionDate"); }

        /// <summary>Whether the entry is an adjustment: 0 not set, 1 an adjustment, 2 not one.</summary>
        public void y(int state) { Record.BuildRequest(state); }
        public int y() { return Record.GetIsAdjustment(); }

        // ---- lines ----

        public int Q() { return Count(Lines); }
        public int LineCount() { return Q(); }
        public void E() { AddChild(Lines); }
        public void d() { ClearChildren(Lines); }
        public void A(int index) { RemoveChild(Lines, index); }

        /// <summary>A line's type: 0 debit, 1 credit.</summary>
        public int E(int index) { return ChildValue(Lines, index, "JournalLineType") == "Credit" ? 1 : 0; }
        public void O(int index, int type) { SetChildValue(Lines, index, "JournalLineType", type == 1 ? "Credit" : "Debit"); }
        public int O(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public void E(int index, int status) { SetChildStatus(Lines, index, "BillableStatus", status); }

        public string r(int index) { return ChildValue(Lines, index, "LineId"); }
        public void b(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string V(int index) { return ChildRef(Lines, index, "Account", false); }
        public void n(int index, string value) { SetChildRef(Lines, index, "Account", false, value); }
        public string F(int index) { return ChildRef(Lines, index, "Account", true); }
        public void P(int index, string value) { SetChildRef(Lines, index, "Account", true, value); }
        public string Q(int index) { return ChildValue(Lines, index, "Amount"); }
        public void F(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string P(int index) { return ChildValue(Lines, index, "Memo"); }
        public void k(int index, string value) { SetChildValue(Lines, index, "Memo", value); }
        public string x(int index) { return ChildRef(Lines, index, "Entity", false); }
        public void u(int index, string value) { SetChildRef(Lines, index, "Entity", false, value); }
        public string k(int index) { return ChildRef(Lines, index, "Entity", true); }
        public void W(int index, string value) { SetChildRef(Lines, index, "Entity", true, value); }
        public string d(int index) { return ChildRef(Lines, index, "Class", false); }
        public void Q(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string l(int index) { return ChildRef(Lines, index, "Class", true); }
        public void g(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string Z(int index) { return ChildRef(Lines, index, "TaxItem", false); }
        public void h(int index, string value) { SetChildRef(Lines, index, "TaxItem", false, value); }
        public string n(int index) { return ChildRef(Lines, index, "TaxItem", true); }
        public void y(int index, string value) { SetChildRef(Lines, index, "TaxItem", true, value); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The inventory adjustment component the inventory adjustment operations use (InventoryAdjustmentRequest,
    /// InventoryAdjustmentSearch, GetInventoryAdjustment, DeleteInventoryAdjustment, through InventoryAdjustmentBase): the
    /// connector's InventoryAdjustment record with its lines (by index; a line's new quantity, new value and quantity
    /// difference are set through the line, which keeps them exclusive).
    /// </summary>
    internal sealed class InventoryAdjustmentDeleteRequest : ObjectComponent<InventoryAdjustment>
    {
        public InventoryAdjustmentDeleteRequest() : base(new InventoryAdjustment(null, new object()))
        {
        }

        /// <summary>The record's adjustment lines (its LineItemCollection field).</summary>
        private LineCollection Lines { get { return (LineCollection)System.Array.Find(Record.fields, f => f is LineItemCollection); } }

        private AdjustmentLine Line(int index) { return (AdjustmentLine)Child(Lines, index); }

        // ---- connection, settings and requests ----

        public string jb(string setting) { return Config(setting); }
        public string setValues(string setting) { return Config(setting); }
        public void jy(string connection) { SetConnection(connection); }
        public void jQ(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds and deletes the adjustment; reads the adjustment of the id, or one a search returned.</summary>
        public void b() { AddObject(); }
        public void m() { DeleteObject(); }
        public void jA(string id) { GetObject(id); }
        public void setValue(string xml) { LoadResponse(xml); }
        public string l() { return RequestXml(); }
        public string g() { return ResponseXml(); }

        // ---- fields ----

        public string T() { return Value("Id"); }
        public void jV(string value) { SetValue("RefNumber", value); }
        public string c() { return Value("RefNumber"); }
        public void jg(string value) { SetValue("TransactionDate", value); }
        public string V() { return Value("TransactionDate"); }
        public void jh(string value) { SetValue("Memo", value); }
        public string y() { return Value("Memo"); }
        public void h(string value) { SetValue("AccountName", value); }
        public string x() { return Value("AccountName"); }
        public void u(string value) { SetValue("AccountId", value); }
        public string h() { return Value("AccountId"); }
        public void c(string value) { SetValue("ClassName", value); }
        public string k() { return Value("ClassName"); }
        public void W(string value) { SetValue("ClassId", value); }
        public string S() { return Value("ClassId"); }
        public void ju(string value) { SetValue("CustomerName", value); }
        public string i() { return Value("CustomerName"); }
        public void r(string value) { SetValue("CustomerId", value); }
        public string r() { return Value("CustomerId"); }

        // ---- lines ----

        public int W() { return Count(Lines); }
        public int lineItemCount() { return W(); }
        public void O() { AddChild(Lines); }
        public string Q(int index) { return ChildValue(Lines, index, "LineId"); }
        public string d(int index) { return ChildRef(Lines, index, "Item", false); }
        public void k(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string y(int index) { return ChildRef(Lines, index, "Item", true); }
        public void n(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string V(int index) { return ChildValue(Lines, index, "NewQuantity"); }
        public void y(int index, string value) { Line(index).SetNewQuantity(value); }
        public string g(int index) { return ChildValue(Lines, index, "NewValue"); }
        public void S(int index, string value) { Line(index).SetNewValue(value); }
        public string b(int index) { return ChildValue(Lines, index, "QuantityDifference"); }
        public void E(int index, string value) { Line(index).SetQuantityDifference(value); }
        public string A(int index) { return ChildValue(Lines, index, "ValueDifference"); }
    }
}

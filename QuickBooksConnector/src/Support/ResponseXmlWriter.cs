namespace QuickBooksConnector
{
    /// <summary>
    /// The purchase order component the purchase order operations use (PurchaseOrderRequest, PurchaseOrderSearch,
    /// PurchaseOrderQuery, PurchaseOrderUpdateRequest, DeletePurchaseOrder, through PurchaseOrderConverter): the connector's
    /// PurchaseOrder record with its fields, lines (by index) and linked transactions.
    /// </summary>
    internal sealed class ResponseXmlWriter : ObjectComponent<PurchaseOrder>
    {
        public ResponseXmlWriter() : base(new PurchaseOrder(null, new object()))
        {
        }

        /// <summary>The record's line list (its PurchaseOrderLineList field).</summary>
        private LineCollection Lines { get { return (LineCollection)System.Array.Find(Record.fields, f => f is PurchaseOrderLineList); } }

        private LineCollection Linked { get { return Record.LineParser; } }

        // ---- connection, settings and requests ----

        public string KH(string setting) { return Config(setting); }
        public void Mr(string connection) { SetConnection(connection); }
        public void Mw(string version) { SetQbxmlVersion(version); }
        public string KP() { return GetQbxmlVersion(); }
        public string Z() { return GetConnection(); }
        public string KO() { return Value("TransactionId"); }

        /// <summary>Adds, modifies (read first by its id) and deletes the purchase order.</summary>
        public void Ky() { AddObject(); }
        public void Kc() { UpdateObject(); }
        public void Kx() { DeleteObject(); }

        /// <summary>Whether the linked transactions are returned.</summary>
        public void d(bool value) { Record.SetIncludeLinkedTxns(value); }
        public bool O() { return Record.IncludeLinkedTxns; }

        /// <summary>Whether the order is closed by hand: 0 not set, 1 closed, 2 open.</summary>
        public void Mv(int state) { SetTriState("IsManuallyClosed", state); }
        public int c() { return TriState("IsManuallyClosed"); }

        /// <summary>The vendor address (as XML).</summary>
        public void LT(string xml) { SetValue("VendorAddress", xml); }
        public string Kf() { return Record.Config("VendorAddress"); }

        // ---- lines and linked transactions: counts, adding, removing, as XML ----

        public int y() { return Count(Lines); }
        public int x() { return Count(Linked); }
        public void A() { AddChild(Lines); }
        public void i() { ClearChildren(Lines); }
        public string T(int index) { return ChildXml(Lines, index); }
        public void c(int index, string xml) { SetChildXml(Lines, index, xml); }
        public string b(int index) { return ChildValue(Lines, index, "LineId"); }
        public void x(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public int Me(int index) { return ChildTriState(Lines, index, "IsManuallyClosed"); }
        public void xe(int index, int state) { SetChildTriState(Lines, index, "IsManuallyClosed", state); }

        // ---- fields (header, lines, linked transactions) ----

        public void c(string value) { SetValue("DueDate", value); }
        public bool d() { return BoolValue("IsFullyReceived"); }
        public void h(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string Hb(int index) { return ChildRef(Lines, index, "Class", true); }
        public string Hc(int index) { return ChildValue(Lines, index, "Desc"); }
        public string Hd(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public string HJ(int index) { return ChildRef(Lines, index, "Customer", false); }
        public string Hr(int index) { return ChildRef(Lines, index, "Customer", true); }
        public string HS(int index) { return ChildValue(Lines, index, "Quantity"); }
        public string HT(int index) { return ChildValue(Lines, index, "Amount"); }
        public string Hy(int index) { return ChildRef(Lines, index, "Class", false); }
        public string J(int index) { return ChildRef(Lines, index, "Item", false); }
        public void J(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string KA() { return Value("VendorName"); }
        public string Kd() { return Value("ShipMethodName"); }
        public string Ke() { return Value("TermsName"); }
        public string KG() { return Value("RefNumber"); }
        public void KI(string value) { SetValue("VendorName", value); }
        public string Ki() { return Value("VendorId"); }
        public string Kj() { return Value("ShipMethodId"); }
        public string KK() { return ResponseXml(); }
        public string KL() { return Value("TotalAmount"); }
        public void KM(string id) { GetObject(id); }
        public string Km() { return RequestXml(); }
        public string KN() { return Record.Config("ShippingAddress"); }
        public string KQ() { return Value("TransactionDate"); }
        public string Ks() { return Value("VendorMessage"); }
        public string KU() { return Value("ShipToId"); }
        public string Kv() { return Value("ShipToName"); }
        public void l(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public void Lb(string value) { SetValue("TransactionDate", value); }
        public void Lc(string xml) { SetValue("ShippingAddress", xml); }
        public void Ld(string value) { SetValue("ShipToName", value); }
        public void LJ(string value) { SetValue("VendorId", value); }
        public void LP(string value) { SetValue("TermsId", value); }
        public void Lr(string value) { SetValue("VendorMessage", value); }
        public void LS(string value) { SetValue("ShipToId", value); }
        public void Ly(string value) { SetValue("TermsName", value); }
        public string m() { return Value("DueDate"); }
        public string Ma(int index) { return ChildRef(Lines, index, "ItemGroup", true); }
        public string Mb(int index) { return ChildValue(Linked, index, "TxnId"); }
        public string Mc(int index) { return ChildValue(Lines, index, "PartNumber"); }
        public string Md(int index) { return ChildValue(Linked, index, "Amount"); }
        public void Mf(string xml) { LoadResponse(xml); }
        public void MG(string value) { SetValue("ShipMethodId", value); }
        public string MH(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public string MI(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public void MJ(string value) { SetValue("Other2", value); }
        public string MK(int index) { return ChildValue(Lines, index, "Other2"); }
        public string ML(int index) { return ChildValue(Lines, index, "Other1"); }
        public string MM(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public void MN(string value) { SetValue("Other1", value); }
        public string Mo(int index) { return ChildValue(Linked, index, "RefNumber"); }
        public string MP(int index) { return ChildValue(Linked, index, "TxnDate"); }
        public string Mq(int index) { return ChildValue(Linked, index, "TxnType"); }
        public string MS(int index) { return ChildValue(Lines, index, "ReceivedQuantity"); }
        public void MT(string value) { SetValue("Memo", value); }
        public string MU(int index) { return ChildRef(Lines, index, "ItemGroup", false); }
        public void MX(string value) { SetValue("RefNumber", value); }
        public string My(int index) { return ChildValue(Linked, index, "LinkType"); }
        public void Mz(string value) { SetValue("ShipMethodName", value); }
        public void n(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string P() { return Value("ExpectedDate"); }
        public void P(bool value) { SetBoolValue("IsToBePrinted", value); }
        public void P(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public bool Q() { return BoolValue("IsToBePrinted"); }
        public void Q(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string r() { return Value("Other2"); }
        public string r(int index) { return ChildRef(Lines, index, "Item", true); }
        public void S(string value) { SetValue("ExpectedDate", value); }
        public void S(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public string T() { return Value("Other1"); }
        public void u(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string W() { return Value("Memo"); }
        public void xa(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public void xc(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public void xK(int index, string value) { SetChildRef(Lines, index, "ItemGroup", true, value); }
        public void xM(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public void xP(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public void xQ(int index, string value) { SetChildRef(Lines, index, "ItemGroup", false, value); }
        public void xt(int index, string value) { SetChildValue(Lines, index, "Other2", value); }
        public void xu(string name, string value) { SetCustomField(name, value); }
        public void xv(int index, string value) { SetChildValue(Lines, index, "PartNumber", value); }
        public void xx(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public void xY(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }

        // ---- the remaining calls ----
        public string HP(int index) { return ChildValue(Lines, index, "Rate"); }
            public void y(int index) { RemoveChild(Lines, index); }
        public void b(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string KH() { return Value("TermsId"); }
    }
}

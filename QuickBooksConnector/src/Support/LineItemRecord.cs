namespace QuickBooksConnector
{
    /// <summary>
    /// The line group component the transaction operations use for an item group line of a transaction: the connector's
    /// ItemLineGroup record (the group's item, quantity, unit of measure, its TxnLineID, and its own item lines by index).
    /// </summary>
    internal sealed class LineItemRecord : ObjectComponent<ItemLineGroup>
    {
        public LineItemRecord() : base(new ItemLineGroup(null, new object()))
        {
        }

        private LineCollection Lines { get { return Record.ItemLines; } }

        /// <summary>The kind of transaction the group belongs to: 0 item, 1 credit memo, 2 estimate, 3 invoice, 4 purchase order, 5 sales order, 6 sales receipt.</summary>
        public void P(int type) { Record.SetGroupType(type); }
        public void YS(string version) { SetQbxmlVersion(version); }

        /// <summary>Loads the group line as a response gave it, and the group as a modify request writes it.</summary>
        public void Th(string xml) { Record.ParseXml(xml); }
        public string b() { return Record.IsExporting(); }

        public string d() { return Record.GetTxnLineId(); }
        public void m(string lineId) { Record.IsVersionAtMost(lineId); }
        public string u() { return StringHelpers.nn(Record.GetItemGroupRef()); }
        public void T(string name) { Record.SetItemGroupFullName(name); }
        public string h() { return Record.HasSessionTicket(); }
        public void h(string id) { Record.GetRequest(id); }
        public string r() { return Record.GetRootElementName(); }
        public void Yi(string quantity) { Record.LoadResponse(quantity); }
        public void YZ(string unitOfMeasure) { Record.StripEnvelope(unitOfMeasure); }
        public bool E() { return Record.IsProcessed(); }

        // ---- the group's item lines ----

        public int P() { return Count(Lines); }
        public void y() { AddChild(Lines); }
        public void x(int index) { RemoveChild(Lines, index); }
        public string O(int index) { return ChildXml(Lines, index); }

        public string Yh(int index) { return ChildValue(Lines, index, "LineId"); }
        public void V(int index, string value) { SetChildValue(Lines, index, "LineId", value); }
        public string Z(int index) { return ChildRef(Lines, index, "Item", false); }
        public void F(int index, string value) { SetChildRef(Lines, index, "Item", false, value); }
        public string i(int index) { return ChildRef(Lines, index, "Item", true); }
        public void T(int index, string value) { SetChildRef(Lines, index, "Item", true, value); }
        public string S(int index) { return ChildValue(Lines, index, "Desc"); }
        public void b(int index, string value) { SetChildValue(Lines, index, "Desc", value); }
        public string YV(int index) { return ChildValue(Lines, index, "Quantity"); }
        public void aC(int index, string value) { SetChildValue(Lines, index, "Quantity", value); }
        public string Yc(int index) { return ChildValue(Lines, index, "UnitOfMeasure"); }
        public void aM(int index, string value) { SetChildValue(Lines, index, "UnitOfMeasure", value); }
        public string Yr(int index) { return ChildValue(Lines, index, "Rate"); }
        public void aj(int index, string value) { SetChildValue(Lines, index, "Rate", value); }
        public string YA(int index) { return ChildValue(Lines, index, "RatePercent"); }
        public void ad(int index, string value) { SetChildValue(Lines, index, "RatePercent", value); }
        public void au(int index, string value) { SetChildRef(Lines, index, "PriceLevel", false, value); }
        public void aI(int index, string value) { SetChildRef(Lines, index, "PriceLevel", true, value); }
        public string u(int index) { return ChildValue(Lines, index, "Cost"); }
        public void P(int index, string value) { SetChildValue(Lines, index, "Cost", value); }
        public string V(int index) { return ChildValue(Lines, index, "Amount"); }
        public void h(int index, string value) { SetChildValue(Lines, index, "Amount", value); }
        public string c(int index) { return ChildRef(Lines, index, "Customer", false); }
        public void r(int index, string value) { SetChildRef(Lines, index, "Customer", false, value); }
        public void E(int index, string value) { SetChildRef(Lines, index, "Customer", true, value); }
        public string b(int index) { return ChildRef(Lines, index, "Customer", true); }
        public int r(int index) { return ChildStatus(Lines, index, "BillableStatus"); }
        public string g(int index) { return ChildRef(Lines, index, "Class", false); }
        public void y(int index, string value) { SetChildRef(Lines, index, "Class", false, value); }
        public string A(int index) { return ChildRef(Lines, index, "Class", true); }
        public void d(int index, string value) { SetChildRef(Lines, index, "Class", true, value); }
        public string Yb(int index) { return ChildRef(Lines, index, "SalesTaxCode", false); }
        public void aN(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", false, value); }
        public string Yu(int index) { return ChildRef(Lines, index, "SalesTaxCode", true); }
        public void @as(int index, string value) { SetChildRef(Lines, index, "SalesTaxCode", true, value); }
        public string Yg(int index) { return ChildValue(Lines, index, "ServiceDate"); }
        public void aX(int index, string value) { SetChildValue(Lines, index, "ServiceDate", value); }
        public string YO(int index) { return ChildRef(Lines, index, "OverrideItemAccount", false); }
        public void aw(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", false, value); }
        public string Yx(int index) { return ChildRef(Lines, index, "OverrideItemAccount", true); }
        public void aa(int index, string value) { SetChildRef(Lines, index, "OverrideItemAccount", true, value); }
        public string YP(int index) { return ChildValue(Lines, index, "Other1"); }
        public void Z(int index, string value) { SetChildValue(Lines, index, "Other1", value); }
        public string Ym(int index) { return ChildValue(Lines, index, "Other2"); }
        public void ah(int index, string value) { SetChildValue(Lines, index, "Other2", value); }

        /// <summary>Billable status: 1 billable, 2 not billable, 3 has been billed.</summary>
        public void u(int index, int status) { SetChildValue(Lines, index, "BillableStatus", status == 1 ? "Billable" : status == 2 ? "NotBillable" : status == 3 ? "HasBeenBilled" : ""); }

        /// <summary>Manually closed (purchase and sales order lines): 1 yes, 2 no; read back as the same numbers (0 not set).</summary>
        public void O(int index, int closed) { SetChildValue(Lines, index, "IsManuallyClosed", closed == 1 ? "true" : closed == 2 ? "false" : ""); }
        public int YT(int index)
        {
            string closed = ChildValue(Lines, index, "IsManuallyClosed");
            return closed == "true" ? 1 : closed == "false" ? 2 : 0;
        }
    }
}

namespace QuickBooksConnector
{
    /// <summary>
    /// The price level component the price level operations use (PriceLevelAddRequest, AccountNameSearch,
    /// PriceLevelQuery, PriceLevelUpdateRequest, DeletePriceLevel, through PriceLevelRequestBase): the connector's
    /// PriceLevel record, a fixed percentage or a price for each item (by index).
    /// </summary>
    internal sealed class RequestXmlWriter : ObjectComponent<PriceLevel>
    {
        public RequestXmlWriter() : base(new PriceLevel(null, new object()))
        {
        }

        /// <summary>The record's per-item prices (its PriceLevelPerItemList field).</summary>
        private LineCollection Items { get { return (LineCollection)System.Array.Find(Record.fields, f => f is PriceLevelPerItemList); } }

        // ---- connection, settings and requests ----

        public string r(string setting) { return Config(setting); }
        public void A(string connection) { SetConnection(connection); }
        public void c(string version) { SetQbxmlVersion(version); }

        /// <summary>Adds, modifies (read first by its id) and deletes the price level.</summary>
        public void u() { AddObject(); }
        public void k() { UpdateObject(); }
        public void V() { DeleteObject(); }

        /// <summary>Reads the price level of the id, or of the name; loads one a search returned.</summary>
        public void ju(string id) { GetObject(id); }
        public void jh(string name) { Record.GetByName(name); }
        public void W(string xml) { LoadResponse(xml); }
        public string i() { return RequestXml(); }
        public string J() { return ResponseXml(); }

        // ---- fields ----

        public string g() { return Record.IsExtendedRegion(); }
        public void g(string name) { Record.SetName(name); }
        public string y() { return Record.GetName(); }
        public void h(bool value) { Record.SetIsActive(value); }
        public bool b() { return Record.GetIsActive(); }

        /// <summary>The type: 1 a fixed percentage, 2 a price for each item (0 not set).</summary>
        public void b(int type) { Record.SetPriceLevelType(type); }
        public int h() { return Record.GetPriceLevelType(); }

        /// <summary>The fixed percentage (setting it drops the per-item prices).</summary>
        public void u(string percentage) { Record.LoadResponse(percentage); }
        public string x() { return Record.GetFixedPercentage(); }

        // ---- per-item prices ----

        public int E() { return Count(Items); }
        public void n() { AddChild(Items); }
        public string V(int index) { return ChildRef(Items, index, "Item", false); }
        public void d(int index, string value) { SetChildRef(Items, index, "Item", false, value); }
        public string Q(int index) { return ChildRef(Items, index, "Item", true); }
        public void y(int index, string value) { SetChildRef(Items, index, "Item", true, value); }
        public string y(int index) { return ChildValue(Items, index, "CustomPrice"); }
        public void u(int index, string value) { SetChildValue(Items, index, "CustomPrice", value); }
        public string d(int index) { return ChildValue(Items, index, "CustomPricePercent"); }
        public void h(int index, string value) { SetChildValue(Items, index, "CustomPricePercent", value); }
    }
}

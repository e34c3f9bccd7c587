namespace QuickBooksConnector
{
    /// <summary>The purchase order component the purchase order operations use: the connector's PurchaseOrder record.</summary>
    internal sealed class ResponseXmlWriter : ObjectComponent<PurchaseOrder>
    {
        public ResponseXmlWriter() : base(new PurchaseOrder(null, new object()))
        {
        }

        public string KH(string setting) { return Config(setting); }
        public void Mr(string connection) { SetConnection(connection); }
        public void Mw(string version) { SetQbxmlVersion(version); }

        public string KP() { return GetQbxmlVersion(); }
        public string Z() { return GetConnection(); }
        public string KO() { return Value("TransactionId"); }

        /// <summary>How many item lines the purchase order holds, and a line's id.</summary>
        public int y() { return ItemLineCount(); }
        public string b(int index) { return ItemLineValue(index, "LineId"); }
    }
}

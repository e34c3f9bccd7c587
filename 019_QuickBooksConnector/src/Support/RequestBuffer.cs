namespace QuickBooksConnector
{
    /// <summary>The item receipt component the item receipt operations use: the connector's ItemReceipt record.</summary>
    internal sealed class RequestBuffer : ObjectComponent<ItemReceipt>
    {
        public RequestBuffer() : base(new ItemReceipt(null, new object()))
        {
        }

        public string PL(string setting) { return Config(setting); }
        public void Pj(string connection) { SetConnection(connection); }
        public void PN(string version) { SetQbxmlVersion(version); }

        public string ww() { return GetQbxmlVersion(); }
        public string O() { return GetConnection(); }
        public string wj() { return Value("TransactionId"); }

        /// <summary>How many item lines the item receipt holds, and a line's id.</summary>
        public int E() { return ItemLineCount(); }
        public string KO(int index) { return ItemLineValue(index, "LineId"); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>The sales receipt component the sales receipt operations use: the connector's SalesReceipt record.</summary>
    internal sealed class IRequestWriter : ObjectComponent<SalesReceipt>
    {
        public IRequestWriter() : base(new SalesReceipt(null, new object()))
        {
        }

        public string nv(string setting) { return Config(setting); }
        public void nH(string connection) { SetConnection(connection); }
        public void nn(string version) { SetQbxmlVersion(version); }

        public string nU() { return GetQbxmlVersion(); }
        public string ny() { return GetConnection(); }
        public string np() { return Value("TransactionId"); }

        /// <summary>How many item lines the sales receipt holds, and a line's id.</summary>
        public int nC() { return ItemLineCount(); }
        public string mn(int index) { return ItemLineValue(index, "LineId"); }
    }
}

namespace QuickBooksConnector
{
    /// <summary>The bill component the bill operations use: the connector's Bill record.</summary>
    internal sealed class BillDeleteRequest : ObjectComponent<Bill>
    {
        public BillDeleteRequest() : base(new Bill(null, new object()))
        {
        }

        public string Pi(string setting) { return Config(setting); }
        public void Pd(string connection) { SetConnection(connection); }
        public void PU(string version) { SetQbxmlVersion(version); }

        public string MI() { return GetQbxmlVersion(); }
        public string HT() { return GetConnection(); }
        public string MH() { return Value("TransactionId"); }

        /// <summary>How many item lines the bill holds, and a line's id.</summary>
        public int Hd() { return ItemLineCount(); }
        public string KG(int index) { return ItemLineValue(index, "LineId"); }
    }
}

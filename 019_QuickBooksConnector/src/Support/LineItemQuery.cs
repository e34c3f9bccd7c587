namespace QuickBooksConnector
{
    /// <summary>The credit memo component the credit memo operations use: the connector's CreditMemo record.</summary>
    internal sealed class LineItemQuery : ObjectComponent<CreditMemo>
    {
        public LineItemQuery() : base(new CreditMemo(null, new object()))
        {
        }

        public string SO(string setting) { return Config(setting); }
        public void St(string connection) { SetConnection(connection); }
        public void SS(string version) { SetQbxmlVersion(version); }

        public string Nd() { return GetQbxmlVersion(); }
        public string Nk() { return GetConnection(); }
        public string Nh() { return Value("TransactionId"); }

        /// <summary>How many item lines the credit memo holds, and a line's id.</summary>
        public int Ng() { return ItemLineCount(); }
        public string k(int index) { return ItemLineValue(index, "LineId"); }
    }
}

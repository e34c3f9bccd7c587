namespace QuickBooksConnector
{
    /// <summary>The check component the check operations use: the connector's CheckTxn record.</summary>
    internal sealed class CheckDeleteRequest : ObjectComponent<CheckTxn>
    {
        public CheckDeleteRequest() : base(new CheckTxn(null, new object()))
        {
        }

        public string KL(string setting) { return Config(setting); }
        public void KK(string connection) { SetConnection(connection); }
        public void KW(string version) { SetQbxmlVersion(version); }

        public string HE() { return GetQbxmlVersion(); }
        public string Hb() { return GetConnection(); }
        public string HO() { return Value("TransactionId"); }

        /// <summary>How many item lines the check holds, and a line's id.</summary>
        public int y() { return ItemLineCount(); }
        public string OY(int index) { return ItemLineValue(index, "LineId"); }
    }
}

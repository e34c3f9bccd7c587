namespace QuickBooksConnector
{
    /// <summary>The estimate component the estimate operations use: the connector's Estimate record.</summary>
    internal sealed class EstimateDeleteRequest : ObjectComponent<Estimate>
    {
        public EstimateDeleteRequest() : base(new Estimate(null, new object()))
        {
        }

        public string iQ(string setting) { return Config(setting); }
        public void iE(string connection) { SetConnection(connection); }
        public void iy(string version) { SetQbxmlVersion(version); }
        public string xe() { return GetQbxmlVersion(); }
        public string n() { return GetConnection(); }
        public string xG() { return Value("TransactionId"); }

        /// <summary>How many item lines the estimate holds, and a line's id.</summary>
        public int b() { return ItemLineCount(); }
        public string m(int index) { return ItemLineValue(index, "LineId"); }
    }
}

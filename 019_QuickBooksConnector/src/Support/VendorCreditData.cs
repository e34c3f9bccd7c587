namespace QuickBooksConnector
{
    /// <summary>The vendor credit component the vendor credit operations use: the connector's VendorCredit record.</summary>
    internal sealed class VendorCreditData : ObjectComponent<VendorCredit>
    {
        public VendorCreditData() : base(new VendorCredit(null, new object()))
        {
        }

        public string yg(string setting) { return Config(setting); }
        public void yX(string connection) { SetConnection(connection); }
        public void yr(string version) { SetQbxmlVersion(version); }

        public string Je() { return GetQbxmlVersion(); }
        public string JJ() { return GetConnection(); }
        public string Jr() { return Value("TransactionId"); }

        /// <summary>How many item lines the vendor credit holds, and a line's id.</summary>
        public int V() { return ItemLineCount(); }
        public string OI(int index) { return ItemLineValue(index, "LineId"); }
    }
}

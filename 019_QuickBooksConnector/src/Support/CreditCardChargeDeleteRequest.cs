namespace QuickBooksConnector
{
    /// <summary>The credit card charge component the credit card charge operations use: the connector's CreditCardCharge record.</summary>
    internal sealed class CreditCardChargeDeleteRequest : ObjectComponent<CreditCardCharge>
    {
        public CreditCardChargeDeleteRequest() : base(new CreditCardCharge(null, new object()))
        {
        }

        public string Hr(string setting) { return Config(setting); }
        public void Hy(string connection) { SetConnection(connection); }
        public void HE(string version) { SetQbxmlVersion(version); }

        public string Nm() { return GetQbxmlVersion(); }
        public string Nx() { return GetConnection(); }
        public string Ni() { return Value("TransactionId"); }

        /// <summary>How many item lines the credit card charge holds, and a line's id.</summary>
        public int k() { return ItemLineCount(); }
        public string QB(int index) { return ItemLineValue(index, "LineId"); }
    }
}

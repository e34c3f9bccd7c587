namespace QuickBooksConnector
{
    /// <summary>The bill payment component the bill payment operations use: the connector's BillPaymentTxn record.</summary>
    internal sealed class BillPaymentBuilder : ObjectComponent<BillPaymentTxn>
    {
        public BillPaymentBuilder() : base(new BillPaymentTxn(null, new object()))
        {
        }

        public string wx(string setting) { return Config(setting); }
        public void wD(string connection) { SetConnection(connection); }
        public void wh(string version) { SetQbxmlVersion(version); }
    }
}

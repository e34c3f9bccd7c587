namespace QuickBooksConnector
{
    /// <summary>The statement charge component the statement charge operations use: the connector's StatementCharge record.</summary>
    internal sealed class InvoiceRecord : ObjectComponent<StatementCharge>
    {
        public InvoiceRecord() : base(new StatementCharge(null, new object()))
        {
        }

        public string Nc(string setting) { return Config(setting); }
        public void F(string connection) { SetConnection(connection); }
        public void O(string version) { SetQbxmlVersion(version); }
    }
}

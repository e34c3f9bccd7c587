namespace QuickBooksConnector
{
    /// <summary>The deposit component the deposit operations use: the connector's DepositTransaction record.</summary>
    internal sealed class DepositMessageBuilder : ObjectComponent<DepositTransaction>
    {
        public DepositMessageBuilder() : base(new DepositTransaction(null, new object()))
        {
        }

        public string rU(string setting) { return Config(setting); }
        public void rG(string connection) { SetConnection(connection); }
        public void rH(string version) { SetQbxmlVersion(version); }
    }
}

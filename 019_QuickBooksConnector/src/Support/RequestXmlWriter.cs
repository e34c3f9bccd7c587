namespace QuickBooksConnector
{
    /// <summary>The price level component the price level operations use: the connector's PriceLevel record.</summary>
    internal sealed class RequestXmlWriter : ObjectComponent<PriceLevel>
    {
        public RequestXmlWriter() : base(new PriceLevel(null, new object()))
        {
        }

        public string r(string setting) { return Config(setting); }
        public void A(string connection) { SetConnection(connection); }
        public void c(string version) { SetQbxmlVersion(version); }
    }
}

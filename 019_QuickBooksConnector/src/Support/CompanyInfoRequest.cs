namespace QuickBooksConnector
{
    /// <summary>The company information component the company information operations use: the connector's CompanyQuery record.</summary>
    internal sealed class CompanyInfoRequest : ObjectComponent<CompanyQuery>
    {
        public CompanyInfoRequest() : base(new CompanyQuery(null, new object()))
        {
        }

        public string l(string setting) { return Config(setting); }
        public void J(string connection) { SetConnection(connection); }
        public void m(string version) { SetQbxmlVersion(version); }
    }
}

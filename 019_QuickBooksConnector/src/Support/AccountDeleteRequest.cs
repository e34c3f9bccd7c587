namespace QuickBooksConnector
{
    /// <summary>The account component the account operations use: the connector's AccountRecord record.</summary>
    internal sealed class AccountDeleteRequest : ObjectComponent<AccountRecord>
    {
        public AccountDeleteRequest() : base(new AccountRecord(null, new object()))
        {
        }

        public string ps(string setting) { return Config(setting); }
        public void pt(string connection) { SetConnection(connection); }
        public void pG(string version) { SetQbxmlVersion(version); }
    }
}

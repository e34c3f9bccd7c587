namespace QuickBooksConnector
{
    /// <summary>The item component the item operations use: the connector's Item record.</summary>
    internal sealed class ItemDeleteRequest : ObjectComponent<Item>
    {
        public ItemDeleteRequest() : base(new Item(null, new object()))
        {
        }

        public string ci(string setting) { return Config(setting); }
        public void cw(string connection) { SetConnection(connection); }
        public void cf(string version) { SetQbxmlVersion(version); }
    }
}

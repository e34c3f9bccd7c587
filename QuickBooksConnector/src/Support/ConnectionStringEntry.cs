namespace QuickBooksConnector
{
    /// <summary>One key/value pair read from a connection string.</summary>
    internal sealed class ConnectionStringEntry
    {
        public string Key;
        public string Value;

        public ConnectionStringEntry(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}

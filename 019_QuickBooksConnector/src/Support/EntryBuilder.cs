namespace QuickBooksConnector
{
    /// <summary>The journal entry component the journal entry operations use: the connector's JournalEntry record.</summary>
    internal sealed class EntryBuilder : ObjectComponent<JournalEntry>
    {
        public EntryBuilder() : base(new JournalEntry(null, new object()))
        {
        }

        public string yV(string setting) { return Config(setting); }
        public void yC(string connection) { SetConnection(connection); }
        public void yA(string version) { SetQbxmlVersion(version); }
    }
}

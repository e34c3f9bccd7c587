using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>The pairs of a text in connection-string syntax (QuickBooksConnection.Config), in order.</summary>
    internal sealed class ConnectionStringParser
    {
        public readonly List<ConnectionStringEntry> Entries = new List<ConnectionStringEntry>();

        public ConnectionStringParser(string text)
        {
            ConnectionStringReader reader = new ConnectionStringReader(text);
            ConnectionStringEntry entry;
            while ((entry = reader.ReadNext()) != null)
                Entries.Add(entry);
        }
    }
}

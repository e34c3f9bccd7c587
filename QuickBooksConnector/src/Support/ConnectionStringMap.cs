using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>The names or the values read from a QBConnectionString, in order (QbConnection.ParseConnectionString).</summary>
    internal sealed class ConnectionStringMap
    {
        private readonly List<string> items = new List<string>();

        /// <summary>Appends an entry.</summary>
        public void r(string value) { items.Add(value); }

        /// <summary>The number of entries.</summary>
        public int Q() { return items.Count; }

        /// <summary>The index of the first entry equal to value, or -1.</summary>
        public int O(string value) { return items.IndexOf(value); }

        /// <summary>The entry at index i.</summary>
        public string F(int i) { return items[i]; }
    }
}

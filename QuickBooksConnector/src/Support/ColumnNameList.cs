using System.Collections;

namespace QuickBooksConnector
{
    /// <summary>A list of the objects an operation collects as it goes (line groups, addresses, report columns, names).</summary>
    internal sealed class ColumnNameList : ArrayList
    {
        /// <summary>How many entries the list holds.</summary>
        public int F() { return Count; }
        public int GetCount() { return Count; }

        /// <summary>The entry at the index.</summary>
        public object F(int index) { return this[index]; }
        public object Q(int index) { return this[index]; }
        public object GetItem(int index) { return this[index]; }

        /// <summary>Puts the entry at the index (moving the ones from there on back).</summary>
        public void i(object value, int index) { Insert(index, value); }

        /// <summary>Removes the entry at the index.</summary>
        public void c(int index) { RemoveAt(index); }
    }
}

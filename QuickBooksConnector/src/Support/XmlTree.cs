using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// A node of the element tree ObjectRequestBase builds from property paths (Customer_BillAddress_City): its first item
    /// is the node's name, the others its children (nodes) or its value (text).
    /// </summary>
    internal sealed class XmlTree
    {
        private readonly List<object> items = new List<object>();

        public void Add(object item) { items.Add(item); }

        /// <summary>The item at the index (0: the name).</summary>
        public object S(int index) { return items[index]; }

        /// <summary>How many items the node holds (its name included).</summary>
        public int x() { return items.Count; }

        /// <summary>Inserts an item at the index.</summary>
        public void x(int index, object item) { items.Insert(index, item); }
    }
}

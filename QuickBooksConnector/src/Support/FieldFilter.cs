using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// A list of names (or name groups): the elements an operation is asked to return ("includeretelements"; empty means
    /// all), the ids it has seen, the custom fields it found.
    /// </summary>
    internal sealed class FieldFilter<T> : List<T>
    {
        /// <summary>How many entries the list holds.</summary>
        public int c() { return base.Count; }
        public new int Count() { return base.Count; }

        /// <summary>The entry at the index.</summary>
        public T b(int index) { return this[index]; }
    }
}

using System.Collections;

namespace QuickBooksConnector
{
    /// <summary>An ordered list of objects (lines, names, values, XML nodes) used throughout the provider.</summary>
    internal class ObjectList : ArrayList
    {
        /// <summary>The number of entries.</summary>
        public int b() { return Count; }

        public int GetCount() { return Count; }

        public int Size() { return Count; }

        /// <summary>The entry at index i.</summary>
        public object h(int i) { return this[i]; }

        public object n(int i) { return this[i]; }

        public object GetItem(int i) { return this[i]; }

        public object ItemAt(int i) { return this[i]; }

        public object Get(int i) { return this[i]; }

        public object GetEntry(int i) { return this[i]; }

        /// <summary>The last entry.</summary>
        public object d() { return this[Count - 1]; }

        /// <summary>Sets the entry at the index.</summary>
        public void d(object value, int i) { this[i] = value; }

        /// <summary>Appends the entry.</summary>
        public void r(object value) { Add(value); }

        /// <summary>Removes the entry at the index.</summary>
        public void V(int i) { RemoveAt(i); }

        /// <summary>Puts value at index i.</summary>
        public void SetAt(object value, int i) { this[i] = value; }

        /// <summary>Keeps only the first count entries.</summary>
        public void Truncate(int count)
        {
            if (count < Count) RemoveRange(count, Count - count);
        }
    }
}

using System.Collections;

namespace QuickBooksConnector
{
    /// <summary>
    /// A map of names to objects (the open search sessions by connection guid, a function's named constants). A null
    /// name stands for the empty one.
    /// </summary>
    internal sealed class ValueMap
    {
        private readonly Hashtable values = new Hashtable();

        private static object Key(object key) { return key ?? ""; }

        /// <summary>Sets the key's value.</summary>
        public void c(object key, object value) { values[Key(key)] = value; }
        public void Put(object key, object value) { c(key, value); }
        public void Set(object key, object value) { c(key, value); }
        public void Add(object key, object value) { values.Add(Key(key), value); }

        /// <summary>The key's value, or null.</summary>
        public object u(object key) { return values[Key(key)]; }
        public object Get(object key) { return u(key); }

        /// <summary>Removes the key.</summary>
        public void c(object key) { values.Remove(Key(key)); }

        public bool ContainsKey(object key) { return values.ContainsKey(Key(key)); }
        public bool Contains(object key) { return ContainsKey(key); }

        /// <summary>How many keys the map holds.</summary>
        public int k() { return values.Count; }

        public IEnumerator GetKeyEnumerator() { return values.Keys.GetEnumerator(); }
    }
}

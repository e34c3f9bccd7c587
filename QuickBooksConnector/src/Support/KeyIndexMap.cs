using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>A map from keys to values (a missing key reads as the value type's default).</summary>
    internal sealed class KeyIndexMap<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>Sets the key's value.</summary>
        public void u(TKey key, TValue value) { this[key] = value; }

        /// <summary>The key's value, or the default (null, 0) when the key is not there.</summary>
        public TValue g(TKey key)
        {
            TValue value;
            return TryGetValue(key, out value) ? value : default(TValue);
        }

        /// <summary>Removes the key.</summary>
        public void l(TKey key) { Remove(key); }
    }
}

using System;
using System.Collections;

namespace TelvoLio.NFA
{
    // Helper call: an enumerator's current item.
    internal static class EnumeratorCurrent
    {
        public static object Invoke(IEnumerator enumerator) => enumerator.Current;
    }
}

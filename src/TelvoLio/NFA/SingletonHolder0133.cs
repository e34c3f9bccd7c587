using System;
using System.Collections;

namespace TelvoLio.NFA
{
    // Helper call: moves an enumerator on.
    internal static class SingletonHolder0133
    {
        public static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext();
    }
}

using System.Collections.Generic;

namespace TelvoLio.Dispositions
{
    // Helper call: the states the store checks its buyers' ages for (Global._BorderStates).
    internal static partial class SingletonHolder084
    {
        public static List<string> Call() => Global._BorderStates;
    }
}

using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the condition LoadLookup checks before running its lookups. Which member or query it reads is not known from its callers, so it says so when called.
    internal static class SingletonHolder128
    {
        public static bool Call() => throw new NotSupportedException("helper call SingletonHolder128.Call: its target is not known from its callers");
    }
}

using System;

namespace App.Singletons
{
    // Helper call: the number the summary query of BuildReport is run for. What it does is not known from its callers, so it says so when called.
    internal static class LanternHolder
    {
        public static int Invoke() => throw new NotSupportedException("helper call LanternHolder.Invoke: its target is not known from its callers");
    }
}

using System;

namespace App.Singletons
{
    // Helper call: what Manual4473's constructor does with its sticky-date flag. What it does is not known from its callers, so it says so when called.
    internal static class StaticHolder106
    {
        public static void Invoke(bool value) => throw new NotSupportedException("helper call StaticHolder106.Invoke: its target is not known from its callers");
    }
}

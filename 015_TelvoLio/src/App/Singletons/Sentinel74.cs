using System;

namespace App.Singletons
{
    // Helper call: what Manual4473's constructor does with the user id. What it does is not known from its callers, so it says so when called.
    internal static class Sentinel74
    {
        public static void Invoke(int userId) => throw new NotSupportedException("helper call Sentinel74.Invoke: its target is not known from its callers");
    }
}

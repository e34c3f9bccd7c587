using System;

namespace App.Singletons
{
    // Helper call: the call ProcessPages makes with a stored setting before it starts. What it does is not known from its callers, so it says so when called.
    internal static class Sentinel117
    {
        public static void Invoke(string name, string value) => throw new NotSupportedException("helper call Sentinel117.Invoke: its target is not known from its callers");
    }
}

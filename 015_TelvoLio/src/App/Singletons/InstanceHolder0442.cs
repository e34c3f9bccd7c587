using System;

namespace App.Singletons
{
    // Helper call: the step Manual4473 runs on itself before saving. What it does is not known from its callers, so it says so when called.
    internal static class InstanceHolder0442
    {
        public static void Call(TelvoLio.Form4473.Manual4473 form) => throw new NotSupportedException("helper call InstanceHolder0442.Call: its target is not known from its callers");
    }
}

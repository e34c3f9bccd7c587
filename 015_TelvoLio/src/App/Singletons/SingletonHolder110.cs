using System;

namespace App.Singletons
{
    // Helper call: the condition that keeps the date input's value when the form is reset. What it does is not known from its callers, so it says so when called.
    internal static class SingletonHolder110
    {
        public static bool Call() => throw new NotSupportedException("helper call SingletonHolder110.Call: its target is not known from its callers");
    }
}

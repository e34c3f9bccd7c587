using System;

namespace App.Singletons
{
    // Helper call: what Manual4473's constructor does with the store information table. What it does is not known from its callers, so it says so when called.
    internal static class StaticHolder129
    {
        public static void Invoke(System.Data.DataTable table) => throw new NotSupportedException("helper call StaticHolder129.Invoke: its target is not known from its callers");
    }
}

using System;

namespace App.Singletons
{
    // Helper call: the update made after the manual 4473 record is saved. What it does is not known from its callers, so it says so when called.
    internal static class StaticHolder98
    {
        public static bool Invoke(TelvoLio.DBConnect database, int formId, string text, int value) => throw new NotSupportedException("helper call StaticHolder98.Invoke: its target is not known from its callers");
    }
}

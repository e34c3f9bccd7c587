using System;

namespace App.Singletons
{
    // Helper call: the database call Manual4473 makes for a form id. What it does is not known from its callers, so it says so when called.
    internal static class Holder001
    {
        public static void Invoke(TelvoLio.DBConnect database, int formId) => throw new NotSupportedException("helper call Holder001.Invoke: its target is not known from its callers");
    }
}

using System;

namespace App.Singletons
{
    // Helper call: the table whose first row gives the form's date stamp text. What it does is not known from its callers, so it says so when called.
    internal static class SingletonHolder1332
    {
        public static System.Data.DataTable Invoke() => throw new NotSupportedException("helper call SingletonHolder1332.Invoke: its target is not known from its callers");
        public static System.Data.DataTable Call() => throw new NotSupportedException("helper call SingletonHolder1332.Call: its target is not known from its callers");
    }
}

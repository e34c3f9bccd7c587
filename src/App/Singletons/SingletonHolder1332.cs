using System;

namespace App.Singletons
{
    // Helper call: the store information table (Global._StoreInfoDT) whose first row gives the form's settings.
    internal static class SingletonHolder1332
    {
        public static System.Data.DataTable Invoke() => TelvoLio.Global._StoreInfoDT;
        public static System.Data.DataTable Call() => TelvoLio.Global._StoreInfoDT;
    }
}

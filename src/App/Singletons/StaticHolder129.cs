using System;

namespace App.Singletons
{
    // Helper call: keeps the store information table the manual 4473 window is opened with (Global._StoreInfoDT).
    internal static class StaticHolder129
    {
        public static void Invoke(System.Data.DataTable table) => TelvoLio.Global._StoreInfoDT = table;
    }
}

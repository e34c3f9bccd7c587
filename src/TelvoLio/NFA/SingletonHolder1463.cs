using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the store's information table (Global._StoreInfoDT), which holds the ATF eForms account.
    internal static class SingletonHolder1463
    {
        public static DataTable InvokeStatic() => Global._StoreInfoDT;
    }
}

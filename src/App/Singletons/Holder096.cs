using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: the store information table (DBConnect.GetStoreInfo).
    internal static class Holder096
    {
        public static DataTable Invoke(TelvoLio.DBConnect database) => database.GetStoreInfo();
    }
}

using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: the buyer information of a 4473 record (DBConnect.GetBuyerInfo).
    internal static class SingletonHolder0472
    {
        public static DataTable Invoke(TelvoLio.DBConnect database, int id4473) => database.GetBuyerInfo(id4473);
    }
}

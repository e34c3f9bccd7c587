using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: inserts a row into its table (DBConnect.InsertDataRow).
    internal static class SingletonHolder0542
    {
        public static void Invoke(DBConnect database, DataRow row) => database.InsertDataRow(row);
    }
}

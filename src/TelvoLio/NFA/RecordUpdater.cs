using System;

namespace TelvoLio.NFA
{
    // Helper call: runs a statement with its parameters (DBConnect.DoQuery).
    internal static class RecordUpdater
    {
        public static void Invoke(DBConnect database, string query, bool paraBool, int paraInt1, int paraInt2, string paraString1, string paraString2, int timeout) => database.DoQuery(query, paraBool, paraInt1, paraInt2, paraString1, paraString2, timeout);
    }
}

using System;

namespace TelvoLio.NFA
{
    // Helper call: runs an update statement (DBConnect.DoUpdate).
    internal static class Commands
    {
        public static void Invoke(DBConnect database, string query, int paraInt1, string paraString1, bool paraBool) => database.DoUpdate(query, paraInt1, paraString1, paraBool);
    }
}

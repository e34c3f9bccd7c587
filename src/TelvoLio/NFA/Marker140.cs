using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: writes an edited row back to its table (DBConnect.UpdateRow).
    internal static class Marker140
    {
        public static void Invoke(DBConnect database, DataRow row, string where) => database.UpdateRow(row, where);
    }
}

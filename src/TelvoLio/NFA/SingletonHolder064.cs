using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: adds a row.
    internal static class SingletonHolder064
    {
        public static void Invoke(DataRowCollection rows, DataRow row) => rows.Add(row);
    }
}

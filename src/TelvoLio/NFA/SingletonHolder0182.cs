using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: inserts a row at a position.
    internal static class SingletonHolder0182
    {
        public static void Invoke(DataRowCollection rows, DataRow row, int position) => rows.InsertAt(row, position);
    }
}

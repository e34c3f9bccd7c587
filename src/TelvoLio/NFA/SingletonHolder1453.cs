using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: removes every row.
    internal static class SingletonHolder1453
    {
        public static void Invoke(DataRowCollection rows) => rows.Clear();
    }
}

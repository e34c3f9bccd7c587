using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the row at an index.
    internal static class SingletonHolder1213
    {
        public static DataRow Invoke(DataRowCollection rows, int index) => rows[index];
    }
}

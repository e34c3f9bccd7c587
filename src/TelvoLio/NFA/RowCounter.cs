using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the number of rows.
    internal static class RowCounter
    {
        public static int Invoke(DataRowCollection rows) => rows.Count;
    }
}

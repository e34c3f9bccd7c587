using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: a new empty row of a table.
    internal static class SingletonHolder020
    {
        public static DataRow Invoke(DataTable table) => table.NewRow();
    }
}

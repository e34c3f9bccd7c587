using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: empties a table before it is reloaded.
    internal static class TableBinder
    {
        public static void Invoke(DataTable table) => table.Clear();
    }
}

using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: commits a table's pending changes.
    internal static class SingletonHolder0103
    {
        public static void Invoke(DataTable table) => table.AcceptChanges();
    }
}

using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: commits a table's pending changes.
    internal static class InstanceHolder020
    {
        public static void Call(DataTable table) => table.AcceptChanges();
    }
}

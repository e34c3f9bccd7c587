using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: a new empty row of a table.
    internal static class Holder038
    {
        public static DataRow Call(DataTable table) => table.NewRow();
    }
}

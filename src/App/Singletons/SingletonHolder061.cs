using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: a copy of a table.
    internal static class SingletonHolder061
    {
        public static DataTable Call(DataTable table) => table.Copy();
    }
}

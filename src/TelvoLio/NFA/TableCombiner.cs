using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: merges one table's rows into another.
    internal static class TableCombiner
    {
        public static void Invoke(DataTable target, DataTable source) => target.Merge(source);
    }
}

using System;
using System.Data;

namespace App.Singletons
{
    // Helper call: merges one table's rows into another.
    internal static class OverlayHolder
    {
        public static void Invoke(DataTable target, DataTable source) => target.Merge(source);
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// Adds a row to the rows of a table. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class InstanceHolder163
    {
        public static void Invoke(System.Data.DataRowCollection rows, System.Data.DataRow row) { rows.Add(row); }
    }
}

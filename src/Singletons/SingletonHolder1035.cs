using System;

namespace Singletons
{
    /// <summary>
    /// A new row of a table. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SingletonHolder1035
    {
        public static System.Data.DataRow Invoke(System.Data.DataTable table) { return table.NewRow(); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// A new row of a table.
    /// </summary>
    internal static partial class SingletonHolder1035
    {
        public static System.Data.DataRow Invoke(System.Data.DataTable table) { return table.NewRow(); }
    }
}

using System;

namespace Singletons
{
    /// <summary>
    /// Names a table (the database table its changes are written to).
    /// </summary>
    internal static partial class StaticHolder070
    {
        public static void Invoke(System.Data.DataTable table, string name) { table.TableName = name; }
    }
}

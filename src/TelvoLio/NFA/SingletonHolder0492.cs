using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: names a table (the database saves use the table name).
    internal static class SingletonHolder0492
    {
        public static void Invoke(DataTable table, string name) => table.TableName = name;
    }
}

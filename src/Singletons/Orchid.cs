using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Fills a table with the rows an adapter selects; returns the row count.
    /// </summary>
    internal static class Orchid
    {
        public static int Call(SqlDataAdapter adapter, DataTable table)
        {
            return adapter.Fill(table);
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Makes an empty table for a query's rows.
    /// </summary>
    internal static class SingletonHolder0325
    {
        public static DataTable Invoke()
        {
            return new DataTable();
        }
    }
}

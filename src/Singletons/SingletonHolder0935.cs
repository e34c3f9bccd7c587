using System;
using System.Data;
using System.Data.SqlClient;

namespace Singletons
{
    /// <summary>
    /// Makes a data adapter.
    /// </summary>
    internal static class SingletonHolder0935
    {
        public static SqlDataAdapter Invoke()
        {
            return new SqlDataAdapter();
        }
    }
}

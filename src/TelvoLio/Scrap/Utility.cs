using System.Data;

namespace TelvoLio.Scrap
{
    /// <summary>
    /// Queries the scrap windows call as Utility.X (in this namespace the name Utility means this
    /// class; the shared helpers stand in the namespace TelvoLio.Utility, which cannot hold methods).
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Runs the customer procedure (or query) with @para_int_1/2 and @para_string_1/2/3 and returns
        /// its rows; purgeEmpty drops rows whose key column is empty (see DBConnect.Select).
        /// </summary>
        public static DataTable GetCustomers(DBConnect connection, string procedure, int para_int_1, int para_int_2,
            string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return connection.Select(procedure, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}

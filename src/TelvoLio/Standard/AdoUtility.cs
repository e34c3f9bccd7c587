using System.Data;

namespace TelvoLio.Standard
{
    /// <summary>Report data through DBConnect.</summary>
    public static class AdoUtility
    {
        /// <summary>
        /// Runs the report procedure (or query) on the connection and returns its rows; the two
        /// numbers and three texts are passed as @para_int_1/2 and @para_string_1/2/3, and
        /// purgeEmpty drops rows whose key column is empty (see DBConnect.Select).
        /// </summary>
        public static DataTable GetReportDataTable(DBConnect connection, string procedure, int para_int_1, int para_int_2,
            string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return connection.Select(procedure, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}

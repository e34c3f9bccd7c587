using System.Data;

namespace TelvoLio.EllavanReports.Classes.DBC
{
    /// <summary>Report lookups of the firearm trace.</summary>
    public static class DBCommunications
    {
        /// <summary>
        /// Runs the search procedure (or query) on the connection; the serial number goes in as
        /// @para_string_1 next to @para_int_1/2 and @para_string_2/3 (see DBConnect.Select).
        /// </summary>
        public static DataTable SelectSerialNumber(DBConnect connection, string procedure, int para_int_1, int para_int_2,
            string serialNumber, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return connection.Select(procedure, para_int_1, para_int_2, serialNumber, para_string_2, para_string_3, purgeEmpty);
        }
    }
}

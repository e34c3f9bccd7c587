using System.Data;

namespace TelvoLio.QBOptions.Queries
{
    /// <summary>
    /// Queries of the QuickBooks option windows over a DBConnect: LoadSettings points the link at the
    /// catalog that holds the settings; ExecuteMultiRowQuery gives the rows of a query (DBConnect.Select).
    /// </summary>
    public static class Queries
    {
        public static void LoadSettings(DBConnect link, string catalog)
        {
            link.Catalog = catalog;
        }

        public static DataTable ExecuteMultiRowQuery(DBConnect link, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return link.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}

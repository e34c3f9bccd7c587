using System.Data;

namespace TelvoLio.Dashboad.FFLSearch
{
    /// <summary>
    /// Data of the FFL search window: the dealer's own record (its store information, which the search
    /// results are compared with) and the licensee rows of a search query (DBConnect.GetData).
    /// </summary>
    public static class DBCommon
    {
        public static DataTable GetAppConfig()
        {
            using (DBConnect db = new DBConnect())
            {
                return db.GetStoreInfo();
            }
        }

        public static DataTable GetAPIFFLData(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.GetData(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}

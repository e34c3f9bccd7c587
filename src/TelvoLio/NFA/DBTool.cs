using System;
using System.Data;

namespace TelvoLio.NFA
{
    /// <summary>
    /// Table reads of the eForm 4 window.
    /// </summary>
    internal static class DBTool
    {
        /// <summary>The result table of a query (DBConnect.Select with the same arguments).</summary>
        public static DataTable GetDataTable(DBConnect database, string query, int paraInt1, int paraInt2, string paraString1, string paraString2, string paraString3, bool purgeEmpty)
        {
            return database.Select(query, paraInt1, paraInt2, paraString1, paraString2, paraString3, purgeEmpty);
        }

        /// <summary>The NFA units of a request (deal): the firearm rows its Forms_NFA row names by FirearmID.</summary>
        public static DataTable GetNFAUnitData(DBConnect database, string dealID)
        {
            return database.Select("SELECT f.* FROM firearms f INNER JOIN Forms_NFA n ON n.FirearmID = f.id WHERE n.formid = @para_int_1", Convert.ToInt32(dealID), 0, "", "", "", false);
        }
    }
}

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

        /// <summary>The NFA units of a deal. The query is not shipped with the project, so this says so when called.</summary>
        public static DataTable GetNFAUnitData(DBConnect database, string dealID)
        {
            throw new NotSupportedException("DBTool.GetNFAUnitData: its query is not shipped");
        }
    }
}

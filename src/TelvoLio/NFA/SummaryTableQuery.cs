using System;
using System.Data;

namespace TelvoLio.NFA
{
    // Helper call: the eForm 4 request (its Forms_NFA row by form id) whose values fill the eForm pages.
    internal static class SummaryTableQuery
    {
        public static DataTable Invoke(DBConnect database, string key) => database.Select("SELECT * FROM Forms_NFA WHERE formid = @para_int_1", Convert.ToInt32(key), 0, "", "", "", false);
    }
}

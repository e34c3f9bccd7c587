using System;
using System.Data;

namespace TelvoLio.ImportDated
{
    /// <summary>Reads of the dated import report (written from its caller, ImportDatedReport).</summary>
    public static class GetDailyListReportData
    {
        /// <summary>
        /// The imported firearms of one listing ("LIST ALL", "LIST 5320(b)", "LIST NON-5320(b)") between the two dates.
        /// The query behind it is not shipped and cannot be worked out from its caller.
        /// </summary>
        public static DataTable GetStoreInfo(DBConnect connection, string description, int para_int_1, int para_int_2,
            string startDate, string endDate, string para_string_3, bool purgeEmpty)
        {
            throw new NotSupportedException("GetDailyListReportData.GetStoreInfo: the query of the dated import listing (" + description + ") is not shipped");
        }
    }
}

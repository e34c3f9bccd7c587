using System.Data;

namespace TelvoLio.AlveNiaDated
{
    /// <summary>The choices the dated Ellavan report was opened with, read again on load and refresh.</summary>
    public static class GV
    {
        public static bool FullFFL { get; set; }

        /// <summary>Store row(s) with FFLNumber and Expire columns.</summary>
        public static DataTable StoreInfo { get; set; }

        public static bool DROS { get; set; }

        public static bool NFA { get; set; }

        /// <summary>Only DROS records are listed (the DROS choice the report was opened with).</summary>
        public static bool DROSEnabled
        {
            get { return DROS; }
        }

        /// <summary>The book's firearms table.</summary>
        public static string MainTable { get; set; } = "firearms";

        /// <summary>The dispositions table.</summary>
        public static string TransferTable { get; set; } = "Dispositions";
    }

    /// <summary>Parameter names of the dated Ellavan report.</summary>
    public static class VariablesReport
    {
        public const string FFLStore = "FFLStore";
        public const string FFLExpire = "FFLExpire";
        public const string DROS = "DROS";
        public const string StartDay = "StartDay";
        public const string EndDay = "EndDay";
    }

    /// <summary>Help topics of the Ellavan reports.</summary>
    public static class VariablesWeb
    {
        public const string helpSimp = "ReportSMDatedEllavan.htm";
    }

    /// <summary>The dated Ellavan report's rows.</summary>
    public static class SQLFunctions
    {
        /// <summary>
        /// The book's rows acquired or disposed of between the two dates (inclusive), in book order,
        /// narrowed by the filter fragment ("AND ...") and, when DROS is on, to DROS records. The
        /// layout name does not narrow the rows.
        /// </summary>
        public static DataTable SQLFunctionFFLReports(DBConnect db, string showing, string mainTable, string transferTable,
            string startDate, string endDate, string filter, bool drosEnabled)
        {
            string query = "SELECT * FROM [" + mainTable + "] WHERE ((acquiredate >= @para_string_1 AND acquiredate < DATEADD(day, 1, @para_string_2))"
                + " OR (dispositiondate >= @para_string_1 AND dispositiondate < DATEADD(day, 1, @para_string_2)))"
                + (drosEnabled ? " AND ISNULL(dros, '') <> ''" : string.Empty)
                + " " + filter + " ORDER BY id";
            return db.Select(query, 0, 0, startDate, endDate, "", false);
        }
    }
}

using System.Data;

namespace TelvoLio.ImportDated
{
    /// <summary>Reads of the dated import report (written from its caller, ImportDatedReport).</summary>
    public static class GetDailyListReportData
    {
        /// <summary>
        /// The imported firearms (the book's firearms with an importer) acquired between the two dates, both days
        /// included, in the order acquired, with the columns of ImportedFirearms that the book holds. "LIST 5320(b)"
        /// keeps those registered on an NFA form (nfa_form_id set), "LIST NON-5320(b)" the others, "LIST ALL" all.
        /// The dates go as @para_string_1/2 through DBConnect.Select with the other values.
        /// </summary>
        public static DataTable GetStoreInfo(DBConnect connection, string description, int para_int_1, int para_int_2,
            string startDate, string endDate, string para_string_3, bool purgeEmpty)
        {
            string query = "SELECT [id], [manufacturer], [importer], [model], [serialnumber], [firearmtype], [calibergauge], [description], [sku],"
                + " [acquiredate], [acquirename], [acquirestreet1] AS [street], [acquirecity] AS [city], [acquirestate] AS [state],"
                + " [acquirezip] AS [postalcode], [coo] AS [countryoforigin], [acquiretype], [dispositiondate], [dispositionname],"
                + " [dispositionstreet1], [dispositionstreet2], [dispositioncity], [dispositionstate], [dispositionzip],"
                + " [dispositionnumber], [dispositionffl], [dispositiontype]"
                + " FROM [firearms] WHERE ISNULL([importer], '') <> '' AND ISNULL([deleted], 0) = 0"
                + " AND [acquiredate] >= @para_string_1 AND [acquiredate] < DATEADD(day, 1, @para_string_2)";
            if (description == "LIST 5320(b)")
            {
                query += " AND ISNULL([nfa_form_id], 0) <> 0";
            }
            else if (description == "LIST NON-5320(b)")
            {
                query += " AND ISNULL([nfa_form_id], 0) = 0";
            }
            query += " ORDER BY [acquiredate], [id]";
            return connection.Select(query, para_int_1, para_int_2, startDate, endDate, para_string_3, purgeEmpty);
        }
    }
}

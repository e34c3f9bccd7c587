using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// Reads of the report windows (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The rows of the query on the given connection (Select, with the same five values).</summary>
        public static DataTable GetParentValuesByDates(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>
        /// The dated gunsmith report's rows: the book's entries (not deleted) acquired or disposed of between the start and
        /// end dates, both days included; the received firearms' report ("за получените оръжия по посочената дата") takes
        /// those acquired in the dates, the sold firearms' report ("за продадените оръжия по посочената дата") those
        /// disposed of. The dates go as @para_string_1/2 through Select with the DRO book options as @para_int_1/2.
        /// </summary>
        public DataTable ShowFormInfo(string reportTitle, int bookOptIn, int bookOptOut, string startDate, string endDate, string para_string_3, bool purgeEmpty)
        {
            string acquired = "([acquiredate] >= CONVERT(datetime, @para_string_1) AND [acquiredate] < DATEADD(day, 1, CONVERT(datetime, @para_string_2)))";
            string disposed = "([dispositiondate] >= CONVERT(datetime, @para_string_1) AND [dispositiondate] < DATEADD(day, 1, CONVERT(datetime, @para_string_2)))";
            string dated = reportTitle == "за получените оръжия по посочената дата" ? acquired
                : reportTitle == "за продадените оръжия по посочената дата" ? disposed
                : "(" + acquired + " OR " + disposed + ")";
            return Select(BookColumns + " FROM [firearms] WHERE ISNULL([deleted], 0) = 0 AND " + dated + " ORDER BY [acquiredate], [id]",
                bookOptIn, bookOptOut, startDate, endDate, para_string_3, purgeEmpty);
        }

        /// <summary>
        /// The gunsmith report's firearms: the book's entries (not deleted) with ids from @para_int_1 to @para_int_2, with
        /// their disposition date as Disposed and their inventory status as ir.Status (MISSING for those entered as lost or
        /// stolen, else IN STOCK or DISPOSED), narrowed by the caller's filter fragment ("AND ...").
        /// </summary>
        public DataTable FirearmEllavan(string filter, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            string query = "SELECT * FROM (" + BookColumns + ", [dispositiondate] AS [Disposed] FROM [firearms] WHERE ISNULL([deleted], 0) = 0) f " +
                "LEFT JOIN (SELECT [id] AS [FirearmKey], CASE WHEN [dispositiontype] = 'LOST/STOLEN' THEN 'MISSING' WHEN [dispositiondate] IS NULL THEN 'IN STOCK' ELSE 'DISPOSED' END AS [Status] FROM [firearms]) ir " +
                "ON ir.[FirearmKey] = f.[id] WHERE f.[id] BETWEEN @para_int_1 AND @para_int_2 " + filter + " ORDER BY f.[acquiredate], f.[id]";
            return Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>The book's columns the report rows hold (those of getEllavanAllTransactions).</summary>
        private const string BookColumns = "SELECT [id], [Manufacturer] AS [manufacturer], [importer], [model], [serialnumber], [firearmtype], [calibergauge], " +
            "[coo] AS [CountryOfOrigin], [sku] AS [Sku], [description], [acquiredate], [acquirename], [acquirestreet1], [acquirestreet2], [acquirecity], " +
            "[acquirestate], [acquirezip], [acquireffl], [acquiretype], [dispositiondate], [dispositionname], [dispositionstreet1], [dispositionstreet2], " +
            "[dispositioncity], [dispositionstate], [dispositionzip], [dispositionnumber], [dispositionffl], [dispositiontype]";
    }
}

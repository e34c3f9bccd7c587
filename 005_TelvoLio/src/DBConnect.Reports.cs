using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// Reads of the 004 report windows (written from their callers).
    /// </summary>
    public partial class DBConnect
    {
        /// <summary>The rows of the query on the given connection (Select, with the same five values).</summary>
        public static DataTable GetParentValuesByDates(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>
        /// The dated gunsmith report's rows (report title, the DRO book in/out options, the start and end dates). The
        /// query behind it is not shipped and cannot be worked out from its callers.
        /// </summary>
        public DataTable ShowFormInfo(string reportTitle, int bookOptIn, int bookOptOut, string startDate, string endDate, string para_string_3, bool purgeEmpty)
        {
            throw new NotSupportedException("DBConnect.ShowFormInfo: the query of the dated gunsmith report (" + reportTitle + ") is not shipped");
        }

        /// <summary>
        /// The gunsmith report's firearms, narrowed by a filter fragment ("AND ..."). The query the fragment is added to is
        /// not shipped and cannot be worked out from its callers.
        /// </summary>
        public DataTable FirearmEllavan(string filter, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            throw new NotSupportedException("DBConnect.FirearmEllavan: the firearm list query of the gunsmith report is not shipped (filter " + filter + ")");
        }
    }
}

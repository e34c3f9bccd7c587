using System;
using System.Data;

namespace TelvoLio.Utils
{
    /// <summary>
    /// Helper calls of the firearm edit window: a date as the text stored in a record's date
    /// field, and committing the rows added to a table.
    /// </summary>
    internal static class CoreUtils
    {
        public static string ConvertDate(ref DateTime date) => date.ToString("yyyy-MM-dd HH:mm:ss");

        public static void DataTableAccept(DataTable table) => table.AcceptChanges();
    }
}

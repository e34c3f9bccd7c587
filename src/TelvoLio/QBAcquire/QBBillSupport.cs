using System;
using System.Data;

namespace TelvoLio.QBAcquire
{
    /// <summary>The bill window's item lookups (QBNames.X): the item field setting and the filters it selects items with.</summary>
    internal static class QBNames
    {
        /// <summary>The QuickBooks item field the program matches its items against (the QBItemName of the QuickBooks settings).</summary>
        public static string GetItemID()
        {
            return Global._QuickBooksItem;
        }

        /// <summary>The row filter of a column equal to a value.</summary>
        public static string GetQueryClause(string column, string value)
        {
            return "[" + column + "] = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>The row filter of a class (or item) column equal to a name.</summary>
        public static string GetClasscase(string column, string value)
        {
            return GetQueryClause(column, value);
        }

        /// <summary>The QuickBooks item a class is linked to (QBItemsxRef, keyed by the name the bill shows), or an empty string.</summary>
        public static string GetQBItemAcctDepFile(DBConnect db, string className)
        {
            DataTable link = db.Select("SELECT qbitem_id FROM QBItemsxRef WHERE sku = @para_string_1", 0, 0, className, "", "", false);
            return link.Rows.Count > 0 ? Convert.ToString(link.Rows[0][0]) : string.Empty;
        }
    }

    /// <summary>The bill window's column names (CommonTools.Strings.X, CommonTools.Fields.X).</summary>
    internal static class CommonTools
    {
        internal static class Strings
        {
            public const string itemid = "itemID";
            public const string IsActive = "IsActive";
        }

        internal static class Fields
        {
            /// <summary>The item line column holding the ordered item's name.</summary>
            public const string Ordered = "Ordered";
        }
    }

    /// <summary>The bill window's error report (QBFC.TelvoLio_printError): the error goes to the program's error log.</summary>
    internal static class QBFC
    {
        public static void TelvoLio_printError(string context, Exception ex)
        {
            ErrorLog.Write(string.Concat(context, ex), "QBBill", 0);
        }
    }

    public partial class QBBill
    {
        /// <summary>True when the vendor handed to the bill already carries its QuickBooks vendor (the qbvendor_id of its link), so no vendor has to be added.</summary>
        private bool VendorHasPayLoad()
        {
            if (BillTable == null || BillTable.Rows.Count == 0 || !BillTable.Columns.Contains("qbvendor_id"))
                return false;
            qbVendorID = Convert.ToString(BillTable.Rows[0]["qbvendor_id"]);
            return !string.IsNullOrEmpty(qbVendorID);
        }
    }
}

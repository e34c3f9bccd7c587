using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
    /// <summary>The sales receipt window's small steps (Q.X in its code), written from their calls.</summary>
    internal static class Q
    {
        public static DataTable executeStatement(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>The display names just composed into the customer table's rows count as loaded, not as edits.</summary>
        public static void dtTable(DataTable table)
        {
            table.AcceptChanges();
        }

        /// <summary>The QuickBooks customer the program's customer (by its sale note name) is linked to (QBCustomersxRef), or an empty string.</summary>
        public static string getPairValue(DBConnect db, string telvolioCustomer)
        {
            DataTable link = db.Select("SELECT customer FROM QBCustomersxRef WHERE telvoliocustomer = @para_string_1", 0, 0, telvolioCustomer, "", "", false);
            return link.Rows.Count > 0 ? Convert.ToString(link.Rows[0][0]) : string.Empty;
        }

        public static bool zeroLenString(string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static bool sEqual(string a, string b)
        {
            return string.Equals(a, b);
        }

        public static string sReplace(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        public static void close(Form form)
        {
            form.Close();
        }

        public static DialogResult showDialog(Form form)
        {
            return form.ShowDialog();
        }
    }

    /// <summary>The option boxes' change handler (CheckBoxEvents.Attach).</summary>
    internal static class CheckBoxEvents
    {
        public static void Attach(CheckBox box, EventHandler handler)
        {
            box.CheckedChanged += handler;
        }
    }

    /// <summary>A failure of the sales receipt: written to the error log and shown.</summary>
    internal static class ErrorUtilities
    {
        public static void SetFatalError(string context, Exception ex)
        {
            ErrorLog.Write(string.Concat(context, ex), "QBSalesReceipt", 0);
            MessageBox.Show(ex.Message, "QuickBooks", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>The sales receipt's help page (APIConstants.InfoLinks.SalesRecieptInfo), opened with Utilities.OpenWebPage.</summary>
    internal static class APIConstants
    {
        internal static class InfoLinks
        {
            public static string SalesRecieptInfo
            {
                get { return System.IO.Path.Combine(TelvoLio.WebHelp.HelpForm.HelpFolder, "QBSalesReceipt.htm"); }
            }
        }
    }

    internal static class Utilities
    {
        public static void OpenWebPage(string url)
        {
            Singletons.UtilityMethods.URLOpen(url);
        }
    }
}

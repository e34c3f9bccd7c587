using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
    /// <summary>Value conversions of the sales invoice window (StringValue.X).</summary>
    internal static class StringValue
    {
        public static string StringNullToEmpty(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }
    }

    /// <summary>The customer the program remembers for a sale (DBFactory.X): the QuickBooks customer linked to the sale's key (QBCustomersxRef).</summary>
    internal static class DBFactory
    {
        public static string GetDBConnect(DBConnect db, string key)
        {
            return db.GetQBCustomerID(key);
        }

        public static void SetDBConnect(DBConnect db, string fullName, string customerId, string key)
        {
            db.InsertQBCustomerxRef(fullName, customerId, key);
        }
    }

    /// <summary>The customer id that means "no invoice" (the customer dialog closed without one).</summary>
    internal static class ValueDefault
    {
        public const string DefaultCusStr = "";

        public static bool ValueStringIsNull(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }

    /// <summary>The sales invoice's customer lookup texts (CNames.X): the filter on the QuickBooks customer list by sale or by name.</summary>
    internal static class CNames
    {
        public const string CustomerFilter = "Name = '{0}' OR Name = '{1}'";
        public const string CustomerNameFormat = "{1}, {0}";
        public const string Quote = "'";
        public const string EscapedQuote = "''";
        public const string CustomerIdColumn = "ID";
        public const string FullNameColumn = "FullName";
    }

    /// <summary>The column that ties a firearm line of the invoice to the invoice line items (its traceability value).</summary>
    internal static class QBULinkSetting
    {
        public const string ItemTraceability = "SerialNumber";
        public const string TraceabilityColumn = "SerialNumber";
    }

    /// <summary>The name of the service date editor of the invoice grid.</summary>
    internal static class QBSettingDataCollect
    {
        public const string Constant_ItemServiceDate = "ServiceDate";
    }

    /// <summary>The item list's name column and its equality filter (ItemInformation.Constant_Name.ContactEqually(name)).</summary>
    internal static class ItemInformation
    {
        public const string Constant_Name = "Name";

        public static string ContactEqually(this string column, string value)
        {
            return "[" + column + "] = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }

    /// <summary>The invoice report's data set; the window adds one table of firearms per traceability value to it.</summary>
    internal sealed class InvoiceReport
    {
        public DataSet CreateReportFile()
        {
            return new DataSet("Invoice");
        }
    }

    /// <summary>The help window and error report of the sales invoice window (GlobalFunctions.X).</summary>
    internal static class GlobalFunctions
    {
        public static TelvoLio.WebHelp.HelpForm GetHelp(Form form)
        {
            TelvoLio.WebHelp.HelpForm help = TelvoLio.WebHelp.HelpForm.Instance;
            help.ShowHelpTopic(form.Name + ".htm");
            return help;
        }

        public static void ShowError(string context, Exception ex)
        {
            ErrorUtilities.SetFatalError(context, ex);
        }
    }

    public partial class QBSalesInvoice
    {
        private readonly InvoiceReport invoiceReportClass = new InvoiceReport();

        /// <summary>One invoice line per firearm of the sale, each filled from the invoice line items of its traceability value.</summary>
        private void LoadInvoiceLines()
        {
            foreach (DataRow firearm in firearmsTable.Rows)
            {
                int row = invoiceGrid.Rows.Add();
                LoadInvoiceLines(row, Convert.ToString(firearm[QBULinkSetting.ItemTraceability]));
            }
        }

        /// <summary>The current invoice line filled from the line items of the firearm row's traceability value.</summary>
        private void FillControlData(DataRow firearm)
        {
            LoadInvoiceLines(currentRowId, Convert.ToString(firearm[QBULinkSetting.ItemTraceability]));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBDispose
{
    /// <summary>The FFL invoice window's queries (DBConnectUtil.executeDataTable): the rows of a query with its parameter values.</summary>
    internal static class DBConnectUtil
    {
        public static DataTable executeDataTable(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }

    /// <summary>The customer the program remembers for an FFL order (CommonFuncs.GetQBCustomerID): its QuickBooks customer link.</summary>
    internal static class CommonFuncs
    {
        public static string GetQBCustomerID(DBConnect db, string telvolioCustomer)
        {
            return db.GetQBCustomerID(telvolioCustomer);
        }
    }

    internal static class CommonValid
    {
        public static bool IsValidString(string text)
        {
            return !string.IsNullOrEmpty(text);
        }
    }

    /// <summary>The FFL invoice window's item links (QBTools.X): the QuickBooks item an order's item name is linked to (QBItemsxRef), and a new link.</summary>
    internal static class QBTools
    {
        public static string GetItemIdArray(DBConnect db, string itemName)
        {
            return db.GetQBItemID(itemName);
        }

        public static void SaveItemMapping(DBConnect db, string itemName, string qbItemId, string qbItemName)
        {
            db.UpdateOrCreateDealerLOAItemClassName(itemName, qbItemId, qbItemName);
        }
    }

    /// <summary>The item field the invoice matches order lines against (PublicDefine.user_Preferences.cmbitemName): the QuickBooks item setting.</summary>
    internal static class PublicDefine
    {
        public static readonly UserPreferences user_Preferences = new UserPreferences();

        internal sealed class UserPreferences
        {
            public string cmbitemName => Global._QuickBooksItem;
        }
    }

    /// <summary>Sends the finished invoice row to QuickBooks (QBResponseReader.GetFileName): the id QuickBooks gave it, or an empty string.</summary>
    internal static class QBResponseReader
    {
        public static string GetFileName(DataRow row)
        {
            using (QuickBooksGateway gateway = new QuickBooksGateway())
            {
                return gateway.SendRequest(row);
            }
        }
    }

    /// <summary>The FFL invoice window's desktop alerts (Util.SearchButtonEvent).</summary>
    internal static class Util
    {
        public static Alert SearchButtonEvent(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }
    }

    public partial class QBFFLInvoice
    {
        private System.ComponentModel.IContainer components = null;

        private readonly DBConnect dbConnection;

        private readonly DBConnect connection;

        private readonly Dictionary<string, DataTable> tableCache = new Dictionary<string, DataTable>();

        private DataTable invoiceTable;

        private DataTable invoiceTable2 = new DataTable();

        private DataTable invoiceTable3;

        private DataTable invoiceLineTable;

        private DataTable billTable;

        private DataTable AccountTable;

        private DataTable PaymentTermsTable;

        private DataTable ShipMethodTable;

        private DataTable creditTable;

        private DataTable LineItemsTable;

        private DataTable ColumnSourceTable;

        private DataTable ColumnView;

        private DataTable itemTable;

        private DataTable ClassTable;

        private DataTable TaxCodeTable;

        private DataTable journalTable;

        private DataTable SalesRepTable;

        private string invoiceNumber = string.Empty;

        private string companyCode = string.Empty;

        private string pendingFileName = string.Empty;

        private int multiplier;

        private int currentRowIndex;

        private int selectedRow;

        private long alertCounter;

        private double totalAmount;

        private double paidAmount;

        private bool closeOnComplete;

        private readonly bool skipCustomerCheck;

        private bool suppressRefresh;

        private bool isLicenseChecked;

        public bool genInvoice;

        public bool qbSuccess;

        /// <summary>
        /// The invoice for the FFL orders handed over (the disposition window's invoice data: one row per order line, grouped
        /// by invoice number) and their QuickBooks lines. No data is loaded here; the lookups run when the window loads.
        /// </summary>
        public QBFFLInvoice(DataTable invoiceData, DataTable qbLines, int user_id, bool invffl)
        {
            dbConnection = new DBConnect(StringResources.GetString(16745));
            connection = new DBConnect(StringResources.GetString(22726));
            // The order rows are both the lines to invoice and the order whose customer and number the invoice takes.
            invoiceTable = invoiceData;
            invoiceTable3 = invoiceData;
            invoiceLineTable = qbLines;
            skipCustomerCheck = invffl;
            SingletonHolder1202.SetUserId(user_id);
            InitializeComponent();
            SingletonHolder051.Apply(this, SingletonHolder41.Resolve(this));
        }

        /// <summary>
        /// The lookups first, then the invoice number, the pick lists, the customer (asked for when the program knows none),
        /// its ship-to and notes, the order lines, and the totals from them.
        /// </summary>
        private void LoadInvoiceData(object sender, EventArgs e)
        {
            LoadTables();
            ReadInvoiceNumber();
            BindComboBoxes();
            ResolveCustomer();
            LoadShipToAddress();
            BuildReport();
            ProcessInvoices();
            RecalculateTotals();
        }

        /// <summary>The grid's edit handlers are attached once the lines are in, so filling them raises none.</summary>
        private void WireGridEvents(object sender, EventArgs e)
        {
            invoiceGrid.CellValueChanged += OnCellValueChanged;
            invoiceGrid.CellClick += OnGridCellClick;
        }

        private void SetDefaultControl()
        {
            GlobalFunctions.GetHelp(this).Show();
        }
    }
}

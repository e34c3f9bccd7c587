/*
 * Sales invoice form built on the DotNetBar OfficeForm that keeps its working data in many
 * DataTable fields, all created empty by the constructor before InitializeComponent runs. The
 * constructor also takes the caller's firearms table and F4473 customer and creates two DBConnect
 * objects from resource strings. RefreshAll runs loading in a fixed order: LoadDataTables first
 * replaces the table fields with results from InstanceHolder0723.Query on dbConnection2, then the
 * invoice string, combo box, customer invoice, line and total steps follow. WireUpEvents attaches
 * handlers to the invoice grid and the customer combo box. The table fields are the state these
 * steps share.
 */
#pragma warning disable 1591
#pragma warning disable 67
#pragma warning disable 414
#pragma warning disable 169
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        private Dictionary<string, DataTable> tableCache;

        /// <summary>
        /// A new gateway is created for each form in the constructor, so two open invoice forms do
        /// not share this object even though its type sits under Singletons.
        /// </summary>
        private Singletons.QuickBooksGateway invoiceBuilder;

        private DBConnect dbConnection;

        /// <summary>
        /// Every query in LoadDataTables goes through this connection and not through dbConnection.
        /// </summary>
        private DBConnect dbConnection2;

        /// <summary>
        /// After LoadDataTables this holds the queried customer rows plus one added string column
        /// that carries a display text for each row.
        /// </summary>
        private DataTable customerTable;

        private DataTable paymentTable;

        private DataTable adjustmentTable;

        private DataTable itemTable;

        private DataTable taxTable;

        private DataTable invoiceLineTable;

        private DataTable itemTable2;

        /// <summary>
        /// Starts as an empty table in the constructor but is then replaced by the firearms
        /// argument, so it refers to the caller's table object rather than a copy, and changes made
        /// through it are visible to the caller.
        /// </summary>
        private DataTable firearmsTable;

        private DataTable headerTable;

        private DataTable contactTable;

        private DataTable transferTable;

        /// <summary>
        /// F4473 record passed in by the caller, stored as given with no null check.
        /// </summary>
        private TelvoLio.Models.F4473 customer;

        private DataTable feeTable;

        private DataTable receiptTable;

        private DataTable salesInvoiceTable;

        private DataTable returnTable;

        private DataTable trackingTable;

        private DataTable classTable;

        private int currentInvoiceRow;

        private int currentRowId;

        private int lineCount;

        /// <summary>
        /// Unlike documentNumber, pendingTag and configKey, this field and invoiceDate get no value
        /// in the constructor, so they stay null until something assigns them.
        /// </summary>
        private string customerId;

        private string invoiceDate;

        private string documentNumber;

        private double totalAmount;

        public bool genInvoice;

        public bool qbSuccess;

        private double amountPaid;

        private bool isPosted;

        private string pendingTag;

        private bool isSilent;

        private double discountAmount;

        private string configKey;

        /// <summary>
        /// Set once in the constructor: true when the constant returned by GetIndex(30600) is
        /// nonzero.
        /// </summary>
        private bool isQuickBooksEnabled;

        private long pendingAlerts;

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel mainLayout;

        private PanelEx headerPanel;

        private ComboBoxEx comboBoxSalesperson;

        /// <summary>
        /// Public, so code outside the form can reach it; WireUpEvents ties
        /// OnCustomerSelectionChanged to it.
        /// </summary>
        public ComboBoxEx comboBoxCustomer;

        private LabelX customerLabel;

        private LabelX dateLabel;

        private TableLayoutPanel detailLayout;

        private CircularProgress progressIndicator;

        private Panel gridPanel;

        private LabelX statusLabel;

        private RichTextBoxEx addressTextBox;

        private RichTextBoxEx memoBox;

        private DateTimeInput invoiceDateInput;

        private LabelX numberLabel;

        private LabelX subtotalLabel;

        private LabelX taxLabel;

        private Panel summaryPanel;

        private LabelX noteLabel;

        private TableLayoutPanel itemLayout;

        private TextBoxX quantityBox;

        private ComboBoxEx itemComboBox;

        private ComboBoxEx classCombo;

        private LabelX quantityLabel;

        private LabelX unitLabel;

        private LabelX priceLabel;

        private LabelX lineTotalLabel;

        private LabelX descriptionLabel;

        private LabelX serialLabel;

        private TextBoxX priceBox;

        private ComboBoxEx termsCombo;

        private DateTimeInput dueDatePicker;

        /// <summary>
        /// Invoice line grid; WireUpEvents hooks OnGridCellEdited and HandleGridCellEnter to it
        /// through InstanceHolder057 and SlotHolder142.
        /// </summary>
        private DataGridViewX invoiceGrid;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewComboBoxExColumn itemColumn;
        private DataGridViewTextBoxColumn quantityColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private DataGridViewComboBoxExColumn accountColumn;
        private DataGridViewTextBoxColumn discountColumn;
        private DataGridViewTextBoxColumn unitColumn;
        private DataGridViewTextBoxColumn lineNumberColumn;

        private TableLayoutPanel footerLayout;

        private ComboBoxEx invoiceCombo;

        private LabelX paymentLabel;

        private LabelX balanceLabel2;

        private LabelX depositLabel;

        private LabelX balanceLabel;

        private LabelX changeLabel;

        private LabelX tenderLabel;

        private LabelX discountLabel;

        private LabelX shippingLabel;

        private LabelX grandTotalLabel;

        private LabelX commentLabel;

        private ComboBoxEx contactCombo;

        private TableLayoutPanel bottomLayout;

        private Panel bottomPanel;

        private ComboBoxEx dueDateCombo;

        private TextBoxX referenceBox;

        private LabelX referenceLabel;

        private LabelX contactLabel;

        private ButtonX printButton2;

        private ContextMenuStrip gridContextMenu;

        private ToolStripMenuItem deleteMenuItem;

        private System.ComponentModel.BackgroundWorker qbWorker;

        private ComboBoxEx itemCombo;

        private TextBoxX searchTextBox;

        private TableLayoutPanel addressLayout;

        private LabelX addressLabel;

        private ComboBoxEx billToCombo;

        private LabelX cityLabel;

        private ButtonX printButton;

        /// <summary>
        /// Fields are initialized before InitializeComponent, so every table exists as an empty
        /// object before any control is built. The firearms table then replaces the empty one
        /// created a few lines earlier.
        /// </summary>
        public QBSalesInvoice(DataTable firearms, TelvoLio.Models.F4473 customer, int user_id)
        {
            tableCache = new Dictionary<string, DataTable>();

            invoiceBuilder = new Singletons.QuickBooksGateway();

            dbConnection = new DBConnect(Singletons.StringResources.GetString(16745));

            dbConnection2 = new DBConnect(Singletons.StringResources.GetString(22726));

            customerTable = new DataTable();

            paymentTable = new DataTable();

            adjustmentTable = new DataTable();

            itemTable = new DataTable();

            taxTable = new DataTable();

            invoiceLineTable = new DataTable();

            itemTable2 = new DataTable();

            firearmsTable = new DataTable();

            headerTable = new DataTable();

            contactTable = new DataTable();

            transferTable = new DataTable();

            feeTable = new DataTable();

            receiptTable = new DataTable();

            salesInvoiceTable = new DataTable();

            returnTable = new DataTable();

            trackingTable = new DataTable();

            classTable = new DataTable();

            documentNumber = string.Empty;

            pendingTag = string.Empty;

            configKey = string.Empty;

            isQuickBooksEnabled = Singletons.IntConstants.GetIndex(30600) != 0;

            firearmsTable = firearms;

            this.customer = customer;

            // Stores user_id through SingletonHolder1202 before the designer code runs, so the id
            // is already set when InitializeComponent executes.
            Singletons.SingletonHolder1202.SetUserId(user_id);

            InitializeComponent();

            // Runs last, after InitializeComponent has created the form's controls. It passes the
            // form itself both directly and through SingletonHolder41.Resolve.
            Singletons.SingletonHolder051.Apply(this, Singletons.SingletonHolder41.Resolve(this));
        }

        /// <summary>
        /// Its signature matches EventHandler, so it can be attached to a form or control event.
        /// LoadDataTables comes first because it swaps in new table objects, so later steps that
        /// read the table fields work on the fresh ones. An exception in any step stops every step
        /// after it.
        /// </summary>
        private void RefreshAll(object sender, EventArgs e)
        {
            LoadDataTables();

            BuildInvoiceStrings();

            BindComboBoxes();

            LoadCustomerInvoice();

            LoadInvoiceLines();

            CalculateTotals();
        }

        /// <summary>
        /// Each call passes a new delegate to a Register method: two for invoiceGrid cell events
        /// and one for comboBoxCustomer.
        /// </summary>
        private void WireUpEvents(object sender, EventArgs e)
        {
            Singletons.InstanceHolder057.Register(invoiceGrid, new DataGridViewCellEventHandler(OnGridCellEdited));

            Singletons.SlotHolder142.Register(invoiceGrid, new DataGridViewCellEventHandler(HandleGridCellEnter));

            Singletons.InstanceHolder006.Register(comboBoxCustomer, new EventHandler(OnCustomerSelectionChanged));
        }

        /// <summary>
        /// Each Query call takes dbConnection2, a resource string, two integer constants, three
        /// string arguments that are empty or resource strings, and a flag that is true when a
        /// third constant is nonzero. Each result is assigned to its field and replaces the table
        /// object that was there, so any reference to an older table held elsewhere keeps pointing
        /// at the old data.
        /// </summary>
        private void LoadDataTables()
        {
            headerTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(48059), Singletons.IntConstants.GetIndex(25916), Singletons.IntConstants.GetIndex(25920), "", "", "", Singletons.IntConstants.GetIndex(25924) != 0);

            contactTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(56385), Singletons.IntConstants.GetIndex(25928), Singletons.IntConstants.GetIndex(25932), Singletons.StringResources.GetString(56519), "", "", Singletons.IntConstants.GetIndex(25936) != 0);

            customerTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(56556), Singletons.IntConstants.GetIndex(25940), Singletons.IntConstants.GetIndex(25944), "", "", "", Singletons.IntConstants.GetIndex(25948) != 0);

            var columns = Singletons.SingletonHolder28.GetColumns(customerTable);
            // Adds a string-typed column to customerTable. The type is passed as a
            // RuntimeTypeHandle and turned back into a type through SingletonHolder124.FromHandle.
            DataColumn displayColumn = Singletons.SlotHolder070.AddColumn(columns, Singletons.StringResources.GetString(56673), Singletons.SingletonHolder124.FromHandle(typeof(string).TypeHandle));

            // Fills the added column row by row. When the value of column 17181 reads as empty,
            // the display text is the value of column 16791. Otherwise resource format 56696 is
            // applied to columns 17181, 17135 and 17154. For example, a row with an empty 17181
            // value shows only its 16791 value.
            foreach (DataRow row in Singletons.InstanceHolder113.GetRows(customerTable))
            {
                // Same resource id as the column added above, so each display text is written into
                // that new column.
                string columnName = Singletons.StringResources.GetString(56673);
                string keyValue = Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(17181)));
                string displayText;
                if (Singletons.SlotHolder013.IsEmpty(keyValue))
                {
                    displayText = Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(16791)));
                }
                else
                {
                    displayText = Singletons.SlotHolder079.Format(Singletons.StringResources.GetString(56696), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(17181))), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(17135))), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(17154))));
                }
                Singletons.SingletonHolder23.SetValue(row, columnName, displayText);
            }
            // Called once, after every row has been given its display text.
            Singletons.SingletonHolder1032.AcceptChanges(customerTable);

            paymentTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(56721), Singletons.IntConstants.GetIndex(25952), Singletons.IntConstants.GetIndex(25956), "", "", "", Singletons.IntConstants.GetIndex(25960) != 0);

            // This query, like the contactTable and trackingTable queries, passes resource strings
            // in the slots where the other queries pass empty strings.
            adjustmentTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(56818), Singletons.IntConstants.GetIndex(25964), Singletons.IntConstants.GetIndex(25968), Singletons.StringResources.GetString(24676), Singletons.StringResources.GetString(24701), "", Singletons.IntConstants.GetIndex(25972) != 0);

            itemTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57008), Singletons.IntConstants.GetIndex(25976), Singletons.IntConstants.GetIndex(25980), "", "", "", Singletons.IntConstants.GetIndex(25984) != 0);

            taxTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57099), Singletons.IntConstants.GetIndex(25988), Singletons.IntConstants.GetIndex(25992), "", "", "", Singletons.IntConstants.GetIndex(25996) != 0);

            // The query text is built at call time from resource 57192 and the value returned by
            // SingletonHolder31.Get(), while the other queries pass a resource string directly.
            invoiceLineTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.InstanceHolder0082.Create(Singletons.StringResources.GetString(57192), Singletons.SingletonHolder31.Get()), Singletons.IntConstants.GetIndex(26000), Singletons.IntConstants.GetIndex(26004), "", "", "", Singletons.IntConstants.GetIndex(26008) != 0);

            itemTable2 = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(48219), Singletons.IntConstants.GetIndex(26012), Singletons.IntConstants.GetIndex(26016), "", "", "", Singletons.IntConstants.GetIndex(26020) != 0);

            transferTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(48140), Singletons.IntConstants.GetIndex(26024), Singletons.IntConstants.GetIndex(26028), "", "", "", Singletons.IntConstants.GetIndex(26032) != 0);

            receiptTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57257), Singletons.IntConstants.GetIndex(26036), Singletons.IntConstants.GetIndex(26040), "", "", "", Singletons.IntConstants.GetIndex(26044) != 0);

            // Only receiptTable and returnTable are passed to AppendDataRow, each right after its
            // own query and before the next table is loaded.
            AppendDataRow(receiptTable);

            returnTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57348), Singletons.IntConstants.GetIndex(26048), Singletons.IntConstants.GetIndex(26052), "", "", "", Singletons.IntConstants.GetIndex(26056) != 0);

            AppendDataRow(returnTable);

            trackingTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57443), Singletons.IntConstants.GetIndex(26060), Singletons.IntConstants.GetIndex(26064), Singletons.StringResources.GetString(57540), "", "", Singletons.IntConstants.GetIndex(26068) != 0);

            // This is the final assignment in the method, and RefreshAll calls BuildInvoiceStrings
            // only after this returns.
            classTable = Singletons.InstanceHolder0723.Query(dbConnection2, Singletons.StringResources.GetString(57545), Singletons.IntConstants.GetIndex(26072), Singletons.IntConstants.GetIndex(26076), "", "", "", Singletons.IntConstants.GetIndex(26080) != 0);
        }
    }
}

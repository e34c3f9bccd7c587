using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.QBControls;

namespace TelvoLio.QBDispose
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. The customer, account, dates, terms, rep, ship method, class, tax code, product, view, ship-to
    /// and the address and notes boxes on top; the invoice lines; the totals, the progress while the invoice goes to
    /// QuickBooks, and the save, save-and-close and payment buttons below.
    /// </summary>
    public partial class QBFFLInvoice
    {
        private PanelEx headerPanel;
        private Panel bottomPanel;
        private ComboBoxEx AccountCombo;
        private ComboBoxEx ShipMethodCombo;
        private ComboBoxEx SalesRepCombo;
        private ComboBoxEx TaxCodeCombo;
        private ComboBoxEx PaymentTermsCombo;
        private DateTimeInput StartDatePicker;
        private DateTimeInput EndDatePicker;
        private DateTimeInput DueDatePicker;
        private DateTimeInput ShipDatePicker;
        private DateTimeInput ServiceDatePicker;
        private RichTextBoxEx messageBox;
        private TextBoxX textBoxAmount;
        private DataGridViewX invoiceGrid;
        private DataGridViewComboBoxExColumn ProductColumn;
        private DataGridViewTextBoxColumn UnitCost;
        private DataGridViewComboBoxExColumn AccountColumn;
        private DataGridViewTextBoxColumn outstandingColumn;
        private DataGridViewTextBoxColumn payableColumn;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem contextMenuItem;
        private LabelX labelTaxTotal;
        private LabelX labelTotal;
        private LabelX labelPaid;
        private LabelX labelBalance;
        private CircularProgress progressIndicator;
        private LabelX statusLabel;
        private ButtonX buttonSave;
        private ButtonX buttonSaveClose;
        private ButtonX buttonPay;
        private System.ComponentModel.BackgroundWorker RefreshWorker;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            headerPanel = new PanelEx();
            comboBoxCustomer = new ComboBoxEx();
            AccountCombo = new ComboBoxEx();
            StartDatePicker = new DateTimeInput();
            EndDatePicker = new DateTimeInput();
            DueDatePicker = new DateTimeInput();
            PaymentTermsCombo = new ComboBoxEx();
            SalesRepCombo = new ComboBoxEx();
            ShipDatePicker = new DateTimeInput();
            ShipMethodCombo = new ComboBoxEx();
            ClassCombo = new ComboBoxEx();
            TaxCodeCombo = new ComboBoxEx();
            ProductCombo = new ComboBoxEx();
            ServiceDatePicker = new DateTimeInput();
            ViewCombo = new ComboBoxEx();
            dateComboBox = new ComboBoxEx();
            balanceLabel = new LabelX();
            reportTextBox = new RichTextBoxEx();
            messageBox = new RichTextBoxEx();
            textBoxAmount = new TextBoxX();
            invoiceGrid = new DataGridViewX();
            ProductColumn = new DataGridViewComboBoxExColumn();
            UnitCost = new DataGridViewTextBoxColumn();
            AccountColumn = new DataGridViewComboBoxExColumn();
            outstandingColumn = new DataGridViewTextBoxColumn();
            payableColumn = new DataGridViewTextBoxColumn();
            gridContextMenu = new ContextMenuStrip(components);
            contextMenuItem = new ToolStripMenuItem();
            bottomPanel = new Panel();
            labelTaxTotal = new LabelX();
            labelTotal = new LabelX();
            labelPaid = new LabelX();
            labelBalance = new LabelX();
            progressIndicator = new CircularProgress();
            statusLabel = new LabelX();
            buttonSave = new ButtonX();
            buttonSaveClose = new ButtonX();
            buttonPay = new ButtonX();
            RefreshWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();

            comboBoxCustomer.Name = "comboBoxCustomer";
            comboBoxCustomer.SelectedIndexChanged += OnCustomerChanged;
            ProductCombo.SelectedIndexChanged += OnInvoiceSelected;
            dateComboBox.SelectedIndexChanged += OnShipToChanged;
            headerPanel.Name = "headerPanel";
            headerPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(headerPanel, new LabelX { Text = "Customer" }, comboBoxCustomer, new LabelX { Text = "Account" }, AccountCombo,
                new LabelX { Text = "Start Date" }, StartDatePicker, new LabelX { Text = "End Date" }, EndDatePicker, new LabelX { Text = "Due Date" }, DueDatePicker,
                new LabelX { Text = "Terms" }, PaymentTermsCombo, new LabelX { Text = "Rep" }, SalesRepCombo, new LabelX { Text = "Ship Date" }, ShipDatePicker,
                new LabelX { Text = "Ship Via" }, ShipMethodCombo, new LabelX { Text = "Class" }, ClassCombo, new LabelX { Text = "Tax Code" }, TaxCodeCombo,
                new LabelX { Text = "Product" }, ProductCombo, new LabelX { Text = "Service Date" }, ServiceDatePicker, new LabelX { Text = "View" }, ViewCombo,
                new LabelX { Text = "Ship To" }, dateComboBox, null, balanceLabel, new LabelX { Text = "Address" }, reportTextBox,
                new LabelX { Text = "Notes" }, messageBox, new LabelX { Text = "Amount" }, textBoxAmount);

            ProductColumn.Name = "ProductColumn";
            ProductColumn.HeaderText = "Item";
            UnitCost.Name = "UnitCost";
            UnitCost.HeaderText = "Rate";
            AccountColumn.Name = "AccountColumn";
            AccountColumn.HeaderText = "Account";
            outstandingColumn.Name = "colOutstanding";
            outstandingColumn.HeaderText = "Amount";
            payableColumn.Name = "colPayable";
            payableColumn.HeaderText = "Tax";
            invoiceGrid.Name = "invoiceGrid";
            invoiceGrid.Dock = DockStyle.Fill;
            invoiceGrid.Columns.AddRange(new DataGridViewColumn[] { ProductColumn, UnitCost, AccountColumn, outstandingColumn, payableColumn });
            contextMenuItem.Text = "Delete Line";
            contextMenuItem.Click += OnFormLoad;
            gridContextMenu.Items.Add(contextMenuItem);
            invoiceGrid.ContextMenuStrip = gridContextMenu;
            invoiceGrid.MouseDown += OnGridMouseDown;
            invoiceGrid.EditingControlShowing += OnEditingControlShowing;
            invoiceGrid.CellEnter += OnGridCellEnter;
            invoiceGrid.RowsAdded += OnRowsAdded;
            invoiceGrid.CurrentCellDirtyStateChanged += OnGridRefresh;

            progressIndicator.Name = "progressIndicator";
            progressIndicator.Visible = false;
            statusLabel.Name = "statusLabel";
            statusLabel.Visible = false;
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "Save";
            buttonSave.Click += OnIncludeLinesChanged;
            buttonSaveClose.Name = "buttonSaveClose";
            buttonSaveClose.Text = "Save && Close";
            buttonSaveClose.Click += OnIncludeAllChanged;
            buttonPay.Name = "buttonPay";
            buttonPay.Text = "Payments";
            buttonPay.Click += (sender, e) => ShowPaymentDialog();
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 34;
            int left = 6;
            foreach (Control part in new Control[] { labelTaxTotal, labelTotal, labelPaid, labelBalance, progressIndicator, statusLabel, buttonSave, buttonSaveClose, buttonPay })
            {
                part.SetBounds(left, 6, part is CircularProgress ? 26 : 90, 22);
                left += part.Width + 8;
                bottomPanel.Controls.Add(part);
            }

            RefreshWorker.WorkerReportsProgress = true;
            RefreshWorker.WorkerSupportsCancellation = true;
            RefreshWorker.DoWork += QBWorkerDoWork;
            RefreshWorker.ProgressChanged += QBWorkerProgressChanged;
            RefreshWorker.RunWorkerCompleted += OnWorkerCompleted;

            ClientSize = new System.Drawing.Size(920, 640);
            Controls.Add(invoiceGrid);
            Controls.Add(bottomPanel);
            Controls.Add(headerPanel);
            Name = "QBFFLInvoice";
            Text = "QuickBooks FFL Invoice";
            Load += LoadInvoiceData;
            Shown += WireGridEvents;
            HelpRequested += OnHelpRequested;
            ResumeLayout(false);
        }
    }
}

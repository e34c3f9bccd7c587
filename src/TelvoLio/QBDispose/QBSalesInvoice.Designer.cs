using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.QBControls;

namespace TelvoLio.QBDispose
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. The customer, bill-to, ship-to, rep, terms, class and dates on top; the invoice lines;
    /// the totals, the progress while the invoice goes to QuickBooks, and the print buttons below.
    /// </summary>
    public partial class QBSalesInvoice
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            headerPanel = new PanelEx();
            customerLabel = new LabelX();
            comboBoxCustomer = new ComboBoxEx();
            billToCombo = new ComboBoxEx();
            itemCombo = new ComboBoxEx();
            contactCombo = new ComboBoxEx();
            comboBoxSalesperson = new ComboBoxEx();
            termsCombo = new ComboBoxEx();
            classCombo = new ComboBoxEx();
            invoiceCombo = new ComboBoxEx();
            dueDateCombo = new ComboBoxEx();
            itemComboBox = new ComboBoxEx();
            dateLabel = new LabelX();
            invoiceDateInput = new DateTimeInput();
            dueDatePicker = new DateTimeInput();
            referenceBox = new TextBoxX();
            quantityBox = new TextBoxX();
            priceBox = new TextBoxX();
            addressLabel = new LabelX();
            addressTextBox = new RichTextBoxEx();
            memoBox = new RichTextBoxEx();
            invoiceGrid = new DataGridViewX();
            itemColumn = new DataGridViewComboBoxExColumn();
            accountColumn = new DataGridViewComboBoxExColumn();
            gridContextMenu = new ContextMenuStrip(components);
            deleteMenuItem = new ToolStripMenuItem();
            bottomPanel = new Panel();
            subtotalLabel = new LabelX();
            taxLabel = new LabelX();
            balanceLabel = new LabelX();
            grandTotalLabel = new LabelX();
            paymentLabel = new LabelX();
            changeLabel = new LabelX();
            depositLabel = new LabelX();
            balanceLabel2 = new LabelX();
            searchTextBox = new TextBoxX();
            progressIndicator = new CircularProgress();
            statusLabel = new LabelX();
            printButton = new ButtonX();
            printButton2 = new ButtonX();
            qbWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();

            foreach (Control box in new Control[] { comboBoxCustomer, billToCombo, itemCombo, contactCombo, comboBoxSalesperson, termsCombo, classCombo, invoiceCombo, dueDateCombo,
                itemComboBox, invoiceDateInput, dueDatePicker, referenceBox, quantityBox, priceBox, addressTextBox, memoBox, addressLabel })
                box.Name = FieldName(box);
            comboBoxCustomer.SelectedIndexChanged += OnCustomerSelectionChanged;
            itemCombo.SelectedIndexChanged += ShipToComboSelectionChanged;
            invoiceCombo.SelectedIndexChanged += OnInvoiceChanged;
            headerPanel.Name = "headerPanel";
            headerPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(headerPanel, DesignerLayout.Caption(customerLabel, "Customer"), comboBoxCustomer, new LabelX { Text = "Bill To" }, billToCombo,
                new LabelX { Text = "Ship To" }, itemCombo, new LabelX { Text = "Contact" }, contactCombo, new LabelX { Text = "Rep" }, comboBoxSalesperson,
                new LabelX { Text = "Terms" }, termsCombo, new LabelX { Text = "Class" }, classCombo, new LabelX { Text = "Template" }, invoiceCombo,
                new LabelX { Text = "Ship Via" }, dueDateCombo, new LabelX { Text = "Item" }, itemComboBox, DesignerLayout.Caption(dateLabel, "Date"), invoiceDateInput,
                new LabelX { Text = "Due Date" }, dueDatePicker, new LabelX { Text = "P.O. No." }, referenceBox, new LabelX { Text = "Quantity" }, quantityBox,
                new LabelX { Text = "Rate" }, priceBox, null, addressLabel, new LabelX { Text = "Address" }, addressTextBox, new LabelX { Text = "Memo" }, memoBox);

            itemColumn.Name = "itemColumn";
            itemColumn.HeaderText = "Item";
            invoiceGrid.Name = "invoiceGrid";
            invoiceGrid.Dock = DockStyle.Fill;
            invoiceGrid.Columns.Add(itemColumn);
            accountColumn.Name = "accountColumn";
            accountColumn.HeaderText = "Account";
            invoiceGrid.Columns.Add(accountColumn);
            deleteMenuItem.Text = "Delete";
            deleteMenuItem.Visible = false;
            deleteMenuItem.Click += OnLoadInvoice;
            gridContextMenu.Items.Add(deleteMenuItem);
            invoiceGrid.ContextMenuStrip = gridContextMenu;
            invoiceGrid.MouseDown += OnGridMouseDown;
            invoiceGrid.EditingControlShowing += HandleEditingControlShowing;
            invoiceGrid.CellEnter += HandleGridCellEnter;
            invoiceGrid.RowsAdded += OnGridRowsAdded;
            invoiceGrid.DataError += OnGridErrorCheck;
            invoiceGrid.CurrentCellDirtyStateChanged += OnInvoiceGridChanged;
            invoiceGrid.Sorted += OnInvoiceGridRefresh;

            progressIndicator.Name = "progressIndicator";
            progressIndicator.Visible = false;
            statusLabel.Name = "statusLabel";
            statusLabel.Visible = false;
            printButton.Name = "printButton";
            printButton.Text = "Save";
            printButton.Click += (sender, e) => { if (!qbWorker.IsBusy) qbWorker.RunWorkerAsync(false); };
            printButton2.Name = "printButton2";
            printButton2.Text = "Save && Close";
            printButton2.Click += (sender, e) => { if (!qbWorker.IsBusy) qbWorker.RunWorkerAsync(true); };
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 34;
            int left = 6;
            foreach (Control part in new Control[] { subtotalLabel, taxLabel, balanceLabel, grandTotalLabel, paymentLabel, changeLabel, depositLabel, balanceLabel2, searchTextBox, progressIndicator, statusLabel, printButton, printButton2 })
            {
                part.SetBounds(left, 6, part is CircularProgress ? 26 : 100, 22);
                left += part.Width + 8;
                bottomPanel.Controls.Add(part);
            }

            qbWorker.WorkerReportsProgress = true;
            qbWorker.WorkerSupportsCancellation = true;
            qbWorker.DoWork += OnWorkerDoWork;
            qbWorker.ProgressChanged += OnWorkerProgressChanged;
            qbWorker.RunWorkerCompleted += OnWorkerCompleted;

            ClientSize = new System.Drawing.Size(920, 640);
            Controls.Add(invoiceGrid);
            Controls.Add(bottomPanel);
            Controls.Add(headerPanel);
            Name = "QBSalesInvoice";
            Text = "QuickBooks Invoice";
            Load += RefreshAll;
            Shown += WireUpEvents;
            HelpRequested += OnHelpRequested;
            ResumeLayout(false);
        }

        private string FieldName(Control box)
        {
            foreach (System.Reflection.FieldInfo field in typeof(QBSalesInvoice).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                if (ReferenceEquals(field.GetValue(this), box))
                    return field.Name;
            return string.Empty;
        }
    }
}

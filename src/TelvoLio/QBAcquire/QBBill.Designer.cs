using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.QBControls;

namespace TelvoLio.QBAcquire
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. The bill's vendor, reference, dates, terms and memo on top; the item lines and the
    /// expense lines on two tabs; the total, the progress while the bill goes to QuickBooks, and the buttons below.
    /// </summary>
    public partial class QBBill
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainLayoutPanel = new TableLayoutPanel();
            vendorLabel = new LabelX();
            textBoxXVendor = new TextBoxX();
            referenceLabel = new LabelX();
            refNumberTextBox = new TextBoxX();
            dateLabel = new LabelX();
            BillDateInput = new DateTimeInput();
            dueDateLabel = new LabelX();
            DueDateInput = new DateTimeInput();
            termsLabel = new LabelX();
            TermsCombo = new ComboBoxEx();
            memoLabel = new LabelX();
            memoTextBox = new TextBoxX();
            MemoBox = new RichTextBoxEx();
            amountTextBox = new TextBoxX();
            billTabControl = new SuperTabControl();
            detailsTabPanel = new SuperTabControlPanel();
            detailsTab = new SuperTabItem();
            summaryTabPanel = new SuperTabControlPanel();
            summaryTab = new SuperTabItem();
            billGrid = new DataGridViewX();
            itemColumn = new DataGridViewComboBoxExColumn();
            summaryGrid = new DataGridViewX();
            accountColumn = new DataGridViewComboBoxExColumn();
            gridContextMenu = new ContextMenuStrip(components);
            removeRowMenuItem = new ToolStripMenuItem();
            summaryContextMenu = new ContextMenuStrip(components);
            removeItemMenuItem = new ToolStripMenuItem();
            bottomPanel = new PanelEx();
            totalLabel = new LabelX();
            totalTextBox = new TextBoxX();
            loadingIndicator = new CircularProgress();
            statusLabel = new LabelX();
            buttonLayoutPanel = new TableLayoutPanel();
            saveButton = new ButtonX();
            cancelButton = new ButtonX();
            loadWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();

            textBoxXVendor.Name = "textBoxXVendor";
            refNumberTextBox.Name = "refNumberTextBox";
            BillDateInput.Name = "BillDateInput";
            DueDateInput.Name = "DueDateInput";
            TermsCombo.Name = "TermsCombo";
            memoTextBox.Name = "memoTextBox";
            MemoBox.Name = "MemoBox";
            amountTextBox.Name = "amountTextBox";
            amountTextBox.Visible = false;
            mainLayoutPanel.Name = "mainLayoutPanel";
            mainLayoutPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(mainLayoutPanel, DesignerLayout.Caption(vendorLabel, "Vendor"), textBoxXVendor, DesignerLayout.Caption(referenceLabel, "Ref. No."), refNumberTextBox,
                DesignerLayout.Caption(dateLabel, "Date"), BillDateInput, DesignerLayout.Caption(dueDateLabel, "Bill Due"), DueDateInput,
                DesignerLayout.Caption(termsLabel, "Terms"), TermsCombo, DesignerLayout.Caption(memoLabel, "Memo"), memoTextBox,
                new LabelX { Text = "Address" }, MemoBox, null, amountTextBox);

            // the item lines
            itemColumn.Name = CommonTools.Fields.Ordered;
            itemColumn.HeaderText = "Item";
            Grid(billGrid, "billGrid", gridContextMenu, removeRowMenuItem, RebuildLines, itemColumn);
            billGrid.EditingControlShowing += OnEditingControlShowing;
            billGrid.EditingControlShowing += AttachComboHandlers;
            billGrid.CellEnter += OnBillGridCellEnter;
            billGrid.CellValueChanged += OnBillGridCellValueChanged;
            billGrid.RowsAdded += OnDetailRowsAdded;
            billGrid.CurrentCellDirtyStateChanged += CommitDetailEdits;
            billGrid.MouseDown += OnLinesGridMouseDown;
            billGrid.DataError += OnGridDataError;
            Tab(detailsTab, detailsTabPanel, "Items", billGrid);

            // the expense lines
            accountColumn.Name = "accountColumn";
            accountColumn.HeaderText = "Account";
            Grid(summaryGrid, "summaryGrid", summaryContextMenu, removeItemMenuItem, RefreshItems, accountColumn);
            summaryGrid.RowsAdded += OnSummaryRowsAdded;
            summaryGrid.MouseDown += OnItemsGridMouseDown;
            summaryGrid.DataError += OnGridDataError;
            Tab(summaryTab, summaryTabPanel, "Expenses", summaryGrid);
            billTabControl.Name = "billTabControl";
            billTabControl.Dock = DockStyle.Fill;
            billTabControl.Controls.AddRange(new Control[] { detailsTabPanel, summaryTabPanel });
            billTabControl.Tabs.AddRange(new BaseItem[] { detailsTab, summaryTab });

            totalTextBox.Name = "totalTextBox";
            totalTextBox.ReadOnly = true;
            loadingIndicator.Name = "loadingIndicator";
            loadingIndicator.Visible = false;
            statusLabel.Name = "statusLabel";
            statusLabel.Text = "Sending the bill to QuickBooks...";
            statusLabel.Visible = false;
            saveButton.Name = "saveButton";
            saveButton.Text = "Save";
            saveButton.Click += CollectBillFields;
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.Click += ConfirmGenerateBill;
            buttonLayoutPanel.Name = "buttonLayoutPanel";
            buttonLayoutPanel.Dock = DockStyle.Right;
            buttonLayoutPanel.Width = 170;
            buttonLayoutPanel.ColumnCount = 2;
            buttonLayoutPanel.Controls.Add(saveButton, 0, 0);
            buttonLayoutPanel.Controls.Add(cancelButton, 1, 0);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Dock = DockStyle.Bottom;
            bottomPanel.Height = 34;
            totalLabel.Text = "Total";
            totalLabel.SetBounds(6, 6, 50, 22);
            totalTextBox.SetBounds(60, 6, 120, 22);
            loadingIndicator.SetBounds(190, 4, 26, 26);
            statusLabel.SetBounds(220, 6, 260, 22);
            bottomPanel.Controls.AddRange(new Control[] { totalLabel, totalTextBox, loadingIndicator, statusLabel, buttonLayoutPanel });

            loadWorker.WorkerReportsProgress = true;
            loadWorker.WorkerSupportsCancellation = true;
            loadWorker.DoWork += OnQbDoWork;
            loadWorker.ProgressChanged += OnQbProgressChanged;
            loadWorker.RunWorkerCompleted += OnQbWorkCompleted;

            ClientSize = new System.Drawing.Size(820, 560);
            Controls.Add(billTabControl);
            Controls.Add(bottomPanel);
            Controls.Add(mainLayoutPanel);
            Name = "QBBill";
            Text = "QuickBooks Bill";
            Load += LoadBillData;
            Shown += WireGridEvents;
            HelpRequested += OnHelpRequested;
            ResumeLayout(false);
        }

        private static void Grid(DataGridViewX grid, string name, ContextMenuStrip menu, ToolStripMenuItem remove, System.EventHandler removeClick, DataGridViewColumn firstColumn)
        {
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = true;
            grid.Columns.Add(firstColumn);
            remove.Text = "Remove";
            remove.Click += removeClick;
            menu.Items.Add(remove);
            grid.ContextMenuStrip = menu;
        }

        private static void Tab(SuperTabItem item, SuperTabControlPanel panel, string text, Control content)
        {
            item.Text = text;
            item.AttachedControl = panel;
            panel.Dock = DockStyle.Fill;
            panel.Controls.Add(content);
        }
    }
}

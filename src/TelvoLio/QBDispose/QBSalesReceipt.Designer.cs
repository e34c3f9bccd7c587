using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.QBControls;

namespace TelvoLio.QBDispose
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls and events
    /// the window's code uses. The customer, account, payment, class, date and memo on top with the option boxes; the
    /// item lines; the totals, the progress while the receipt goes to QuickBooks, and the submit button below.
    /// </summary>
    public partial class QBSalesReceipt
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            headerPanel = new PanelEx();
            customerLabel = new LabelX();
            comboBoxExCustomer = new ComboBoxEx();
            contactLabel = new LabelX();
            accountCombo = new ComboBoxEx();
            paymentCombo = new ComboBoxEx();
            classCombo = new ComboBoxEx();
            dueDateCombo = new ComboBoxEx();
            dateInput = new DateTimeInput();
            referenceBox = new TextBoxX();
            memoBox = new TextBoxX();
            memoBox2 = new TextBoxX();
            notesBox = new RichTextBoxEx();
            ownerLabel = new LabelX();
            checkPanel = new Panel();
            checkHeaderLabel = new LabelX();
            OptionCheck1 = new CheckBoxX();
            OptionCheck2 = new CheckBoxX();
            OptionCheck3 = new CheckBoxX();
            OptionCheck4 = new CheckBoxX();
            OptionCheck5 = new CheckBoxX();
            OptionCheck6 = new CheckBoxX();
            OptionCheck7 = new CheckBoxX();
            itemGrid = new DataGridViewX();
            ProductColumn = new DataGridViewComboBoxExColumn();
            CategoryColumn = new DataGridViewComboBoxExColumn();
            gridContextMenu = new ContextMenuStrip(components);
            copyMenuItem = new ToolStripMenuItem();
            totalPanel = new Panel();
            balanceLabel = new LabelX();
            taxLabel = new LabelX();
            grandTotalLabel = new LabelX();
            progressIndicator = new CircularProgress();
            statusLabel = new LabelX();
            submitButton = new ButtonX();
            exportWorker = new System.ComponentModel.BackgroundWorker();
            SuspendLayout();

            comboBoxExCustomer.Name = "comboBoxExCustomer";
            accountCombo.Name = "accountCombo";
            paymentCombo.Name = "paymentCombo";
            classCombo.Name = "classCombo";
            dueDateCombo.Name = "dueDateCombo";
            dateInput.Name = "dateInput";
            referenceBox.Name = "referenceBox";
            memoBox.Name = "memoBox";
            memoBox2.Name = "memoBox2";
            notesBox.Name = "notesBox";
            ownerLabel.Name = "ownerLabel";
            headerPanel.Name = "headerPanel";
            headerPanel.Dock = DockStyle.Top;
            DesignerLayout.Lines(headerPanel, DesignerLayout.Caption(customerLabel, "Customer"), comboBoxExCustomer, DesignerLayout.Caption(contactLabel, "Deposit To"), accountCombo,
                new LabelX { Text = "Payment" }, paymentCombo, new LabelX { Text = "Class" }, classCombo, new LabelX { Text = "Terms" }, dueDateCombo,
                new LabelX { Text = "Date" }, dateInput, new LabelX { Text = "Sale No." }, referenceBox, new LabelX { Text = "Memo" }, memoBox,
                new LabelX { Text = "Message" }, memoBox2, new LabelX { Text = "Notes" }, notesBox, null, ownerLabel);

            checkHeaderLabel.Text = "Options";
            checkPanel.Name = "checkPanel";
            checkPanel.Dock = DockStyle.Right;
            checkPanel.Width = 160;
            CheckBox[] options = { OptionCheck1, OptionCheck2, OptionCheck3, OptionCheck4, OptionCheck5, OptionCheck6, OptionCheck7 };
            checkHeaderLabel.SetBounds(6, 4, 140, 22);
            checkPanel.Controls.Add(checkHeaderLabel);
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Name = "OptionCheck" + (i + 1);
                options[i].SetBounds(6, 30 + 26 * i, 140, 22);
                checkPanel.Controls.Add(options[i]);
            }

            ProductColumn.Name = "ProductColumn";
            ProductColumn.HeaderText = "Item";
            CategoryColumn.Name = "CategoryColumn";
            CategoryColumn.HeaderText = "Class";
            itemGrid.Name = "itemGrid";
            itemGrid.Dock = DockStyle.Fill;
            itemGrid.Columns.AddRange(new DataGridViewColumn[] { ProductColumn, CategoryColumn });
            copyMenuItem.Text = "Remove";
            gridContextMenu.Items.Add(copyMenuItem);
            itemGrid.ContextMenuStrip = gridContextMenu;
            itemGrid.EditingControlShowing += OnEditingControlShowing;
            itemGrid.CellClick += OnItemCellClick;
            itemGrid.CellValueChanged += OnItemCellValueChanged;
            itemGrid.RowsAdded += OnGridRowsAdded;
            itemGrid.CellContentClick += OnGridCellContentClick;
            itemGrid.DataError += OnGridDataErrorCheck;
            itemGrid.MouseDown += OnItemsGridMouseDown;

            balanceLabel.Name = "balanceLabel";
            taxLabel.Name = "taxLabel";
            grandTotalLabel.Name = "grandTotalLabel";
            progressIndicator.Name = "progressIndicator";
            progressIndicator.Visible = false;
            statusLabel.Name = "statusLabel";
            statusLabel.Visible = false;
            submitButton.Name = "submitButton";
            submitButton.Text = "Save";
            submitButton.Click += StartPosting;
            totalPanel.Name = "totalPanel";
            totalPanel.Dock = DockStyle.Bottom;
            totalPanel.Height = 34;
            int left = 6;
            foreach (Control part in new Control[] { balanceLabel, taxLabel, grandTotalLabel, progressIndicator, statusLabel, submitButton })
            {
                part.SetBounds(left, 6, part is CircularProgress ? 26 : 110, 22);
                left += part.Width + 8;
                totalPanel.Controls.Add(part);
            }

            exportWorker.WorkerReportsProgress = true;
            exportWorker.WorkerSupportsCancellation = true;
            exportWorker.DoWork += OnPostDoWork;
            exportWorker.ProgressChanged += OnPostProgressChanged;
            exportWorker.RunWorkerCompleted += OnPostCompleted;

            ClientSize = new System.Drawing.Size(900, 600);
            Controls.Add(itemGrid);
            Controls.Add(checkPanel);
            Controls.Add(totalPanel);
            Controls.Add(headerPanel);
            Name = "QBSalesReceipt";
            Text = "QuickBooks Sales Receipt";
            Load += HandleFormLoad;
            Load += LoadReceiptData;
            Shown += WireEvents;
            HelpRequested += OnHelpRequested;
            ResumeLayout(false);
        }
    }
}

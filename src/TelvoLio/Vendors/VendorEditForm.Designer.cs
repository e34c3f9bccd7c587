using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Vendors
{
    // Designer part of VendorEditForm (its designer file was not shipped): the controls the window's code
    // uses, laid out plainly, and its events wired to the handlers the class holds.
    public partial class VendorEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextBoxX fflNumberBox;
        private TextBoxX contactBox;
        private TextBoxX contactTextBox;
        private TextBoxX addressTextBox;
        private TextBoxX descriptionTextBox;
        private TextBoxX cityBox;
        private TextBoxX codeTextBox;
        private TextBoxX addressBox;
        private TextBoxX textBoxFilter;
        private ComboBoxEx categoryComboBox;
        private DateTimeInput expirationDateInput;
        private DateTimeInput effectiveDateInput;
        private LabelX daysRemainingLabel;
        private LabelX searchLabel;
        private LabelX filterLabel;
        private RadioButton allRadio;
        private RadioButton expiredRadio;
        private RadioButton radioVendorNameFilter;
        private RadioButton pendingRadio;
        private RadioButton inactiveRadio;
        private RadioButton activeRadio;
        private DataGridViewX vendorGrid;
        private ContextMenuStrip gridMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ButtonX actionButton;
        private ButtonX newButton;
        private ButtonX closeButton;
        private ButtonX clearFilterButton;
        private TableLayoutPanel fieldsLayout;
        private FlowLayoutPanel filterPanel;
        private FlowLayoutPanel buttonPanel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fflNumberBox = new TextBoxX();
            this.contactBox = new TextBoxX();
            this.contactTextBox = new TextBoxX();
            this.addressTextBox = new TextBoxX();
            this.descriptionTextBox = new TextBoxX();
            this.cityBox = new TextBoxX();
            this.codeTextBox = new TextBoxX();
            this.addressBox = new TextBoxX();
            this.textBoxFilter = new TextBoxX();
            this.categoryComboBox = new ComboBoxEx();
            this.expirationDateInput = new DateTimeInput();
            this.effectiveDateInput = new DateTimeInput();
            this.daysRemainingLabel = new LabelX();
            this.searchLabel = new LabelX();
            this.filterLabel = new LabelX();
            this.allRadio = new RadioButton();
            this.expiredRadio = new RadioButton();
            this.radioVendorNameFilter = new RadioButton();
            this.pendingRadio = new RadioButton();
            this.inactiveRadio = new RadioButton();
            this.activeRadio = new RadioButton();
            this.vendorGrid = new DataGridViewX();
            this.gridMenu = new ContextMenuStrip(this.components);
            this.copyMenuItem = new ToolStripMenuItem();
            this.editMenuItem = new ToolStripMenuItem();
            this.actionButton = new ButtonX();
            this.newButton = new ButtonX();
            this.closeButton = new ButtonX();
            this.clearFilterButton = new ButtonX();
            this.fieldsLayout = new TableLayoutPanel();
            this.filterPanel = new FlowLayoutPanel();
            this.buttonPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            //
            // fieldsLayout: a caption and an input per row
            //
            this.fieldsLayout.Dock = DockStyle.Top;
            this.fieldsLayout.AutoSize = true;
            this.fieldsLayout.ColumnCount = 3;
            this.fieldsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.fieldsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.fieldsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.fieldsLayout.RowCount = 11;
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "FFL#:" }, 0, 0);
            this.fflNumberBox.Name = "fflNumberBox";
            this.fflNumberBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.fflNumberBox, 1, 0);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Trade name:" }, 0, 1);
            this.contactBox.Name = "contactBox";
            this.contactBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.contactBox, 1, 1);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Street:" }, 0, 2);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.contactTextBox, 1, 2);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Address:" }, 0, 3);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.addressTextBox, 1, 3);
            this.searchLabel.AutoSize = true;
            this.searchLabel.Text = "Address 2:";
            this.fieldsLayout.Controls.Add(this.searchLabel, 0, 4);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.descriptionTextBox, 1, 4);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "City:" }, 0, 5);
            this.cityBox.Name = "cityBox";
            this.cityBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.cityBox, 1, 5);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "State:" }, 0, 6);
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.categoryComboBox, 1, 6);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Zip:" }, 0, 7);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.codeTextBox, 1, 7);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Zip code:" }, 0, 8);
            this.addressBox.Name = "addressBox";
            this.addressBox.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.addressBox, 1, 8);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Expires:" }, 0, 9);
            this.expirationDateInput.Name = "expirationDateInput";
            this.expirationDateInput.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.expirationDateInput, 1, 9);
            this.fieldsLayout.Controls.Add(new LabelX { AutoSize = true, Text = "Modified:" }, 0, 10);
            this.effectiveDateInput.Name = "effectiveDateInput";
            this.effectiveDateInput.Dock = DockStyle.Fill;
            this.fieldsLayout.Controls.Add(this.effectiveDateInput, 1, 10);
            this.fflNumberBox.Leave += new System.EventHandler(this.RecordRenewal);
            this.actionButton.Name = "actionButton";
            this.actionButton.AutoSize = true;
            this.actionButton.Text = "Look up";
            this.actionButton.Click += new System.EventHandler(this.OnLookupFflClicked);
            this.fieldsLayout.Controls.Add(this.actionButton, 2, 0);
            this.categoryComboBox.TextChanged += new System.EventHandler(this.UpdateControlStates);
            this.expirationDateInput.ValueChanged += new System.EventHandler(this.UpdateDaysRemaining);
            this.daysRemainingLabel.AutoSize = true;
            this.daysRemainingLabel.ForeColor = Color.Red;
            this.daysRemainingLabel.Text = "Expired";
            this.daysRemainingLabel.Visible = false;
            this.fieldsLayout.Controls.Add(this.daysRemainingLabel, 2, 9);
            //
            // filterPanel
            //
            this.filterPanel.Dock = DockStyle.Top;
            this.filterPanel.AutoSize = true;
            this.filterLabel.AutoSize = true;
            this.filterLabel.Text = "Filter:";
            this.filterPanel.Controls.Add(this.filterLabel);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Width = 200;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.textBoxFilter);
            this.allRadio.AutoSize = true;
            this.allRadio.Name = "allRadio";
            this.allRadio.Text = "All";
            this.allRadio.Checked = true;
            this.allRadio.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.allRadio);
            this.expiredRadio.AutoSize = true;
            this.expiredRadio.Name = "expiredRadio";
            this.expiredRadio.Text = "Expired";
            this.expiredRadio.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.expiredRadio);
            this.radioVendorNameFilter.AutoSize = true;
            this.radioVendorNameFilter.Name = "radioVendorNameFilter";
            this.radioVendorNameFilter.Text = "Name";
            this.radioVendorNameFilter.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.radioVendorNameFilter);
            this.pendingRadio.AutoSize = true;
            this.pendingRadio.Name = "pendingRadio";
            this.pendingRadio.Text = "Pending";
            this.pendingRadio.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.pendingRadio);
            this.inactiveRadio.AutoSize = true;
            this.inactiveRadio.Name = "inactiveRadio";
            this.inactiveRadio.Text = "Inactive";
            this.inactiveRadio.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.inactiveRadio);
            this.activeRadio.AutoSize = true;
            this.activeRadio.Name = "activeRadio";
            this.activeRadio.Text = "Active";
            this.activeRadio.CheckedChanged += new System.EventHandler(this.ApplyFilterOption);
            this.filterPanel.Controls.Add(this.activeRadio);
            this.clearFilterButton.AutoSize = true;
            this.clearFilterButton.Text = "Clear";
            this.clearFilterButton.Click += new System.EventHandler(this.ClearFilter);
            this.filterPanel.Controls.Add(this.clearFilterButton);
            //
            // gridMenu
            //
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Deactivate";
            this.copyMenuItem.Click += new System.EventHandler(this.OnSaveClick);
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Text = "Edit";
            this.editMenuItem.Click += new System.EventHandler(this.OnFormLoad);
            this.gridMenu.Items.AddRange(new ToolStripItem[] { this.copyMenuItem, this.editMenuItem });
            this.gridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
            //
            // vendorGrid
            //
            this.vendorGrid.Name = "vendorGrid";
            this.vendorGrid.Dock = DockStyle.Fill;
            this.vendorGrid.AllowUserToAddRows = false;
            this.vendorGrid.AllowUserToDeleteRows = false;
            this.vendorGrid.ReadOnly = true;
            this.vendorGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.vendorGrid.MultiSelect = false;
            this.vendorGrid.ContextMenuStrip = this.gridMenu;
            this.vendorGrid.MouseDown += new MouseEventHandler(this.OnGridMouseDown);
            this.vendorGrid.Paint += new PaintEventHandler(this.HandleGridPaint);
            //
            // buttonPanel
            //
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.closeButton.AutoSize = true;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            this.newButton.AutoSize = true;
            this.newButton.Text = "New";
            this.newButton.Click += new System.EventHandler(this.OnNewClick);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.newButton);
            //
            // VendorEditForm
            //
            this.ClientSize = new Size(760, 640);
            this.Controls.Add(this.vendorGrid);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.fieldsLayout);
            this.Controls.Add(this.buttonPanel);
            this.Name = "VendorEditForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Vendors";
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

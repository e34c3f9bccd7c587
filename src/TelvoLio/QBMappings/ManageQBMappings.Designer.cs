using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.QBMappings
{
    /// <summary>
    /// The window's designer part (its InitializeComponent stands in no file of the tree): only the controls, columns and
    /// events the window's code uses. Four tabs: customers (itemsGrid2 under the customer panel), vendors (mappingGrid under
    /// the vendor panel), items (itemsGrid with its sort boxes) and manufacturers (accountsGridView with its filter boxes).
    /// </summary>
    public partial class ManageQBMappings
    {
        private DataGridViewTextBoxColumn dgvTxtName;
        private DataGridViewTextBoxColumn dgvTxtManufacturer;
        private DataGridViewTextBoxColumn dgvTxtModel;
        private DataGridViewTextBoxColumn dgvTxtCaliberGauge;
        private DataGridViewTextBoxColumn dgvTxtItemType;
        private DataGridViewTextBoxColumn dgvCbxImport;
        private DataGridViewTextBoxColumn dgvTxtDescription;
        private DataGridViewTextBoxColumn dgvTxtQBid;
        private DataGridViewTextBoxColumn dgvTxtQBitemId;
        private DataGridViewTextBoxColumn dgvTxtXrefid;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainTabControl = new SuperTabControl();
            customersTabPanel = new SuperTabControlPanel();
            customersTabItem = new SuperTabItem();
            vendorsTabPanel = new SuperTabControlPanel();
            vendorsTabItem = new SuperTabItem();
            superTabControlPanelItems = new SuperTabControlPanel();
            itemsTabItem = new SuperTabItem();
            accountsTabPanel = new SuperTabControlPanel();
            accountsTabItem = new SuperTabItem();
            layoutPanel = new TableLayoutPanel();
            layoutPanel2 = new TableLayoutPanel();
            customerLayoutPanel = new TableLayoutPanel();
            itemsLayoutPanel = new TableLayoutPanel();
            customerControl = new QBCustomerUC();
            vendorControl = new QBVendorsUC();
            itemsControl = new QBitemsUC();
            itemsGrid2 = new DataGridViewX();
            mappingGrid = new DataGridViewX();
            itemsGrid = new DataGridViewX();
            accountsGridView = new DataGridViewX();
            statusLabel = new LabelX();
            itemNameBox = new TelvoLio.Controls.TextBoxBase();
            itemCodeBox = new TelvoLio.Controls.TextBoxBase();
            itemDescriptionBox = new TelvoLio.Controls.TextBoxBase();
            itemPriceBox = new TelvoLio.Controls.TextBoxBase();
            itemQuantityBox = new TelvoLio.Controls.TextBoxBase();
            itemAccountBox = new TelvoLio.Controls.TextBoxBase();
            saveItemButton = new ButtonX();
            clearItemButton = new ButtonX();
            vendorNameBox = new TelvoLio.Controls.TextBoxBase();
            vendorCodeBox = new TelvoLio.Controls.TextBoxBase();
            vendorAddressBox = new TelvoLio.Controls.TextBoxBase();
            vendorPhoneBox = new TelvoLio.Controls.TextBoxBase();
            vendorEmailBox = new TelvoLio.Controls.TextBoxBase();
            vendorAccountBox = new TelvoLio.Controls.TextBoxBase();
            saveVendorButton = new ButtonX();
            clearVendorButton = new ButtonX();
            dgvTxtName = Column("dgvTxtName", "SKU", "Sku");
            dgvTxtManufacturer = Column("dgvTxtManufacturer", "Manufacturer", "Manufacturer");
            dgvTxtModel = Column("dgvTxtModel", "Model", "Model");
            dgvTxtCaliberGauge = Column("dgvTxtCaliberGauge", "Caliber / Gauge", "CaliberGauge");
            dgvTxtItemType = Column("dgvTxtItemType", "Type", "ItemType");
            dgvCbxImport = Column("dgvCbxImport", "Importer", "Importer");
            dgvTxtDescription = Column("dgvTxtDescription", "Description", "Description");
            dgvTxtQBid = Column("dgvTxtQBid", "QuickBooks Item", "QBItem");
            dgvTxtQBitemId = Column("dgvTxtQBitemId", "QuickBooks Id", "QBItemId");
            dgvTxtXrefid = Column("dgvTxtXrefid", "Map Id", "XrefId");
            dgvTxtQBitemId.Visible = false;
            dgvTxtXrefid.Visible = false;
            SuspendLayout();

            // customers: the customer panel beside its mapping grid
            Grid(itemsGrid2, "itemsGrid2");
            itemsGrid2.CellClick += dataGridMapping_CellMouseClick;
            itemsGrid2.KeyPress += ItemSearch;
            customerControl.Name = "customerControl";
            customerControl.Dock = DockStyle.Fill;
            customerControl.VisibleChanged += ReloadCustomerData;
            layoutPanel.Name = "layoutPanel";
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.ColumnCount = 2;
            layoutPanel.RowCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Controls.Add(customerControl, 0, 0);
            layoutPanel.Controls.Add(itemsGrid2, 1, 0);
            Tab(customersTabItem, customersTabPanel, "Customers", layoutPanel);
            customersTabItem.Click += BindSelectionEvents;

            // vendors: the vendor panel over its mapping grid
            Grid(mappingGrid, "mappingGrid");
            mappingGrid.CellClick += LoadVendorDetails;
            mappingGrid.KeyPress += HandleSearchKeyPress;
            vendorControl.Name = "vendorControl";
            vendorControl.Dock = DockStyle.Fill;
            layoutPanel2.Name = "layoutPanel2";
            layoutPanel2.Dock = DockStyle.Top;
            layoutPanel2.Height = 60;
            layoutPanel2.ColumnCount = 2;
            layoutPanel2.RowCount = 1;
            layoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            layoutPanel2.Controls.Add(vendorControl, 0, 0);
            Tab(vendorsTabItem, vendorsTabPanel, "Vendors", mappingGrid, layoutPanel2);

            // items: the item panel and the sort boxes over the item grid
            Grid(itemsGrid, "itemsGrid");
            itemsGrid.AutoGenerateColumns = false;
            itemsGrid.Columns.AddRange(new DataGridViewColumn[] { dgvTxtName, dgvTxtManufacturer, dgvTxtModel, dgvTxtCaliberGauge, dgvTxtItemType, dgvCbxImport, dgvTxtDescription, dgvTxtQBid, dgvTxtQBitemId, dgvTxtXrefid });
            itemsGrid.CellClick += OnItemsGridCellClick;
            itemsControl.Name = "itemsControl";
            itemsControl.Dock = DockStyle.Fill;
            customerLayoutPanel.Name = "customerLayoutPanel";
            customerLayoutPanel.Dock = DockStyle.Top;
            customerLayoutPanel.Height = 60;
            customerLayoutPanel.ColumnCount = 9;
            customerLayoutPanel.RowCount = 1;
            customerLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            customerLayoutPanel.Controls.Add(itemsControl, 0, 0);
            FilterBoxes(customerLayoutPanel, OnDescriptionRefreshRequested, saveItemButton, "saveItemButton", "Refresh", OnItemsRefreshRequested, clearItemButton, "clearItemButton", "Clear", OnClearRequested,
                Box(itemNameBox, "itemNameBox", "Sku"), Box(itemCodeBox, "itemCodeBox", "Manufacturer"), Box(itemDescriptionBox, "itemDescriptionBox", "Model"),
                Box(itemPriceBox, "itemPriceBox", "CaliberGauge"), Box(itemQuantityBox, "itemQuantityBox", "Description"), Box(itemAccountBox, "itemAccountBox", "QBItem"));
            Tab(itemsTabItem, superTabControlPanelItems, "Items", itemsGrid, customerLayoutPanel);
            itemsTabItem.Click += OnFormLoad;

            // manufacturers: the filter boxes over the manufacturer grid
            Grid(accountsGridView, "accountsGridView");
            accountsGridView.CellClick += GridCellClicked;
            itemsLayoutPanel.Name = "itemsLayoutPanel";
            itemsLayoutPanel.Dock = DockStyle.Top;
            itemsLayoutPanel.Height = 30;
            itemsLayoutPanel.ColumnCount = 9;
            itemsLayoutPanel.RowCount = 1;
            FilterBoxes(itemsLayoutPanel, HandleLoad, saveVendorButton, "saveVendorButton", "Reload", HandleToggleChanged, clearVendorButton, "clearVendorButton", "Clear", HandleReset,
                Box(vendorNameBox, "vendorNameBox", null), Box(vendorCodeBox, "vendorCodeBox", null), Box(vendorAddressBox, "vendorAddressBox", null),
                Box(vendorPhoneBox, "vendorPhoneBox", null), Box(vendorEmailBox, "vendorEmailBox", null), Box(vendorAccountBox, "vendorAccountBox", null));
            itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            Tab(accountsTabItem, accountsTabPanel, "Manufacturers", accountsGridView, itemsLayoutPanel);
            accountsTabItem.Click += OnManufacturersToggled;

            // the search text typed into a grid
            statusLabel.Name = "statusLabel";
            statusLabel.Dock = DockStyle.Bottom;
            statusLabel.Visible = false;

            mainTabControl.Name = "mainTabControl";
            mainTabControl.Dock = DockStyle.Fill;
            mainTabControl.Controls.Add(customersTabPanel);
            mainTabControl.Controls.Add(vendorsTabPanel);
            mainTabControl.Controls.Add(superTabControlPanelItems);
            mainTabControl.Controls.Add(accountsTabPanel);
            mainTabControl.Tabs.AddRange(new BaseItem[] { customersTabItem, vendorsTabItem, itemsTabItem, accountsTabItem });

            ClientSize = new System.Drawing.Size(1000, 620);
            Controls.Add(mainTabControl);
            Controls.Add(statusLabel);
            Name = "ManageQBMappings";
            Text = "QuickBooks Mappings";
            Load += ManageQBMappings_Load;
            Shown += UpdateGridVisibility;
            HelpRequested += HandleHelpRequested;
            ResumeLayout(false);
        }

        private static DataGridViewTextBoxColumn Column(string name, string header, string property)
        {
            return new DataGridViewTextBoxColumn { Name = name, HeaderText = header, DataPropertyName = property, ReadOnly = true };
        }

        private static void Grid(DataGridViewX grid, string name)
        {
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private static TelvoLio.Controls.TextBoxBase Box(TelvoLio.Controls.TextBoxBase box, string name, string column)
        {
            box.Name = name;
            box.Tag = column;
            box.Dock = DockStyle.Fill;
            return box;
        }

        private void FilterBoxes(TableLayoutPanel panel, System.EventHandler changed, ButtonX first, string firstName, string firstText, System.EventHandler firstClick,
            ButtonX second, string secondName, string secondText, System.EventHandler secondClick, params TelvoLio.Controls.TextBoxBase[] boxes)
        {
            int column = panel.Controls.Count;
            foreach (TelvoLio.Controls.TextBoxBase box in boxes)
            {
                box.TextChanged += changed;
                box.DoubleClick += HandleTextBoxClear;
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F / boxes.Length));
                panel.Controls.Add(box, column++, 0);
            }
            first.Name = firstName;
            first.Text = firstText;
            first.Click += firstClick;
            second.Name = secondName;
            second.Text = secondText;
            second.Click += secondClick;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            panel.Controls.Add(first, column++, 0);
            panel.Controls.Add(second, column, 0);
        }

        private static void Tab(SuperTabItem item, SuperTabControlPanel panel, string text, params Control[] content)
        {
            item.Text = text;
            item.AttachedControl = panel;
            panel.Dock = DockStyle.Fill;
            panel.Controls.AddRange(content);
        }
    }
}

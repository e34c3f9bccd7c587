using PdfExport;

namespace TelvoLio.LEEP
{
    partial class NICSFormCO
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NICSFormCO));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            navigationPane = new DevComponents.DotNetBar.NavigationPane();
            navigationPanePanel = new DevComponents.DotNetBar.NavigationPanePanel();
            layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            detailGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            alertContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            menuExportItem = new System.Windows.Forms.ToolStripMenuItem();
            menuFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            menuValidateItem = new System.Windows.Forms.ToolStripMenuItem();
            menuSortItem = new System.Windows.Forms.ToolStripMenuItem();
            alertMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            menuHideItem = new System.Windows.Forms.ToolStripMenuItem();
            alertMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            menuRefreshItem = new System.Windows.Forms.ToolStripMenuItem();
            menuDetailItem = new System.Windows.Forms.ToolStripMenuItem();
            recordGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            gridContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuEditRecord = new System.Windows.Forms.ToolStripMenuItem();
            selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            collapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            treeMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            expandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            refreshControl = new TelvoLio.Controls.TimerControl();
            navigationButton = new DevComponents.DotNetBar.ButtonItem();
            browser = new System.Windows.Forms.WebBrowser();
            alertTimer = new System.Windows.Forms.Timer(components);
            nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            resultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            detailColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            recordColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            navigationPane.SuspendLayout();
            navigationPanePanel.SuspendLayout();
            layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(detailGrid)).BeginInit();
            alertContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(recordGrid)).BeginInit();
            gridContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // navigationPane
            // 
            navigationPane.CanCollapse = ResourceBlob.ReadInt32(15448) != 0;
            navigationPane.Controls.Add(navigationPanePanel);
            navigationPane.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(15452);
            navigationPane.ItemPaddingBottom = ResourceBlob.ReadInt32(15456);
            navigationPane.ItemPaddingTop = ResourceBlob.ReadInt32(15460);
            navigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { navigationButton });
            navigationPane.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(15472), ResourceBlob.ReadInt32(15476));
            navigationPane.Name = StringTable.Get(40786);
            navigationPane.NavigationBarHeight = ResourceBlob.ReadInt32(15480);
            navigationPane.Padding = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(15484));
            navigationPane.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15488), ResourceBlob.ReadInt32(15492));
            navigationPane.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(15496);
            navigationPane.TabIndex = ResourceBlob.ReadInt32(15500);
            // 
            // 
            // 
            navigationPane.TitlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(15504);
            navigationPane.TitlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            navigationPane.TitlePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(15508);
            navigationPane.TitlePanel.Font = new System.Drawing.Font(StringTable.Get(40817), ResourceBlob.ReadSingle(15512), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(15516), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(15520), (byte)ResourceBlob.ReadInt32(15524));
            navigationPane.TitlePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(15528), ResourceBlob.ReadInt32(15532));
            navigationPane.TitlePanel.Name = StringTable.Get(40830);
            navigationPane.TitlePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15536), ResourceBlob.ReadInt32(15540));
            navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15544);
            navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15548);
            navigationPane.TitlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceBlob.ReadInt32(15552);
            navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15556);
            navigationPane.TitlePanel.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)ResourceBlob.ReadInt32(15560);
            navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15564);
            navigationPane.TitlePanel.Style.GradientAngle = ResourceBlob.ReadInt32(15568);
            navigationPane.TitlePanel.Style.MarginLeft = ResourceBlob.ReadInt32(15572);
            navigationPane.TitlePanel.TabIndex = ResourceBlob.ReadInt32(15576);
            navigationPane.TitlePanel.Text = StringTable.Get(40851);
            // 
            // navigationPanePanel
            // 
            navigationPanePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(15580);
            navigationPanePanel.Controls.Add(layoutPanel);
            navigationPanePanel.DisabledBackColor = System.Drawing.Color.Empty;
            navigationPanePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(15584);
            navigationPanePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(15588), ResourceBlob.ReadInt32(15592));
            navigationPanePanel.Name = StringTable.Get(40886);
            navigationPanePanel.ParentItem = navigationButton;
            navigationPanePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15596), ResourceBlob.ReadInt32(15600));
            navigationPanePanel.Style.Alignment = (System.Drawing.StringAlignment)ResourceBlob.ReadInt32(15604);
            navigationPanePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15608);
            navigationPanePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15612);
            navigationPanePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(15616);
            navigationPanePanel.Style.GradientAngle = ResourceBlob.ReadInt32(15620);
            navigationPanePanel.TabIndex = ResourceBlob.ReadInt32(15624);
            // 
            // layoutPanel
            // 
            layoutPanel.ColumnCount = ResourceBlob.ReadInt32(15628);
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(15632), ResourceBlob.ReadSingle(15636)));
            layoutPanel.Controls.Add(detailGrid, ResourceBlob.ReadInt32(15640), ResourceBlob.ReadInt32(15644));
            layoutPanel.Controls.Add(recordGrid, ResourceBlob.ReadInt32(15648), ResourceBlob.ReadInt32(15652));
            layoutPanel.Controls.Add(refreshControl, ResourceBlob.ReadInt32(15656), ResourceBlob.ReadInt32(15660));
            layoutPanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(15664);
            layoutPanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(15668), ResourceBlob.ReadInt32(15672));
            layoutPanel.Name = StringTable.Get(38216);
            layoutPanel.RowCount = ResourceBlob.ReadInt32(15676);
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(15680), ResourceBlob.ReadSingle(15684)));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(15688), ResourceBlob.ReadSingle(15692)));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(15696), ResourceBlob.ReadSingle(15700)));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(15704), ResourceBlob.ReadSingle(15708)));
            layoutPanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15712), ResourceBlob.ReadInt32(15716));
            layoutPanel.TabIndex = ResourceBlob.ReadInt32(15720);
            // 
            // detailGrid
            // 
            detailGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(15724) != 0;
            detailGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(15728) != 0;
            detailGrid.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(15732), ResourceBlob.ReadInt32(15736), ResourceBlob.ReadInt32(15740));
            dataGridViewCellStyle1.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(15744);
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(15748), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(15752), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(15756), (byte)ResourceBlob.ReadInt32(15760));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(15764);
            detailGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            detailGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(15768);
            detailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { detailColumn1, detailColumn2, detailColumn3, detailColumn4, detailColumn5, detailColumn6, detailColumn7, detailColumn8, detailColumn9, detailColumn10, detailColumn11, detailColumn12, detailColumn13, detailColumn14 });
            detailGrid.ContextMenuStrip = alertContextMenu;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(15832);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(15836), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(15840), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(15844), (byte)ResourceBlob.ReadInt32(15848));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(15852);
            detailGrid.DefaultCellStyle = dataGridViewCellStyle2;
            detailGrid.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(15856);
            detailGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(15860) != 0;
            detailGrid.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(15864), ResourceBlob.ReadInt32(15868), ResourceBlob.ReadInt32(15872));
            detailGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(15876) != 0;
            detailGrid.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(15880), ResourceBlob.ReadInt32(15884));
            detailGrid.Name = StringTable.Get(40927);
            detailGrid.ReadOnly = ResourceBlob.ReadInt32(15888) != 0;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(15892);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(15896), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(15900), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(15904), (byte)ResourceBlob.ReadInt32(15908));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(15912);
            detailGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            detailGrid.RowHeadersVisible = ResourceBlob.ReadInt32(15916) != 0;
            detailGrid.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(15920);
            detailGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(15924);
            detailGrid.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15928), ResourceBlob.ReadInt32(15932));
            detailGrid.TabIndex = ResourceBlob.ReadInt32(15936);
            detailGrid.UseCustomBackgroundColor = ResourceBlob.ReadInt32(15940) != 0;
            detailGrid.CellMouseDoubleClick += RefreshGrids;
            detailGrid.MouseDown += OnGridMouseDown;
            // 
            // alertContextMenu
            // 
            alertContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuExportItem, menuFilterItem, menuValidateItem, menuSortItem, alertMenuSeparator1, menuHideItem, alertMenuSeparator2, menuRefreshItem, menuDetailItem });
            alertContextMenu.Name = StringTable.Get(40974);
            alertContextMenu.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15984), ResourceBlob.ReadInt32(15988));
            alertContextMenu.Closing += HandleDropDownClosing;
            alertContextMenu.Opening += HandleFormClosing;
            // 
            // menuExportItem
            // 
            menuExportItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41009));
            menuExportItem.Name = StringTable.Get(41072);
            menuExportItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(15992), ResourceBlob.ReadInt32(15996));
            menuExportItem.Text = StringTable.Get(31210);
            menuExportItem.Click += HandleSaveClick;
            // 
            // menuFilterItem
            // 
            menuFilterItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41123));
            menuFilterItem.Name = StringTable.Get(41184);
            menuFilterItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16000), ResourceBlob.ReadInt32(16004));
            menuFilterItem.Text = StringTable.Get(25438);
            menuFilterItem.Click += HandleNicsCheck2;
            // 
            // menuValidateItem
            // 
            menuValidateItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41233));
            menuValidateItem.Name = StringTable.Get(41300);
            menuValidateItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16008), ResourceBlob.ReadInt32(16012));
            menuValidateItem.Text = StringTable.Get(41355);
            menuValidateItem.Click += ValidateRecordAndAlert;
            // 
            // menuSortItem
            // 
            menuSortItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41374));
            menuSortItem.Name = StringTable.Get(41443);
            menuSortItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16016), ResourceBlob.ReadInt32(16020));
            menuSortItem.Text = StringTable.Get(41500);
            menuSortItem.Visible = ResourceBlob.ReadInt32(16024) != 0;
            menuSortItem.Click += RefreshRecordDate;
            // 
            // alertMenuSeparator1
            // 
            alertMenuSeparator1.Name = StringTable.Get(36200);
            alertMenuSeparator1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16028), ResourceBlob.ReadInt32(16032));
            // 
            // menuHideItem
            // 
            menuHideItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41543));
            menuHideItem.Name = StringTable.Get(41608);
            menuHideItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16036), ResourceBlob.ReadInt32(16040));
            menuHideItem.Text = StringTable.Get(35983);
            menuHideItem.Click += OnSaveClick;
            // 
            // alertMenuSeparator2
            // 
            alertMenuSeparator2.Name = StringTable.Get(36002);
            alertMenuSeparator2.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16044), ResourceBlob.ReadInt32(16048));
            // 
            // menuRefreshItem
            // 
            menuRefreshItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41661));
            menuRefreshItem.Name = StringTable.Get(41728);
            menuRefreshItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16052), ResourceBlob.ReadInt32(16056));
            menuRefreshItem.Text = StringTable.Get(41783);
            menuRefreshItem.Visible = ResourceBlob.ReadInt32(16060) != 0;
            menuRefreshItem.Click += OnAlternateSaveClick;
            // 
            // menuDetailItem
            // 
            menuDetailItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(41820));
            menuDetailItem.Name = StringTable.Get(41893);
            menuDetailItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16064), ResourceBlob.ReadInt32(16068));
            menuDetailItem.Text = StringTable.Get(41954);
            menuDetailItem.Click += OnSecondaryCheckClick;
            // 
            // recordGrid
            // 
            recordGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(16072) != 0;
            recordGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(16076) != 0;
            recordGrid.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(16080), ResourceBlob.ReadInt32(16084), ResourceBlob.ReadInt32(16088));
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(16092);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(16096), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(16100), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(16104), (byte)ResourceBlob.ReadInt32(16108));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(16112);
            recordGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            recordGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(16116);
            recordGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { recordColumn1, recordColumn2, recordColumn3, recordColumn4, recordColumn5, recordColumn6, recordColumn7, recordColumn8, recordColumn9, recordColumn10, recordColumn11, recordColumn12, recordColumn13, recordColumn14 });
            recordGrid.ContextMenuStrip = gridContextMenu;
            dataGridViewCellStyle5.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(16180);
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(16184), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(16188), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(16192), (byte)ResourceBlob.ReadInt32(16196));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(16200);
            recordGrid.DefaultCellStyle = dataGridViewCellStyle5;
            recordGrid.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(16204);
            recordGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(16208) != 0;
            recordGrid.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(16212), ResourceBlob.ReadInt32(16216), ResourceBlob.ReadInt32(16220));
            recordGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(16224) != 0;
            recordGrid.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(16228), ResourceBlob.ReadInt32(16232));
            recordGrid.Name = StringTable.Get(41995);
            recordGrid.ReadOnly = ResourceBlob.ReadInt32(16236) != 0;
            dataGridViewCellStyle6.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(16240);
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(16244), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(16248), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(16252), (byte)ResourceBlob.ReadInt32(16256));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(16260);
            recordGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            recordGrid.RowHeadersVisible = ResourceBlob.ReadInt32(16264) != 0;
            recordGrid.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(16268);
            recordGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(16272);
            recordGrid.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16276), ResourceBlob.ReadInt32(16280));
            recordGrid.TabIndex = ResourceBlob.ReadInt32(16284);
            recordGrid.UseCustomBackgroundColor = ResourceBlob.ReadInt32(16288) != 0;
            recordGrid.CellFormatting += GridCellFormatting;
            recordGrid.CellMouseDoubleClick += RefreshGrids;
            recordGrid.MouseClick += HandleGridMouseDown;
            recordGrid.MouseDown += GridMouseDown;
            // 
            // gridContextMenu
            // 
            gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { copyMenuItem, exportMenuItem, menuEditRecord, selectAllMenuItem, collapseMenuItem, gridMenuSeparator, refreshMenuItem, treeMenuSeparator, expandMenuItem });
            gridContextMenu.Name = StringTable.Get(40974);
            gridContextMenu.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16332), ResourceBlob.ReadInt32(16336));
            gridContextMenu.Closing += OnMenuClosing;
            gridContextMenu.Opening += OnFormClosing;
            // 
            // copyMenuItem
            // 
            copyMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(35486));
            copyMenuItem.Name = StringTable.Get(35547);
            copyMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16340), ResourceBlob.ReadInt32(16344));
            copyMenuItem.Text = StringTable.Get(31210);
            copyMenuItem.Click += ProcessPurchase;
            // 
            // exportMenuItem
            // 
            exportMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(42038));
            exportMenuItem.Name = StringTable.Get(42099);
            exportMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16348), ResourceBlob.ReadInt32(16352));
            exportMenuItem.Text = StringTable.Get(38720);
            exportMenuItem.Click += SaveRecordClick;
            // 
            // menuEditRecord
            // 
            menuEditRecord.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(35596));
            menuEditRecord.Name = StringTable.Get(35655);
            menuEditRecord.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16356), ResourceBlob.ReadInt32(16360));
            menuEditRecord.Text = StringTable.Get(25438);
            menuEditRecord.Click += ProcessRecordClick;
            // 
            // selectAllMenuItem
            // 
            selectAllMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(42148));
            selectAllMenuItem.Name = StringTable.Get(42213);
            selectAllMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16364), ResourceBlob.ReadInt32(16368));
            selectAllMenuItem.Text = StringTable.Get(41355);
            selectAllMenuItem.Click += RunNicsCheck;
            // 
            // collapseMenuItem
            // 
            collapseMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(35702));
            collapseMenuItem.Name = StringTable.Get(35769);
            collapseMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16372), ResourceBlob.ReadInt32(16376));
            collapseMenuItem.Text = StringTable.Get(41500);
            collapseMenuItem.Visible = ResourceBlob.ReadInt32(16380) != 0;
            collapseMenuItem.Click += CheckRenewalDates;
            // 
            // gridMenuSeparator
            // 
            gridMenuSeparator.Name = StringTable.Get(42266);
            gridMenuSeparator.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16384), ResourceBlob.ReadInt32(16388));
            // 
            // refreshMenuItem
            // 
            refreshMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(35869));
            refreshMenuItem.Name = StringTable.Get(35932);
            refreshMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16392), ResourceBlob.ReadInt32(16396));
            refreshMenuItem.Text = StringTable.Get(35983);
            refreshMenuItem.Click += OnStatusButtonClick;
            // 
            // treeMenuSeparator
            // 
            treeMenuSeparator.Name = StringTable.Get(42305);
            treeMenuSeparator.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16400), ResourceBlob.ReadInt32(16404));
            // 
            // expandMenuItem
            // 
            expandMenuItem.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(36239));
            expandMenuItem.Name = StringTable.Get(36322);
            expandMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16408), ResourceBlob.ReadInt32(16412));
            expandMenuItem.Text = StringTable.Get(36393);
            expandMenuItem.Click += OnSaveButtonClick;
            // 
            // refreshControl
            // 
            refreshControl.BorderStyle = (System.Windows.Forms.BorderStyle)ResourceBlob.ReadInt32(16416);
            refreshControl.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(16420);
            refreshControl.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(16428), ResourceBlob.ReadInt32(16432));
            refreshControl.Name = StringTable.Get(42344);
            refreshControl.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16440), ResourceBlob.ReadInt32(16444));
            refreshControl.TabIndex = ResourceBlob.ReadInt32(16448);
            // 
            // navigationButton
            // 
            navigationButton.Checked = ResourceBlob.ReadInt32(16456) != 0;
            navigationButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(42383));
            navigationButton.ImageFixedSize = new System.Drawing.Size(ResourceBlob.ReadInt32(16460), ResourceBlob.ReadInt32(16464));
            navigationButton.Name = StringTable.Get(42418);
            navigationButton.OptionGroup = StringTable.Get(42441);
            navigationButton.Text = StringTable.Get(40851);
            // 
            // browser
            // 
            browser.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(16468);
            browser.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(16472), ResourceBlob.ReadInt32(16476));
            browser.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(16480));
            browser.MinimumSize = new System.Drawing.Size(ResourceBlob.ReadInt32(16484), ResourceBlob.ReadInt32(16488));
            browser.Name = StringTable.Get(42454);
            browser.ScriptErrorsSuppressed = ResourceBlob.ReadInt32(16492) != 0;
            browser.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(16496), ResourceBlob.ReadInt32(16500));
            browser.TabIndex = ResourceBlob.ReadInt32(16504);
            browser.Url = new System.Uri(StringTable.Get(42477), (System.UriKind)ResourceBlob.ReadInt32(16508));
            browser.DocumentCompleted += OnBrowserDocumentCompleted;
            // 
            // alertTimer
            // 
            alertTimer.Interval = ResourceBlob.ReadInt32(16512);
            alertTimer.Tick += OnRefreshTick;
            // 
            // nameColumn
            // 
            nameColumn.DataPropertyName = StringTable.Get(21173);
            nameColumn.HeaderText = StringTable.Get(21173);
            nameColumn.Name = StringTable.Get(36558);
            nameColumn.ReadOnly = ResourceBlob.ReadInt32(16516) != 0;
            nameColumn.Visible = ResourceBlob.ReadInt32(16520) != 0;
            // 
            // dateColumn
            // 
            dateColumn.DataPropertyName = StringTable.Get(36932);
            dateColumn.HeaderText = StringTable.Get(36932);
            dateColumn.Name = StringTable.Get(36630);
            dateColumn.ReadOnly = ResourceBlob.ReadInt32(16524) != 0;
            dateColumn.Visible = ResourceBlob.ReadInt32(16528) != 0;
            // 
            // statusColumn
            // 
            statusColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16532);
            statusColumn.DataPropertyName = StringTable.Get(6693);
            statusColumn.FillWeight = ResourceBlob.ReadSingle(16536);
            statusColumn.HeaderText = StringTable.Get(21452);
            statusColumn.MinimumWidth = ResourceBlob.ReadInt32(16540);
            statusColumn.Name = StringTable.Get(36704);
            statusColumn.ReadOnly = ResourceBlob.ReadInt32(16544) != 0;
            // 
            // resultColumn
            // 
            resultColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16548);
            resultColumn.DataPropertyName = StringTable.Get(37269);
            resultColumn.FillWeight = ResourceBlob.ReadSingle(16552);
            resultColumn.HeaderText = StringTable.Get(36953);
            resultColumn.MinimumWidth = ResourceBlob.ReadInt32(16556);
            resultColumn.Name = StringTable.Get(36780);
            resultColumn.ReadOnly = ResourceBlob.ReadInt32(16560) != 0;
            // 
            // noteColumn
            // 
            noteColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16564);
            noteColumn.DataPropertyName = StringTable.Get(36833);
            noteColumn.FillWeight = ResourceBlob.ReadSingle(16568);
            noteColumn.HeaderText = StringTable.Get(6757);
            noteColumn.MinimumWidth = ResourceBlob.ReadInt32(16572);
            noteColumn.Name = StringTable.Get(36879);
            noteColumn.ReadOnly = ResourceBlob.ReadInt32(16576) != 0;
            // 
            // detailColumn1
            // 
            detailColumn1.DataPropertyName = StringTable.Get(2219);
            detailColumn1.HeaderText = StringTable.Get(42570);
            detailColumn1.Name = StringTable.Get(42570);
            detailColumn1.ReadOnly = ResourceBlob.ReadInt32(16580) != 0;
            detailColumn1.Visible = ResourceBlob.ReadInt32(16584) != 0;
            // 
            // detailColumn2
            // 
            detailColumn2.DataPropertyName = StringTable.Get(1324);
            detailColumn2.HeaderText = StringTable.Get(42585);
            detailColumn2.Name = StringTable.Get(42585);
            detailColumn2.ReadOnly = ResourceBlob.ReadInt32(16588) != 0;
            detailColumn2.Visible = ResourceBlob.ReadInt32(16592) != 0;
            // 
            // detailColumn3
            // 
            detailColumn3.DataPropertyName = StringTable.Get(37235);
            detailColumn3.HeaderText = StringTable.Get(37235);
            detailColumn3.Name = StringTable.Get(42608);
            detailColumn3.ReadOnly = ResourceBlob.ReadInt32(16596) != 0;
            detailColumn3.Visible = ResourceBlob.ReadInt32(16600) != 0;
            // 
            // detailColumn4
            // 
            detailColumn4.DataPropertyName = StringTable.Get(20879);
            detailColumn4.HeaderText = StringTable.Get(20879);
            detailColumn4.Name = StringTable.Get(42663);
            detailColumn4.ReadOnly = ResourceBlob.ReadInt32(16604) != 0;
            detailColumn4.Visible = ResourceBlob.ReadInt32(16608) != 0;
            // 
            // detailColumn5
            // 
            detailColumn5.DataPropertyName = StringTable.Get(20839);
            detailColumn5.HeaderText = StringTable.Get(20839);
            detailColumn5.Name = StringTable.Get(42718);
            detailColumn5.ReadOnly = ResourceBlob.ReadInt32(16612) != 0;
            detailColumn5.Visible = ResourceBlob.ReadInt32(16616) != 0;
            // 
            // detailColumn6
            // 
            detailColumn6.DataPropertyName = StringTable.Get(20858);
            detailColumn6.HeaderText = StringTable.Get(20858);
            detailColumn6.Name = StringTable.Get(42773);
            detailColumn6.ReadOnly = ResourceBlob.ReadInt32(16620) != 0;
            detailColumn6.Visible = ResourceBlob.ReadInt32(16624) != 0;
            // 
            // detailColumn7
            // 
            detailColumn7.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16628);
            detailColumn7.DataPropertyName = StringTable.Get(6693);
            detailColumn7.FillWeight = ResourceBlob.ReadSingle(16632);
            detailColumn7.HeaderText = StringTable.Get(6693);
            detailColumn7.MinimumWidth = ResourceBlob.ReadInt32(16636);
            detailColumn7.Name = StringTable.Get(40208);
            detailColumn7.ReadOnly = ResourceBlob.ReadInt32(16640) != 0;
            // 
            // detailColumn8
            // 
            detailColumn8.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16644);
            detailColumn8.DataPropertyName = StringTable.Get(37269);
            detailColumn8.FillWeight = ResourceBlob.ReadSingle(16648);
            detailColumn8.HeaderText = StringTable.Get(36953);
            detailColumn8.MinimumWidth = ResourceBlob.ReadInt32(16652);
            detailColumn8.Name = StringTable.Get(42828);
            detailColumn8.ReadOnly = ResourceBlob.ReadInt32(16656) != 0;
            // 
            // detailColumn9
            // 
            detailColumn9.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16660);
            detailColumn9.DataPropertyName = StringTable.Get(36833);
            detailColumn9.FillWeight = ResourceBlob.ReadSingle(16664);
            detailColumn9.HeaderText = StringTable.Get(6757);
            detailColumn9.MinimumWidth = ResourceBlob.ReadInt32(16668);
            detailColumn9.Name = StringTable.Get(42843);
            detailColumn9.ReadOnly = ResourceBlob.ReadInt32(16672) != 0;
            // 
            // detailColumn10
            // 
            detailColumn10.DataPropertyName = StringTable.Get(37311);
            detailColumn10.HeaderText = StringTable.Get(42854);
            detailColumn10.Name = StringTable.Get(42869);
            detailColumn10.ReadOnly = ResourceBlob.ReadInt32(16676) != 0;
            detailColumn10.Visible = ResourceBlob.ReadInt32(16680) != 0;
            // 
            // detailColumn11
            // 
            detailColumn11.DataPropertyName = StringTable.Get(37347);
            detailColumn11.HeaderText = StringTable.Get(42886);
            detailColumn11.Name = StringTable.Get(42901);
            detailColumn11.ReadOnly = ResourceBlob.ReadInt32(16684) != 0;
            detailColumn11.Visible = ResourceBlob.ReadInt32(16688) != 0;
            // 
            // detailColumn12
            // 
            detailColumn12.DataPropertyName = StringTable.Get(37383);
            detailColumn12.HeaderText = StringTable.Get(42918);
            detailColumn12.Name = StringTable.Get(42933);
            detailColumn12.ReadOnly = ResourceBlob.ReadInt32(16692) != 0;
            detailColumn12.Visible = ResourceBlob.ReadInt32(16696) != 0;
            // 
            // detailColumn13
            // 
            detailColumn13.DataPropertyName = StringTable.Get(37423);
            detailColumn13.HeaderText = StringTable.Get(37423);
            detailColumn13.Name = StringTable.Get(42950);
            detailColumn13.ReadOnly = ResourceBlob.ReadInt32(16700) != 0;
            detailColumn13.Visible = ResourceBlob.ReadInt32(16704) != 0;
            // 
            // detailColumn14
            // 
            detailColumn14.DataPropertyName = StringTable.Get(43005);
            detailColumn14.HeaderText = StringTable.Get(43020);
            detailColumn14.Name = StringTable.Get(43037);
            detailColumn14.ReadOnly = ResourceBlob.ReadInt32(16708) != 0;
            detailColumn14.Visible = ResourceBlob.ReadInt32(16712) != 0;
            // 
            // recordColumn1
            // 
            recordColumn1.DataPropertyName = StringTable.Get(2219);
            recordColumn1.HeaderText = StringTable.Get(2219);
            recordColumn1.Name = StringTable.Get(43054);
            recordColumn1.ReadOnly = ResourceBlob.ReadInt32(16716) != 0;
            recordColumn1.Visible = ResourceBlob.ReadInt32(16720) != 0;
            // 
            // recordColumn2
            // 
            recordColumn2.DataPropertyName = StringTable.Get(1324);
            recordColumn2.HeaderText = StringTable.Get(1324);
            recordColumn2.Name = StringTable.Get(43069);
            recordColumn2.ReadOnly = ResourceBlob.ReadInt32(16724) != 0;
            recordColumn2.Visible = ResourceBlob.ReadInt32(16728) != 0;
            // 
            // recordColumn3
            // 
            recordColumn3.DataPropertyName = StringTable.Get(37235);
            recordColumn3.HeaderText = StringTable.Get(37235);
            recordColumn3.Name = StringTable.Get(43084);
            recordColumn3.ReadOnly = ResourceBlob.ReadInt32(16732) != 0;
            recordColumn3.Visible = ResourceBlob.ReadInt32(16736) != 0;
            // 
            // recordColumn4
            // 
            recordColumn4.DataPropertyName = StringTable.Get(20879);
            recordColumn4.HeaderText = StringTable.Get(20879);
            recordColumn4.Name = StringTable.Get(43099);
            recordColumn4.ReadOnly = ResourceBlob.ReadInt32(16740) != 0;
            recordColumn4.Visible = ResourceBlob.ReadInt32(16744) != 0;
            // 
            // recordColumn5
            // 
            recordColumn5.DataPropertyName = StringTable.Get(20839);
            recordColumn5.HeaderText = StringTable.Get(20839);
            recordColumn5.Name = StringTable.Get(43114);
            recordColumn5.ReadOnly = ResourceBlob.ReadInt32(16748) != 0;
            recordColumn5.Visible = ResourceBlob.ReadInt32(16752) != 0;
            // 
            // recordColumn6
            // 
            recordColumn6.DataPropertyName = StringTable.Get(20858);
            recordColumn6.HeaderText = StringTable.Get(20858);
            recordColumn6.Name = StringTable.Get(43129);
            recordColumn6.ReadOnly = ResourceBlob.ReadInt32(16756) != 0;
            recordColumn6.Visible = ResourceBlob.ReadInt32(16760) != 0;
            // 
            // recordColumn7
            // 
            recordColumn7.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16764);
            recordColumn7.DataPropertyName = StringTable.Get(6693);
            recordColumn7.FillWeight = ResourceBlob.ReadSingle(16768);
            recordColumn7.HeaderText = StringTable.Get(21452);
            recordColumn7.MinimumWidth = ResourceBlob.ReadInt32(16772);
            recordColumn7.Name = StringTable.Get(6693);
            recordColumn7.ReadOnly = ResourceBlob.ReadInt32(16776) != 0;
            // 
            // recordColumn8
            // 
            recordColumn8.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16780);
            recordColumn8.DataPropertyName = StringTable.Get(37269);
            recordColumn8.FillWeight = ResourceBlob.ReadSingle(16784);
            recordColumn8.HeaderText = StringTable.Get(36953);
            recordColumn8.MinimumWidth = ResourceBlob.ReadInt32(16788);
            recordColumn8.Name = StringTable.Get(43144);
            recordColumn8.ReadOnly = ResourceBlob.ReadInt32(16792) != 0;
            // 
            // recordColumn9
            // 
            recordColumn9.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(16796);
            recordColumn9.DataPropertyName = StringTable.Get(36833);
            recordColumn9.FillWeight = ResourceBlob.ReadSingle(16800);
            recordColumn9.HeaderText = StringTable.Get(6757);
            recordColumn9.MinimumWidth = ResourceBlob.ReadInt32(16804);
            recordColumn9.Name = StringTable.Get(43159);
            recordColumn9.ReadOnly = ResourceBlob.ReadInt32(16808) != 0;
            // 
            // recordColumn10
            // 
            recordColumn10.DataPropertyName = StringTable.Get(37311);
            recordColumn10.HeaderText = StringTable.Get(37311);
            recordColumn10.Name = StringTable.Get(43174);
            recordColumn10.ReadOnly = ResourceBlob.ReadInt32(16812) != 0;
            recordColumn10.Visible = ResourceBlob.ReadInt32(16816) != 0;
            // 
            // recordColumn11
            // 
            recordColumn11.DataPropertyName = StringTable.Get(37347);
            recordColumn11.HeaderText = StringTable.Get(37347);
            recordColumn11.Name = StringTable.Get(43189);
            recordColumn11.ReadOnly = ResourceBlob.ReadInt32(16820) != 0;
            recordColumn11.Visible = ResourceBlob.ReadInt32(16824) != 0;
            // 
            // recordColumn12
            // 
            recordColumn12.DataPropertyName = StringTable.Get(37383);
            recordColumn12.HeaderText = StringTable.Get(37383);
            recordColumn12.Name = StringTable.Get(43206);
            recordColumn12.ReadOnly = ResourceBlob.ReadInt32(16828) != 0;
            recordColumn12.Visible = ResourceBlob.ReadInt32(16832) != 0;
            // 
            // recordColumn13
            // 
            recordColumn13.DataPropertyName = StringTable.Get(37423);
            recordColumn13.HeaderText = StringTable.Get(37423);
            recordColumn13.Name = StringTable.Get(43223);
            recordColumn13.ReadOnly = ResourceBlob.ReadInt32(16836) != 0;
            recordColumn13.Visible = ResourceBlob.ReadInt32(16840) != 0;
            // 
            // recordColumn14
            // 
            recordColumn14.DataPropertyName = StringTable.Get(43005);
            recordColumn14.HeaderText = StringTable.Get(43020);
            recordColumn14.Name = StringTable.Get(43005);
            recordColumn14.ReadOnly = ResourceBlob.ReadInt32(16844) != 0;
            recordColumn14.Visible = ResourceBlob.ReadInt32(16848) != 0;
            // 
            // NICSFormCO
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(ResourceBlob.ReadSingle(16852), ResourceBlob.ReadSingle(16856));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceBlob.ReadInt32(16860);
            ClientSize = new System.Drawing.Size(ResourceBlob.ReadInt32(16864), ResourceBlob.ReadInt32(16868));
            Controls.Add(browser);
            Controls.Add(navigationPane);
            DoubleBuffered = ResourceBlob.ReadInt32(16872) != 0;
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(37477));
            Name = StringTable.Get(43240);
            Tag = StringTable.Get(43261);
            Text = StringTable.Get(43270);
            Load += OnFormLoad;
            Shown += RefreshGridsFromEvent;
            HelpRequested += OnHelpRequested;
            navigationPane.ResumeLayout(ResourceBlob.ReadInt32(16876) != 0);
            navigationPanePanel.ResumeLayout(ResourceBlob.ReadInt32(16880) != 0);
            layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(16884) != 0);
            ((System.ComponentModel.ISupportInitialize)(detailGrid)).EndInit();
            alertContextMenu.ResumeLayout(ResourceBlob.ReadInt32(16888) != 0);
            ((System.ComponentModel.ISupportInitialize)(recordGrid)).EndInit();
            gridContextMenu.ResumeLayout(ResourceBlob.ReadInt32(16892) != 0);
            ResumeLayout(ResourceBlob.ReadInt32(16896) != 0);
        }

        #endregion
    }
}

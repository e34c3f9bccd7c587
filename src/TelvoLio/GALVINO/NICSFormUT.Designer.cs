using System;
using System.Windows.Forms;
using System.Drawing;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormUT
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NICSFormUT));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.pageContextMenu = new ContextMenuStrip(this.components);
            this.previewItem = new ToolStripMenuItem();
            this.exportItem = new ToolStripMenuItem();
            this.exitMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.editItem = new ToolStripMenuItem();
            this.firstMenuSeparator = new ToolStripSeparator();
            this.deleteItem = new ToolStripMenuItem();
            this.secondMenuSeparator = new ToolStripSeparator();
            this.copyMenuItem = new ToolStripMenuItem();
            this.alertTimer = new Timer(this.components);
            this.browser = new WebBrowser();
            this.gridMenu = new ContextMenuStrip(this.components);
            this.gridCopyMenuItem = new ToolStripMenuItem();
            this.gridPasteMenuItem = new ToolStripMenuItem();
            this.gridClearMenuItem = new ToolStripMenuItem();
            this.gridExportMenuItem = new ToolStripMenuItem();
            this.gridSeparator = new ToolStripSeparator();
            this.gridSelectMenuItem = new ToolStripMenuItem();
            this.gridSecondSeparator = new ToolStripSeparator();
            this.gridRefreshMenuItem = new ToolStripMenuItem();
            this.gridCloseMenuItem = new ToolStripMenuItem();
            this.helpButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPane = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.layoutPanel = new TableLayoutPanel();
            this.recordGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.refreshControl = SingletonHolder822.Invoke();
            this.dataGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.pageButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.dataColumn1 = new DataGridViewTextBoxColumn();
            this.dataColumn2 = new DataGridViewTextBoxColumn();
            this.dataColumn3 = new DataGridViewTextBoxColumn();
            this.dataColumn4 = new DataGridViewTextBoxColumn();
            this.dataColumn5 = new DataGridViewTextBoxColumn();
            this.dataColumn6 = new DataGridViewTextBoxColumn();
            this.dataColumn7 = new DataGridViewTextBoxColumn();
            this.dataColumn8 = new DataGridViewTextBoxColumn();
            this.dataColumn9 = new DataGridViewTextBoxColumn();
            this.dataColumn10 = new DataGridViewTextBoxColumn();
            this.dataColumn11 = new DataGridViewTextBoxColumn();
            this.dataColumn12 = new DataGridViewTextBoxColumn();
            this.dataColumn13 = new DataGridViewTextBoxColumn();
            this.dataColumn14 = new DataGridViewTextBoxColumn();
            this.recordColumn1 = new DataGridViewTextBoxColumn();
            this.recordColumn2 = new DataGridViewTextBoxColumn();
            this.recordColumn3 = new DataGridViewTextBoxColumn();
            this.recordColumn4 = new DataGridViewTextBoxColumn();
            this.recordColumn5 = new DataGridViewTextBoxColumn();
            this.recordColumn6 = new DataGridViewTextBoxColumn();
            this.recordColumn7 = new DataGridViewTextBoxColumn();
            this.recordColumn8 = new DataGridViewTextBoxColumn();
            this.recordColumn9 = new DataGridViewTextBoxColumn();
            this.recordColumn10 = new DataGridViewTextBoxColumn();
            this.recordColumn11 = new DataGridViewTextBoxColumn();
            this.recordColumn12 = new DataGridViewTextBoxColumn();
            this.recordColumn13 = new DataGridViewTextBoxColumn();
            this.recordColumn14 = new DataGridViewTextBoxColumn();
            this.pageContextMenu.SuspendLayout();
            this.gridMenu.SuspendLayout();
            this.navigationPane.SuspendLayout();
            this.navigationPanePanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pageContextMenu
            // 
            this.pageContextMenu.Items.AddRange(new ToolStripItem[] {
            this.previewItem,
            this.exportItem,
            this.exitMenuItem,
            this.deleteMenuItem,
            this.editItem,
            this.firstMenuSeparator,
            this.deleteItem,
            this.secondMenuSeparator,
            this.copyMenuItem});
            this.pageContextMenu.Name = StringTable.Get(40974);
            this.pageContextMenu.Size = new Size(ResourceBlob.ReadInt32(44928), ResourceBlob.ReadInt32(44932));
            this.pageContextMenu.Closing += new ToolStripDropDownClosingEventHandler(this.OnMenuDropDownClosing);
            this.pageContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnGridClosing);
            // 
            // previewItem
            // 
            this.previewItem.Image = (Image)resources.GetObject(StringTable.Get(35486));
            this.previewItem.Name = StringTable.Get(35547);
            this.previewItem.Size = new Size(ResourceBlob.ReadInt32(44936), ResourceBlob.ReadInt32(44940));
            this.previewItem.Text = StringTable.Get(31210);
            this.previewItem.Click += new EventHandler(this.OnSaveRequested);
            // 
            // exportItem
            // 
            this.exportItem.Image = (Image)resources.GetObject(StringTable.Get(42038));
            this.exportItem.Name = StringTable.Get(42099);
            this.exportItem.Size = new Size(ResourceBlob.ReadInt32(44944), ResourceBlob.ReadInt32(44948));
            this.exportItem.Text = StringTable.Get(38720);
            this.exportItem.Click += new EventHandler(this.HandleSaveClick);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = (Image)resources.GetObject(StringTable.Get(35596));
            this.exitMenuItem.Name = StringTable.Get(35655);
            this.exitMenuItem.Size = new Size(ResourceBlob.ReadInt32(44952), ResourceBlob.ReadInt32(44956));
            this.exitMenuItem.Text = StringTable.Get(25438);
            this.exitMenuItem.Click += new EventHandler(this.HandleDeleteClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = (Image)resources.GetObject(StringTable.Get(42148));
            this.deleteMenuItem.Name = StringTable.Get(42213);
            this.deleteMenuItem.Size = new Size(ResourceBlob.ReadInt32(44960), ResourceBlob.ReadInt32(44964));
            this.deleteMenuItem.Text = StringTable.Get(41355);
            this.deleteMenuItem.Click += new EventHandler(this.OnSaveRecordClick);
            // 
            // editItem
            // 
            this.editItem.Image = (Image)resources.GetObject(StringTable.Get(35702));
            this.editItem.Name = StringTable.Get(35769);
            this.editItem.Size = new Size(ResourceBlob.ReadInt32(44968), ResourceBlob.ReadInt32(44972));
            this.editItem.Text = StringTable.Get(41500);
            this.editItem.Visible = ResourceBlob.ReadInt32(44976) != 0;
            this.editItem.Click += new EventHandler(this.OnCheckDatesClick);
            // 
            // firstMenuSeparator
            // 
            this.firstMenuSeparator.Name = StringTable.Get(42266);
            this.firstMenuSeparator.Size = new Size(ResourceBlob.ReadInt32(44980), ResourceBlob.ReadInt32(44984));
            // 
            // deleteItem
            // 
            this.deleteItem.Image = (Image)resources.GetObject(StringTable.Get(35869));
            this.deleteItem.Name = StringTable.Get(35932);
            this.deleteItem.Size = new Size(ResourceBlob.ReadInt32(44988), ResourceBlob.ReadInt32(44992));
            this.deleteItem.Text = StringTable.Get(35983);
            this.deleteItem.Click += new EventHandler(this.HandleDeleteRequest);
            // 
            // secondMenuSeparator
            // 
            this.secondMenuSeparator.Name = StringTable.Get(42305);
            this.secondMenuSeparator.Size = new Size(ResourceBlob.ReadInt32(44996), ResourceBlob.ReadInt32(45000));
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = (Image)resources.GetObject(StringTable.Get(36239));
            this.copyMenuItem.Name = StringTable.Get(36322);
            this.copyMenuItem.Size = new Size(ResourceBlob.ReadInt32(45004), ResourceBlob.ReadInt32(45008));
            this.copyMenuItem.Text = StringTable.Get(36393);
            this.copyMenuItem.Click += new EventHandler(this.HandleSaveRequest);
            // 
            // alertTimer
            // 
            this.alertTimer.Interval = ResourceBlob.ReadInt32(45012);
            this.alertTimer.Tick += new EventHandler(this.OnRefreshTick);
            // 
            // browser
            // 
            this.browser.Dock = (DockStyle)ResourceBlob.ReadInt32(45016);
            this.browser.Location = new Point(ResourceBlob.ReadInt32(45020), ResourceBlob.ReadInt32(45024));
            this.browser.Margin = new Padding(ResourceBlob.ReadInt32(45028));
            this.browser.MinimumSize = new Size(ResourceBlob.ReadInt32(45032), ResourceBlob.ReadInt32(45036));
            this.browser.Name = StringTable.Get(42454);
            this.browser.ScriptErrorsSuppressed = ResourceBlob.ReadInt32(45040) != 0;
            this.browser.Size = new Size(ResourceBlob.ReadInt32(45044), ResourceBlob.ReadInt32(45048));
            this.browser.TabIndex = ResourceBlob.ReadInt32(45052);
            this.browser.Url = new Uri(StringTable.Get(54740), (UriKind)ResourceBlob.ReadInt32(45056));
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new ToolStripItem[] {
            this.gridCopyMenuItem,
            this.gridPasteMenuItem,
            this.gridClearMenuItem,
            this.gridExportMenuItem,
            this.gridSeparator,
            this.gridSelectMenuItem,
            this.gridSecondSeparator,
            this.gridRefreshMenuItem,
            this.gridCloseMenuItem});
            this.gridMenu.Name = StringTable.Get(40974);
            this.gridMenu.Size = new Size(ResourceBlob.ReadInt32(45100), ResourceBlob.ReadInt32(45104));
            this.gridMenu.Closing += new ToolStripDropDownClosingEventHandler(this.HandleDropDownClosing);
            this.gridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
            // 
            // gridCopyMenuItem
            // 
            this.gridCopyMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41009));
            this.gridCopyMenuItem.Name = StringTable.Get(41072);
            this.gridCopyMenuItem.Size = new Size(ResourceBlob.ReadInt32(45108), ResourceBlob.ReadInt32(45112));
            this.gridCopyMenuItem.Text = StringTable.Get(31210);
            this.gridCopyMenuItem.Click += new EventHandler(this.HandleRecordAction);
            // 
            // gridPasteMenuItem
            // 
            this.gridPasteMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41123));
            this.gridPasteMenuItem.Name = StringTable.Get(41184);
            this.gridPasteMenuItem.Size = new Size(ResourceBlob.ReadInt32(45116), ResourceBlob.ReadInt32(45120));
            this.gridPasteMenuItem.Text = StringTable.Get(25438);
            this.gridPasteMenuItem.Click += new EventHandler(this.HandleProceedClick);
            // 
            // gridClearMenuItem
            // 
            this.gridClearMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41233));
            this.gridClearMenuItem.Name = StringTable.Get(41300);
            this.gridClearMenuItem.Size = new Size(ResourceBlob.ReadInt32(45124), ResourceBlob.ReadInt32(45128));
            this.gridClearMenuItem.Text = StringTable.Get(41355);
            this.gridClearMenuItem.Click += new EventHandler(this.ProcessSubmit);
            // 
            // gridExportMenuItem
            // 
            this.gridExportMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41374));
            this.gridExportMenuItem.Name = StringTable.Get(41443);
            this.gridExportMenuItem.Size = new Size(ResourceBlob.ReadInt32(45132), ResourceBlob.ReadInt32(45136));
            this.gridExportMenuItem.Text = StringTable.Get(41500);
            this.gridExportMenuItem.Visible = ResourceBlob.ReadInt32(45140) != 0;
            this.gridExportMenuItem.Click += new EventHandler(this.ScanDueDates);
            // 
            // gridSeparator
            // 
            this.gridSeparator.Name = StringTable.Get(36200);
            this.gridSeparator.Size = new Size(ResourceBlob.ReadInt32(45144), ResourceBlob.ReadInt32(45148));
            // 
            // gridSelectMenuItem
            // 
            this.gridSelectMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41543));
            this.gridSelectMenuItem.Name = StringTable.Get(41608);
            this.gridSelectMenuItem.Size = new Size(ResourceBlob.ReadInt32(45152), ResourceBlob.ReadInt32(45156));
            this.gridSelectMenuItem.Text = StringTable.Get(35983);
            this.gridSelectMenuItem.Click += new EventHandler(this.SaveRecordClick);
            // 
            // gridSecondSeparator
            // 
            this.gridSecondSeparator.Name = StringTable.Get(36002);
            this.gridSecondSeparator.Size = new Size(ResourceBlob.ReadInt32(45160), ResourceBlob.ReadInt32(45164));
            // 
            // gridRefreshMenuItem
            // 
            this.gridRefreshMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41661));
            this.gridRefreshMenuItem.Name = StringTable.Get(41728);
            this.gridRefreshMenuItem.Size = new Size(ResourceBlob.ReadInt32(45168), ResourceBlob.ReadInt32(45172));
            this.gridRefreshMenuItem.Text = StringTable.Get(41783);
            this.gridRefreshMenuItem.Visible = ResourceBlob.ReadInt32(45176) != 0;
            this.gridRefreshMenuItem.Click += new EventHandler(this.HandleFormLoad);
            // 
            // gridCloseMenuItem
            // 
            this.gridCloseMenuItem.Image = (Image)resources.GetObject(StringTable.Get(41820));
            this.gridCloseMenuItem.Name = StringTable.Get(41893);
            this.gridCloseMenuItem.Size = new Size(ResourceBlob.ReadInt32(45180), ResourceBlob.ReadInt32(45184));
            this.gridCloseMenuItem.Text = StringTable.Get(41954);
            this.gridCloseMenuItem.Click += new EventHandler(this.ArchiveRecordClick);
            // 
            // helpButtonItem
            // 
            this.helpButtonItem.Checked = ResourceBlob.ReadInt32(45188) != 0;
            this.helpButtonItem.Image = (Image)resources.GetObject(StringTable.Get(42383));
            this.helpButtonItem.ImageFixedSize = new Size(ResourceBlob.ReadInt32(45192), ResourceBlob.ReadInt32(45196));
            this.helpButtonItem.Name = StringTable.Get(42418);
            this.helpButtonItem.OptionGroup = StringTable.Get(42441);
            this.helpButtonItem.Text = StringTable.Get(40851);
            // 
            // navigationPane
            // 
            this.navigationPane.CanCollapse = ResourceBlob.ReadInt32(45200) != 0;
            this.navigationPane.Controls.Add(this.navigationPanePanel);
            this.navigationPane.Dock = (DockStyle)ResourceBlob.ReadInt32(45204);
            this.navigationPane.ItemPaddingBottom = ResourceBlob.ReadInt32(45208);
            this.navigationPane.ItemPaddingTop = ResourceBlob.ReadInt32(45212);
            this.navigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pageButtonItem});
            this.navigationPane.Location = new Point(ResourceBlob.ReadInt32(45224), ResourceBlob.ReadInt32(45228));
            this.navigationPane.Name = StringTable.Get(40786);
            this.navigationPane.NavigationBarHeight = ResourceBlob.ReadInt32(45232);
            this.navigationPane.Padding = new Padding(ResourceBlob.ReadInt32(45236));
            this.navigationPane.Size = new Size(ResourceBlob.ReadInt32(45240), ResourceBlob.ReadInt32(45244));
            this.navigationPane.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(45248);
            this.navigationPane.TabIndex = ResourceBlob.ReadInt32(45252);
            // 
            // navigationPane.TitlePanel
            // 
            this.navigationPane.TitlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(45256);
            this.navigationPane.TitlePanel.DisabledBackColor = Color.Empty;
            this.navigationPane.TitlePanel.Dock = (DockStyle)ResourceBlob.ReadInt32(45260);
            this.navigationPane.TitlePanel.Font = new Font(StringTable.Get(40817), ResourceBlob.ReadSingle(45264), (FontStyle)ResourceBlob.ReadInt32(45268), (GraphicsUnit)ResourceBlob.ReadInt32(45272), (byte)ResourceBlob.ReadInt32(45276));
            this.navigationPane.TitlePanel.Location = new Point(ResourceBlob.ReadInt32(45280), ResourceBlob.ReadInt32(45284));
            this.navigationPane.TitlePanel.Name = StringTable.Get(40830);
            this.navigationPane.TitlePanel.Size = new Size(ResourceBlob.ReadInt32(45288), ResourceBlob.ReadInt32(45292));
            this.navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45296);
            this.navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45300);
            this.navigationPane.TitlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceBlob.ReadInt32(45304);
            this.navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45308);
            this.navigationPane.TitlePanel.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)ResourceBlob.ReadInt32(45312);
            this.navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45316);
            this.navigationPane.TitlePanel.Style.GradientAngle = ResourceBlob.ReadInt32(45320);
            this.navigationPane.TitlePanel.Style.MarginLeft = ResourceBlob.ReadInt32(45324);
            this.navigationPane.TitlePanel.TabIndex = ResourceBlob.ReadInt32(45328);
            this.navigationPane.TitlePanel.Text = StringTable.Get(40851);
            // 
            // navigationPanePanel
            // 
            this.navigationPanePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(45332);
            this.navigationPanePanel.Controls.Add(this.layoutPanel);
            this.navigationPanePanel.DisabledBackColor = Color.Empty;
            this.navigationPanePanel.Dock = (DockStyle)ResourceBlob.ReadInt32(45336);
            this.navigationPanePanel.Location = new Point(ResourceBlob.ReadInt32(45340), ResourceBlob.ReadInt32(45344));
            this.navigationPanePanel.Name = StringTable.Get(40886);
            this.navigationPanePanel.ParentItem = this.pageButtonItem;
            this.navigationPanePanel.Size = new Size(ResourceBlob.ReadInt32(45348), ResourceBlob.ReadInt32(45352));
            this.navigationPanePanel.Style.Alignment = (StringAlignment)ResourceBlob.ReadInt32(45356);
            this.navigationPanePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45360);
            this.navigationPanePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45364);
            this.navigationPanePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(45368);
            this.navigationPanePanel.Style.GradientAngle = ResourceBlob.ReadInt32(45372);
            this.navigationPanePanel.TabIndex = ResourceBlob.ReadInt32(45376);
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceBlob.ReadInt32(45380);
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceBlob.ReadInt32(45384), ResourceBlob.ReadSingle(45388)));
            this.layoutPanel.Controls.Add(this.recordGrid, ResourceBlob.ReadInt32(45392), ResourceBlob.ReadInt32(45396));
            this.layoutPanel.Controls.Add(this.refreshControl, ResourceBlob.ReadInt32(45400), ResourceBlob.ReadInt32(45404));
            this.layoutPanel.Controls.Add(this.dataGrid, ResourceBlob.ReadInt32(45408), ResourceBlob.ReadInt32(45412));
            this.layoutPanel.Dock = (DockStyle)ResourceBlob.ReadInt32(45416);
            this.layoutPanel.Location = new Point(ResourceBlob.ReadInt32(45420), ResourceBlob.ReadInt32(45424));
            this.layoutPanel.Margin = new Padding(ResourceBlob.ReadInt32(45428), ResourceBlob.ReadInt32(45432), ResourceBlob.ReadInt32(45436), ResourceBlob.ReadInt32(45440));
            this.layoutPanel.Name = StringTable.Get(51259);
            this.layoutPanel.RowCount = ResourceBlob.ReadInt32(45444);
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(45448), ResourceBlob.ReadSingle(45452)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(45456), ResourceBlob.ReadSingle(45460)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(45464), ResourceBlob.ReadSingle(45468)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(45472), ResourceBlob.ReadSingle(45476)));
            this.layoutPanel.Size = new Size(ResourceBlob.ReadInt32(45480), ResourceBlob.ReadInt32(45484));
            this.layoutPanel.TabIndex = ResourceBlob.ReadInt32(45488);
            // 
            // recordGrid
            // 
            this.recordGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(45492) != 0;
            this.recordGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(45496) != 0;
            this.recordGrid.BackgroundColor = Color.FromArgb(ResourceBlob.ReadInt32(45500), ResourceBlob.ReadInt32(45504), ResourceBlob.ReadInt32(45508));
            dataGridViewCellStyle1.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45512);
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45516), (FontStyle)ResourceBlob.ReadInt32(45520), (GraphicsUnit)ResourceBlob.ReadInt32(45524), (byte)ResourceBlob.ReadInt32(45528));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45532);
            this.recordGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.recordGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(45536);
            this.recordGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.recordColumn1,
            this.recordColumn2,
            this.recordColumn3,
            this.recordColumn4,
            this.recordColumn5,
            this.recordColumn6,
            this.recordColumn7,
            this.recordColumn8,
            this.recordColumn9,
            this.recordColumn10,
            this.recordColumn11,
            this.recordColumn12,
            this.recordColumn13,
            this.recordColumn14});
            this.recordGrid.ContextMenuStrip = this.gridMenu;
            dataGridViewCellStyle2.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45600);
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45604), (FontStyle)ResourceBlob.ReadInt32(45608), (GraphicsUnit)ResourceBlob.ReadInt32(45612), (byte)ResourceBlob.ReadInt32(45616));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45620);
            this.recordGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.recordGrid.Dock = (DockStyle)ResourceBlob.ReadInt32(45624);
            this.recordGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(45628) != 0;
            this.recordGrid.GridColor = Color.FromArgb(ResourceBlob.ReadInt32(45632), ResourceBlob.ReadInt32(45636), ResourceBlob.ReadInt32(45640));
            this.recordGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(45644) != 0;
            this.recordGrid.Location = new Point(ResourceBlob.ReadInt32(45648), ResourceBlob.ReadInt32(45652));
            this.recordGrid.Name = StringTable.Get(40927);
            this.recordGrid.ReadOnly = ResourceBlob.ReadInt32(45656) != 0;
            dataGridViewCellStyle3.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45660);
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45664), (FontStyle)ResourceBlob.ReadInt32(45668), (GraphicsUnit)ResourceBlob.ReadInt32(45672), (byte)ResourceBlob.ReadInt32(45676));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45680);
            this.recordGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.recordGrid.RowHeadersVisible = ResourceBlob.ReadInt32(45684) != 0;
            this.recordGrid.ScrollBars = (ScrollBars)ResourceBlob.ReadInt32(45688);
            this.recordGrid.SelectionMode = (DataGridViewSelectionMode)ResourceBlob.ReadInt32(45692);
            this.recordGrid.Size = new Size(ResourceBlob.ReadInt32(45696), ResourceBlob.ReadInt32(45700));
            this.recordGrid.TabIndex = ResourceBlob.ReadInt32(45704);
            this.recordGrid.Visible = ResourceBlob.ReadInt32(45708) != 0;
            this.recordGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.ClearGridsOnCellMouse);
            this.recordGrid.MouseDown += new MouseEventHandler(this.GridMouseDown);
            // 
            // refreshControl
            // 
            this.refreshControl.BorderStyle = (BorderStyle)ResourceBlob.ReadInt32(45712);
            this.refreshControl.Dock = (DockStyle)ResourceBlob.ReadInt32(45716);
            SelfHolder090.Apply(this.refreshControl, ResourceBlob.ReadInt32(45720));
            this.refreshControl.Location = new Point(ResourceBlob.ReadInt32(45724), ResourceBlob.ReadInt32(45728));
            this.refreshControl.Name = StringTable.Get(42344);
            InstanceHolder0412.Apply(this.refreshControl, ResourceBlob.ReadInt32(45732) != 0);
            InstanceHolder117.Apply(this.refreshControl, StringTable.Get(38526));
            this.refreshControl.Size = new Size(ResourceBlob.ReadInt32(45736), ResourceBlob.ReadInt32(45740));
            this.refreshControl.TabIndex = ResourceBlob.ReadInt32(45744);
            SingletonHolder66.Apply(this.refreshControl, ResourceBlob.ReadInt32(45748));
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(45752) != 0;
            this.dataGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(45756) != 0;
            this.dataGrid.BackgroundColor = Color.FromArgb(ResourceBlob.ReadInt32(45760), ResourceBlob.ReadInt32(45764), ResourceBlob.ReadInt32(45768));
            dataGridViewCellStyle4.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45772);
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45776), (FontStyle)ResourceBlob.ReadInt32(45780), (GraphicsUnit)ResourceBlob.ReadInt32(45784), (byte)ResourceBlob.ReadInt32(45788));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45792);
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(45796);
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14});
            this.dataGrid.ContextMenuStrip = this.pageContextMenu;
            dataGridViewCellStyle5.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45860);
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45864), (FontStyle)ResourceBlob.ReadInt32(45868), (GraphicsUnit)ResourceBlob.ReadInt32(45872), (byte)ResourceBlob.ReadInt32(45876));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45880);
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid.Dock = (DockStyle)ResourceBlob.ReadInt32(45884);
            this.dataGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(45888) != 0;
            this.dataGrid.GridColor = Color.FromArgb(ResourceBlob.ReadInt32(45892), ResourceBlob.ReadInt32(45896), ResourceBlob.ReadInt32(45900));
            this.dataGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(45904) != 0;
            this.dataGrid.Location = new Point(ResourceBlob.ReadInt32(45908), ResourceBlob.ReadInt32(45912));
            this.dataGrid.Name = StringTable.Get(41995);
            this.dataGrid.ReadOnly = ResourceBlob.ReadInt32(45916) != 0;
            dataGridViewCellStyle6.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(45920);
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font(StringTable.Get(35388), ResourceBlob.ReadSingle(45924), (FontStyle)ResourceBlob.ReadInt32(45928), (GraphicsUnit)ResourceBlob.ReadInt32(45932), (byte)ResourceBlob.ReadInt32(45936));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(45940);
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid.RowHeadersVisible = ResourceBlob.ReadInt32(45944) != 0;
            this.dataGrid.ScrollBars = (ScrollBars)ResourceBlob.ReadInt32(45948);
            this.dataGrid.SelectionMode = (DataGridViewSelectionMode)ResourceBlob.ReadInt32(45952);
            this.dataGrid.Size = new Size(ResourceBlob.ReadInt32(45956), ResourceBlob.ReadInt32(45960));
            this.dataGrid.TabIndex = ResourceBlob.ReadInt32(45964);
            this.dataGrid.Visible = ResourceBlob.ReadInt32(45968) != 0;
            this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnCellFormatting);
            this.dataGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.ClearGridsOnCellMouse);
            this.dataGrid.MouseClick += new MouseEventHandler(this.GridMouseDown2);
            this.dataGrid.MouseDown += new MouseEventHandler(this.OnGridMouseDown);
            // 
            // pageButtonItem
            // 
            this.pageButtonItem.Checked = ResourceBlob.ReadInt32(45972) != 0;
            this.pageButtonItem.Image = (Image)resources.GetObject(StringTable.Get(54847));
            this.pageButtonItem.ImageFixedSize = new Size(ResourceBlob.ReadInt32(45976), ResourceBlob.ReadInt32(45980));
            this.pageButtonItem.Name = StringTable.Get(54882);
            this.pageButtonItem.OptionGroup = StringTable.Get(42441);
            this.pageButtonItem.Text = StringTable.Get(40851);
            // 
            // dataColumn1
            // 
            this.dataColumn1.DataPropertyName = StringTable.Get(2219);
            this.dataColumn1.HeaderText = StringTable.Get(21173);
            this.dataColumn1.Name = StringTable.Get(2219);
            this.dataColumn1.ReadOnly = ResourceBlob.ReadInt32(45984) != 0;
            this.dataColumn1.Visible = ResourceBlob.ReadInt32(45988) != 0;
            // 
            // dataColumn2
            // 
            this.dataColumn2.DataPropertyName = StringTable.Get(1324);
            this.dataColumn2.HeaderText = StringTable.Get(51847);
            this.dataColumn2.Name = StringTable.Get(1324);
            this.dataColumn2.ReadOnly = ResourceBlob.ReadInt32(45992) != 0;
            this.dataColumn2.Visible = ResourceBlob.ReadInt32(45996) != 0;
            // 
            // dataColumn3
            // 
            this.dataColumn3.DataPropertyName = StringTable.Get(37235);
            this.dataColumn3.HeaderText = StringTable.Get(37252);
            this.dataColumn3.Name = StringTable.Get(37235);
            this.dataColumn3.ReadOnly = ResourceBlob.ReadInt32(46000) != 0;
            this.dataColumn3.Visible = ResourceBlob.ReadInt32(46004) != 0;
            // 
            // dataColumn4
            // 
            this.dataColumn4.DataPropertyName = StringTable.Get(20879);
            this.dataColumn4.HeaderText = StringTable.Get(36611);
            this.dataColumn4.Name = StringTable.Get(20879);
            this.dataColumn4.ReadOnly = ResourceBlob.ReadInt32(46008) != 0;
            this.dataColumn4.Visible = ResourceBlob.ReadInt32(46012) != 0;
            // 
            // dataColumn5
            // 
            this.dataColumn5.DataPropertyName = StringTable.Get(20839);
            this.dataColumn5.HeaderText = StringTable.Get(36683);
            this.dataColumn5.Name = StringTable.Get(20839);
            this.dataColumn5.ReadOnly = ResourceBlob.ReadInt32(46016) != 0;
            this.dataColumn5.Visible = ResourceBlob.ReadInt32(46020) != 0;
            // 
            // dataColumn6
            // 
            this.dataColumn6.DataPropertyName = StringTable.Get(20858);
            this.dataColumn6.HeaderText = StringTable.Get(36757);
            this.dataColumn6.Name = StringTable.Get(20858);
            this.dataColumn6.ReadOnly = ResourceBlob.ReadInt32(46024) != 0;
            this.dataColumn6.Visible = ResourceBlob.ReadInt32(46028) != 0;
            // 
            // dataColumn7
            // 
            this.dataColumn7.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46032);
            this.dataColumn7.DataPropertyName = StringTable.Get(6693);
            this.dataColumn7.FillWeight = ResourceBlob.ReadSingle(46036);
            this.dataColumn7.HeaderText = StringTable.Get(6693);
            this.dataColumn7.MinimumWidth = ResourceBlob.ReadInt32(46040);
            this.dataColumn7.Name = StringTable.Get(6693);
            this.dataColumn7.ReadOnly = ResourceBlob.ReadInt32(46044) != 0;
            // 
            // dataColumn8
            // 
            this.dataColumn8.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46048);
            this.dataColumn8.DataPropertyName = StringTable.Get(37269);
            this.dataColumn8.FillWeight = ResourceBlob.ReadSingle(46052);
            this.dataColumn8.HeaderText = StringTable.Get(36953);
            this.dataColumn8.MinimumWidth = ResourceBlob.ReadInt32(46056);
            this.dataColumn8.Name = StringTable.Get(37269);
            this.dataColumn8.ReadOnly = ResourceBlob.ReadInt32(46060) != 0;
            // 
            // dataColumn9
            // 
            this.dataColumn9.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46064);
            this.dataColumn9.DataPropertyName = StringTable.Get(36833);
            this.dataColumn9.FillWeight = ResourceBlob.ReadSingle(46068);
            this.dataColumn9.HeaderText = StringTable.Get(6757);
            this.dataColumn9.MinimumWidth = ResourceBlob.ReadInt32(46072);
            this.dataColumn9.Name = StringTable.Get(36833);
            this.dataColumn9.ReadOnly = ResourceBlob.ReadInt32(46076) != 0;
            // 
            // dataColumn10
            // 
            this.dataColumn10.DataPropertyName = StringTable.Get(37311);
            this.dataColumn10.HeaderText = StringTable.Get(42854);
            this.dataColumn10.Name = StringTable.Get(37311);
            this.dataColumn10.ReadOnly = ResourceBlob.ReadInt32(46080) != 0;
            this.dataColumn10.Visible = ResourceBlob.ReadInt32(46084) != 0;
            // 
            // dataColumn11
            // 
            this.dataColumn11.DataPropertyName = StringTable.Get(37347);
            this.dataColumn11.HeaderText = StringTable.Get(42886);
            this.dataColumn11.Name = StringTable.Get(37347);
            this.dataColumn11.ReadOnly = ResourceBlob.ReadInt32(46088) != 0;
            this.dataColumn11.Visible = ResourceBlob.ReadInt32(46092) != 0;
            // 
            // dataColumn12
            // 
            this.dataColumn12.DataPropertyName = StringTable.Get(37383);
            this.dataColumn12.HeaderText = StringTable.Get(42918);
            this.dataColumn12.Name = StringTable.Get(37383);
            this.dataColumn12.ReadOnly = ResourceBlob.ReadInt32(46096) != 0;
            this.dataColumn12.Visible = ResourceBlob.ReadInt32(46100) != 0;
            // 
            // dataColumn13
            // 
            this.dataColumn13.DataPropertyName = StringTable.Get(37423);
            this.dataColumn13.HeaderText = StringTable.Get(37423);
            this.dataColumn13.Name = StringTable.Get(37423);
            this.dataColumn13.ReadOnly = ResourceBlob.ReadInt32(46104) != 0;
            this.dataColumn13.Visible = ResourceBlob.ReadInt32(46108) != 0;
            // 
            // dataColumn14
            // 
            this.dataColumn14.DataPropertyName = StringTable.Get(43005);
            this.dataColumn14.HeaderText = StringTable.Get(43020);
            this.dataColumn14.Name = StringTable.Get(43005);
            this.dataColumn14.ReadOnly = ResourceBlob.ReadInt32(46112) != 0;
            this.dataColumn14.Visible = ResourceBlob.ReadInt32(46116) != 0;
            // 
            // recordColumn1
            // 
            this.recordColumn1.DataPropertyName = StringTable.Get(2219);
            this.recordColumn1.HeaderText = StringTable.Get(42570);
            this.recordColumn1.Name = StringTable.Get(42570);
            this.recordColumn1.ReadOnly = ResourceBlob.ReadInt32(46120) != 0;
            this.recordColumn1.Visible = ResourceBlob.ReadInt32(46124) != 0;
            // 
            // recordColumn2
            // 
            this.recordColumn2.DataPropertyName = StringTable.Get(1324);
            this.recordColumn2.HeaderText = StringTable.Get(42585);
            this.recordColumn2.Name = StringTable.Get(42585);
            this.recordColumn2.ReadOnly = ResourceBlob.ReadInt32(46128) != 0;
            this.recordColumn2.Visible = ResourceBlob.ReadInt32(46132) != 0;
            // 
            // recordColumn3
            // 
            this.recordColumn3.DataPropertyName = StringTable.Get(37235);
            this.recordColumn3.HeaderText = StringTable.Get(37235);
            this.recordColumn3.Name = StringTable.Get(42608);
            this.recordColumn3.ReadOnly = ResourceBlob.ReadInt32(46136) != 0;
            this.recordColumn3.Visible = ResourceBlob.ReadInt32(46140) != 0;
            // 
            // recordColumn4
            // 
            this.recordColumn4.DataPropertyName = StringTable.Get(20879);
            this.recordColumn4.HeaderText = StringTable.Get(20879);
            this.recordColumn4.Name = StringTable.Get(42663);
            this.recordColumn4.ReadOnly = ResourceBlob.ReadInt32(46144) != 0;
            this.recordColumn4.Visible = ResourceBlob.ReadInt32(46148) != 0;
            // 
            // recordColumn5
            // 
            this.recordColumn5.DataPropertyName = StringTable.Get(20839);
            this.recordColumn5.HeaderText = StringTable.Get(20839);
            this.recordColumn5.Name = StringTable.Get(42718);
            this.recordColumn5.ReadOnly = ResourceBlob.ReadInt32(46152) != 0;
            this.recordColumn5.Visible = ResourceBlob.ReadInt32(46156) != 0;
            // 
            // recordColumn6
            // 
            this.recordColumn6.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46160);
            this.recordColumn6.DataPropertyName = StringTable.Get(20858);
            this.recordColumn6.FillWeight = ResourceBlob.ReadSingle(46164);
            this.recordColumn6.HeaderText = StringTable.Get(20858);
            this.recordColumn6.MinimumWidth = ResourceBlob.ReadInt32(46168);
            this.recordColumn6.Name = StringTable.Get(42773);
            this.recordColumn6.ReadOnly = ResourceBlob.ReadInt32(46172) != 0;
            this.recordColumn6.Visible = ResourceBlob.ReadInt32(46176) != 0;
            // 
            // recordColumn7
            // 
            this.recordColumn7.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46180);
            this.recordColumn7.DataPropertyName = StringTable.Get(6693);
            this.recordColumn7.FillWeight = ResourceBlob.ReadSingle(46184);
            this.recordColumn7.HeaderText = StringTable.Get(6693);
            this.recordColumn7.MinimumWidth = ResourceBlob.ReadInt32(46188);
            this.recordColumn7.Name = StringTable.Get(40208);
            this.recordColumn7.ReadOnly = ResourceBlob.ReadInt32(46192) != 0;
            // 
            // recordColumn8
            // 
            this.recordColumn8.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46196);
            this.recordColumn8.DataPropertyName = StringTable.Get(37269);
            this.recordColumn8.FillWeight = ResourceBlob.ReadSingle(46200);
            this.recordColumn8.HeaderText = StringTable.Get(36953);
            this.recordColumn8.MinimumWidth = ResourceBlob.ReadInt32(46204);
            this.recordColumn8.Name = StringTable.Get(42828);
            this.recordColumn8.ReadOnly = ResourceBlob.ReadInt32(46208) != 0;
            // 
            // recordColumn9
            // 
            this.recordColumn9.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46212);
            this.recordColumn9.DataPropertyName = StringTable.Get(36833);
            this.recordColumn9.FillWeight = ResourceBlob.ReadSingle(46216);
            this.recordColumn9.HeaderText = StringTable.Get(6757);
            this.recordColumn9.MinimumWidth = ResourceBlob.ReadInt32(46220);
            this.recordColumn9.Name = StringTable.Get(42843);
            this.recordColumn9.ReadOnly = ResourceBlob.ReadInt32(46224) != 0;
            // 
            // recordColumn10
            // 
            this.recordColumn10.DataPropertyName = StringTable.Get(37311);
            this.recordColumn10.HeaderText = StringTable.Get(42854);
            this.recordColumn10.Name = StringTable.Get(42869);
            this.recordColumn10.ReadOnly = ResourceBlob.ReadInt32(46228) != 0;
            this.recordColumn10.Visible = ResourceBlob.ReadInt32(46232) != 0;
            // 
            // recordColumn11
            // 
            this.recordColumn11.DataPropertyName = StringTable.Get(37347);
            this.recordColumn11.HeaderText = StringTable.Get(42886);
            this.recordColumn11.Name = StringTable.Get(42901);
            this.recordColumn11.ReadOnly = ResourceBlob.ReadInt32(46236) != 0;
            this.recordColumn11.Visible = ResourceBlob.ReadInt32(46240) != 0;
            // 
            // recordColumn12
            // 
            this.recordColumn12.DataPropertyName = StringTable.Get(37383);
            this.recordColumn12.HeaderText = StringTable.Get(42918);
            this.recordColumn12.Name = StringTable.Get(42933);
            this.recordColumn12.ReadOnly = ResourceBlob.ReadInt32(46244) != 0;
            this.recordColumn12.Visible = ResourceBlob.ReadInt32(46248) != 0;
            // 
            // recordColumn13
            // 
            this.recordColumn13.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(46252);
            this.recordColumn13.DataPropertyName = StringTable.Get(37423);
            this.recordColumn13.FillWeight = ResourceBlob.ReadSingle(46256);
            this.recordColumn13.HeaderText = StringTable.Get(37423);
            this.recordColumn13.MinimumWidth = ResourceBlob.ReadInt32(46260);
            this.recordColumn13.Name = StringTable.Get(42950);
            this.recordColumn13.ReadOnly = ResourceBlob.ReadInt32(46264) != 0;
            this.recordColumn13.Visible = ResourceBlob.ReadInt32(46268) != 0;
            // 
            // recordColumn14
            // 
            this.recordColumn14.DataPropertyName = StringTable.Get(43005);
            this.recordColumn14.HeaderText = StringTable.Get(43020);
            this.recordColumn14.Name = StringTable.Get(43037);
            this.recordColumn14.ReadOnly = ResourceBlob.ReadInt32(46272) != 0;
            this.recordColumn14.Visible = ResourceBlob.ReadInt32(46276) != 0;
            // 
            // NICSFormUT
            // 
            this.AutoScaleDimensions = new SizeF(ResourceBlob.ReadSingle(46280), ResourceBlob.ReadSingle(46284));
            this.AutoScaleMode = (AutoScaleMode)ResourceBlob.ReadInt32(46288);
            this.ClientSize = new Size(ResourceBlob.ReadInt32(46292), ResourceBlob.ReadInt32(46296));
            this.Controls.Add(this.navigationPane);
            this.Controls.Add(this.browser);
            this.DoubleBuffered = ResourceBlob.ReadInt32(46300) != 0;
            this.Icon = (Icon)resources.GetObject(StringTable.Get(37477));
            this.Name = StringTable.Get(54905);
            SharedHolder097.Invoke(this, StringTable.Get(43261));
            this.Text = StringTable.Get(54926);
            this.Activated += new EventHandler(this.RefreshStatusLabel);
            this.Deactivate += new EventHandler(this.ClearGridsOnEvent);
            this.HelpRequested += new HelpEventHandler(this.HandleHelpRequested);
            this.pageContextMenu.ResumeLayout(ResourceBlob.ReadInt32(46304) != 0);
            this.gridMenu.ResumeLayout(ResourceBlob.ReadInt32(46308) != 0);
            this.navigationPane.ResumeLayout(ResourceBlob.ReadInt32(46312) != 0);
            this.navigationPanePanel.ResumeLayout(ResourceBlob.ReadInt32(46316) != 0);
            this.layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(46320) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.recordGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(ResourceBlob.ReadInt32(46324) != 0);
        }
    }
}

/*
 * Builds the form's controls and wires two grids, two context menus, a timer and a browser to
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
    {
        #region Designer
        /// <summary>
        /// Layout is suspended before properties are set and resumed at the end, so the controls
        /// are not laid out again after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NICSFormFL));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.navigationPane = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataGrid2 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.browserContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.browserMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.browserMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.browserMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browserMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.browserMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.reprintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshControl = new TelvoLio.Controls.TimerControl();
            this.navigationButton = new DevComponents.DotNetBar.ButtonItem();
            this.alertTimer = new System.Windows.Forms.Timer(this.components);
            this.browser = new System.Windows.Forms.WebBrowser();
            this.gridColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navigationPane.SuspendLayout();
            this.navigationPanePanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.browserContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationPane
            // 
            this.navigationPane.CanCollapse = ResourceBlob.ReadInt32(23012) != 0;
            this.navigationPane.Controls.Add(this.navigationPanePanel);
            this.navigationPane.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23016);
            this.navigationPane.ItemPaddingBottom = ResourceBlob.ReadInt32(23020);
            this.navigationPane.ItemPaddingTop = ResourceBlob.ReadInt32(23024);
            this.navigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navigationButton});
            this.navigationPane.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23036), ResourceBlob.ReadInt32(23040));
            this.navigationPane.Name = StringTable.Get(40786);
            this.navigationPane.NavigationBarHeight = ResourceBlob.ReadInt32(23044);
            this.navigationPane.Padding = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(23048));
            this.navigationPane.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23052), ResourceBlob.ReadInt32(23056));
            this.navigationPane.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(23060);
            this.navigationPane.TabIndex = ResourceBlob.ReadInt32(23064);
            // 
            // 
            // 
            this.navigationPane.TitlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(23068);
            this.navigationPane.TitlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPane.TitlePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23072);
            this.navigationPane.TitlePanel.Font = new System.Drawing.Font(StringTable.Get(40817), ResourceBlob.ReadSingle(23076), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23080), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23084), (byte)ResourceBlob.ReadInt32(23088));
            this.navigationPane.TitlePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23092), ResourceBlob.ReadInt32(23096));
            this.navigationPane.TitlePanel.Name = StringTable.Get(40830);
            this.navigationPane.TitlePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23100), ResourceBlob.ReadInt32(23104));
            this.navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23108);
            this.navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23112);
            this.navigationPane.TitlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceBlob.ReadInt32(23116);
            this.navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23120);
            this.navigationPane.TitlePanel.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)ResourceBlob.ReadInt32(23124);
            this.navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23128);
            this.navigationPane.TitlePanel.Style.GradientAngle = ResourceBlob.ReadInt32(23132);
            this.navigationPane.TitlePanel.Style.MarginLeft = ResourceBlob.ReadInt32(23136);
            this.navigationPane.TitlePanel.TabIndex = ResourceBlob.ReadInt32(23140);
            this.navigationPane.TitlePanel.Text = StringTable.Get(40851);
            // 
            // navigationPanePanel
            // 
            this.navigationPanePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(23144);
            this.navigationPanePanel.Controls.Add(this.layoutPanel);
            this.navigationPanePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPanePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23148);
            this.navigationPanePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23152), ResourceBlob.ReadInt32(23156));
            this.navigationPanePanel.Name = StringTable.Get(40886);
            this.navigationPanePanel.ParentItem = this.navigationButton;
            this.navigationPanePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23160), ResourceBlob.ReadInt32(23164));
            this.navigationPanePanel.Style.Alignment = (System.Drawing.StringAlignment)ResourceBlob.ReadInt32(23168);
            this.navigationPanePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23172);
            this.navigationPanePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23176);
            this.navigationPanePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(23180);
            this.navigationPanePanel.Style.GradientAngle = ResourceBlob.ReadInt32(23184);
            this.navigationPanePanel.TabIndex = ResourceBlob.ReadInt32(23188);
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceBlob.ReadInt32(23192);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(23196), ResourceBlob.ReadSingle(23200)));
            this.layoutPanel.Controls.Add(this.dataGrid2, ResourceBlob.ReadInt32(23204), ResourceBlob.ReadInt32(23208));
            this.layoutPanel.Controls.Add(this.dataGrid, ResourceBlob.ReadInt32(23212), ResourceBlob.ReadInt32(23216));
            this.layoutPanel.Controls.Add(this.refreshControl, ResourceBlob.ReadInt32(23220), ResourceBlob.ReadInt32(23224));
            this.layoutPanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23228);
            this.layoutPanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23232), ResourceBlob.ReadInt32(23236));
            this.layoutPanel.Name = StringTable.Get(38216);
            this.layoutPanel.RowCount = ResourceBlob.ReadInt32(23240);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(23244), ResourceBlob.ReadSingle(23248)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(23252), ResourceBlob.ReadSingle(23256)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(23260), ResourceBlob.ReadSingle(23264)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(23268), ResourceBlob.ReadSingle(23272)));
            this.layoutPanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23276), ResourceBlob.ReadInt32(23280));
            this.layoutPanel.TabIndex = ResourceBlob.ReadInt32(23284);
            // 
            // dataGrid2
            // 
            this.dataGrid2.AllowUserToAddRows = ResourceBlob.ReadInt32(23288) != 0;
            this.dataGrid2.AllowUserToDeleteRows = ResourceBlob.ReadInt32(23292) != 0;
            this.dataGrid2.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(23296), ResourceBlob.ReadInt32(23300), ResourceBlob.ReadInt32(23304));
            dataGridViewCellStyle1.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23308);
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23312), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23316), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23320), (byte)ResourceBlob.ReadInt32(23324));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23328);
            this.dataGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid2.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(23332);
            this.dataGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.dataGrid2.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23396);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23400), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23404), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23408), (byte)ResourceBlob.ReadInt32(23412));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23416);
            this.dataGrid2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid2.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23420);
            this.dataGrid2.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(23424) != 0;
            this.dataGrid2.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(23428), ResourceBlob.ReadInt32(23432), ResourceBlob.ReadInt32(23436));
            this.dataGrid2.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(23440) != 0;
            this.dataGrid2.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23444), ResourceBlob.ReadInt32(23448));
            this.dataGrid2.Name = StringTable.Get(40927);
            this.dataGrid2.ReadOnly = ResourceBlob.ReadInt32(23452) != 0;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23456);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23460), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23464), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23468), (byte)ResourceBlob.ReadInt32(23472));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23476);
            this.dataGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid2.RowHeadersVisible = ResourceBlob.ReadInt32(23480) != 0;
            this.dataGrid2.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(23484);
            this.dataGrid2.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(23488);
            this.dataGrid2.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23492), ResourceBlob.ReadInt32(23496));
            this.dataGrid2.TabIndex = ResourceBlob.ReadInt32(23500);
            this.dataGrid2.UseCustomBackgroundColor = ResourceBlob.ReadInt32(23504) != 0;
            this.dataGrid2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RefreshGrids);
            this.dataGrid2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridMenuItem1,
            this.gridMenuItem2,
            this.gridMenuItem3,
            this.gridMenuItem4,
            this.gridMenuSeparator1,
            this.gridMenuItem5,
            this.gridMenuSeparator2,
            this.gridMenuItem6,
            this.gridMenuItem7});
            this.gridContextMenu.Name = StringTable.Get(40974);
            this.gridContextMenu.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23548), ResourceBlob.ReadInt32(23552));
            this.gridContextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.StopAlertTimer);
            this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
            // 
            // gridMenuItem1
            // 
            this.gridMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41009))));
            this.gridMenuItem1.Name = StringTable.Get(41072);
            this.gridMenuItem1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23556), ResourceBlob.ReadInt32(23560));
            this.gridMenuItem1.Text = StringTable.Get(31210);
            this.gridMenuItem1.Click += new System.EventHandler(this.OnDateValidated);
            // 
            // gridMenuItem2
            // 
            this.gridMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41123))));
            this.gridMenuItem2.Name = StringTable.Get(41184);
            this.gridMenuItem2.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23564), ResourceBlob.ReadInt32(23568));
            this.gridMenuItem2.Text = StringTable.Get(25438);
            this.gridMenuItem2.Click += new System.EventHandler(this.HandleProceedClick);
            // 
            // gridMenuItem3
            // 
            this.gridMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41233))));
            this.gridMenuItem3.Name = StringTable.Get(41300);
            this.gridMenuItem3.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23572), ResourceBlob.ReadInt32(23576));
            this.gridMenuItem3.Text = StringTable.Get(41355);
            this.gridMenuItem3.Click += new System.EventHandler(this.ValidateProceedDate);
            // 
            // gridMenuItem4
            // 
            this.gridMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41374))));
            this.gridMenuItem4.Name = StringTable.Get(41443);
            this.gridMenuItem4.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23580), ResourceBlob.ReadInt32(23584));
            this.gridMenuItem4.Text = StringTable.Get(41500);
            this.gridMenuItem4.Visible = ResourceBlob.ReadInt32(23588) != 0;
            this.gridMenuItem4.Click += new System.EventHandler(this.AdjustProceedDates);
            // 
            // gridMenuSeparator1
            // 
            this.gridMenuSeparator1.Name = StringTable.Get(36200);
            this.gridMenuSeparator1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23592), ResourceBlob.ReadInt32(23596));
            // 
            // gridMenuItem5
            // 
            this.gridMenuItem5.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41543))));
            this.gridMenuItem5.Name = StringTable.Get(41608);
            this.gridMenuItem5.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23600), ResourceBlob.ReadInt32(23604));
            this.gridMenuItem5.Text = StringTable.Get(35983);
            this.gridMenuItem5.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // gridMenuSeparator2
            // 
            this.gridMenuSeparator2.Name = StringTable.Get(36002);
            this.gridMenuSeparator2.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23608), ResourceBlob.ReadInt32(23612));
            // 
            // gridMenuItem6
            // 
            this.gridMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41661))));
            this.gridMenuItem6.Name = StringTable.Get(41728);
            this.gridMenuItem6.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23616), ResourceBlob.ReadInt32(23620));
            this.gridMenuItem6.Text = StringTable.Get(41783);
            this.gridMenuItem6.Visible = ResourceBlob.ReadInt32(23624) != 0;
            this.gridMenuItem6.Click += new System.EventHandler(this.OnValidateClicked);
            // 
            // gridMenuItem7
            // 
            this.gridMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(41820))));
            this.gridMenuItem7.Name = StringTable.Get(41893);
            this.gridMenuItem7.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23628), ResourceBlob.ReadInt32(23632));
            this.gridMenuItem7.Text = StringTable.Get(41954);
            this.gridMenuItem7.Click += new System.EventHandler(this.OnDeleteClicked);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(23636) != 0;
            this.dataGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(23640) != 0;
            this.dataGrid.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(23644), ResourceBlob.ReadInt32(23648), ResourceBlob.ReadInt32(23652));
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23656);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23660), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23664), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23668), (byte)ResourceBlob.ReadInt32(23672));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23676);
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(23680);
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28});
            this.dataGrid.ContextMenuStrip = this.browserContextMenu;
            dataGridViewCellStyle5.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23744);
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23748), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23752), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23756), (byte)ResourceBlob.ReadInt32(23760));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23764);
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(23768);
            this.dataGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(23772) != 0;
            this.dataGrid.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(23776), ResourceBlob.ReadInt32(23780), ResourceBlob.ReadInt32(23784));
            this.dataGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(23788) != 0;
            this.dataGrid.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(23792), ResourceBlob.ReadInt32(23796));
            this.dataGrid.Name = StringTable.Get(41995);
            this.dataGrid.ReadOnly = ResourceBlob.ReadInt32(23800) != 0;
            dataGridViewCellStyle6.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(23804);
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(23808), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(23812), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(23816), (byte)ResourceBlob.ReadInt32(23820));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(23824);
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGrid.RowHeadersVisible = ResourceBlob.ReadInt32(23828) != 0;
            this.dataGrid.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(23832);
            this.dataGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(23836);
            this.dataGrid.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23840), ResourceBlob.ReadInt32(23844));
            this.dataGrid.TabIndex = ResourceBlob.ReadInt32(23848);
            this.dataGrid.UseCustomBackgroundColor = ResourceBlob.ReadInt32(23852) != 0;
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnRecordsGridCellFormatting);
            this.dataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RefreshGrids);
            this.dataGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnRecordsGridMouseDown);
            // 
            // browserContextMenu
            // 
            this.browserContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browserMenuItem1,
            this.browserMenuItem2,
            this.browserMenuItem3,
            this.toolMenuItem3,
            this.previewMenuItem,
            this.browserMenuSeparator1,
            this.browserMenuItem4,
            this.toolMenuSeparator1,
            this.reprintMenuItem,
            this.toolMenuItem1});
            this.browserContextMenu.Name = StringTable.Get(40974);
            this.browserContextMenu.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23900), ResourceBlob.ReadInt32(23904));
            this.browserContextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.OnDropDownClosing);
            this.browserContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            // 
            // browserMenuItem1
            // 
            this.browserMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35486))));
            this.browserMenuItem1.Name = StringTable.Get(35547);
            this.browserMenuItem1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23908), ResourceBlob.ReadInt32(23912));
            this.browserMenuItem1.Text = StringTable.Get(31210);
            this.browserMenuItem1.Click += new System.EventHandler(this.OnSaveForm4473);
            // 
            // browserMenuItem2
            // 
            this.browserMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(42038))));
            this.browserMenuItem2.Name = StringTable.Get(42099);
            this.browserMenuItem2.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23916), ResourceBlob.ReadInt32(23920));
            this.browserMenuItem2.Text = StringTable.Get(38720);
            this.browserMenuItem2.Click += new System.EventHandler(this.OnSendForm4473);
            // 
            // browserMenuItem3
            // 
            this.browserMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35596))));
            this.browserMenuItem3.Name = StringTable.Get(35655);
            this.browserMenuItem3.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23924), ResourceBlob.ReadInt32(23928));
            this.browserMenuItem3.Text = StringTable.Get(25438);
            this.browserMenuItem3.Click += new System.EventHandler(this.ProcessSelectedRow);
            // 
            // toolMenuItem3
            // 
            this.toolMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(42148))));
            this.toolMenuItem3.Name = StringTable.Get(42213);
            this.toolMenuItem3.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23932), ResourceBlob.ReadInt32(23936));
            this.toolMenuItem3.Text = StringTable.Get(41355);
            this.toolMenuItem3.Click += new System.EventHandler(this.ValidateEntryClick);
            // 
            // previewMenuItem
            // 
            this.previewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35702))));
            this.previewMenuItem.Name = StringTable.Get(35769);
            this.previewMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23940), ResourceBlob.ReadInt32(23944));
            this.previewMenuItem.Text = StringTable.Get(41500);
            this.previewMenuItem.Visible = ResourceBlob.ReadInt32(23948) != 0;
            this.previewMenuItem.Click += new System.EventHandler(this.ComputeLastDateClick);
            // 
            // browserMenuSeparator1
            // 
            this.browserMenuSeparator1.Name = StringTable.Get(42266);
            this.browserMenuSeparator1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23952), ResourceBlob.ReadInt32(23956));
            // 
            // browserMenuItem4
            // 
            this.browserMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35869))));
            this.browserMenuItem4.Name = StringTable.Get(35932);
            this.browserMenuItem4.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23960), ResourceBlob.ReadInt32(23964));
            this.browserMenuItem4.Text = StringTable.Get(35983);
            this.browserMenuItem4.Click += new System.EventHandler(this.SaveRecordClick);
            // 
            // toolMenuSeparator1
            // 
            this.toolMenuSeparator1.Name = StringTable.Get(42305);
            this.toolMenuSeparator1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23968), ResourceBlob.ReadInt32(23972));
            // 
            // reprintMenuItem
            // 
            this.reprintMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(46295))));
            this.reprintMenuItem.Name = StringTable.Get(46372);
            this.reprintMenuItem.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23976), ResourceBlob.ReadInt32(23980));
            this.reprintMenuItem.Text = StringTable.Get(41783);
            this.reprintMenuItem.Visible = ResourceBlob.ReadInt32(23984) != 0;
            this.reprintMenuItem.Click += new System.EventHandler(this.OnTransferDateChanged);
            // 
            // toolMenuItem1
            // 
            this.toolMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(36239))));
            this.toolMenuItem1.Name = StringTable.Get(36322);
            this.toolMenuItem1.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(23988), ResourceBlob.ReadInt32(23992));
            this.toolMenuItem1.Text = StringTable.Get(41954);
            this.toolMenuItem1.Click += new System.EventHandler(this.ValidateRecordClick);
            // 
            // refreshControl
            // 
            this.refreshControl.BorderStyle = (System.Windows.Forms.BorderStyle)ResourceBlob.ReadInt32(23996);
            this.refreshControl.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(24000);
            this.refreshControl.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(24008), ResourceBlob.ReadInt32(24012));
            this.refreshControl.Name = StringTable.Get(42344);
            this.refreshControl.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(24020), ResourceBlob.ReadInt32(24024));
            this.refreshControl.TabIndex = ResourceBlob.ReadInt32(24028);
            // 
            // navigationButton
            // 
            this.navigationButton.Checked = ResourceBlob.ReadInt32(24036) != 0;
            this.navigationButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(42383))));
            this.navigationButton.ImageFixedSize = new System.Drawing.Size(ResourceBlob.ReadInt32(24040), ResourceBlob.ReadInt32(24044));
            this.navigationButton.Name = StringTable.Get(42418);
            this.navigationButton.OptionGroup = StringTable.Get(42441);
            this.navigationButton.Text = StringTable.Get(40851);
            // 
            // alertTimer
            // 
            this.alertTimer.Interval = ResourceBlob.ReadInt32(24048);
            this.alertTimer.Tick += new System.EventHandler(this.RefreshGrids);
            // 
            // browser
            // 
            this.browser.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(24052);
            this.browser.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(24056), ResourceBlob.ReadInt32(24060));
            this.browser.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(24064));
            this.browser.MinimumSize = new System.Drawing.Size(ResourceBlob.ReadInt32(24068), ResourceBlob.ReadInt32(24072));
            this.browser.Name = StringTable.Get(42454);
            this.browser.ScriptErrorsSuppressed = ResourceBlob.ReadInt32(24076) != 0;
            this.browser.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(24080), ResourceBlob.ReadInt32(24084));
            this.browser.TabIndex = ResourceBlob.ReadInt32(24088);
            this.browser.Url = new System.Uri(StringTable.Get(46437), (System.UriKind)ResourceBlob.ReadInt32(24092));
            // 
            // gridColumn15
            // 
            this.gridColumn15.DataPropertyName = StringTable.Get(2219);
            this.gridColumn15.HeaderText = StringTable.Get(2219);
            this.gridColumn15.Name = StringTable.Get(43054);
            this.gridColumn15.ReadOnly = ResourceBlob.ReadInt32(24096) != 0;
            this.gridColumn15.Visible = ResourceBlob.ReadInt32(24100) != 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.DataPropertyName = StringTable.Get(1324);
            this.gridColumn16.HeaderText = StringTable.Get(1324);
            this.gridColumn16.Name = StringTable.Get(43069);
            this.gridColumn16.ReadOnly = ResourceBlob.ReadInt32(24104) != 0;
            this.gridColumn16.Visible = ResourceBlob.ReadInt32(24108) != 0;
            // 
            // gridColumn17
            // 
            this.gridColumn17.DataPropertyName = StringTable.Get(37235);
            this.gridColumn17.HeaderText = StringTable.Get(37235);
            this.gridColumn17.Name = StringTable.Get(43084);
            this.gridColumn17.ReadOnly = ResourceBlob.ReadInt32(24112) != 0;
            this.gridColumn17.Visible = ResourceBlob.ReadInt32(24116) != 0;
            // 
            // gridColumn18
            // 
            this.gridColumn18.DataPropertyName = StringTable.Get(20879);
            this.gridColumn18.HeaderText = StringTable.Get(20879);
            this.gridColumn18.Name = StringTable.Get(43099);
            this.gridColumn18.ReadOnly = ResourceBlob.ReadInt32(24120) != 0;
            this.gridColumn18.Visible = ResourceBlob.ReadInt32(24124) != 0;
            // 
            // gridColumn19
            // 
            this.gridColumn19.DataPropertyName = StringTable.Get(20839);
            this.gridColumn19.HeaderText = StringTable.Get(20839);
            this.gridColumn19.Name = StringTable.Get(43114);
            this.gridColumn19.ReadOnly = ResourceBlob.ReadInt32(24128) != 0;
            this.gridColumn19.Visible = ResourceBlob.ReadInt32(24132) != 0;
            // 
            // gridColumn20
            // 
            this.gridColumn20.DataPropertyName = StringTable.Get(20858);
            this.gridColumn20.HeaderText = StringTable.Get(20858);
            this.gridColumn20.Name = StringTable.Get(43129);
            this.gridColumn20.ReadOnly = ResourceBlob.ReadInt32(24136) != 0;
            this.gridColumn20.Visible = ResourceBlob.ReadInt32(24140) != 0;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24144);
            this.gridColumn21.DataPropertyName = StringTable.Get(6693);
            this.gridColumn21.FillWeight = ResourceBlob.ReadSingle(24148);
            this.gridColumn21.HeaderText = StringTable.Get(21452);
            this.gridColumn21.MinimumWidth = ResourceBlob.ReadInt32(24152);
            this.gridColumn21.Name = StringTable.Get(6693);
            this.gridColumn21.ReadOnly = ResourceBlob.ReadInt32(24156) != 0;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24160);
            this.gridColumn22.DataPropertyName = StringTable.Get(37269);
            this.gridColumn22.FillWeight = ResourceBlob.ReadSingle(24164);
            this.gridColumn22.HeaderText = StringTable.Get(36953);
            this.gridColumn22.MinimumWidth = ResourceBlob.ReadInt32(24168);
            this.gridColumn22.Name = StringTable.Get(43144);
            this.gridColumn22.ReadOnly = ResourceBlob.ReadInt32(24172) != 0;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24176);
            this.gridColumn23.DataPropertyName = StringTable.Get(36833);
            this.gridColumn23.FillWeight = ResourceBlob.ReadSingle(24180);
            this.gridColumn23.HeaderText = StringTable.Get(6757);
            this.gridColumn23.MinimumWidth = ResourceBlob.ReadInt32(24184);
            this.gridColumn23.Name = StringTable.Get(43159);
            this.gridColumn23.ReadOnly = ResourceBlob.ReadInt32(24188) != 0;
            // 
            // gridColumn24
            // 
            this.gridColumn24.DataPropertyName = StringTable.Get(37311);
            this.gridColumn24.HeaderText = StringTable.Get(37311);
            this.gridColumn24.Name = StringTable.Get(43174);
            this.gridColumn24.ReadOnly = ResourceBlob.ReadInt32(24192) != 0;
            this.gridColumn24.Visible = ResourceBlob.ReadInt32(24196) != 0;
            // 
            // gridColumn25
            // 
            this.gridColumn25.DataPropertyName = StringTable.Get(37347);
            this.gridColumn25.HeaderText = StringTable.Get(37347);
            this.gridColumn25.Name = StringTable.Get(43189);
            this.gridColumn25.ReadOnly = ResourceBlob.ReadInt32(24200) != 0;
            this.gridColumn25.Visible = ResourceBlob.ReadInt32(24204) != 0;
            // 
            // gridColumn26
            // 
            this.gridColumn26.DataPropertyName = StringTable.Get(37383);
            this.gridColumn26.HeaderText = StringTable.Get(37383);
            this.gridColumn26.Name = StringTable.Get(43206);
            this.gridColumn26.ReadOnly = ResourceBlob.ReadInt32(24208) != 0;
            this.gridColumn26.Visible = ResourceBlob.ReadInt32(24212) != 0;
            // 
            // gridColumn27
            // 
            this.gridColumn27.DataPropertyName = StringTable.Get(37423);
            this.gridColumn27.HeaderText = StringTable.Get(37423);
            this.gridColumn27.Name = StringTable.Get(43223);
            this.gridColumn27.ReadOnly = ResourceBlob.ReadInt32(24216) != 0;
            this.gridColumn27.Visible = ResourceBlob.ReadInt32(24220) != 0;
            // 
            // gridColumn28
            // 
            this.gridColumn28.DataPropertyName = StringTable.Get(43005);
            this.gridColumn28.HeaderText = StringTable.Get(43020);
            this.gridColumn28.Name = StringTable.Get(43005);
            this.gridColumn28.ReadOnly = ResourceBlob.ReadInt32(24224) != 0;
            this.gridColumn28.Visible = ResourceBlob.ReadInt32(24228) != 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.DataPropertyName = StringTable.Get(2219);
            this.gridColumn1.HeaderText = StringTable.Get(42570);
            this.gridColumn1.Name = StringTable.Get(42570);
            this.gridColumn1.ReadOnly = ResourceBlob.ReadInt32(24232) != 0;
            this.gridColumn1.Visible = ResourceBlob.ReadInt32(24236) != 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.DataPropertyName = StringTable.Get(1324);
            this.gridColumn2.HeaderText = StringTable.Get(42585);
            this.gridColumn2.Name = StringTable.Get(42585);
            this.gridColumn2.ReadOnly = ResourceBlob.ReadInt32(24240) != 0;
            this.gridColumn2.Visible = ResourceBlob.ReadInt32(24244) != 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.DataPropertyName = StringTable.Get(37235);
            this.gridColumn3.HeaderText = StringTable.Get(37235);
            this.gridColumn3.Name = StringTable.Get(42608);
            this.gridColumn3.ReadOnly = ResourceBlob.ReadInt32(24248) != 0;
            this.gridColumn3.Visible = ResourceBlob.ReadInt32(24252) != 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.DataPropertyName = StringTable.Get(20879);
            this.gridColumn4.HeaderText = StringTable.Get(20879);
            this.gridColumn4.Name = StringTable.Get(42663);
            this.gridColumn4.ReadOnly = ResourceBlob.ReadInt32(24256) != 0;
            this.gridColumn4.Visible = ResourceBlob.ReadInt32(24260) != 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.DataPropertyName = StringTable.Get(20839);
            this.gridColumn5.HeaderText = StringTable.Get(20839);
            this.gridColumn5.Name = StringTable.Get(42718);
            this.gridColumn5.ReadOnly = ResourceBlob.ReadInt32(24264) != 0;
            this.gridColumn5.Visible = ResourceBlob.ReadInt32(24268) != 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.DataPropertyName = StringTable.Get(20858);
            this.gridColumn6.HeaderText = StringTable.Get(20858);
            this.gridColumn6.Name = StringTable.Get(42773);
            this.gridColumn6.ReadOnly = ResourceBlob.ReadInt32(24272) != 0;
            this.gridColumn6.Visible = ResourceBlob.ReadInt32(24276) != 0;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24280);
            this.gridColumn7.DataPropertyName = StringTable.Get(6693);
            this.gridColumn7.FillWeight = ResourceBlob.ReadSingle(24284);
            this.gridColumn7.HeaderText = StringTable.Get(6693);
            this.gridColumn7.MinimumWidth = ResourceBlob.ReadInt32(24288);
            this.gridColumn7.Name = StringTable.Get(40208);
            this.gridColumn7.ReadOnly = ResourceBlob.ReadInt32(24292) != 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24296);
            this.gridColumn8.DataPropertyName = StringTable.Get(37269);
            this.gridColumn8.FillWeight = ResourceBlob.ReadSingle(24300);
            this.gridColumn8.HeaderText = StringTable.Get(36953);
            this.gridColumn8.MinimumWidth = ResourceBlob.ReadInt32(24304);
            this.gridColumn8.Name = StringTable.Get(42828);
            this.gridColumn8.ReadOnly = ResourceBlob.ReadInt32(24308) != 0;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(24312);
            this.gridColumn9.DataPropertyName = StringTable.Get(36833);
            this.gridColumn9.FillWeight = ResourceBlob.ReadSingle(24316);
            this.gridColumn9.HeaderText = StringTable.Get(6757);
            this.gridColumn9.MinimumWidth = ResourceBlob.ReadInt32(24320);
            this.gridColumn9.Name = StringTable.Get(42843);
            this.gridColumn9.ReadOnly = ResourceBlob.ReadInt32(24324) != 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.DataPropertyName = StringTable.Get(37311);
            this.gridColumn10.HeaderText = StringTable.Get(42854);
            this.gridColumn10.Name = StringTable.Get(42869);
            this.gridColumn10.ReadOnly = ResourceBlob.ReadInt32(24328) != 0;
            this.gridColumn10.Visible = ResourceBlob.ReadInt32(24332) != 0;
            // 
            // gridColumn11
            // 
            this.gridColumn11.DataPropertyName = StringTable.Get(37347);
            this.gridColumn11.HeaderText = StringTable.Get(42886);
            this.gridColumn11.Name = StringTable.Get(42901);
            this.gridColumn11.ReadOnly = ResourceBlob.ReadInt32(24336) != 0;
            this.gridColumn11.Visible = ResourceBlob.ReadInt32(24340) != 0;
            // 
            // gridColumn12
            // 
            this.gridColumn12.DataPropertyName = StringTable.Get(37383);
            this.gridColumn12.HeaderText = StringTable.Get(42918);
            this.gridColumn12.Name = StringTable.Get(42933);
            this.gridColumn12.ReadOnly = ResourceBlob.ReadInt32(24344) != 0;
            this.gridColumn12.Visible = ResourceBlob.ReadInt32(24348) != 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.DataPropertyName = StringTable.Get(37423);
            this.gridColumn13.HeaderText = StringTable.Get(37423);
            this.gridColumn13.Name = StringTable.Get(42950);
            this.gridColumn13.ReadOnly = ResourceBlob.ReadInt32(24352) != 0;
            this.gridColumn13.Visible = ResourceBlob.ReadInt32(24356) != 0;
            // 
            // gridColumn14
            // 
            this.gridColumn14.DataPropertyName = StringTable.Get(43005);
            this.gridColumn14.HeaderText = StringTable.Get(43020);
            this.gridColumn14.Name = StringTable.Get(43037);
            this.gridColumn14.ReadOnly = ResourceBlob.ReadInt32(24360) != 0;
            this.gridColumn14.Visible = ResourceBlob.ReadInt32(24364) != 0;
            // 
            // NICSFormFL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ResourceBlob.ReadSingle(24368), ResourceBlob.ReadSingle(24372));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceBlob.ReadInt32(24376);
            this.ClientSize = new System.Drawing.Size(ResourceBlob.ReadInt32(24380), ResourceBlob.ReadInt32(24384));
            this.Controls.Add(this.browser);
            this.Controls.Add(this.navigationPane);
            this.DoubleBuffered = ResourceBlob.ReadInt32(24388) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(37477))));
            this.Name = StringTable.Get(46494);
            this.Tag = StringTable.Get(43261);
            this.Text = StringTable.Get(46515);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReleaseBrowserOnClose);
            this.Load += new System.EventHandler(this.NICSFormFL_Load);
            this.Shown += new System.EventHandler(this.RefreshGrids2);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.navigationPane.ResumeLayout(ResourceBlob.ReadInt32(24392) != 0);
            this.navigationPanePanel.ResumeLayout(ResourceBlob.ReadInt32(24396) != 0);
            this.layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(24400) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            this.gridContextMenu.ResumeLayout(ResourceBlob.ReadInt32(24404) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.browserContextMenu.ResumeLayout(ResourceBlob.ReadInt32(24408) != 0);
            this.ResumeLayout(ResourceBlob.ReadInt32(24412) != 0);

        }
        #endregion
    }
}

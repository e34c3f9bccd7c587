/*
 * Builds the form's controls: two grids with their own context menus, a help browser and a timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormIL : OfficeForm
    {
        /// <summary>
        /// Layout stays suspended until every control is set up, so the form lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NICSFormIL));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.navigationPane = new NavigationPane();
            this.navigationPanePanel = new NavigationPanePanel();
            this.layoutPanel = new TableLayoutPanel();
            this.dataGrid = new DataGridViewX();
            this.gridMenu = new ContextMenuStrip(this.components);
            this.menuItemCopy = new ToolStripMenuItem();
            this.menuItemSelectAll = new ToolStripMenuItem();
            this.menuItemDelete = new ToolStripMenuItem();
            this.menuItemFilter = new ToolStripMenuItem();
            this.separator1 = new ToolStripSeparator();
            this.menuItemExport = new ToolStripMenuItem();
            this.separator2 = new ToolStripSeparator();
            this.menuItemRemove = new ToolStripMenuItem();
            this.menuItemPrint = new ToolStripMenuItem();
            this.dataGridView = new DataGridViewX();
            this.timerMenu = new ContextMenuStrip(this.components);
            this.viewItem = new ToolStripMenuItem();
            this.deleteItem = new ToolStripMenuItem();
            this.editItem = new ToolStripMenuItem();
            this.submitItem = new ToolStripMenuItem();
            this.verifyItem = new ToolStripMenuItem();
            this.separator3 = new ToolStripSeparator();
            this.printItem = new ToolStripMenuItem();
            this.separator4 = new ToolStripSeparator();
            this.attachItem = new ToolStripMenuItem();
            this.exportItem = new ToolStripMenuItem();
            this.refreshControl = SingletonHolder822.Invoke();
            this.navigationButton = new ButtonItem();
            this.helpBrowser = new WebBrowser();
            this.idleTimer = new System.Windows.Forms.Timer(this.components);
            this.column1 = new DataGridViewTextBoxColumn();
            this.column2 = new DataGridViewTextBoxColumn();
            this.column3 = new DataGridViewTextBoxColumn();
            this.column4 = new DataGridViewTextBoxColumn();
            this.column5 = new DataGridViewTextBoxColumn();
            this.column6 = new DataGridViewTextBoxColumn();
            this.column7 = new DataGridViewTextBoxColumn();
            this.column8 = new DataGridViewTextBoxColumn();
            this.column9 = new DataGridViewTextBoxColumn();
            this.column10 = new DataGridViewTextBoxColumn();
            this.column11 = new DataGridViewTextBoxColumn();
            this.column12 = new DataGridViewTextBoxColumn();
            this.column13 = new DataGridViewTextBoxColumn();
            this.column14 = new DataGridViewTextBoxColumn();
            this.column15 = new DataGridViewTextBoxColumn();
            this.column16 = new DataGridViewTextBoxColumn();
            this.column17 = new DataGridViewTextBoxColumn();
            this.column18 = new DataGridViewTextBoxColumn();
            this.column19 = new DataGridViewTextBoxColumn();
            this.column20 = new DataGridViewTextBoxColumn();
            this.column21 = new DataGridViewTextBoxColumn();
            this.column22 = new DataGridViewTextBoxColumn();
            this.column23 = new DataGridViewTextBoxColumn();
            this.column24 = new DataGridViewTextBoxColumn();
            this.column25 = new DataGridViewTextBoxColumn();
            this.column26 = new DataGridViewTextBoxColumn();
            this.column27 = new DataGridViewTextBoxColumn();
            this.column28 = new DataGridViewTextBoxColumn();
            this.column29 = new DataGridViewTextBoxColumn();
            this.column30 = new DataGridViewTextBoxColumn();
            this.column31 = new DataGridViewTextBoxColumn();
            this.column32 = new DataGridViewTextBoxColumn();
            this.column33 = new DataGridViewTextBoxColumn();
            this.column34 = new DataGridViewTextBoxColumn();
            this.column35 = new DataGridViewTextBoxColumn();
            this.column36 = new DataGridViewTextBoxColumn();
            this.column37 = new DataGridViewTextBoxColumn();
            this.column38 = new DataGridViewTextBoxColumn();
            this.column39 = new DataGridViewTextBoxColumn();
            this.column40 = new DataGridViewTextBoxColumn();
            this.column41 = new DataGridViewTextBoxColumn();
            this.column42 = new DataGridViewTextBoxColumn();
            this.column43 = new DataGridViewTextBoxColumn();
            this.column44 = new DataGridViewTextBoxColumn();
            this.column45 = new DataGridViewTextBoxColumn();
            this.column46 = new DataGridViewTextBoxColumn();
            this.column47 = new DataGridViewTextBoxColumn();
            this.column48 = new DataGridViewTextBoxColumn();
            this.column49 = new DataGridViewTextBoxColumn();
            this.navigationPane.SuspendLayout();
            this.navigationPanePanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            ((ISupportInitialize)this.dataGrid).BeginInit();
            this.gridMenu.SuspendLayout();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.timerMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationPane
            // 
            this.navigationPane.CanCollapse = ResourceBlob.ReadInt32(27312) != 0;
            this.navigationPane.Controls.Add(this.navigationPanePanel);
            this.navigationPane.Dock = (DockStyle)ResourceBlob.ReadInt32(27316);
            this.navigationPane.ItemPaddingBottom = ResourceBlob.ReadInt32(27320);
            this.navigationPane.ItemPaddingTop = ResourceBlob.ReadInt32(27324);
            this.navigationPane.Items.AddRange(new BaseItem[] { this.navigationButton });
            this.navigationPane.Location = new Point(ResourceBlob.ReadInt32(27336), ResourceBlob.ReadInt32(27340));
            this.navigationPane.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40786);
            this.navigationPane.NavigationBarHeight = ResourceBlob.ReadInt32(27344);
            this.navigationPane.Padding = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(27348));
            this.navigationPane.Size = new Size(ResourceBlob.ReadInt32(27352), ResourceBlob.ReadInt32(27356));
            this.navigationPane.Style = (eDotNetBarStyle)ResourceBlob.ReadInt32(27360);
            this.navigationPane.TabIndex = ResourceBlob.ReadInt32(27364);
            this.navigationPane.TitlePanel.ColorSchemeStyle = (eDotNetBarStyle)ResourceBlob.ReadInt32(27368);
            this.navigationPane.TitlePanel.DisabledBackColor = Color.Empty;
            this.navigationPane.TitlePanel.Dock = (DockStyle)ResourceBlob.ReadInt32(27372);
            this.navigationPane.TitlePanel.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(40817), ResourceBlob.ReadSingle(27376), (FontStyle)ResourceBlob.ReadInt32(27380), (GraphicsUnit)ResourceBlob.ReadInt32(27384), (byte)ResourceBlob.ReadInt32(27388));
            this.navigationPane.TitlePanel.Location = new Point(ResourceBlob.ReadInt32(27392), ResourceBlob.ReadInt32(27396));
            this.navigationPane.TitlePanel.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40830);
            this.navigationPane.TitlePanel.Size = new Size(ResourceBlob.ReadInt32(27400), ResourceBlob.ReadInt32(27404));
            this.navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27408);
            this.navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27412);
            this.navigationPane.TitlePanel.Style.Border = (eBorderType)ResourceBlob.ReadInt32(27416);
            this.navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27420);
            this.navigationPane.TitlePanel.Style.BorderSide = (eBorderSide)ResourceBlob.ReadInt32(27424);
            this.navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27428);
            this.navigationPane.TitlePanel.Style.GradientAngle = ResourceBlob.ReadInt32(27432);
            this.navigationPane.TitlePanel.Style.MarginLeft = ResourceBlob.ReadInt32(27436);
            this.navigationPane.TitlePanel.TabIndex = ResourceBlob.ReadInt32(27440);
            this.navigationPane.TitlePanel.Text = StringTable.c91d0ede15ef4de54857698266b505e02(40851);
            // 
            // navigationPanePanel
            // 
            this.navigationPanePanel.ColorSchemeStyle = (eDotNetBarStyle)ResourceBlob.ReadInt32(27444);
            this.navigationPanePanel.Controls.Add(this.layoutPanel);
            this.navigationPanePanel.DisabledBackColor = Color.Empty;
            this.navigationPanePanel.Dock = (DockStyle)ResourceBlob.ReadInt32(27448);
            this.navigationPanePanel.Location = new Point(ResourceBlob.ReadInt32(27452), ResourceBlob.ReadInt32(27456));
            this.navigationPanePanel.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40886);
            this.navigationPanePanel.ParentItem = this.navigationButton;
            this.navigationPanePanel.Size = new Size(ResourceBlob.ReadInt32(27460), ResourceBlob.ReadInt32(27464));
            this.navigationPanePanel.Style.Alignment = (StringAlignment)ResourceBlob.ReadInt32(27468);
            this.navigationPanePanel.Style.BackColor1.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27472);
            this.navigationPanePanel.Style.BorderColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27476);
            this.navigationPanePanel.Style.ForeColor.ColorSchemePart = (eColorSchemePart)ResourceBlob.ReadInt32(27480);
            this.navigationPanePanel.Style.GradientAngle = ResourceBlob.ReadInt32(27484);
            this.navigationPanePanel.TabIndex = ResourceBlob.ReadInt32(27488);
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceBlob.ReadInt32(27492);
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle((SizeType)ResourceBlob.ReadInt32(27496), ResourceBlob.ReadSingle(27500)));
            this.layoutPanel.Controls.Add(this.dataGrid, ResourceBlob.ReadInt32(27504), ResourceBlob.ReadInt32(27508));
            this.layoutPanel.Controls.Add(this.dataGridView, ResourceBlob.ReadInt32(27512), ResourceBlob.ReadInt32(27516));
            this.layoutPanel.Controls.Add(this.refreshControl, ResourceBlob.ReadInt32(27520), ResourceBlob.ReadInt32(27524));
            this.layoutPanel.Dock = (DockStyle)ResourceBlob.ReadInt32(27528);
            this.layoutPanel.Location = new Point(ResourceBlob.ReadInt32(27532), ResourceBlob.ReadInt32(27536));
            this.layoutPanel.Name = StringTable.c91d0ede15ef4de54857698266b505e02(38216);
            this.layoutPanel.RowCount = ResourceBlob.ReadInt32(27540);
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(27544), ResourceBlob.ReadSingle(27548)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(27552), ResourceBlob.ReadSingle(27556)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(27560), ResourceBlob.ReadSingle(27564)));
            this.layoutPanel.RowStyles.Add(new RowStyle((SizeType)ResourceBlob.ReadInt32(27568), ResourceBlob.ReadSingle(27572)));
            this.layoutPanel.Size = new Size(ResourceBlob.ReadInt32(27576), ResourceBlob.ReadInt32(27580));
            this.layoutPanel.TabIndex = ResourceBlob.ReadInt32(27584);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = ResourceBlob.ReadInt32(27588) != 0;
            this.dataGrid.AllowUserToDeleteRows = ResourceBlob.ReadInt32(27592) != 0;
            this.dataGrid.BackgroundColor = Color.FromArgb(ResourceBlob.ReadInt32(27596), ResourceBlob.ReadInt32(27600), ResourceBlob.ReadInt32(27604));
            dataGridViewCellStyle1.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(27608);
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(27612), (FontStyle)ResourceBlob.ReadInt32(27616), (GraphicsUnit)ResourceBlob.ReadInt32(27620), (byte)ResourceBlob.ReadInt32(27624));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(27628);
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(27632);
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.column36,
                this.column37,
                this.column38,
                this.column39,
                this.column40,
                this.column41,
                this.column42,
                this.column43,
                this.column44,
                this.column45,
                this.column46,
                this.column47,
                this.column48,
                this.column49});
            this.dataGrid.ContextMenuStrip = this.gridMenu;
            dataGridViewCellStyle2.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(27696);
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(27700), (FontStyle)ResourceBlob.ReadInt32(27704), (GraphicsUnit)ResourceBlob.ReadInt32(27708), (byte)ResourceBlob.ReadInt32(27712));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(27716);
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid.Dock = (DockStyle)ResourceBlob.ReadInt32(27720);
            this.dataGrid.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(27724) != 0;
            this.dataGrid.GridColor = Color.FromArgb(ResourceBlob.ReadInt32(27728), ResourceBlob.ReadInt32(27732), ResourceBlob.ReadInt32(27736));
            this.dataGrid.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(27740) != 0;
            this.dataGrid.Location = new Point(ResourceBlob.ReadInt32(27744), ResourceBlob.ReadInt32(27748));
            this.dataGrid.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40927);
            this.dataGrid.ReadOnly = ResourceBlob.ReadInt32(27752) != 0;
            dataGridViewCellStyle3.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(27756);
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(27760), (FontStyle)ResourceBlob.ReadInt32(27764), (GraphicsUnit)ResourceBlob.ReadInt32(27768), (byte)ResourceBlob.ReadInt32(27772));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(27776);
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid.RowHeadersVisible = ResourceBlob.ReadInt32(27780) != 0;
            this.dataGrid.ScrollBars = (ScrollBars)ResourceBlob.ReadInt32(27784);
            this.dataGrid.SelectionMode = (DataGridViewSelectionMode)ResourceBlob.ReadInt32(27788);
            this.dataGrid.Size = new Size(ResourceBlob.ReadInt32(27792), ResourceBlob.ReadInt32(27796));
            this.dataGrid.TabIndex = ResourceBlob.ReadInt32(27800);
            this.dataGrid.UseCustomBackgroundColor = ResourceBlob.ReadInt32(27804) != 0;
            this.dataGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.OnCellMouseRefresh);
            this.dataGrid.MouseUp += new MouseEventHandler(this.ShowContextMenu);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new ToolStripItem[] {
                this.menuItemCopy,
                this.menuItemSelectAll,
                this.menuItemDelete,
                this.menuItemFilter,
                this.separator1,
                this.menuItemExport,
                this.separator2,
                this.menuItemRemove,
                this.menuItemPrint});
            this.gridMenu.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40974);
            this.gridMenu.Size = new Size(ResourceBlob.ReadInt32(27848), ResourceBlob.ReadInt32(27852));
            this.gridMenu.Closing += new ToolStripDropDownClosingEventHandler(this.OnDropDownClosing);
            this.gridMenu.Opening += new CancelEventHandler(this.OnHistoryClosing);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41009));
            this.menuItemCopy.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41072);
            this.menuItemCopy.Size = new Size(ResourceBlob.ReadInt32(27856), ResourceBlob.ReadInt32(27860));
            this.menuItemCopy.Text = StringTable.c91d0ede15ef4de54857698266b505e02(31210);
            this.menuItemCopy.Click += new EventHandler(this.HandleProceedDate);
            // 
            // menuItemSelectAll
            // 
            this.menuItemSelectAll.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41123));
            this.menuItemSelectAll.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41184);
            this.menuItemSelectAll.Size = new Size(ResourceBlob.ReadInt32(27864), ResourceBlob.ReadInt32(27868));
            this.menuItemSelectAll.Text = StringTable.c91d0ede15ef4de54857698266b505e02(25438);
            this.menuItemSelectAll.Click += new EventHandler(this.ValidateAndProceed);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41233));
            this.menuItemDelete.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41300);
            this.menuItemDelete.Size = new Size(ResourceBlob.ReadInt32(27872), ResourceBlob.ReadInt32(27876));
            this.menuItemDelete.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41355);
            this.menuItemDelete.Click += new EventHandler(this.OnSaveClicked);
            // 
            // menuItemFilter
            // 
            this.menuItemFilter.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41374));
            this.menuItemFilter.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41443);
            this.menuItemFilter.Size = new Size(ResourceBlob.ReadInt32(27880), ResourceBlob.ReadInt32(27884));
            this.menuItemFilter.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41500);
            this.menuItemFilter.Visible = ResourceBlob.ReadInt32(27888) != 0;
            this.menuItemFilter.Click += new EventHandler(this.OnRefreshClicked);
            // 
            // separator1
            // 
            this.separator1.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36200);
            this.separator1.Size = new Size(ResourceBlob.ReadInt32(27892), ResourceBlob.ReadInt32(27896));
            // 
            // menuItemExport
            // 
            this.menuItemExport.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41543));
            this.menuItemExport.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41608);
            this.menuItemExport.Size = new Size(ResourceBlob.ReadInt32(27900), ResourceBlob.ReadInt32(27904));
            this.menuItemExport.Text = StringTable.c91d0ede15ef4de54857698266b505e02(35983);
            this.menuItemExport.Click += new EventHandler(this.ValidateAndSave);
            // 
            // separator2
            // 
            this.separator2.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36002);
            this.separator2.Size = new Size(ResourceBlob.ReadInt32(27908), ResourceBlob.ReadInt32(27912));
            // 
            // menuItemRemove
            // 
            this.menuItemRemove.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41661));
            this.menuItemRemove.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41728);
            this.menuItemRemove.Size = new Size(ResourceBlob.ReadInt32(27916), ResourceBlob.ReadInt32(27920));
            this.menuItemRemove.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41783);
            this.menuItemRemove.Visible = ResourceBlob.ReadInt32(27924) != 0;
            this.menuItemRemove.Click += new EventHandler(this.ValidateFields);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(41820));
            this.menuItemPrint.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41893);
            this.menuItemPrint.Size = new Size(ResourceBlob.ReadInt32(27928), ResourceBlob.ReadInt32(27932));
            this.menuItemPrint.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41954);
            this.menuItemPrint.Click += new EventHandler(this.ValidateAndNotify);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = ResourceBlob.ReadInt32(27936) != 0;
            this.dataGridView.AllowUserToDeleteRows = ResourceBlob.ReadInt32(27940) != 0;
            this.dataGridView.BackgroundColor = Color.FromArgb(ResourceBlob.ReadInt32(27944), ResourceBlob.ReadInt32(27948), ResourceBlob.ReadInt32(27952));
            dataGridViewCellStyle4.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(27956);
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(27960), (FontStyle)ResourceBlob.ReadInt32(27964), (GraphicsUnit)ResourceBlob.ReadInt32(27968), (byte)ResourceBlob.ReadInt32(27972));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(27976);
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(27980);
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.column22,
                this.column23,
                this.column24,
                this.column25,
                this.column26,
                this.column27,
                this.column28,
                this.column29,
                this.column30,
                this.column31,
                this.column32,
                this.column33,
                this.column34,
                this.column35});
            this.dataGridView.ContextMenuStrip = this.timerMenu;
            dataGridViewCellStyle5.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(28044);
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(28048), (FontStyle)ResourceBlob.ReadInt32(28052), (GraphicsUnit)ResourceBlob.ReadInt32(28056), (byte)ResourceBlob.ReadInt32(28060));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(28064);
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView.Dock = (DockStyle)ResourceBlob.ReadInt32(28068);
            this.dataGridView.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(28072) != 0;
            this.dataGridView.GridColor = Color.FromArgb(ResourceBlob.ReadInt32(28076), ResourceBlob.ReadInt32(28080), ResourceBlob.ReadInt32(28084));
            this.dataGridView.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(28088) != 0;
            this.dataGridView.Location = new Point(ResourceBlob.ReadInt32(28092), ResourceBlob.ReadInt32(28096));
            this.dataGridView.Name = StringTable.c91d0ede15ef4de54857698266b505e02(41995);
            this.dataGridView.ReadOnly = ResourceBlob.ReadInt32(28100) != 0;
            dataGridViewCellStyle6.Alignment = (DataGridViewContentAlignment)ResourceBlob.ReadInt32(28104);
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font(StringTable.c91d0ede15ef4de54857698266b505e02(35388), ResourceBlob.ReadSingle(28108), (FontStyle)ResourceBlob.ReadInt32(28112), (GraphicsUnit)ResourceBlob.ReadInt32(28116), (byte)ResourceBlob.ReadInt32(28120));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = (DataGridViewTriState)ResourceBlob.ReadInt32(28124);
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView.RowHeadersVisible = ResourceBlob.ReadInt32(28128) != 0;
            this.dataGridView.ScrollBars = (ScrollBars)ResourceBlob.ReadInt32(28132);
            this.dataGridView.SelectionMode = (DataGridViewSelectionMode)ResourceBlob.ReadInt32(28136);
            this.dataGridView.Size = new Size(ResourceBlob.ReadInt32(28140), ResourceBlob.ReadInt32(28144));
            this.dataGridView.TabIndex = ResourceBlob.ReadInt32(28148);
            this.dataGridView.UseCustomBackgroundColor = ResourceBlob.ReadInt32(28152) != 0;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.GridCellFormatting);
            this.dataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.OnCellMouseRefresh);
            this.dataGridView.MouseDown += new MouseEventHandler(this.GridMouseDown2);
            this.dataGridView.MouseUp += new MouseEventHandler(this.GridMouseDown);
            // 
            // timerMenu
            // 
            this.timerMenu.Items.AddRange(new ToolStripItem[] {
                this.viewItem,
                this.deleteItem,
                this.editItem,
                this.submitItem,
                this.verifyItem,
                this.separator3,
                this.printItem,
                this.separator4,
                this.attachItem,
                this.exportItem});
            this.timerMenu.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40974);
            this.timerMenu.Size = new Size(ResourceBlob.ReadInt32(28200), ResourceBlob.ReadInt32(28204));
            this.timerMenu.Closing += new ToolStripDropDownClosingEventHandler(this.OnMenuClosing);
            this.timerMenu.Opening += new CancelEventHandler(this.OnFormClosing);
            // 
            // viewItem
            // 
            this.viewItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(35486));
            this.viewItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(35547);
            this.viewItem.Size = new Size(ResourceBlob.ReadInt32(28208), ResourceBlob.ReadInt32(28212));
            this.viewItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(31210);
            this.viewItem.Click += new EventHandler(this.ProcessSelectedRecord);
            // 
            // deleteItem
            // 
            this.deleteItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(42038));
            this.deleteItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42099);
            this.deleteItem.Size = new Size(ResourceBlob.ReadInt32(28216), ResourceBlob.ReadInt32(28220));
            this.deleteItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(38720);
            this.deleteItem.Click += new EventHandler(this.SaveRecordClick);
            // 
            // editItem
            // 
            this.editItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(35596));
            this.editItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(35655);
            this.editItem.Size = new Size(ResourceBlob.ReadInt32(28224), ResourceBlob.ReadInt32(28228));
            this.editItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(25438);
            this.editItem.Click += new EventHandler(this.ProceedDateClick);
            // 
            // submitItem
            // 
            this.submitItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(42148));
            this.submitItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42213);
            this.submitItem.Size = new Size(ResourceBlob.ReadInt32(28232), ResourceBlob.ReadInt32(28236));
            this.submitItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41355);
            this.submitItem.Click += new EventHandler(this.OnSubmitClick);
            // 
            // verifyItem
            // 
            this.verifyItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(35702));
            this.verifyItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(35769);
            this.verifyItem.Size = new Size(ResourceBlob.ReadInt32(28240), ResourceBlob.ReadInt32(28244));
            this.verifyItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41500);
            this.verifyItem.Visible = ResourceBlob.ReadInt32(28248) != 0;
            this.verifyItem.Click += new EventHandler(this.OnRecheckClick);
            // 
            // separator3
            // 
            this.separator3.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42266);
            this.separator3.Size = new Size(ResourceBlob.ReadInt32(28252), ResourceBlob.ReadInt32(28256));
            // 
            // printItem
            // 
            this.printItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(35869));
            this.printItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(35932);
            this.printItem.Size = new Size(ResourceBlob.ReadInt32(28260), ResourceBlob.ReadInt32(28264));
            this.printItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(35983);
            this.printItem.Click += new EventHandler(this.OnSaveClicked2);
            // 
            // separator4
            // 
            this.separator4.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42305);
            this.separator4.Size = new Size(ResourceBlob.ReadInt32(28268), ResourceBlob.ReadInt32(28272));
            // 
            // attachItem
            // 
            this.attachItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(46295));
            this.attachItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(46372);
            this.attachItem.Size = new Size(ResourceBlob.ReadInt32(28276), ResourceBlob.ReadInt32(28280));
            this.attachItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(41783);
            this.attachItem.Click += new EventHandler(this.CheckTransferRecord);
            // 
            // exportItem
            // 
            this.exportItem.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(36239));
            this.exportItem.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36322);
            this.exportItem.Size = new Size(ResourceBlob.ReadInt32(28284), ResourceBlob.ReadInt32(28288));
            this.exportItem.Text = StringTable.c91d0ede15ef4de54857698266b505e02(36393);
            this.exportItem.Click += new EventHandler(this.OnCheckClicked);
            // 
            // refreshControl
            // 
            this.refreshControl.BorderStyle = (System.Windows.Forms.BorderStyle)ResourceBlob.ReadInt32(28292);
            this.refreshControl.Dock = (DockStyle)ResourceBlob.ReadInt32(28296);
            SelfHolder090.Invoke(this.refreshControl, ResourceBlob.ReadInt32(28300));
            this.refreshControl.Location = new Point(ResourceBlob.ReadInt32(28304), ResourceBlob.ReadInt32(28308));
            this.refreshControl.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42344);
            InstanceHolder0412.Invoke(this.refreshControl, ResourceBlob.ReadInt32(28312) != 0);
            InstanceHolder117.Invoke(this.refreshControl, StringTable.c91d0ede15ef4de54857698266b505e02(38526));
            this.refreshControl.Size = new Size(ResourceBlob.ReadInt32(28316), ResourceBlob.ReadInt32(28320));
            this.refreshControl.TabIndex = ResourceBlob.ReadInt32(28324);
            SingletonHolder66.Invoke(this.refreshControl, ResourceBlob.ReadInt32(28328));
            // 
            // navigationButton
            // 
            this.navigationButton.Checked = ResourceBlob.ReadInt32(28332) != 0;
            this.navigationButton.Image = (Image)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(42383));
            this.navigationButton.ImageFixedSize = new Size(ResourceBlob.ReadInt32(28336), ResourceBlob.ReadInt32(28340));
            this.navigationButton.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42418);
            this.navigationButton.OptionGroup = StringTable.c91d0ede15ef4de54857698266b505e02(42441);
            this.navigationButton.Text = StringTable.c91d0ede15ef4de54857698266b505e02(40851);
            // 
            // helpBrowser
            // 
            this.helpBrowser.Dock = (DockStyle)ResourceBlob.ReadInt32(28344);
            this.helpBrowser.Location = new Point(ResourceBlob.ReadInt32(28348), ResourceBlob.ReadInt32(28352));
            this.helpBrowser.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(28356));
            this.helpBrowser.MinimumSize = new Size(ResourceBlob.ReadInt32(28360), ResourceBlob.ReadInt32(28364));
            this.helpBrowser.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42454);
            this.helpBrowser.ScriptErrorsSuppressed = ResourceBlob.ReadInt32(28368) != 0;
            this.helpBrowser.Size = new Size(ResourceBlob.ReadInt32(28372), ResourceBlob.ReadInt32(28376));
            this.helpBrowser.TabIndex = ResourceBlob.ReadInt32(28380);
            this.helpBrowser.Url = new Uri(StringTable.c91d0ede15ef4de54857698266b505e02(47909), (UriKind)ResourceBlob.ReadInt32(28384));
            this.helpBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            // 
            // idleTimer
            // 
            this.idleTimer.Interval = ResourceBlob.ReadInt32(28388);
            this.idleTimer.Tick += new EventHandler(this.RefreshGrids);
            // 
            // column1
            // 
            this.column1.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column1.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column1.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36558);
            this.column1.Visible = ResourceBlob.ReadInt32(28392) != 0;
            // 
            // column2
            // 
            this.column2.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column2.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column2.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36630);
            this.column2.Visible = ResourceBlob.ReadInt32(28396) != 0;
            // 
            // column3
            // 
            this.column3.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column3.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column3.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36704);
            this.column3.Visible = ResourceBlob.ReadInt32(28400) != 0;
            // 
            // column4
            // 
            this.column4.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column4.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column4.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36780);
            this.column4.Visible = ResourceBlob.ReadInt32(28404) != 0;
            // 
            // column5
            // 
            this.column5.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column5.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column5.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36879);
            this.column5.Visible = ResourceBlob.ReadInt32(28408) != 0;
            // 
            // column6
            // 
            this.column6.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column6.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column6.Name = StringTable.c91d0ede15ef4de54857698266b505e02(36966);
            this.column6.Visible = ResourceBlob.ReadInt32(28412) != 0;
            // 
            // column7
            // 
            this.column7.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28416);
            this.column7.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(6693);
            this.column7.FillWeight = ResourceBlob.ReadSingle(28420);
            this.column7.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(21452);
            this.column7.MinimumWidth = ResourceBlob.ReadInt32(28424);
            this.column7.Name = StringTable.c91d0ede15ef4de54857698266b505e02(47946);
            // 
            // column8
            // 
            this.column8.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28428);
            this.column8.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37269);
            this.column8.FillWeight = ResourceBlob.ReadSingle(28432);
            this.column8.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(36953);
            this.column8.MinimumWidth = ResourceBlob.ReadInt32(28436);
            this.column8.Name = StringTable.c91d0ede15ef4de54857698266b505e02(47999);
            // 
            // column9
            // 
            this.column9.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28440);
            this.column9.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(36833);
            this.column9.FillWeight = ResourceBlob.ReadSingle(28444);
            this.column9.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(6757);
            this.column9.MinimumWidth = ResourceBlob.ReadInt32(28448);
            this.column9.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48052);
            // 
            // column10
            // 
            this.column10.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column10.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column10.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48105);
            this.column10.Visible = ResourceBlob.ReadInt32(28452) != 0;
            // 
            // column11
            // 
            this.column11.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column11.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column11.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48160);
            this.column11.Visible = ResourceBlob.ReadInt32(28456) != 0;
            // 
            // column12
            // 
            this.column12.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column12.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column12.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48215);
            this.column12.Visible = ResourceBlob.ReadInt32(28460) != 0;
            // 
            // column13
            // 
            this.column13.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column13.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column13.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48270);
            this.column13.Visible = ResourceBlob.ReadInt32(28464) != 0;
            // 
            // column14
            // 
            this.column14.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column14.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42570);
            this.column14.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48325);
            this.column14.Visible = ResourceBlob.ReadInt32(28468) != 0;
            // 
            // column15
            // 
            this.column15.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column15.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42585);
            this.column15.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48380);
            this.column15.Visible = ResourceBlob.ReadInt32(28472) != 0;
            // 
            // column16
            // 
            this.column16.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column16.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column16.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48435);
            this.column16.Visible = ResourceBlob.ReadInt32(28476) != 0;
            // 
            // column17
            // 
            this.column17.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28480);
            this.column17.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(36833);
            this.column17.FillWeight = ResourceBlob.ReadSingle(28484);
            this.column17.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(6757);
            this.column17.MinimumWidth = ResourceBlob.ReadInt32(28488);
            this.column17.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48490);
            // 
            // column18
            // 
            this.column18.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column18.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42854);
            this.column18.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48545);
            this.column18.Visible = ResourceBlob.ReadInt32(28492) != 0;
            // 
            // column19
            // 
            this.column19.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column19.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42886);
            this.column19.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48600);
            this.column19.Visible = ResourceBlob.ReadInt32(28496) != 0;
            // 
            // column20
            // 
            this.column20.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column20.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42918);
            this.column20.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48655);
            this.column20.Visible = ResourceBlob.ReadInt32(28500) != 0;
            // 
            // column21
            // 
            this.column21.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column21.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column21.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48710);
            this.column21.Visible = ResourceBlob.ReadInt32(28504) != 0;
            // 
            // column22
            // 
            this.column22.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column22.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column22.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43054);
            this.column22.ReadOnly = ResourceBlob.ReadInt32(28508) != 0;
            this.column22.Visible = ResourceBlob.ReadInt32(28512) != 0;
            // 
            // column23
            // 
            this.column23.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column23.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column23.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43069);
            this.column23.ReadOnly = ResourceBlob.ReadInt32(28516) != 0;
            this.column23.Visible = ResourceBlob.ReadInt32(28520) != 0;
            // 
            // column24
            // 
            this.column24.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column24.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column24.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43084);
            this.column24.ReadOnly = ResourceBlob.ReadInt32(28524) != 0;
            this.column24.Visible = ResourceBlob.ReadInt32(28528) != 0;
            // 
            // column25
            // 
            this.column25.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column25.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column25.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43099);
            this.column25.ReadOnly = ResourceBlob.ReadInt32(28532) != 0;
            this.column25.Visible = ResourceBlob.ReadInt32(28536) != 0;
            // 
            // column26
            // 
            this.column26.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column26.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column26.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43114);
            this.column26.ReadOnly = ResourceBlob.ReadInt32(28540) != 0;
            this.column26.Visible = ResourceBlob.ReadInt32(28544) != 0;
            // 
            // column27
            // 
            this.column27.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column27.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column27.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43129);
            this.column27.ReadOnly = ResourceBlob.ReadInt32(28548) != 0;
            this.column27.Visible = ResourceBlob.ReadInt32(28552) != 0;
            // 
            // column28
            // 
            this.column28.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28556);
            this.column28.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(6693);
            this.column28.FillWeight = ResourceBlob.ReadSingle(28560);
            this.column28.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(21452);
            this.column28.MinimumWidth = ResourceBlob.ReadInt32(28564);
            this.column28.Name = StringTable.c91d0ede15ef4de54857698266b505e02(6693);
            this.column28.ReadOnly = ResourceBlob.ReadInt32(28568) != 0;
            // 
            // column29
            // 
            this.column29.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28572);
            this.column29.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37269);
            this.column29.FillWeight = ResourceBlob.ReadSingle(28576);
            this.column29.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(36953);
            this.column29.MinimumWidth = ResourceBlob.ReadInt32(28580);
            this.column29.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43144);
            this.column29.ReadOnly = ResourceBlob.ReadInt32(28584) != 0;
            // 
            // column30
            // 
            this.column30.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28588);
            this.column30.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(36833);
            this.column30.FillWeight = ResourceBlob.ReadSingle(28592);
            this.column30.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(6757);
            this.column30.MinimumWidth = ResourceBlob.ReadInt32(28596);
            this.column30.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43159);
            this.column30.ReadOnly = ResourceBlob.ReadInt32(28600) != 0;
            // 
            // column31
            // 
            this.column31.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column31.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column31.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43174);
            this.column31.ReadOnly = ResourceBlob.ReadInt32(28604) != 0;
            this.column31.Visible = ResourceBlob.ReadInt32(28608) != 0;
            // 
            // column32
            // 
            this.column32.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column32.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column32.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43189);
            this.column32.ReadOnly = ResourceBlob.ReadInt32(28612) != 0;
            this.column32.Visible = ResourceBlob.ReadInt32(28616) != 0;
            // 
            // column33
            // 
            this.column33.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column33.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column33.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43206);
            this.column33.ReadOnly = ResourceBlob.ReadInt32(28620) != 0;
            this.column33.Visible = ResourceBlob.ReadInt32(28624) != 0;
            // 
            // column34
            // 
            this.column34.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column34.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column34.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43223);
            this.column34.ReadOnly = ResourceBlob.ReadInt32(28628) != 0;
            this.column34.Visible = ResourceBlob.ReadInt32(28632) != 0;
            // 
            // column35
            // 
            this.column35.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(43005);
            this.column35.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(43020);
            this.column35.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43005);
            this.column35.ReadOnly = ResourceBlob.ReadInt32(28636) != 0;
            this.column35.Visible = ResourceBlob.ReadInt32(28640) != 0;
            // 
            // column36
            // 
            this.column36.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(2219);
            this.column36.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42570);
            this.column36.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42570);
            this.column36.ReadOnly = ResourceBlob.ReadInt32(28644) != 0;
            this.column36.Visible = ResourceBlob.ReadInt32(28648) != 0;
            // 
            // column37
            // 
            this.column37.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(1324);
            this.column37.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42585);
            this.column37.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42585);
            this.column37.ReadOnly = ResourceBlob.ReadInt32(28652) != 0;
            this.column37.Visible = ResourceBlob.ReadInt32(28656) != 0;
            // 
            // column38
            // 
            this.column38.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column38.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37235);
            this.column38.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42608);
            this.column38.ReadOnly = ResourceBlob.ReadInt32(28660) != 0;
            this.column38.Visible = ResourceBlob.ReadInt32(28664) != 0;
            // 
            // column39
            // 
            this.column39.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column39.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20879);
            this.column39.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42663);
            this.column39.ReadOnly = ResourceBlob.ReadInt32(28668) != 0;
            this.column39.Visible = ResourceBlob.ReadInt32(28672) != 0;
            // 
            // column40
            // 
            this.column40.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column40.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20839);
            this.column40.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42718);
            this.column40.ReadOnly = ResourceBlob.ReadInt32(28676) != 0;
            this.column40.Visible = ResourceBlob.ReadInt32(28680) != 0;
            // 
            // column41
            // 
            this.column41.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28684);
            this.column41.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column41.FillWeight = ResourceBlob.ReadSingle(28688);
            this.column41.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(20858);
            this.column41.MinimumWidth = ResourceBlob.ReadInt32(28692);
            this.column41.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42773);
            this.column41.ReadOnly = ResourceBlob.ReadInt32(28696) != 0;
            this.column41.Visible = ResourceBlob.ReadInt32(28700) != 0;
            // 
            // column42
            // 
            this.column42.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28704);
            this.column42.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(6693);
            this.column42.FillWeight = ResourceBlob.ReadSingle(28708);
            this.column42.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(6693);
            this.column42.MinimumWidth = ResourceBlob.ReadInt32(28712);
            this.column42.Name = StringTable.c91d0ede15ef4de54857698266b505e02(40208);
            this.column42.ReadOnly = ResourceBlob.ReadInt32(28716) != 0;
            // 
            // column43
            // 
            this.column43.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28720);
            this.column43.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37269);
            this.column43.FillWeight = ResourceBlob.ReadSingle(28724);
            this.column43.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(36953);
            this.column43.MinimumWidth = ResourceBlob.ReadInt32(28728);
            this.column43.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42828);
            this.column43.ReadOnly = ResourceBlob.ReadInt32(28732) != 0;
            // 
            // column44
            // 
            this.column44.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28736);
            this.column44.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(36833);
            this.column44.FillWeight = ResourceBlob.ReadSingle(28740);
            this.column44.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(6757);
            this.column44.MinimumWidth = ResourceBlob.ReadInt32(28744);
            this.column44.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42843);
            this.column44.ReadOnly = ResourceBlob.ReadInt32(28748) != 0;
            // 
            // column45
            // 
            this.column45.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37311);
            this.column45.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42854);
            this.column45.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42869);
            this.column45.ReadOnly = ResourceBlob.ReadInt32(28752) != 0;
            this.column45.Visible = ResourceBlob.ReadInt32(28756) != 0;
            // 
            // column46
            // 
            this.column46.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37347);
            this.column46.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42886);
            this.column46.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42901);
            this.column46.ReadOnly = ResourceBlob.ReadInt32(28760) != 0;
            this.column46.Visible = ResourceBlob.ReadInt32(28764) != 0;
            // 
            // column47
            // 
            this.column47.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37383);
            this.column47.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(42918);
            this.column47.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42933);
            this.column47.ReadOnly = ResourceBlob.ReadInt32(28768) != 0;
            this.column47.Visible = ResourceBlob.ReadInt32(28772) != 0;
            // 
            // column48
            // 
            this.column48.AutoSizeMode = (DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(28776);
            this.column48.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column48.FillWeight = ResourceBlob.ReadSingle(28780);
            this.column48.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(37423);
            this.column48.MinimumWidth = ResourceBlob.ReadInt32(28784);
            this.column48.Name = StringTable.c91d0ede15ef4de54857698266b505e02(42950);
            this.column48.ReadOnly = ResourceBlob.ReadInt32(28788) != 0;
            this.column48.Visible = ResourceBlob.ReadInt32(28792) != 0;
            // 
            // column49
            // 
            this.column49.DataPropertyName = StringTable.c91d0ede15ef4de54857698266b505e02(43005);
            this.column49.HeaderText = StringTable.c91d0ede15ef4de54857698266b505e02(43020);
            this.column49.Name = StringTable.c91d0ede15ef4de54857698266b505e02(43037);
            this.column49.ReadOnly = ResourceBlob.ReadInt32(28796) != 0;
            this.column49.Visible = ResourceBlob.ReadInt32(28800) != 0;
            // 
            // NICSFormIL
            // 
            this.AutoScaleDimensions = new SizeF(ResourceBlob.ReadSingle(28804), ResourceBlob.ReadSingle(28808));
            this.AutoScaleMode = (AutoScaleMode)ResourceBlob.ReadInt32(28812);
            this.ClientSize = new Size(ResourceBlob.ReadInt32(28816), ResourceBlob.ReadInt32(28820));
            this.Controls.Add(this.helpBrowser);
            this.Controls.Add(this.navigationPane);
            this.DoubleBuffered = ResourceBlob.ReadInt32(28824) != 0;
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.c91d0ede15ef4de54857698266b505e02(37477));
            this.Name = StringTable.c91d0ede15ef4de54857698266b505e02(48765);
            this.Tag = StringTable.c91d0ede15ef4de54857698266b505e02(43261);
            this.Text = StringTable.c91d0ede15ef4de54857698266b505e02(48786);
            this.Activated += new EventHandler(this.OnRefreshTick);
            this.Deactivate += new EventHandler(this.OnGridsRefreshEvent);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.navigationPane.ResumeLayout(ResourceBlob.ReadInt32(28828) != 0);
            this.navigationPanePanel.ResumeLayout(ResourceBlob.ReadInt32(28832) != 0);
            this.layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(28836) != 0);
            ((ISupportInitialize)this.dataGrid).EndInit();
            this.gridMenu.ResumeLayout(ResourceBlob.ReadInt32(28840) != 0);
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.timerMenu.ResumeLayout(ResourceBlob.ReadInt32(28844) != 0);
            this.ResumeLayout(ResourceBlob.ReadInt32(28848) != 0);
        }
    }
}

/*
 * Builds the form's controls: a navigation pane holding two grids and a refresh panel, beside a
 * browser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class PistolFormWA : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Layout stays suspended until every property is set, so the form lays out only once, at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PistolFormWA));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.navigationPane = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel = new DevComponents.DotNetBar.NavigationPanePanel();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewTwo = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItemOne = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemThree = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemFour = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemFive = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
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
            this.gridColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refreshPanel = SingletonHolder822.Invoke();
            this.buttonItem = new DevComponents.DotNetBar.ButtonItem();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.gridColumn01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navigationPane.SuspendLayout();
            this.navigationPanePanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTwo)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationPane
            // 
            this.navigationPane.CanCollapse = ResourceBlob.ReadInt32(55360) != 0;
            this.navigationPane.Controls.Add(this.navigationPanePanel);
            this.navigationPane.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(55364);
            this.navigationPane.ItemPaddingBottom = ResourceBlob.ReadInt32(55368);
            this.navigationPane.ItemPaddingTop = ResourceBlob.ReadInt32(55372);
            this.navigationPane.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem});
            this.navigationPane.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(55384), ResourceBlob.ReadInt32(55388));
            this.navigationPane.Name = StringTable.Get(40786);
            this.navigationPane.NavigationBarHeight = ResourceBlob.ReadInt32(55392);
            this.navigationPane.Padding = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(55396));
            this.navigationPane.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55400), ResourceBlob.ReadInt32(55404));
            this.navigationPane.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(55408);
            this.navigationPane.TabIndex = ResourceBlob.ReadInt32(55412);
            // 
            // 
            // 
            this.navigationPane.TitlePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(55416);
            this.navigationPane.TitlePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPane.TitlePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(55420);
            this.navigationPane.TitlePanel.Font = new System.Drawing.Font(StringTable.Get(40817), ResourceBlob.ReadSingle(55424), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(55428), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(55432), (byte)ResourceBlob.ReadInt32(55436));
            this.navigationPane.TitlePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(55440), ResourceBlob.ReadInt32(55444));
            this.navigationPane.TitlePanel.Name = StringTable.Get(40830);
            this.navigationPane.TitlePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55448), ResourceBlob.ReadInt32(55452));
            this.navigationPane.TitlePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55456);
            this.navigationPane.TitlePanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55460);
            this.navigationPane.TitlePanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceBlob.ReadInt32(55464);
            this.navigationPane.TitlePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55468);
            this.navigationPane.TitlePanel.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide)ResourceBlob.ReadInt32(55472);
            this.navigationPane.TitlePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55476);
            this.navigationPane.TitlePanel.Style.GradientAngle = ResourceBlob.ReadInt32(55480);
            this.navigationPane.TitlePanel.Style.MarginLeft = ResourceBlob.ReadInt32(55484);
            this.navigationPane.TitlePanel.TabIndex = ResourceBlob.ReadInt32(55488);
            this.navigationPane.TitlePanel.Text = StringTable.Get(71673);
            // 
            // navigationPanePanel
            // 
            this.navigationPanePanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceBlob.ReadInt32(55492);
            this.navigationPanePanel.Controls.Add(this.layoutPanel);
            this.navigationPanePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.navigationPanePanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(55496);
            this.navigationPanePanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(55500), ResourceBlob.ReadInt32(55504));
            this.navigationPanePanel.Name = StringTable.Get(40886);
            this.navigationPanePanel.ParentItem = this.buttonItem;
            this.navigationPanePanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55508), ResourceBlob.ReadInt32(55512));
            this.navigationPanePanel.Style.Alignment = (System.Drawing.StringAlignment)ResourceBlob.ReadInt32(55516);
            this.navigationPanePanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55520);
            this.navigationPanePanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55524);
            this.navigationPanePanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceBlob.ReadInt32(55528);
            this.navigationPanePanel.Style.GradientAngle = ResourceBlob.ReadInt32(55532);
            this.navigationPanePanel.TabIndex = ResourceBlob.ReadInt32(55536);
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = ResourceBlob.ReadInt32(55540);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(55544), ResourceBlob.ReadSingle(55548)));
            this.layoutPanel.Controls.Add(this.dataGridViewTwo, ResourceBlob.ReadInt32(55552), ResourceBlob.ReadInt32(55556));
            this.layoutPanel.Controls.Add(this.dataGridView, ResourceBlob.ReadInt32(55560), ResourceBlob.ReadInt32(55564));
            this.layoutPanel.Controls.Add(this.refreshPanel, ResourceBlob.ReadInt32(55568), ResourceBlob.ReadInt32(55572));
            this.layoutPanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(55576);
            this.layoutPanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(55580), ResourceBlob.ReadInt32(55584));
            this.layoutPanel.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(55588));
            this.layoutPanel.Name = StringTable.Get(38216);
            this.layoutPanel.RowCount = ResourceBlob.ReadInt32(55592);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(55596), ResourceBlob.ReadSingle(55600)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(55604), ResourceBlob.ReadSingle(55608)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(55612), ResourceBlob.ReadSingle(55616)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ResourceBlob.ReadInt32(55620), ResourceBlob.ReadSingle(55624)));
            this.layoutPanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55628), ResourceBlob.ReadInt32(55632));
            this.layoutPanel.TabIndex = ResourceBlob.ReadInt32(55636);
            // 
            // dataGridViewTwo
            // 
            this.dataGridViewTwo.AllowUserToAddRows = ResourceBlob.ReadInt32(55640) != 0;
            this.dataGridViewTwo.AllowUserToDeleteRows = ResourceBlob.ReadInt32(55644) != 0;
            this.dataGridViewTwo.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(55648), ResourceBlob.ReadInt32(55652), ResourceBlob.ReadInt32(55656));
            dataGridViewCellStyle1.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(55660);
            dataGridViewCellStyle1.BackColor = SelfHolder019.Invoke();
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(55664), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(55668), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(55672), (byte)ResourceBlob.ReadInt32(55676));
            dataGridViewCellStyle1.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle1.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle1.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle1.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(55680);
            this.dataGridViewTwo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTwo.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(55684);
            this.dataGridViewTwo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46,
            this.gridColumn47,
            this.gridColumn48,
            this.gridColumn49,
            this.gridColumn50,
            this.gridColumn51,
            this.gridColumn52,
            this.gridColumn53,
            this.gridColumn54,
            this.gridColumn55});
            this.dataGridViewTwo.ContextMenuStrip = this.contextMenu;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(55748);
            dataGridViewCellStyle2.BackColor = SharedHolder047.Invoke();
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(55752), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(55756), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(55760), (byte)ResourceBlob.ReadInt32(55764));
            dataGridViewCellStyle2.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle2.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle2.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(55768);
            this.dataGridViewTwo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTwo.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(55772);
            this.dataGridViewTwo.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(55776) != 0;
            this.dataGridViewTwo.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(55780), ResourceBlob.ReadInt32(55784), ResourceBlob.ReadInt32(55788));
            this.dataGridViewTwo.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(55792) != 0;
            this.dataGridViewTwo.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(55796), ResourceBlob.ReadInt32(55800));
            this.dataGridViewTwo.MultiSelect = ResourceBlob.ReadInt32(55804) != 0;
            this.dataGridViewTwo.Name = StringTable.Get(41995);
            this.dataGridViewTwo.ReadOnly = ResourceBlob.ReadInt32(55808) != 0;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(55812);
            dataGridViewCellStyle3.BackColor = SelfHolder019.Invoke();
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(55816), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(55820), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(55824), (byte)ResourceBlob.ReadInt32(55828));
            dataGridViewCellStyle3.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle3.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle3.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(55832);
            this.dataGridViewTwo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTwo.RowHeadersVisible = ResourceBlob.ReadInt32(55836) != 0;
            this.dataGridViewTwo.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(55840);
            this.dataGridViewTwo.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(55844);
            this.dataGridViewTwo.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55848), ResourceBlob.ReadInt32(55852));
            this.superTooltip.SetSuperTooltip(this.dataGridViewTwo, new DevComponents.DotNetBar.SuperTooltipInfo(StringTable.Get(54186), "", resources.GetString(StringTable.Get(54243)), ((System.Drawing.Image)(resources.GetObject(StringTable.Get(54312)))), null, (DevComponents.DotNetBar.eTooltipColor)ResourceBlob.ReadInt32(55856)));
            this.dataGridViewTwo.TabIndex = ResourceBlob.ReadInt32(55860);
            this.dataGridViewTwo.UseCustomBackgroundColor = ResourceBlob.ReadInt32(55864) != 0;
            this.dataGridViewTwo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.HandleCellFormatting);
            this.dataGridViewTwo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleSelectionCellMouse);
            this.dataGridViewTwo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridMouseClick);
            this.dataGridViewTwo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
            this.dataGridViewTwo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemOne,
            this.contextMenuItemTwo,
            this.contextMenuItemThree,
            this.contextMenuSeparator,
            this.contextMenuItemFour,
            this.contextMenuSeparatorTwo,
            this.contextMenuItemFive});
            this.contextMenu.Name = StringTable.Get(40974);
            this.contextMenu.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55900), ResourceBlob.ReadInt32(55904));
            this.contextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.OnMenuDropDownClosing);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            // 
            // contextMenuItemOne
            // 
            this.contextMenuItemOne.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35486))));
            this.contextMenuItemOne.Name = StringTable.Get(35547);
            this.contextMenuItemOne.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55908), ResourceBlob.ReadInt32(55912));
            this.contextMenuItemOne.Text = StringTable.Get(31210);
            this.contextMenuItemOne.Click += new System.EventHandler(this.ShowSelectionAlert);
            // 
            // contextMenuItemTwo
            // 
            this.contextMenuItemTwo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(42038))));
            this.contextMenuItemTwo.Name = StringTable.Get(42099);
            this.contextMenuItemTwo.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55916), ResourceBlob.ReadInt32(55920));
            this.contextMenuItemTwo.Text = StringTable.Get(38720);
            this.contextMenuItemTwo.Click += new System.EventHandler(this.ShowDefaultAlert);
            // 
            // contextMenuItemThree
            // 
            this.contextMenuItemThree.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35596))));
            this.contextMenuItemThree.Name = StringTable.Get(35655);
            this.contextMenuItemThree.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55924), ResourceBlob.ReadInt32(55928));
            this.contextMenuItemThree.Text = StringTable.Get(25438);
            this.contextMenuItemThree.Click += new System.EventHandler(this.HandleValidateLetterClick);
            // 
            // contextMenuSeparator
            // 
            this.contextMenuSeparator.Name = StringTable.Get(42266);
            this.contextMenuSeparator.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55932), ResourceBlob.ReadInt32(55936));
            // 
            // contextMenuItemFour
            // 
            this.contextMenuItemFour.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(35869))));
            this.contextMenuItemFour.Name = StringTable.Get(35932);
            this.contextMenuItemFour.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55940), ResourceBlob.ReadInt32(55944));
            this.contextMenuItemFour.Text = StringTable.Get(35983);
            this.contextMenuItemFour.Click += new System.EventHandler(this.HandleDeleteLetterClick);
            // 
            // contextMenuSeparatorTwo
            // 
            this.contextMenuSeparatorTwo.Name = StringTable.Get(42305);
            this.contextMenuSeparatorTwo.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55948), ResourceBlob.ReadInt32(55952));
            // 
            // contextMenuItemFive
            // 
            this.contextMenuItemFive.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(36239))));
            this.contextMenuItemFive.Name = StringTable.Get(36322);
            this.contextMenuItemFive.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(55956), ResourceBlob.ReadInt32(55960));
            this.contextMenuItemFive.Text = StringTable.Get(36393);
            this.contextMenuItemFive.Click += new System.EventHandler(this.HandleValidateAllClick);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = ResourceBlob.ReadInt32(55964) != 0;
            this.dataGridView.AllowUserToDeleteRows = ResourceBlob.ReadInt32(55968) != 0;
            this.dataGridView.AllowUserToResizeColumns = ResourceBlob.ReadInt32(55972) != 0;
            this.dataGridView.AllowUserToResizeRows = ResourceBlob.ReadInt32(55976) != 0;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(55980), ResourceBlob.ReadInt32(55984), ResourceBlob.ReadInt32(55988));
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(55992);
            dataGridViewCellStyle4.BackColor = SelfHolder019.Invoke();
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(55996), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(56000), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(56004), (byte)ResourceBlob.ReadInt32(56008));
            dataGridViewCellStyle4.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle4.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle4.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(56012);
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceBlob.ReadInt32(56016);
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30});
            dataGridViewCellStyle5.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(56080);
            dataGridViewCellStyle5.BackColor = SharedHolder047.Invoke();
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(56084), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(56088), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(56092), (byte)ResourceBlob.ReadInt32(56096));
            dataGridViewCellStyle5.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle5.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle5.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle5.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(56100);
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(56104);
            this.dataGridView.EnableHeadersVisualStyles = ResourceBlob.ReadInt32(56108) != 0;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(ResourceBlob.ReadInt32(56112), ResourceBlob.ReadInt32(56116), ResourceBlob.ReadInt32(56120));
            this.dataGridView.HighlightSelectedColumnHeaders = ResourceBlob.ReadInt32(56124) != 0;
            this.dataGridView.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(56128), ResourceBlob.ReadInt32(56132));
            this.dataGridView.MultiSelect = ResourceBlob.ReadInt32(56136) != 0;
            this.dataGridView.Name = StringTable.Get(52839);
            this.dataGridView.ReadOnly = ResourceBlob.ReadInt32(56140) != 0;
            dataGridViewCellStyle6.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceBlob.ReadInt32(56144);
            dataGridViewCellStyle6.BackColor = SelfHolder019.Invoke();
            dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.Get(35388), ResourceBlob.ReadSingle(56148), (System.Drawing.FontStyle)ResourceBlob.ReadInt32(56152), (System.Drawing.GraphicsUnit)ResourceBlob.ReadInt32(56156), (byte)ResourceBlob.ReadInt32(56160));
            dataGridViewCellStyle6.ForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle6.SelectionBackColor = InstanceHolder0553.Invoke();
            dataGridViewCellStyle6.SelectionForeColor = SharedHolder070.Invoke();
            dataGridViewCellStyle6.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceBlob.ReadInt32(56164);
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView.RowHeadersVisible = ResourceBlob.ReadInt32(56168) != 0;
            this.dataGridView.ScrollBars = (System.Windows.Forms.ScrollBars)ResourceBlob.ReadInt32(56172);
            this.dataGridView.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceBlob.ReadInt32(56176);
            this.dataGridView.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(56180), ResourceBlob.ReadInt32(56184));
            this.superTooltip.SetSuperTooltip(this.dataGridView, new DevComponents.DotNetBar.SuperTooltipInfo(StringTable.Get(52880), "", resources.GetString(StringTable.Get(52925)), ((System.Drawing.Image)(resources.GetObject(StringTable.Get(52992)))), null, (DevComponents.DotNetBar.eTooltipColor)ResourceBlob.ReadInt32(56188)));
            this.dataGridView.TabIndex = ResourceBlob.ReadInt32(56192);
            this.dataGridView.UseCustomBackgroundColor = ResourceBlob.ReadInt32(56196) != 0;
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleSelectionCellMouse);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown2);
            // 
            // gridColumn17
            // 
            this.gridColumn17.DataPropertyName = StringTable.Get(53061);
            this.gridColumn17.HeaderText = StringTable.Get(53061);
            this.gridColumn17.Name = StringTable.Get(53061);
            this.gridColumn17.ReadOnly = ResourceBlob.ReadInt32(56200) != 0;
            this.gridColumn17.Visible = ResourceBlob.ReadInt32(56204) != 0;
            // 
            // gridColumn18
            // 
            this.gridColumn18.DataPropertyName = StringTable.Get(53076);
            this.gridColumn18.HeaderText = StringTable.Get(53076);
            this.gridColumn18.Name = StringTable.Get(53076);
            this.gridColumn18.ReadOnly = ResourceBlob.ReadInt32(56208) != 0;
            this.gridColumn18.Visible = ResourceBlob.ReadInt32(56212) != 0;
            // 
            // gridColumn19
            // 
            this.gridColumn19.DataPropertyName = StringTable.Get(9465);
            this.gridColumn19.HeaderText = StringTable.Get(18673);
            this.gridColumn19.Name = StringTable.Get(9465);
            this.gridColumn19.ReadOnly = ResourceBlob.ReadInt32(56216) != 0;
            this.gridColumn19.Visible = ResourceBlob.ReadInt32(56220) != 0;
            // 
            // gridColumn20
            // 
            this.gridColumn20.DataPropertyName = StringTable.Get(9541);
            this.gridColumn20.HeaderText = StringTable.Get(9541);
            this.gridColumn20.Name = StringTable.Get(9541);
            this.gridColumn20.ReadOnly = ResourceBlob.ReadInt32(56224) != 0;
            this.gridColumn20.Visible = ResourceBlob.ReadInt32(56228) != 0;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56232);
            this.gridColumn21.DataPropertyName = StringTable.Get(9507);
            this.gridColumn21.FillWeight = ResourceBlob.ReadSingle(56236);
            this.gridColumn21.HeaderText = StringTable.Get(18732);
            this.gridColumn21.MinimumWidth = ResourceBlob.ReadInt32(56240);
            this.gridColumn21.Name = StringTable.Get(9507);
            this.gridColumn21.ReadOnly = ResourceBlob.ReadInt32(56244) != 0;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56248);
            this.gridColumn22.DataPropertyName = StringTable.Get(9409);
            this.gridColumn22.FillWeight = ResourceBlob.ReadSingle(56252);
            this.gridColumn22.HeaderText = StringTable.Get(53095);
            this.gridColumn22.MinimumWidth = ResourceBlob.ReadInt32(56256);
            this.gridColumn22.Name = StringTable.Get(9409);
            this.gridColumn22.ReadOnly = ResourceBlob.ReadInt32(56260) != 0;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56264);
            this.gridColumn23.DataPropertyName = StringTable.Get(9355);
            this.gridColumn23.FillWeight = ResourceBlob.ReadSingle(56268);
            this.gridColumn23.HeaderText = StringTable.Get(18698);
            this.gridColumn23.MinimumWidth = ResourceBlob.ReadInt32(56272);
            this.gridColumn23.Name = StringTable.Get(9355);
            this.gridColumn23.ReadOnly = ResourceBlob.ReadInt32(56276) != 0;
            // 
            // gridColumn24
            // 
            this.gridColumn24.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56280);
            this.gridColumn24.DataPropertyName = StringTable.Get(9579);
            this.gridColumn24.FillWeight = ResourceBlob.ReadSingle(56284);
            this.gridColumn24.HeaderText = StringTable.Get(53112);
            this.gridColumn24.MinimumWidth = ResourceBlob.ReadInt32(56288);
            this.gridColumn24.Name = StringTable.Get(9579);
            this.gridColumn24.ReadOnly = ResourceBlob.ReadInt32(56292) != 0;
            // 
            // gridColumn25
            // 
            this.gridColumn25.DataPropertyName = StringTable.Get(2219);
            this.gridColumn25.HeaderText = StringTable.Get(2219);
            this.gridColumn25.Name = StringTable.Get(2219);
            this.gridColumn25.ReadOnly = ResourceBlob.ReadInt32(56296) != 0;
            this.gridColumn25.Visible = ResourceBlob.ReadInt32(56300) != 0;
            // 
            // gridColumn26
            // 
            this.gridColumn26.DataPropertyName = StringTable.Get(54152);
            this.gridColumn26.HeaderText = StringTable.Get(54152);
            this.gridColumn26.Name = StringTable.Get(54152);
            this.gridColumn26.ReadOnly = ResourceBlob.ReadInt32(56304) != 0;
            this.gridColumn26.Visible = ResourceBlob.ReadInt32(56308) != 0;
            // 
            // gridColumn27
            // 
            this.gridColumn27.DataPropertyName = StringTable.Get(54161);
            this.gridColumn27.HeaderText = StringTable.Get(54161);
            this.gridColumn27.Name = StringTable.Get(54161);
            this.gridColumn27.ReadOnly = ResourceBlob.ReadInt32(56312) != 0;
            this.gridColumn27.Visible = ResourceBlob.ReadInt32(56316) != 0;
            // 
            // gridColumn28
            // 
            this.gridColumn28.DataPropertyName = StringTable.Get(54170);
            this.gridColumn28.HeaderText = StringTable.Get(54170);
            this.gridColumn28.Name = StringTable.Get(54170);
            this.gridColumn28.ReadOnly = ResourceBlob.ReadInt32(56320) != 0;
            this.gridColumn28.Visible = ResourceBlob.ReadInt32(56324) != 0;
            // 
            // gridColumn29
            // 
            this.gridColumn29.DataPropertyName = StringTable.Get(19810);
            this.gridColumn29.HeaderText = StringTable.Get(19810);
            this.gridColumn29.Name = StringTable.Get(19810);
            this.gridColumn29.ReadOnly = ResourceBlob.ReadInt32(56328) != 0;
            this.gridColumn29.Visible = ResourceBlob.ReadInt32(56332) != 0;
            // 
            // gridColumn30
            // 
            this.gridColumn30.DataPropertyName = StringTable.Get(54179);
            this.gridColumn30.HeaderText = StringTable.Get(54179);
            this.gridColumn30.Name = StringTable.Get(54179);
            this.gridColumn30.ReadOnly = ResourceBlob.ReadInt32(56336) != 0;
            this.gridColumn30.Visible = ResourceBlob.ReadInt32(56340) != 0;
            // 
            // refreshPanel
            // 
            this.refreshPanel.BorderStyle = (System.Windows.Forms.BorderStyle)ResourceBlob.ReadInt32(56344);
            this.refreshPanel.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(56348);
            SelfHolder090.Invoke(this.refreshPanel, ResourceBlob.ReadInt32(56352));
            this.refreshPanel.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(56356), ResourceBlob.ReadInt32(56360));
            this.refreshPanel.Name = StringTable.Get(42344);
            InstanceHolder0412.Invoke(this.refreshPanel, ResourceBlob.ReadInt32(56364) != 0);
            InstanceHolder117.Invoke(this.refreshPanel, StringTable.Get(56624));
            this.refreshPanel.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(56368), ResourceBlob.ReadInt32(56372));
            this.refreshPanel.TabIndex = ResourceBlob.ReadInt32(56376);
            SingletonHolder66.Invoke(this.refreshPanel, ResourceBlob.ReadInt32(56380));
            // 
            // buttonItem
            // 
            this.buttonItem.Checked = ResourceBlob.ReadInt32(56384) != 0;
            this.buttonItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(42383))));
            this.buttonItem.ImageFixedSize = new System.Drawing.Size(ResourceBlob.ReadInt32(56388), ResourceBlob.ReadInt32(56392));
            this.buttonItem.Name = StringTable.Get(42418);
            this.buttonItem.OptionGroup = StringTable.Get(42441);
            this.buttonItem.Text = StringTable.Get(40851);
            // 
            // browser
            // 
            this.browser.Dock = (System.Windows.Forms.DockStyle)ResourceBlob.ReadInt32(56396);
            this.browser.Location = new System.Drawing.Point(ResourceBlob.ReadInt32(56400), ResourceBlob.ReadInt32(56404));
            this.browser.Margin = new System.Windows.Forms.Padding(ResourceBlob.ReadInt32(56408));
            this.browser.MinimumSize = new System.Drawing.Size(ResourceBlob.ReadInt32(56412), ResourceBlob.ReadInt32(56416));
            this.browser.Name = StringTable.Get(42454);
            this.browser.ScriptErrorsSuppressed = ResourceBlob.ReadInt32(56420) != 0;
            this.browser.Size = new System.Drawing.Size(ResourceBlob.ReadInt32(56424), ResourceBlob.ReadInt32(56428));
            this.browser.TabIndex = ResourceBlob.ReadInt32(56432);
            this.browser.Url = new System.Uri(StringTable.Get(71724), (System.UriKind)ResourceBlob.ReadInt32(56436));
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserDocumentCompleted);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = ResourceBlob.ReadInt32(56440);
            this.refreshTimer.Tick += new System.EventHandler(this.RefreshGrid);
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, (DevComponents.DotNetBar.eTooltipColor)ResourceBlob.ReadInt32(56444));
            this.superTooltip.LicenseKey = StringTable.Get(53180);
            this.superTooltip.PositionBelowMouse = ResourceBlob.ReadInt32(56448) != 0;
            // 
            // gridColumn01
            // 
            this.gridColumn01.DataPropertyName = StringTable.Get(53061);
            this.gridColumn01.HeaderText = StringTable.Get(53061);
            this.gridColumn01.Name = StringTable.Get(36558);
            this.gridColumn01.ReadOnly = ResourceBlob.ReadInt32(56452) != 0;
            this.gridColumn01.Visible = ResourceBlob.ReadInt32(56456) != 0;
            // 
            // gridColumn02
            // 
            this.gridColumn02.DataPropertyName = StringTable.Get(53076);
            this.gridColumn02.HeaderText = StringTable.Get(53076);
            this.gridColumn02.Name = StringTable.Get(36630);
            this.gridColumn02.ReadOnly = ResourceBlob.ReadInt32(56460) != 0;
            this.gridColumn02.Visible = ResourceBlob.ReadInt32(56464) != 0;
            // 
            // gridColumn03
            // 
            this.gridColumn03.DataPropertyName = StringTable.Get(9465);
            this.gridColumn03.HeaderText = StringTable.Get(18673);
            this.gridColumn03.Name = StringTable.Get(36704);
            this.gridColumn03.ReadOnly = ResourceBlob.ReadInt32(56468) != 0;
            this.gridColumn03.Visible = ResourceBlob.ReadInt32(56472) != 0;
            // 
            // gridColumn04
            // 
            this.gridColumn04.DataPropertyName = StringTable.Get(9541);
            this.gridColumn04.HeaderText = StringTable.Get(9541);
            this.gridColumn04.Name = StringTable.Get(36780);
            this.gridColumn04.ReadOnly = ResourceBlob.ReadInt32(56476) != 0;
            this.gridColumn04.Visible = ResourceBlob.ReadInt32(56480) != 0;
            // 
            // gridColumn05
            // 
            this.gridColumn05.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56484);
            this.gridColumn05.DataPropertyName = StringTable.Get(9507);
            this.gridColumn05.FillWeight = ResourceBlob.ReadSingle(56488);
            this.gridColumn05.HeaderText = StringTable.Get(18732);
            this.gridColumn05.MinimumWidth = ResourceBlob.ReadInt32(56492);
            this.gridColumn05.Name = StringTable.Get(36879);
            this.gridColumn05.ReadOnly = ResourceBlob.ReadInt32(56496) != 0;
            this.gridColumn05.Visible = ResourceBlob.ReadInt32(56500) != 0;
            // 
            // gridColumn06
            // 
            this.gridColumn06.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56504);
            this.gridColumn06.DataPropertyName = StringTable.Get(9409);
            this.gridColumn06.FillWeight = ResourceBlob.ReadSingle(56508);
            this.gridColumn06.HeaderText = StringTable.Get(53095);
            this.gridColumn06.MinimumWidth = ResourceBlob.ReadInt32(56512);
            this.gridColumn06.Name = StringTable.Get(36966);
            this.gridColumn06.ReadOnly = ResourceBlob.ReadInt32(56516) != 0;
            this.gridColumn06.Visible = ResourceBlob.ReadInt32(56520) != 0;
            // 
            // gridColumn07
            // 
            this.gridColumn07.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56524);
            this.gridColumn07.DataPropertyName = StringTable.Get(9355);
            this.gridColumn07.FillWeight = ResourceBlob.ReadSingle(56528);
            this.gridColumn07.HeaderText = StringTable.Get(18698);
            this.gridColumn07.MinimumWidth = ResourceBlob.ReadInt32(56532);
            this.gridColumn07.Name = StringTable.Get(47946);
            this.gridColumn07.ReadOnly = ResourceBlob.ReadInt32(56536) != 0;
            // 
            // gridColumn08
            // 
            this.gridColumn08.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56540);
            this.gridColumn08.DataPropertyName = StringTable.Get(9579);
            this.gridColumn08.FillWeight = ResourceBlob.ReadSingle(56544);
            this.gridColumn08.HeaderText = StringTable.Get(53112);
            this.gridColumn08.MinimumWidth = ResourceBlob.ReadInt32(56548);
            this.gridColumn08.Name = StringTable.Get(47999);
            this.gridColumn08.ReadOnly = ResourceBlob.ReadInt32(56552) != 0;
            // 
            // gridColumn09
            // 
            this.gridColumn09.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56556);
            this.gridColumn09.DataPropertyName = StringTable.Get(21173);
            this.gridColumn09.FillWeight = ResourceBlob.ReadSingle(56560);
            this.gridColumn09.HeaderText = StringTable.Get(2219);
            this.gridColumn09.MinimumWidth = ResourceBlob.ReadInt32(56564);
            this.gridColumn09.Name = StringTable.Get(48052);
            this.gridColumn09.ReadOnly = ResourceBlob.ReadInt32(56568) != 0;
            this.gridColumn09.Visible = ResourceBlob.ReadInt32(56572) != 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.DataPropertyName = StringTable.Get(19810);
            this.gridColumn10.HeaderText = StringTable.Get(19810);
            this.gridColumn10.Name = StringTable.Get(48105);
            this.gridColumn10.ReadOnly = ResourceBlob.ReadInt32(56576) != 0;
            this.gridColumn10.Visible = ResourceBlob.ReadInt32(56580) != 0;
            // 
            // gridColumn11
            // 
            this.gridColumn11.DataPropertyName = StringTable.Get(71779);
            this.gridColumn11.HeaderText = StringTable.Get(71779);
            this.gridColumn11.Name = StringTable.Get(48160);
            this.gridColumn11.ReadOnly = ResourceBlob.ReadInt32(56584) != 0;
            this.gridColumn11.Visible = ResourceBlob.ReadInt32(56588) != 0;
            // 
            // gridColumn12
            // 
            this.gridColumn12.DataPropertyName = StringTable.Get(21173);
            this.gridColumn12.HeaderText = StringTable.Get(21173);
            this.gridColumn12.Name = StringTable.Get(48215);
            this.gridColumn12.ReadOnly = ResourceBlob.ReadInt32(56592) != 0;
            this.gridColumn12.Visible = ResourceBlob.ReadInt32(56596) != 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.DataPropertyName = StringTable.Get(36932);
            this.gridColumn13.HeaderText = StringTable.Get(36932);
            this.gridColumn13.Name = StringTable.Get(48270);
            this.gridColumn13.ReadOnly = ResourceBlob.ReadInt32(56600) != 0;
            this.gridColumn13.Visible = ResourceBlob.ReadInt32(56604) != 0;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56608);
            this.gridColumn14.DataPropertyName = StringTable.Get(6693);
            this.gridColumn14.FillWeight = ResourceBlob.ReadSingle(56612);
            this.gridColumn14.HeaderText = StringTable.Get(21452);
            this.gridColumn14.MinimumWidth = ResourceBlob.ReadInt32(56616);
            this.gridColumn14.Name = StringTable.Get(48325);
            this.gridColumn14.ReadOnly = ResourceBlob.ReadInt32(56620) != 0;
            this.gridColumn14.Visible = ResourceBlob.ReadInt32(56624) != 0;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56628);
            this.gridColumn15.DataPropertyName = StringTable.Get(37269);
            this.gridColumn15.FillWeight = ResourceBlob.ReadSingle(56632);
            this.gridColumn15.HeaderText = StringTable.Get(36953);
            this.gridColumn15.MinimumWidth = ResourceBlob.ReadInt32(56636);
            this.gridColumn15.Name = StringTable.Get(48380);
            this.gridColumn15.ReadOnly = ResourceBlob.ReadInt32(56640) != 0;
            this.gridColumn15.Visible = ResourceBlob.ReadInt32(56644) != 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56648);
            this.gridColumn16.DataPropertyName = StringTable.Get(36833);
            this.gridColumn16.FillWeight = ResourceBlob.ReadSingle(56652);
            this.gridColumn16.HeaderText = StringTable.Get(6757);
            this.gridColumn16.MinimumWidth = ResourceBlob.ReadInt32(56656);
            this.gridColumn16.Name = StringTable.Get(48435);
            this.gridColumn16.ReadOnly = ResourceBlob.ReadInt32(56660) != 0;
            this.gridColumn16.Visible = ResourceBlob.ReadInt32(56664) != 0;
            // 
            // gridColumn31
            // 
            this.gridColumn31.DataPropertyName = StringTable.Get(9541);
            this.gridColumn31.HeaderText = StringTable.Get(9541);
            this.gridColumn31.Name = StringTable.Get(42608);
            this.gridColumn31.ReadOnly = ResourceBlob.ReadInt32(56668) != 0;
            this.gridColumn31.Visible = ResourceBlob.ReadInt32(56672) != 0;
            // 
            // gridColumn32
            // 
            this.gridColumn32.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56676);
            this.gridColumn32.DataPropertyName = StringTable.Get(9507);
            this.gridColumn32.FillWeight = ResourceBlob.ReadSingle(56680);
            this.gridColumn32.HeaderText = StringTable.Get(18732);
            this.gridColumn32.MinimumWidth = ResourceBlob.ReadInt32(56684);
            this.gridColumn32.Name = StringTable.Get(42663);
            this.gridColumn32.ReadOnly = ResourceBlob.ReadInt32(56688) != 0;
            this.gridColumn32.Visible = ResourceBlob.ReadInt32(56692) != 0;
            // 
            // gridColumn33
            // 
            this.gridColumn33.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56696);
            this.gridColumn33.DataPropertyName = StringTable.Get(9409);
            this.gridColumn33.FillWeight = ResourceBlob.ReadSingle(56700);
            this.gridColumn33.HeaderText = StringTable.Get(53095);
            this.gridColumn33.MinimumWidth = ResourceBlob.ReadInt32(56704);
            this.gridColumn33.Name = StringTable.Get(42718);
            this.gridColumn33.ReadOnly = ResourceBlob.ReadInt32(56708) != 0;
            this.gridColumn33.Visible = ResourceBlob.ReadInt32(56712) != 0;
            // 
            // gridColumn34
            // 
            this.gridColumn34.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56716);
            this.gridColumn34.DataPropertyName = StringTable.Get(9355);
            this.gridColumn34.FillWeight = ResourceBlob.ReadSingle(56720);
            this.gridColumn34.HeaderText = StringTable.Get(18698);
            this.gridColumn34.MinimumWidth = ResourceBlob.ReadInt32(56724);
            this.gridColumn34.Name = StringTable.Get(42773);
            this.gridColumn34.ReadOnly = ResourceBlob.ReadInt32(56728) != 0;
            this.gridColumn34.Visible = ResourceBlob.ReadInt32(56732) != 0;
            // 
            // gridColumn35
            // 
            this.gridColumn35.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56736);
            this.gridColumn35.DataPropertyName = StringTable.Get(9579);
            this.gridColumn35.FillWeight = ResourceBlob.ReadSingle(56740);
            this.gridColumn35.HeaderText = StringTable.Get(53112);
            this.gridColumn35.MinimumWidth = ResourceBlob.ReadInt32(56744);
            this.gridColumn35.Name = StringTable.Get(42950);
            this.gridColumn35.ReadOnly = ResourceBlob.ReadInt32(56748) != 0;
            // 
            // gridColumn36
            // 
            this.gridColumn36.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56752);
            this.gridColumn36.DataPropertyName = StringTable.Get(2219);
            this.gridColumn36.FillWeight = ResourceBlob.ReadSingle(56756);
            this.gridColumn36.HeaderText = StringTable.Get(2219);
            this.gridColumn36.MinimumWidth = ResourceBlob.ReadInt32(56760);
            this.gridColumn36.Name = StringTable.Get(48490);
            this.gridColumn36.ReadOnly = ResourceBlob.ReadInt32(56764) != 0;
            this.gridColumn36.Visible = ResourceBlob.ReadInt32(56768) != 0;
            // 
            // gridColumn37
            // 
            this.gridColumn37.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56772);
            this.gridColumn37.DataPropertyName = StringTable.Get(54152);
            this.gridColumn37.FillWeight = ResourceBlob.ReadSingle(56776);
            this.gridColumn37.HeaderText = StringTable.Get(54152);
            this.gridColumn37.MinimumWidth = ResourceBlob.ReadInt32(56780);
            this.gridColumn37.Name = StringTable.Get(48545);
            this.gridColumn37.ReadOnly = ResourceBlob.ReadInt32(56784) != 0;
            this.gridColumn37.Visible = ResourceBlob.ReadInt32(56788) != 0;
            // 
            // gridColumn38
            // 
            this.gridColumn38.DataPropertyName = StringTable.Get(54161);
            this.gridColumn38.HeaderText = StringTable.Get(54161);
            this.gridColumn38.Name = StringTable.Get(48600);
            this.gridColumn38.ReadOnly = ResourceBlob.ReadInt32(56792) != 0;
            this.gridColumn38.Visible = ResourceBlob.ReadInt32(56796) != 0;
            // 
            // gridColumn39
            // 
            this.gridColumn39.DataPropertyName = StringTable.Get(54170);
            this.gridColumn39.HeaderText = StringTable.Get(54170);
            this.gridColumn39.Name = StringTable.Get(48655);
            this.gridColumn39.ReadOnly = ResourceBlob.ReadInt32(56800) != 0;
            this.gridColumn39.Visible = ResourceBlob.ReadInt32(56804) != 0;
            // 
            // gridColumn40
            // 
            this.gridColumn40.DataPropertyName = StringTable.Get(19810);
            this.gridColumn40.HeaderText = StringTable.Get(19810);
            this.gridColumn40.Name = StringTable.Get(48710);
            this.gridColumn40.ReadOnly = ResourceBlob.ReadInt32(56808) != 0;
            this.gridColumn40.Visible = ResourceBlob.ReadInt32(56812) != 0;
            // 
            // gridColumn41
            // 
            this.gridColumn41.DataPropertyName = StringTable.Get(54179);
            this.gridColumn41.HeaderText = StringTable.Get(54179);
            this.gridColumn41.Name = StringTable.Get(51300);
            this.gridColumn41.ReadOnly = ResourceBlob.ReadInt32(56816) != 0;
            this.gridColumn41.Visible = ResourceBlob.ReadInt32(56820) != 0;
            // 
            // gridColumn42
            // 
            this.gridColumn42.DataPropertyName = StringTable.Get(2219);
            this.gridColumn42.HeaderText = StringTable.Get(2219);
            this.gridColumn42.Name = StringTable.Get(43054);
            this.gridColumn42.ReadOnly = ResourceBlob.ReadInt32(56824) != 0;
            this.gridColumn42.Visible = ResourceBlob.ReadInt32(56828) != 0;
            // 
            // gridColumn43
            // 
            this.gridColumn43.DataPropertyName = StringTable.Get(1324);
            this.gridColumn43.HeaderText = StringTable.Get(1324);
            this.gridColumn43.Name = StringTable.Get(43069);
            this.gridColumn43.ReadOnly = ResourceBlob.ReadInt32(56832) != 0;
            this.gridColumn43.Visible = ResourceBlob.ReadInt32(56836) != 0;
            // 
            // gridColumn44
            // 
            this.gridColumn44.DataPropertyName = StringTable.Get(37235);
            this.gridColumn44.HeaderText = StringTable.Get(37235);
            this.gridColumn44.Name = StringTable.Get(43084);
            this.gridColumn44.ReadOnly = ResourceBlob.ReadInt32(56840) != 0;
            this.gridColumn44.Visible = ResourceBlob.ReadInt32(56844) != 0;
            // 
            // gridColumn45
            // 
            this.gridColumn45.DataPropertyName = StringTable.Get(20879);
            this.gridColumn45.HeaderText = StringTable.Get(20879);
            this.gridColumn45.Name = StringTable.Get(43099);
            this.gridColumn45.ReadOnly = ResourceBlob.ReadInt32(56848) != 0;
            this.gridColumn45.Visible = ResourceBlob.ReadInt32(56852) != 0;
            // 
            // gridColumn46
            // 
            this.gridColumn46.DataPropertyName = StringTable.Get(20839);
            this.gridColumn46.HeaderText = StringTable.Get(20839);
            this.gridColumn46.Name = StringTable.Get(43114);
            this.gridColumn46.ReadOnly = ResourceBlob.ReadInt32(56856) != 0;
            this.gridColumn46.Visible = ResourceBlob.ReadInt32(56860) != 0;
            // 
            // gridColumn47
            // 
            this.gridColumn47.DataPropertyName = StringTable.Get(20858);
            this.gridColumn47.HeaderText = StringTable.Get(20858);
            this.gridColumn47.Name = StringTable.Get(43129);
            this.gridColumn47.ReadOnly = ResourceBlob.ReadInt32(56864) != 0;
            this.gridColumn47.Visible = ResourceBlob.ReadInt32(56868) != 0;
            // 
            // gridColumn48
            // 
            this.gridColumn48.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56872);
            this.gridColumn48.DataPropertyName = StringTable.Get(6693);
            this.gridColumn48.FillWeight = ResourceBlob.ReadSingle(56876);
            this.gridColumn48.HeaderText = StringTable.Get(21452);
            this.gridColumn48.MinimumWidth = ResourceBlob.ReadInt32(56880);
            this.gridColumn48.Name = StringTable.Get(71802);
            this.gridColumn48.ReadOnly = ResourceBlob.ReadInt32(56884) != 0;
            // 
            // gridColumn49
            // 
            this.gridColumn49.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56888);
            this.gridColumn49.DataPropertyName = StringTable.Get(37269);
            this.gridColumn49.FillWeight = ResourceBlob.ReadSingle(56892);
            this.gridColumn49.HeaderText = StringTable.Get(36953);
            this.gridColumn49.MinimumWidth = ResourceBlob.ReadInt32(56896);
            this.gridColumn49.Name = StringTable.Get(43144);
            this.gridColumn49.ReadOnly = ResourceBlob.ReadInt32(56900) != 0;
            // 
            // gridColumn50
            // 
            this.gridColumn50.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ResourceBlob.ReadInt32(56904);
            this.gridColumn50.DataPropertyName = StringTable.Get(36833);
            this.gridColumn50.FillWeight = ResourceBlob.ReadSingle(56908);
            this.gridColumn50.HeaderText = StringTable.Get(6757);
            this.gridColumn50.MinimumWidth = ResourceBlob.ReadInt32(56912);
            this.gridColumn50.Name = StringTable.Get(43159);
            this.gridColumn50.ReadOnly = ResourceBlob.ReadInt32(56916) != 0;
            // 
            // gridColumn51
            // 
            this.gridColumn51.DataPropertyName = StringTable.Get(37311);
            this.gridColumn51.HeaderText = StringTable.Get(37311);
            this.gridColumn51.Name = StringTable.Get(43174);
            this.gridColumn51.ReadOnly = ResourceBlob.ReadInt32(56920) != 0;
            this.gridColumn51.Visible = ResourceBlob.ReadInt32(56924) != 0;
            // 
            // gridColumn52
            // 
            this.gridColumn52.DataPropertyName = StringTable.Get(37347);
            this.gridColumn52.HeaderText = StringTable.Get(37347);
            this.gridColumn52.Name = StringTable.Get(43189);
            this.gridColumn52.ReadOnly = ResourceBlob.ReadInt32(56928) != 0;
            this.gridColumn52.Visible = ResourceBlob.ReadInt32(56932) != 0;
            // 
            // gridColumn53
            // 
            this.gridColumn53.DataPropertyName = StringTable.Get(37383);
            this.gridColumn53.HeaderText = StringTable.Get(37383);
            this.gridColumn53.Name = StringTable.Get(43206);
            this.gridColumn53.ReadOnly = ResourceBlob.ReadInt32(56936) != 0;
            this.gridColumn53.Visible = ResourceBlob.ReadInt32(56940) != 0;
            // 
            // gridColumn54
            // 
            this.gridColumn54.DataPropertyName = StringTable.Get(37423);
            this.gridColumn54.HeaderText = StringTable.Get(37423);
            this.gridColumn54.Name = StringTable.Get(43223);
            this.gridColumn54.ReadOnly = ResourceBlob.ReadInt32(56944) != 0;
            this.gridColumn54.Visible = ResourceBlob.ReadInt32(56948) != 0;
            // 
            // gridColumn55
            // 
            this.gridColumn55.DataPropertyName = StringTable.Get(43005);
            this.gridColumn55.HeaderText = StringTable.Get(43020);
            this.gridColumn55.Name = StringTable.Get(43005);
            this.gridColumn55.ReadOnly = ResourceBlob.ReadInt32(56952) != 0;
            this.gridColumn55.Visible = ResourceBlob.ReadInt32(56956) != 0;
            // 
            // PistolFormWA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ResourceBlob.ReadSingle(56960), ResourceBlob.ReadSingle(56964));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ResourceBlob.ReadInt32(56968);
            this.ClientSize = new System.Drawing.Size(ResourceBlob.ReadInt32(56972), ResourceBlob.ReadInt32(56976));
            this.Controls.Add(this.browser);
            this.Controls.Add(this.navigationPane);
            this.DoubleBuffered = ResourceBlob.ReadInt32(56980) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(37477))));
            this.Name = StringTable.Get(71819);
            this.Text = StringTable.Get(71844);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.Shown += new System.EventHandler(this.HandleReloadRequest);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.navigationPane.ResumeLayout(ResourceBlob.ReadInt32(56984) != 0);
            this.navigationPanePanel.ResumeLayout(ResourceBlob.ReadInt32(56988) != 0);
            this.layoutPanel.ResumeLayout(ResourceBlob.ReadInt32(56992) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTwo)).EndInit();
            this.contextMenu.ResumeLayout(ResourceBlob.ReadInt32(56996) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(ResourceBlob.ReadInt32(57000) != 0);

        }

    }
}

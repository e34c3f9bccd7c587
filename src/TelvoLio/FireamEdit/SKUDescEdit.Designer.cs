using Singletons;

namespace TelvoLio.FireamEdit
{
    public partial class SKUDescEdit : DevComponents.DotNetBar.OfficeForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SKUDescEdit));
            this.topPanel = new DevComponents.DotNetBar.PanelEx();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.bottomLayout = new System.Windows.Forms.TableLayoutPanel();
            this.topButton = new DevComponents.DotNetBar.ButtonX();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.skuGrid = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn9 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn10 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn11 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn12 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn13 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn14 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn15 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn16 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn17 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn18 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn19 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn20 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn21 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn22 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn23 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn24 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn25 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn26 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn27 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn28 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn29 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn30 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn31 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn32 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn33 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn34 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn35 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn36 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn37 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn38 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn39 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.enabledColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.visibleColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.printColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.reserveColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridPanel = new DevComponents.DotNetBar.PanelEx();
            this.editLayout = new System.Windows.Forms.TableLayoutPanel();
            this.codePanel = new System.Windows.Forms.Panel();
            this.codeBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.codeButton = new DevComponents.DotNetBar.ButtonX();
            this.descPanel = new System.Windows.Forms.Panel();
            this.descButton = new DevComponents.DotNetBar.ButtonX();
            this.descBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.topPanel.SuspendLayout();
            this.mainLayout.SuspendLayout();
            this.bottomLayout.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.editLayout.SuspendLayout();
            this.codePanel.SuspendLayout();
            this.descPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(60240);
            this.topPanel.Controls.Add(this.mainLayout);
            this.topPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60244);
            this.topPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(60248), IntConstants.GetFlag(60252));
            this.topPanel.Name = StringResources.GetString(132889);
            this.topPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(60256), IntConstants.GetFlag(60260));
            this.topPanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(60264);
            this.topPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(60268);
            this.topPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(60272);
            this.topPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(60276);
            this.topPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(60280);
            this.topPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(60284);
            this.topPanel.Style.GradientAngle = IntConstants.GetFlag(60288);
            this.topPanel.TabIndex = IntConstants.GetFlag(60292);
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = IntConstants.GetFlag(60296);
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60300), IntConstants.GetFloat(60304)));
            this.mainLayout.Controls.Add(this.bottomLayout, IntConstants.GetFlag(60308), IntConstants.GetFlag(60312));
            this.mainLayout.Controls.Add(this.skuGrid, IntConstants.GetFlag(60316), IntConstants.GetFlag(60320));
            this.mainLayout.Controls.Add(this.gridPanel, IntConstants.GetFlag(60324), IntConstants.GetFlag(60328));
            this.mainLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60332);
            this.mainLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(60336), IntConstants.GetFlag(60340));
            this.mainLayout.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(60344));
            this.mainLayout.Name = StringResources.GetString(252907);
            this.mainLayout.RowCount = IntConstants.GetFlag(60348);
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60352), IntConstants.GetFloat(60356)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60360), IntConstants.GetFloat(60364)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60368), IntConstants.GetFloat(60372)));
            this.mainLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(60376), IntConstants.GetFlag(60380));
            this.mainLayout.TabIndex = IntConstants.GetFlag(60384);
            // 
            // bottomLayout
            // 
            this.bottomLayout.ColumnCount = IntConstants.GetFlag(60388);
            this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60392), IntConstants.GetFloat(60396)));
            this.bottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60400), IntConstants.GetFloat(60404)));
            this.bottomLayout.Controls.Add(this.topButton, IntConstants.GetFlag(60408), IntConstants.GetFlag(60412));
            this.bottomLayout.Controls.Add(this.closeButton, IntConstants.GetFlag(60416), IntConstants.GetFlag(60420));
            this.bottomLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60424);
            this.bottomLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(60428), IntConstants.GetFlag(60432));
            this.bottomLayout.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(60436));
            this.bottomLayout.Name = StringResources.GetString(257318);
            this.bottomLayout.RowCount = IntConstants.GetFlag(60440);
            this.bottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(60444), IntConstants.GetFloat(60448)));
            this.bottomLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(60452), IntConstants.GetFlag(60456));
            this.bottomLayout.TabIndex = IntConstants.GetFlag(60460);
            // 
            // topButton
            // 
            this.topButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(60464);
            this.topButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(60468);
            this.topButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60472);
            this.topButton.Location = new System.Drawing.Point(IntConstants.GetFlag(60476), IntConstants.GetFlag(60480));
            this.topButton.Name = StringResources.GetString(254770);
            this.topButton.Size = new System.Drawing.Size(IntConstants.GetFlag(60484), IntConstants.GetFlag(60488));
            this.topButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(60492);
            this.topButton.TabIndex = IntConstants.GetFlag(60496);
            this.topButton.Text = StringResources.GetString(257363);
            this.topButton.Click += new System.EventHandler(this.RefreshSkuData);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(60500);
            this.closeButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(60504);
            this.closeButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60508);
            this.closeButton.Location = new System.Drawing.Point(IntConstants.GetFlag(60512), IntConstants.GetFlag(60516));
            this.closeButton.Name = StringResources.GetString(257432);
            this.closeButton.Size = new System.Drawing.Size(IntConstants.GetFlag(60520), IntConstants.GetFlag(60524));
            this.closeButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(60528);
            this.closeButton.TabIndex = IntConstants.GetFlag(60532);
            this.closeButton.Text = StringResources.GetString(257469);
            this.closeButton.Click += new System.EventHandler(this.ClearSelectedColumns);
            // 
            // skuGrid
            // 
            this.skuGrid.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60536);
            this.skuGrid.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.skuGrid.Location = new System.Drawing.Point(IntConstants.GetFlag(60540), IntConstants.GetFlag(60544));
            this.skuGrid.Name = StringResources.GetString(187465);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn4);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn5);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn6);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn7);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn8);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn9);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn10);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn11);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn12);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn13);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn14);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn15);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn16);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn17);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn18);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn19);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn20);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn21);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn22);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn23);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn24);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn25);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn26);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn27);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn28);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn29);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn30);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn31);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn32);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn33);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn34);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn35);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn36);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn37);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn38);
            this.skuGrid.PrimaryGrid.Columns.Add(this.gridColumn39);
            this.skuGrid.PrimaryGrid.Columns.Add(this.enabledColumn);
            this.skuGrid.PrimaryGrid.Columns.Add(this.visibleColumn);
            this.skuGrid.PrimaryGrid.Columns.Add(this.printColumn);
            this.skuGrid.PrimaryGrid.Columns.Add(this.reserveColumn);
            System.Drawing.Color[] blendColors = new System.Drawing.Color[IntConstants.GetFlag(60548)];
            blendColors[IntConstants.GetFlag(60552)] = System.Drawing.Color.FromArgb(IntConstants.GetFlag(60556), IntConstants.GetFlag(60560), IntConstants.GetFlag(60564));
            backColorBlend1.Colors = blendColors;
            background1.ColorBlend = backColorBlend1;
            this.skuGrid.PrimaryGrid.DefaultVisualStyles.AlternateRowCellStyles.Default.Background = background1;
            this.skuGrid.PrimaryGrid.EnableColumnFiltering = IntConstants.GetFlag(60568) != 0;
            this.skuGrid.PrimaryGrid.EnableFiltering = IntConstants.GetFlag(60572) != 0;
            this.skuGrid.PrimaryGrid.EnableRowFiltering = IntConstants.GetFlag(60576) != 0;
            this.skuGrid.PrimaryGrid.Filter.Visible = IntConstants.GetFlag(60580) != 0;
            this.skuGrid.PrimaryGrid.UseAlternateRowStyle = IntConstants.GetFlag(60584) != 0;
            this.skuGrid.Size = new System.Drawing.Size(IntConstants.GetFlag(60588), IntConstants.GetFlag(60592));
            this.skuGrid.TabIndex = IntConstants.GetFlag(60596);
            this.skuGrid.Text = StringResources.GetString(135953);
            this.skuGrid.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.OnCellValueChanged);
            this.skuGrid.EndEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.OnCellEditEnded);
            // 
            // gridColumn1
            // 
            this.gridColumn1.DataPropertyName = StringResources.GetString(11045);
            this.gridColumn1.Name = StringResources.GetString(232470);
            this.gridColumn1.Visible = IntConstants.GetFlag(60600) != 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60604);
            this.gridColumn2.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60608);
            this.gridColumn2.DataPropertyName = StringResources.GetString(11050);
            this.gridColumn2.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60612);
            this.gridColumn2.FillWeight = IntConstants.GetFlag(60616);
            this.gridColumn2.FilterAutoScan = IntConstants.GetFlag(60620) != 0;
            this.gridColumn2.HeaderText = StringResources.GetString(4540);
            this.gridColumn2.Name = StringResources.GetString(232485);
            this.gridColumn2.ReadOnly = IntConstants.GetFlag(60624) != 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60628);
            this.gridColumn3.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60632);
            this.gridColumn3.DataPropertyName = StringResources.GetString(49592);
            this.gridColumn3.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60636);
            this.gridColumn3.FillWeight = IntConstants.GetFlag(60640);
            this.gridColumn3.FilterAutoScan = IntConstants.GetFlag(60644) != 0;
            this.gridColumn3.HeaderText = StringResources.GetString(242261);
            this.gridColumn3.Name = StringResources.GetString(253972);
            this.gridColumn3.ReadOnly = IntConstants.GetFlag(60648) != 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60652);
            this.gridColumn4.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60656);
            this.gridColumn4.DataPropertyName = StringResources.GetString(11075);
            this.gridColumn4.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60660);
            this.gridColumn4.FillWeight = IntConstants.GetFlag(60664);
            this.gridColumn4.FilterAutoScan = IntConstants.GetFlag(60668) != 0;
            this.gridColumn4.HeaderText = StringResources.GetString(4526);
            this.gridColumn4.Name = StringResources.GetString(253987);
            this.gridColumn4.ReadOnly = IntConstants.GetFlag(60672) != 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60676);
            this.gridColumn5.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60680);
            this.gridColumn5.DataPropertyName = StringResources.GetString(11086);
            this.gridColumn5.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60684);
            this.gridColumn5.FillWeight = IntConstants.GetFlag(60688);
            this.gridColumn5.FilterAutoScan = IntConstants.GetFlag(60692) != 0;
            this.gridColumn5.HeaderText = StringResources.GetString(186804);
            this.gridColumn5.Name = StringResources.GetString(254002);
            this.gridColumn5.ReadOnly = IntConstants.GetFlag(60696) != 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60700);
            this.gridColumn6.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60704);
            this.gridColumn6.DataPropertyName = StringResources.GetString(11111);
            this.gridColumn6.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60708);
            this.gridColumn6.FillWeight = IntConstants.GetFlag(60712);
            this.gridColumn6.FilterAutoScan = IntConstants.GetFlag(60716) != 0;
            this.gridColumn6.HeaderText = StringResources.GetString(186854);
            this.gridColumn6.Name = StringResources.GetString(254017);
            this.gridColumn6.ReadOnly = IntConstants.GetFlag(60720) != 0;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60724);
            this.gridColumn7.CellHighlightMode = (DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode)IntConstants.GetFlag(60728);
            this.gridColumn7.DataPropertyName = StringResources.GetString(11134);
            this.gridColumn7.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60732);
            this.gridColumn7.FillWeight = IntConstants.GetFlag(60736);
            this.gridColumn7.FilterAutoScan = IntConstants.GetFlag(60740) != 0;
            this.gridColumn7.HeaderText = StringResources.GetString(254032);
            this.gridColumn7.Name = StringResources.GetString(254063);
            this.gridColumn7.ReadOnly = IntConstants.GetFlag(60744) != 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60748);
            this.gridColumn8.DataPropertyName = StringResources.GetString(11159);
            this.gridColumn8.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60752);
            this.gridColumn8.FilterAutoScan = IntConstants.GetFlag(60756) != 0;
            this.gridColumn8.HeaderText = StringResources.GetString(10280);
            this.gridColumn8.Name = StringResources.GetString(254078);
            this.gridColumn8.Width = IntConstants.GetFlag(60760);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60764);
            this.gridColumn9.DataPropertyName = StringResources.GetString(32678);
            this.gridColumn9.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60768);
            this.gridColumn9.FilterAutoScan = IntConstants.GetFlag(60772) != 0;
            this.gridColumn9.HeaderText = StringResources.GetString(254093);
            this.gridColumn9.Name = StringResources.GetString(254128);
            this.gridColumn9.Width = IntConstants.GetFlag(60776);
            // 
            // gridColumn10
            // 
            this.gridColumn10.AllowEdit = IntConstants.GetFlag(60780) != 0;
            this.gridColumn10.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60784);
            this.gridColumn10.DataPropertyName = StringResources.GetString(11358);
            this.gridColumn10.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimeInputEditControl);
            this.gridColumn10.HeaderText = StringResources.GetString(254143);
            this.gridColumn10.Name = StringResources.GetString(254168);
            this.gridColumn10.ReadOnly = IntConstants.GetFlag(60788) != 0;
            this.gridColumn10.Visible = IntConstants.GetFlag(60792) != 0;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AllowEdit = IntConstants.GetFlag(60796) != 0;
            this.gridColumn11.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60800);
            this.gridColumn11.DataPropertyName = StringResources.GetString(11949);
            this.gridColumn11.HeaderText = StringResources.GetString(254185);
            this.gridColumn11.Name = StringResources.GetString(254210);
            this.gridColumn11.ReadOnly = IntConstants.GetFlag(60804) != 0;
            this.gridColumn11.Visible = IntConstants.GetFlag(60808) != 0;
            // 
            // gridColumn12
            // 
            this.gridColumn12.DataPropertyName = StringResources.GetString(12001);
            this.gridColumn12.Name = StringResources.GetString(254227);
            this.gridColumn12.ReadOnly = IntConstants.GetFlag(60812) != 0;
            this.gridColumn12.Visible = IntConstants.GetFlag(60816) != 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.DataPropertyName = StringResources.GetString(11972);
            this.gridColumn13.Name = StringResources.GetString(254244);
            this.gridColumn13.Visible = IntConstants.GetFlag(60820) != 0;
            // 
            // gridColumn14
            // 
            this.gridColumn14.DataPropertyName = StringResources.GetString(12030);
            this.gridColumn14.Name = StringResources.GetString(254261);
            this.gridColumn14.Visible = IntConstants.GetFlag(60824) != 0;
            // 
            // gridColumn15
            // 
            this.gridColumn15.DataPropertyName = StringResources.GetString(12053);
            this.gridColumn15.Name = StringResources.GetString(254278);
            this.gridColumn15.Visible = IntConstants.GetFlag(60828) != 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.DataPropertyName = StringResources.GetString(12078);
            this.gridColumn16.Name = StringResources.GetString(254295);
            this.gridColumn16.Visible = IntConstants.GetFlag(60832) != 0;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AllowEdit = IntConstants.GetFlag(60836) != 0;
            this.gridColumn17.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60840);
            this.gridColumn17.DataPropertyName = StringResources.GetString(49634);
            this.gridColumn17.HeaderText = StringResources.GetString(254312);
            this.gridColumn17.Name = StringResources.GetString(254335);
            this.gridColumn17.ReadOnly = IntConstants.GetFlag(60844) != 0;
            this.gridColumn17.Visible = IntConstants.GetFlag(60848) != 0;
            // 
            // gridColumn18
            // 
            this.gridColumn18.DataPropertyName = StringResources.GetString(49655);
            this.gridColumn18.Name = StringResources.GetString(254352);
            this.gridColumn18.Visible = IntConstants.GetFlag(60852) != 0;
            // 
            // gridColumn19
            // 
            this.gridColumn19.DataPropertyName = StringResources.GetString(26316);
            this.gridColumn19.Name = StringResources.GetString(254369);
            this.gridColumn19.Visible = IntConstants.GetFlag(60856) != 0;
            // 
            // gridColumn20
            // 
            this.gridColumn20.DataPropertyName = StringResources.GetString(26368);
            this.gridColumn20.Name = StringResources.GetString(254386);
            this.gridColumn20.Visible = IntConstants.GetFlag(60860) != 0;
            // 
            // gridColumn21
            // 
            this.gridColumn21.DataPropertyName = StringResources.GetString(26399);
            this.gridColumn21.Name = StringResources.GetString(254403);
            this.gridColumn21.Visible = IntConstants.GetFlag(60864) != 0;
            // 
            // gridColumn22
            // 
            this.gridColumn22.DataPropertyName = StringResources.GetString(26436);
            this.gridColumn22.Name = StringResources.GetString(254420);
            this.gridColumn22.Visible = IntConstants.GetFlag(60868) != 0;
            // 
            // gridColumn23
            // 
            this.gridColumn23.DataPropertyName = StringResources.GetString(26473);
            this.gridColumn23.Name = StringResources.GetString(254437);
            this.gridColumn23.Visible = IntConstants.GetFlag(60872) != 0;
            // 
            // gridColumn24
            // 
            this.gridColumn24.DataPropertyName = StringResources.GetString(26504);
            this.gridColumn24.Name = StringResources.GetString(254454);
            this.gridColumn24.Visible = IntConstants.GetFlag(60876) != 0;
            // 
            // gridColumn25
            // 
            this.gridColumn25.DataPropertyName = StringResources.GetString(26537);
            this.gridColumn25.Name = StringResources.GetString(254471);
            this.gridColumn25.Visible = IntConstants.GetFlag(60880) != 0;
            // 
            // gridColumn26
            // 
            this.gridColumn26.DataPropertyName = StringResources.GetString(26566);
            this.gridColumn26.Name = StringResources.GetString(254488);
            this.gridColumn26.Visible = IntConstants.GetFlag(60884) != 0;
            // 
            // gridColumn27
            // 
            this.gridColumn27.DataPropertyName = StringResources.GetString(155843);
            this.gridColumn27.Name = StringResources.GetString(254505);
            this.gridColumn27.Visible = IntConstants.GetFlag(60888) != 0;
            // 
            // gridColumn28
            // 
            this.gridColumn28.DataPropertyName = StringResources.GetString(26601);
            this.gridColumn28.Name = StringResources.GetString(254522);
            this.gridColumn28.Visible = IntConstants.GetFlag(60892) != 0;
            // 
            // gridColumn29
            // 
            this.gridColumn29.DataPropertyName = StringResources.GetString(22237);
            this.gridColumn29.Name = StringResources.GetString(254539);
            this.gridColumn29.Visible = IntConstants.GetFlag(60896) != 0;
            // 
            // gridColumn30
            // 
            this.gridColumn30.DataPropertyName = StringResources.GetString(34169);
            this.gridColumn30.Name = StringResources.GetString(254556);
            this.gridColumn30.Visible = IntConstants.GetFlag(60900) != 0;
            // 
            // gridColumn31
            // 
            this.gridColumn31.DataPropertyName = StringResources.GetString(155872);
            this.gridColumn31.Name = StringResources.GetString(254573);
            this.gridColumn31.Visible = IntConstants.GetFlag(60904) != 0;
            // 
            // gridColumn32
            // 
            this.gridColumn32.DataPropertyName = StringResources.GetString(155889);
            this.gridColumn32.Name = StringResources.GetString(254590);
            this.gridColumn32.Visible = IntConstants.GetFlag(60908) != 0;
            // 
            // gridColumn33
            // 
            this.gridColumn33.DataPropertyName = StringResources.GetString(25586);
            this.gridColumn33.Name = StringResources.GetString(254607);
            this.gridColumn33.Visible = IntConstants.GetFlag(60912) != 0;
            // 
            // gridColumn34
            // 
            this.gridColumn34.DataPropertyName = StringResources.GetString(25628);
            this.gridColumn34.Name = StringResources.GetString(254624);
            this.gridColumn34.Visible = IntConstants.GetFlag(60916) != 0;
            // 
            // gridColumn35
            // 
            this.gridColumn35.DataPropertyName = StringResources.GetString(254641);
            this.gridColumn35.Name = StringResources.GetString(254656);
            this.gridColumn35.Visible = IntConstants.GetFlag(60920) != 0;
            // 
            // gridColumn36
            // 
            this.gridColumn36.DataPropertyName = StringResources.GetString(25650);
            this.gridColumn36.Name = StringResources.GetString(254673);
            this.gridColumn36.Visible = IntConstants.GetFlag(60924) != 0;
            // 
            // gridColumn37
            // 
            this.gridColumn37.DataPropertyName = StringResources.GetString(254690);
            this.gridColumn37.Name = StringResources.GetString(254713);
            this.gridColumn37.Visible = IntConstants.GetFlag(60928) != 0;
            // 
            // gridColumn38
            // 
            this.gridColumn38.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(60932);
            this.gridColumn38.DataPropertyName = StringResources.GetString(187899);
            this.gridColumn38.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(60936);
            this.gridColumn38.FilterAutoScan = IntConstants.GetFlag(60940) != 0;
            this.gridColumn38.HeaderText = StringResources.GetString(254730);
            this.gridColumn38.Name = StringResources.GetString(254753);
            this.gridColumn38.Visible = IntConstants.GetFlag(60944) != 0;
            // 
            // gridColumn39
            // 
            this.gridColumn39.DataPropertyName = StringResources.GetString(187706);
            this.gridColumn39.Name = StringResources.GetString(254890);
            this.gridColumn39.Visible = IntConstants.GetFlag(60948) != 0;
            // 
            // enabledColumn
            // 
            this.enabledColumn.DataPropertyName = StringResources.GetString(11182);
            this.enabledColumn.HeaderText = StringResources.GetString(10303);
            this.enabledColumn.Name = StringResources.GetString(257496);
            this.enabledColumn.Visible = IntConstants.GetFlag(60952) != 0;
            // 
            // visibleColumn
            // 
            this.visibleColumn.DataPropertyName = StringResources.GetString(11911);
            this.visibleColumn.HeaderText = StringResources.GetString(257513);
            this.visibleColumn.Name = StringResources.GetString(257544);
            this.visibleColumn.Visible = IntConstants.GetFlag(60956) != 0;
            // 
            // printColumn
            // 
            this.printColumn.DataPropertyName = StringResources.GetString(12099);
            this.printColumn.HeaderText = StringResources.GetString(257561);
            this.printColumn.Name = StringResources.GetString(257582);
            this.printColumn.Visible = IntConstants.GetFlag(60960) != 0;
            // 
            // reserveColumn
            // 
            this.reserveColumn.DataPropertyName = StringResources.GetString(257599);
            this.reserveColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl);
            this.reserveColumn.EnableHeaderMarkup = IntConstants.GetFlag(60964) != 0;
            this.reserveColumn.HeaderText = StringResources.GetString(257606);
            this.reserveColumn.Name = StringResources.GetString(256729);
            this.reserveColumn.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl);
            // 
            // gridPanel
            // 
            this.gridPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.gridPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(60968);
            this.gridPanel.Controls.Add(this.editLayout);
            this.gridPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.gridPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(60972);
            this.gridPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(60976), IntConstants.GetFlag(60980));
            this.gridPanel.Name = StringResources.GetString(231258);
            this.gridPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(60984), IntConstants.GetFlag(60988));
            this.gridPanel.Style.Alignment = (System.Drawing.StringAlignment)IntConstants.GetFlag(60992);
            this.gridPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(60996);
            this.gridPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(61000);
            this.gridPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)IntConstants.GetFlag(61004);
            this.gridPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(61008);
            this.gridPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)IntConstants.GetFlag(61012);
            this.gridPanel.Style.GradientAngle = IntConstants.GetFlag(61016);
            this.gridPanel.TabIndex = IntConstants.GetFlag(61020);
            // 
            // editLayout
            // 
            this.editLayout.ColumnCount = IntConstants.GetFlag(61024);
            this.editLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(61028), IntConstants.GetFloat(61032)));
            this.editLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(61036), IntConstants.GetFloat(61040)));
            this.editLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(61044), IntConstants.GetFloat(61048)));
            this.editLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(61052), IntConstants.GetFloat(61056)));
            this.editLayout.Controls.Add(this.codePanel, IntConstants.GetFlag(61060), IntConstants.GetFlag(61064));
            this.editLayout.Controls.Add(this.descPanel, IntConstants.GetFlag(61068), IntConstants.GetFlag(61072));
            this.editLayout.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61076);
            this.editLayout.Location = new System.Drawing.Point(IntConstants.GetFlag(61080), IntConstants.GetFlag(61084));
            this.editLayout.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61088));
            this.editLayout.Name = StringResources.GetString(257641);
            this.editLayout.Padding = new System.Windows.Forms.Padding(IntConstants.GetFlag(61092), IntConstants.GetFlag(61096), IntConstants.GetFlag(61100), IntConstants.GetFlag(61104));
            this.editLayout.RowCount = IntConstants.GetFlag(61108);
            this.editLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(61112), IntConstants.GetFloat(61116)));
            this.editLayout.Size = new System.Drawing.Size(IntConstants.GetFlag(61120), IntConstants.GetFlag(61124));
            this.editLayout.TabIndex = IntConstants.GetFlag(61128);
            // 
            // codePanel
            // 
            this.codePanel.Controls.Add(this.codeBox);
            this.codePanel.Controls.Add(this.codeButton);
            this.codePanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61132);
            this.codePanel.Location = new System.Drawing.Point(IntConstants.GetFlag(61136), IntConstants.GetFlag(61140));
            this.codePanel.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61144));
            this.codePanel.Name = StringResources.GetString(257680);
            this.codePanel.Size = new System.Drawing.Size(IntConstants.GetFlag(61148), IntConstants.GetFlag(61152));
            this.codePanel.TabIndex = IntConstants.GetFlag(61156);
            // 
            // codeBox
            // 
            this.codeBox.Border.Class = StringResources.GetString(184519);
            this.codeBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(61160);
            this.codeBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61164);
            this.codeBox.Location = new System.Drawing.Point(IntConstants.GetFlag(61168), IntConstants.GetFlag(61172));
            this.codeBox.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61176));
            this.codeBox.Name = StringResources.GetString(251490);
            this.codeBox.PreventEnterBeep = IntConstants.GetFlag(61180) != 0;
            this.codeBox.Size = new System.Drawing.Size(IntConstants.GetFlag(61184), IntConstants.GetFlag(61188));
            this.codeBox.TabIndex = IntConstants.GetFlag(61192);
            // 
            // codeButton
            // 
            this.codeButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(61196);
            this.codeButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(61200);
            this.codeButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61204);
            this.codeButton.Location = new System.Drawing.Point(IntConstants.GetFlag(61208), IntConstants.GetFlag(61212));
            this.codeButton.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61216));
            this.codeButton.Name = StringResources.GetString(257697);
            this.codeButton.Size = new System.Drawing.Size(IntConstants.GetFlag(61220), IntConstants.GetFlag(61224));
            this.codeButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(61228);
            this.codeButton.TabIndex = IntConstants.GetFlag(61232);
            this.codeButton.Text = StringResources.GetString(257724);
            this.codeButton.Click += new System.EventHandler(this.ValidateDescCells);
            // 
            // descPanel
            // 
            this.descPanel.Controls.Add(this.descButton);
            this.descPanel.Controls.Add(this.descBox);
            this.descPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61236);
            this.descPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(61240), IntConstants.GetFlag(61244));
            this.descPanel.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61248));
            this.descPanel.Name = StringResources.GetString(257751);
            this.descPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(61252), IntConstants.GetFlag(61256));
            this.descPanel.TabIndex = IntConstants.GetFlag(61260);
            // 
            // descButton
            // 
            this.descButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(61264);
            this.descButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(61268);
            this.descButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61272);
            this.descButton.Location = new System.Drawing.Point(IntConstants.GetFlag(61276), IntConstants.GetFlag(61280));
            this.descButton.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61284));
            this.descButton.Name = StringResources.GetString(257784);
            this.descButton.Size = new System.Drawing.Size(IntConstants.GetFlag(61288), IntConstants.GetFlag(61292));
            this.descButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(61296);
            this.descButton.TabIndex = IntConstants.GetFlag(61300);
            this.descButton.Text = StringResources.GetString(257827);
            this.descButton.Click += new System.EventHandler(this.ValidateCodeCells);
            // 
            // descBox
            // 
            this.descBox.Border.Class = StringResources.GetString(184519);
            this.descBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)IntConstants.GetFlag(61304);
            this.descBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(61308);
            this.descBox.Location = new System.Drawing.Point(IntConstants.GetFlag(61312), IntConstants.GetFlag(61316));
            this.descBox.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(61320));
            this.descBox.Name = StringResources.GetString(251075);
            this.descBox.PreventEnterBeep = IntConstants.GetFlag(61324) != 0;
            this.descBox.Size = new System.Drawing.Size(IntConstants.GetFlag(61328), IntConstants.GetFlag(61332));
            this.descBox.TabIndex = IntConstants.GetFlag(61336);
            // 
            // SKUDescEdit
            // 
            this.ClientSize = new System.Drawing.Size(IntConstants.GetFlag(61340), IntConstants.GetFlag(61344));
            this.Controls.Add(this.topPanel);
            this.EnableGlass = IntConstants.GetFlag(61348) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SKUDescEdit";
            this.ShowIcon = false;
            this.Text = "SKU Descriptions";
            this.Load += new System.EventHandler(this.LoadSkuGrid);
            this.Shown += new System.EventHandler(this.ReadGridSelection);
            this.topPanel.ResumeLayout(IntConstants.GetFlag(61356) != 0);
            this.mainLayout.ResumeLayout(IntConstants.GetFlag(61360) != 0);
            this.bottomLayout.ResumeLayout(IntConstants.GetFlag(61364) != 0);
            this.gridPanel.ResumeLayout(IntConstants.GetFlag(61368) != 0);
            this.editLayout.ResumeLayout(IntConstants.GetFlag(61372) != 0);
            this.codePanel.ResumeLayout(IntConstants.GetFlag(61376) != 0);
            this.descPanel.ResumeLayout(IntConstants.GetFlag(61380) != 0);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

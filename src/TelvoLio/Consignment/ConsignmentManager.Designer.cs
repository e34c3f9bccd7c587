using Singletons;

namespace TelvoLio.Consignment
{
    public partial class ConsignmentManager : DevComponents.DotNetBar.OfficeForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend1 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend backColorBlend2 = new DevComponents.DotNetBar.SuperGrid.Style.BackColorBlend();
            DevComponents.DotNetBar.SuperGrid.Style.Background background3 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsignmentManager));
            this.gridLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.actionButton = new DevComponents.DotNetBar.ButtonX();
            this.footerButton1 = new DevComponents.DotNetBar.ButtonX();
            this.footerButton2 = new DevComponents.DotNetBar.ButtonX();
            this.columnsGridControl = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn21 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn13 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn11 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn12 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn14 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn15 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn16 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.superGridControlConsignments = new TelvoLio.Controls.SuperGrid();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn9 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn10 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn17 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn18 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn19 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn20 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.rowImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLayoutPanel.SuspendLayout();
            this.buttonLayoutPanel.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridLayoutPanel
            // 
            this.gridLayoutPanel.ColumnCount = IntConstants.GetFlag(62148);
            this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62152), IntConstants.GetFloat(62156)));
            this.gridLayoutPanel.Controls.Add(this.buttonLayoutPanel, IntConstants.GetFlag(62160), IntConstants.GetFlag(62164));
            this.gridLayoutPanel.Controls.Add(this.columnsGridControl, IntConstants.GetFlag(62168), IntConstants.GetFlag(62172));
            this.gridLayoutPanel.Controls.Add(this.superGridControlConsignments, IntConstants.GetFlag(62176), IntConstants.GetFlag(62180));
            this.gridLayoutPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62184);
            this.gridLayoutPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(62188), IntConstants.GetFlag(62192));
            this.gridLayoutPanel.Name = StringResources.GetString(266596);
            this.gridLayoutPanel.RowCount = IntConstants.GetFlag(62196);
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62200), IntConstants.GetFloat(62204)));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62208), IntConstants.GetFloat(62212)));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62216), IntConstants.GetFloat(62220)));
            this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62224), IntConstants.GetFloat(62228)));
            this.gridLayoutPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(62232), IntConstants.GetFlag(62236));
            this.gridLayoutPanel.TabIndex = IntConstants.GetFlag(62240);
            // 
            // buttonLayoutPanel
            // 
            this.buttonLayoutPanel.ColumnCount = IntConstants.GetFlag(62244);
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62248), IntConstants.GetFloat(62252)));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62256), IntConstants.GetFloat(62260)));
            this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62264), IntConstants.GetFloat(62268)));
            this.buttonLayoutPanel.Controls.Add(this.actionButton, IntConstants.GetFlag(62272), IntConstants.GetFlag(62276));
            this.buttonLayoutPanel.Controls.Add(this.footerButton1, IntConstants.GetFlag(62280), IntConstants.GetFlag(62284));
            this.buttonLayoutPanel.Controls.Add(this.footerButton2, IntConstants.GetFlag(62288), IntConstants.GetFlag(62292));
            this.buttonLayoutPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62296);
            this.buttonLayoutPanel.Location = new System.Drawing.Point(IntConstants.GetFlag(62300), IntConstants.GetFlag(62304));
            this.buttonLayoutPanel.Margin = new System.Windows.Forms.Padding(IntConstants.GetFlag(62308), IntConstants.GetFlag(62312), IntConstants.GetFlag(62316), IntConstants.GetFlag(62320));
            this.buttonLayoutPanel.Name = StringResources.GetString(266665);
            this.buttonLayoutPanel.RowCount = IntConstants.GetFlag(62324);
            this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)IntConstants.GetFlag(62328), IntConstants.GetFloat(62332)));
            this.buttonLayoutPanel.Size = new System.Drawing.Size(IntConstants.GetFlag(62336), IntConstants.GetFlag(62340));
            this.buttonLayoutPanel.TabIndex = IntConstants.GetFlag(62344);
            // 
            // actionButton
            // 
            this.actionButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(62348);
            this.actionButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(62352);
            this.actionButton.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62356);
            this.actionButton.Location = new System.Drawing.Point(IntConstants.GetFlag(62360), IntConstants.GetFlag(62364));
            this.actionButton.Name = StringResources.GetString(266712);
            this.actionButton.Size = new System.Drawing.Size(IntConstants.GetFlag(62368), IntConstants.GetFlag(62372));
            this.actionButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(62376);
            this.actionButton.TabIndex = IntConstants.GetFlag(62380);
            this.actionButton.Text = StringResources.GetString(266739);
            this.actionButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // footerButton1
            // 
            this.footerButton1.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(62384);
            this.footerButton1.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(62388);
            this.footerButton1.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62392);
            this.footerButton1.Location = new System.Drawing.Point(IntConstants.GetFlag(62396), IntConstants.GetFlag(62400));
            this.footerButton1.Name = StringResources.GetString(266768);
            this.footerButton1.Size = new System.Drawing.Size(IntConstants.GetFlag(62404), IntConstants.GetFlag(62408));
            this.footerButton1.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(62412);
            this.footerButton1.TabIndex = IntConstants.GetFlag(62416);
            this.footerButton1.Text = StringResources.GetString(266825);
            this.footerButton1.Click += new System.EventHandler(this.LoadSelectedNfa05Records);
            // 
            // footerButton2
            // 
            this.footerButton2.AccessibleRole = (System.Windows.Forms.AccessibleRole)IntConstants.GetFlag(62420);
            this.footerButton2.ColorTable = (DevComponents.DotNetBar.eButtonColor)IntConstants.GetFlag(62424);
            this.footerButton2.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62428);
            this.footerButton2.Location = new System.Drawing.Point(IntConstants.GetFlag(62432), IntConstants.GetFlag(62436));
            this.footerButton2.Name = StringResources.GetString(257432);
            this.footerButton2.Size = new System.Drawing.Size(IntConstants.GetFlag(62440), IntConstants.GetFlag(62444));
            this.footerButton2.Style = (DevComponents.DotNetBar.eDotNetBarStyle)IntConstants.GetFlag(62448);
            this.footerButton2.TabIndex = IntConstants.GetFlag(62452);
            this.footerButton2.Text = StringResources.GetString(266876);
            this.footerButton2.Click += new System.EventHandler(this.OnClearColumnSortsClick);
            // 
            // columnsGridControl
            // 
            this.columnsGridControl.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62456);
            this.columnsGridControl.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            InstanceHolder138.Apply(this.columnsGridControl, StringResources.GetString(135625));
            this.columnsGridControl.Location = new System.Drawing.Point(IntConstants.GetFlag(62460), IntConstants.GetFlag(62464));
            this.columnsGridControl.Name = StringResources.GetString(187465);
            ColumnVisibilitySetter.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62468) != 0);
            this.columnsGridControl.PrimaryGrid.AutoSizeColumnsMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62472);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn21);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn13);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn11);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn12);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn14);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn15);
            this.columnsGridControl.PrimaryGrid.Columns.Add(this.gridColumn16);
            System.Drawing.Color[] blendColors1 = new System.Drawing.Color[IntConstants.GetFlag(62476)];
            blendColors1[IntConstants.GetFlag(62480)] = System.Drawing.Color.FromArgb(IntConstants.GetFlag(62484), IntConstants.GetFlag(62488), IntConstants.GetFlag(62492));
            backColorBlend1.Colors = blendColors1;
            background1.BackColorBlend = backColorBlend1;
            InstanceHolder474.Apply(this.columnsGridControl.PrimaryGrid.DefaultVisualStyles).Default.Background = background1;
            SelfHolder133.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62496) != 0);
            InstanceHolder1112.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62500) != 0);
            SingletonHolder1335.Apply(this.columnsGridControl.PrimaryGrid).Visible = IntConstants.GetFlag(62504) != 0;
            this.columnsGridControl.PrimaryGrid.InitialSelection = (DevComponents.DotNetBar.SuperGrid.RelativeSelection)IntConstants.GetFlag(62508);
            this.columnsGridControl.PrimaryGrid.MultiSelect = IntConstants.GetFlag(62512) != 0;
            this.columnsGridControl.PrimaryGrid.SelectionGranularity = (DevComponents.DotNetBar.SuperGrid.SelectionGranularity)IntConstants.GetFlag(62516);
            SingletonHolder075.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62520) != 0);
            InstanceHolder0462.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62524) != 0);
            Ursa.Apply(this.columnsGridControl.PrimaryGrid, IntConstants.GetFlag(62528) != 0);
            this.columnsGridControl.Size = new System.Drawing.Size(IntConstants.GetFlag(62532), IntConstants.GetFlag(62536));
            this.columnsGridControl.TabIndex = IntConstants.GetFlag(62540);
            // 
            // gridColumn21
            // 
            this.gridColumn21.AllowEdit = IntConstants.GetFlag(62544) != 0;
            this.gridColumn21.DataPropertyName = StringResources.GetString(11111);
            this.gridColumn21.HeaderText = StringResources.GetString(186854);
            this.gridColumn21.Name = StringResources.GetString(6068);
            this.gridColumn21.ReadOnly = IntConstants.GetFlag(62548) != 0;
            // 
            // gridColumn13
            // 
            this.gridColumn13.DataPropertyName = StringResources.GetString(11086);
            this.gridColumn13.HeaderText = StringResources.GetString(186804);
            this.gridColumn13.Name = StringResources.GetString(4599);
            // 
            // gridColumn11
            // 
            this.gridColumn11.DataPropertyName = StringResources.GetString(11050);
            this.gridColumn11.HeaderText = StringResources.GetString(4540);
            this.gridColumn11.Name = StringResources.GetString(266923);
            // 
            // gridColumn12
            // 
            this.gridColumn12.DataPropertyName = StringResources.GetString(49592);
            this.gridColumn12.HeaderText = StringResources.GetString(242261);
            this.gridColumn12.Name = StringResources.GetString(242261);
            // 
            // gridColumn14
            // 
            this.gridColumn14.DataPropertyName = StringResources.GetString(11075);
            this.gridColumn14.HeaderText = StringResources.GetString(4526);
            this.gridColumn14.Name = StringResources.GetString(4526);
            // 
            // gridColumn15
            // 
            this.gridColumn15.DataPropertyName = StringResources.GetString(11134);
            this.gridColumn15.HeaderText = StringResources.GetString(254032);
            this.gridColumn15.Name = StringResources.GetString(4574);
            // 
            // gridColumn16
            // 
            this.gridColumn16.DataPropertyName = StringResources.GetString(11159);
            this.gridColumn16.HeaderText = StringResources.GetString(10280);
            this.gridColumn16.Name = StringResources.GetString(10280);
            // 
            // superGridControlConsignments
            // 
            this.superGridControlConsignments.ContextMenuStrip = this.gridContextMenu;
            this.superGridControlConsignments.Dock = (System.Windows.Forms.DockStyle)IntConstants.GetFlag(62552);
            this.superGridControlConsignments.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            InstanceHolder138.Apply(this.superGridControlConsignments, StringResources.GetString(135625));
            this.superGridControlConsignments.Location = new System.Drawing.Point(IntConstants.GetFlag(62556), IntConstants.GetFlag(62560));
            this.superGridControlConsignments.Name = StringResources.GetString(266946);
            InstanceHolder962.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62564) != 0);
            this.superGridControlConsignments.PrimaryGrid.AutoSizeColumnsMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62568);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn4);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn5);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn6);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn7);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn8);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn9);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn10);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn17);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn18);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn19);
            this.superGridControlConsignments.PrimaryGrid.Columns.Add(this.gridColumn20);
            System.Drawing.Color[] blendColors2 = new System.Drawing.Color[IntConstants.GetFlag(62572)];
            blendColors2[IntConstants.GetFlag(62576)] = System.Drawing.Color.FromArgb(IntConstants.GetFlag(62580), IntConstants.GetFlag(62584), IntConstants.GetFlag(62588));
            backColorBlend2.Colors = blendColors2;
            background2.BackColorBlend = backColorBlend2;
            InstanceHolder474.Apply(this.superGridControlConsignments.PrimaryGrid.DefaultVisualStyles).Default.Background = background2;
            InstanceHolder0232.Apply(background3, SingletonHolder1364.Invoke());
            SingletonHolder0024.Apply(background3, InstanceHolder1225.Invoke());
            CellsProvider.Apply(HarborHolder.Apply(this.superGridControlConsignments.PrimaryGrid.DefaultVisualStyles)).Background = background3;
            SelfHolder133.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62592) != 0);
            InstanceHolder1112.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62596) != 0);
            SingletonHolder1335.Apply(this.superGridControlConsignments.PrimaryGrid).Visible = IntConstants.GetFlag(62600) != 0;
            ImageVisibilitySetter.Apply(this.superGridControlConsignments.PrimaryGrid.GroupByRow, (DevComponents.DotNetBar.SuperGrid.ImageVisibility)IntConstants.GetFlag(62604));
            this.superGridControlConsignments.PrimaryGrid.GroupByRow.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62608);
            this.superGridControlConsignments.PrimaryGrid.GroupByRow.GroupBoxStyle = (DevComponents.DotNetBar.SuperGrid.GroupBoxStyle)IntConstants.GetFlag(62612);
            this.superGridControlConsignments.PrimaryGrid.GroupByRow.Visible = IntConstants.GetFlag(62616) != 0;
            this.superGridControlConsignments.PrimaryGrid.GroupByRow.WatermarkText = StringResources.GetString(267003);
            this.superGridControlConsignments.PrimaryGrid.GroupHeaderClickBehavior = (DevComponents.DotNetBar.SuperGrid.GroupHeaderClickBehavior)IntConstants.GetFlag(62620);
            this.superGridControlConsignments.PrimaryGrid.InitialActiveRow = (DevComponents.DotNetBar.SuperGrid.RelativeRow)IntConstants.GetFlag(62624);
            this.superGridControlConsignments.PrimaryGrid.InitialSelection = (DevComponents.DotNetBar.SuperGrid.RelativeSelection)IntConstants.GetFlag(62628);
            this.superGridControlConsignments.PrimaryGrid.KeyboardEditMode = (DevComponents.DotNetBar.SuperGrid.KeyboardEditMode)IntConstants.GetFlag(62632);
            StaticHolder044.Apply(this.superGridControlConsignments.PrimaryGrid, (DevComponents.DotNetBar.SuperGrid.RowFocusMode)IntConstants.GetFlag(62636));
            SingletonHolder075.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62640) != 0);
            InstanceHolder0462.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62644) != 0);
            Ursa.Apply(this.superGridControlConsignments.PrimaryGrid, IntConstants.GetFlag(62648) != 0);
            this.superGridControlConsignments.Size = new System.Drawing.Size(IntConstants.GetFlag(62652), IntConstants.GetFlag(62656));
            this.superGridControlConsignments.TabIndex = IntConstants.GetFlag(62660);
            this.superGridControlConsignments.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.HandleCellClick);
            this.superGridControlConsignments.CellDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellDoubleClickEventArgs>(this.HandleCellDoubleClick);
            this.superGridControlConsignments.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.OnGridCellValueChanged);
            this.superGridControlConsignments.EndEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.OnGridCellEdited);
            this.superGridControlConsignments.GroupChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridGroupChangedEventArgs>(this.OnGridGroupChanged);
            this.superGridControlConsignments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.superGridControlConsignments.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleGridKeyDown);
            // 
            // gridContextMenu
            // 
            System.Windows.Forms.ToolStripItem[] menuItems = new System.Windows.Forms.ToolStripItem[IntConstants.GetFlag(62664)];
            menuItems[IntConstants.GetFlag(62668)] = this.contextMenuItem;
            menuItems[IntConstants.GetFlag(62672)] = this.contextMenuItem2;
            this.gridContextMenu.Items.AddRange(menuItems);
            this.gridContextMenu.Name = StringResources.GetString(187514);
            this.gridContextMenu.Size = new System.Drawing.Size(IntConstants.GetFlag(62676), IntConstants.GetFlag(62680));
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(267096))));
            this.contextMenuItem.Name = StringResources.GetString(267165);
            this.contextMenuItem.Size = new System.Drawing.Size(IntConstants.GetFlag(62684), IntConstants.GetFlag(62688));
            this.contextMenuItem.Text = StringResources.GetString(267222);
            this.contextMenuItem.Click += new System.EventHandler(this.OnAddRowClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AllowEdit = IntConstants.GetFlag(62692) != 0;
            this.gridColumn1.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62696);
            this.gridColumn1.DataPropertyName = StringResources.GetString(11045);
            this.gridColumn1.HeaderText = StringResources.GetString(11045);
            this.gridColumn1.Name = StringResources.GetString(262365);
            this.gridColumn1.ReadOnly = IntConstants.GetFlag(62700) != 0;
            this.gridColumn1.Visible = IntConstants.GetFlag(62704) != 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AllowEdit = IntConstants.GetFlag(62708) != 0;
            this.gridColumn2.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62712);
            this.gridColumn2.DataPropertyName = StringResources.GetString(21088);
            this.gridColumn2.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62716);
            this.gridColumn2.HeaderText = StringResources.GetString(267241);
            this.gridColumn2.MinimumWidth = IntConstants.GetFlag(62720);
            this.gridColumn2.Name = StringResources.GetString(262392);
            this.gridColumn2.ReadOnly = IntConstants.GetFlag(62724) != 0;
            this.gridColumn2.Visible = IntConstants.GetFlag(62728) != 0;
            this.gridColumn2.Width = IntConstants.GetFlag(62732);
            // 
            // gridColumn4
            // 
            this.gridColumn4.AllowEdit = IntConstants.GetFlag(62736) != 0;
            this.gridColumn4.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62740);
            this.gridColumn4.DataPropertyName = StringResources.GetString(11949);
            this.gridColumn4.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62744);
            this.gridColumn4.FilterAutoScan = IntConstants.GetFlag(62748) != 0;
            this.gridColumn4.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62752);
            this.gridColumn4.HeaderText = StringResources.GetString(254185);
            this.gridColumn4.MinimumWidth = IntConstants.GetFlag(62756);
            this.gridColumn4.Name = StringResources.GetString(262434);
            this.gridColumn4.ReadOnly = IntConstants.GetFlag(62760) != 0;
            this.gridColumn4.Width = IntConstants.GetFlag(62764);
            // 
            // gridColumn3
            // 
            this.gridColumn3.AllowEdit = IntConstants.GetFlag(62768) != 0;
            this.gridColumn3.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62772);
            this.gridColumn3.DataPropertyName = StringResources.GetString(11358);
            this.gridColumn3.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimePickerEditControl);
            this.gridColumn3.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62776);
            this.gridColumn3.FilterAutoScan = IntConstants.GetFlag(62780) != 0;
            this.gridColumn3.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62784);
            this.gridColumn3.HeaderText = StringResources.GetString(254143);
            this.gridColumn3.MinimumWidth = IntConstants.GetFlag(62788);
            this.gridColumn3.Name = StringResources.GetString(262411);
            this.gridColumn3.ReadOnly = IntConstants.GetFlag(62792) != 0;
            this.gridColumn3.Width = IntConstants.GetFlag(62796);
            // 
            // gridColumn5
            // 
            this.gridColumn5.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62800);
            this.gridColumn5.DataPropertyName = StringResources.GetString(131787);
            this.gridColumn5.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn5.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62804);
            this.gridColumn5.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62808);
            this.gridColumn5.HeaderText = StringResources.GetString(267262);
            this.gridColumn5.MinimumWidth = IntConstants.GetFlag(62812);
            this.gridColumn5.Name = StringResources.GetString(262457);
            this.gridColumn5.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn6
            // 
            this.gridColumn6.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62816);
            this.gridColumn6.CellStyles.Default.Alignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)IntConstants.GetFlag(62820);
            this.gridColumn6.DataPropertyName = StringResources.GetString(131837);
            this.gridColumn6.DefaultNewRowCellValue = "";
            this.gridColumn6.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn6.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62824);
            this.gridColumn6.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62828);
            this.gridColumn6.HeaderText = StringResources.GetString(267281);
            this.gridColumn6.Name = StringResources.GetString(262474);
            this.gridColumn6.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn7
            // 
            this.gridColumn7.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62832);
            this.gridColumn7.CellStyles.Default.Alignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)IntConstants.GetFlag(62836);
            this.gridColumn7.DataPropertyName = StringResources.GetString(131862);
            this.gridColumn7.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn7.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62840);
            this.gridColumn7.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62844);
            this.gridColumn7.HeaderText = StringResources.GetString(267306);
            this.gridColumn7.Name = StringResources.GetString(262497);
            this.gridColumn7.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn8
            // 
            this.gridColumn8.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62848);
            this.gridColumn8.CellStyles.Default.Alignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)IntConstants.GetFlag(62852);
            this.gridColumn8.DataPropertyName = StringResources.GetString(131897);
            this.gridColumn8.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn8.EnableFiltering = (DevComponents.DotNetBar.SuperGrid.Style.Tbool)IntConstants.GetFlag(62856);
            this.gridColumn8.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62860);
            this.gridColumn8.HeaderText = StringResources.GetString(267331);
            this.gridColumn8.Name = StringResources.GetString(262530);
            this.gridColumn8.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)IntConstants.GetFlag(62864);
            this.gridColumn9.DataPropertyName = StringResources.GetString(132098);
            this.gridColumn9.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn9.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62868);
            this.gridColumn9.HeaderText = StringResources.GetString(267356);
            this.gridColumn9.Name = StringResources.GetString(262565);
            this.gridColumn9.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn10
            // 
            this.gridColumn10.AllowEdit = IntConstants.GetFlag(62872) != 0;
            this.gridColumn10.DataPropertyName = StringResources.GetString(131970);
            this.gridColumn10.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn10.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62876);
            this.gridColumn10.HeaderText = StringResources.GetString(267377);
            this.gridColumn10.Name = StringResources.GetString(262202);
            this.gridColumn10.ReadOnly = IntConstants.GetFlag(62880) != 0;
            this.gridColumn10.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn17
            // 
            this.gridColumn17.AllowEdit = IntConstants.GetFlag(62884) != 0;
            this.gridColumn17.DataPropertyName = StringResources.GetString(132022);
            this.gridColumn17.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.gridColumn17.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62888);
            this.gridColumn17.HeaderText = StringResources.GetString(262584);
            this.gridColumn17.Name = StringResources.GetString(262584);
            this.gridColumn17.ReadOnly = IntConstants.GetFlag(62892) != 0;
            this.gridColumn17.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            // 
            // gridColumn18
            // 
            this.gridColumn18.AllowEdit = IntConstants.GetFlag(62896) != 0;
            this.gridColumn18.DataPropertyName = StringResources.GetString(262605);
            this.gridColumn18.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimePickerEditControl);
            this.gridColumn18.FilterAutoScan = IntConstants.GetFlag(62900) != 0;
            this.gridColumn18.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62904);
            this.gridColumn18.HeaderText = StringResources.GetString(267404);
            this.gridColumn18.Name = StringResources.GetString(262066);
            this.gridColumn18.ReadOnly = IntConstants.GetFlag(62908) != 0;
            // 
            // gridColumn19
            // 
            this.gridColumn19.DataPropertyName = StringResources.GetString(262630);
            this.gridColumn19.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDateTimePickerEditControl);
            this.gridColumn19.FilterAutoScan = IntConstants.GetFlag(62912) != 0;
            this.gridColumn19.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62916);
            this.gridColumn19.HeaderText = StringResources.GetString(267437);
            this.gridColumn19.Name = StringResources.GetString(262043);
            // 
            // gridColumn20
            // 
            this.gridColumn20.DataPropertyName = StringResources.GetString(50069);
            this.gridColumn20.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridCheckBoxXEditControl);
            this.gridColumn20.FilterAutoScan = IntConstants.GetFlag(62920) != 0;
            this.gridColumn20.GroupBoxEffects = (DevComponents.DotNetBar.SuperGrid.GroupBoxEffects)IntConstants.GetFlag(62924);
            this.gridColumn20.HeaderText = StringResources.GetString(259092);
            this.gridColumn20.Name = StringResources.GetString(259092);
            // 
            // rowImageList
            // 
            this.rowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.GetString(267462))));
            this.rowImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.rowImageList.Images.SetKeyName(IntConstants.GetFlag(62928), StringResources.GetString(267517));
            this.rowImageList.Images.SetKeyName(IntConstants.GetFlag(62932), StringResources.GetString(267544));
            this.rowImageList.Images.SetKeyName(IntConstants.GetFlag(62936), StringResources.GetString(267581));
            // 
            // contextMenuItem2
            // 
            this.contextMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(267610))));
            this.contextMenuItem2.Name = StringResources.GetString(267697);
            this.contextMenuItem2.Size = new System.Drawing.Size(IntConstants.GetFlag(62940), IntConstants.GetFlag(62944));
            this.contextMenuItem2.Text = StringResources.GetString(267772);
            this.contextMenuItem2.Click += new System.EventHandler(this.OnFormLoad);
            // 
            // ConsignmentManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.GetFloat(62948), IntConstants.GetFloat(62952));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.GetFlag(62956);
            this.ClientSize = new System.Drawing.Size(IntConstants.GetFlag(62960), IntConstants.GetFlag(62964));
            this.Controls.Add(this.gridLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(133569))));
            SingletonHolder0874.Invoke(this, IntConstants.GetFlag(62968) != 0);
            this.Name = StringResources.GetString(267817);
            SingletonHolder0305.Invoke(this, StringResources.GetString(217768));
            this.Text = StringResources.GetString(267854);
            this.Load += new System.EventHandler(this.HandleLoad);
            SingletonHolder0452.Invoke(this, new System.EventHandler(this.HandleEnabledChanged));
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HandleHelpRequested);
            this.gridLayoutPanel.ResumeLayout(IntConstants.GetFlag(62972) != 0);
            this.buttonLayoutPanel.ResumeLayout(IntConstants.GetFlag(62976) != 0);
            this.gridContextMenu.ResumeLayout(IntConstants.GetFlag(62980) != 0);
            this.ResumeLayout(IntConstants.GetFlag(62984) != 0);

        }

        #endregion
    }
}

using DataAccess;

namespace TelvoLio.OutsideProcesses {
    public partial class SendOutsideProcessScan : DevComponents.DotNetBar.OfficeForm {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendOutsideProcessScan));
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.scanGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.scanTextColumn01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanFlagColumn01 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanFlagColumn02 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanFlagColumn03 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanTextColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanFlagColumn04 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanTextColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanTextColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanFlagColumn05 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanFlagColumn06 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanFlagColumn07 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scanTextColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.closeButton = new DevComponents.DotNetBar.ButtonX();
            this.scanButton = new DevComponents.DotNetBar.ButtonX();
            this.scanDateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.outputPathTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.storeLabel = new DevComponents.DotNetBar.LabelX();
            this.userLabel = new DevComponents.DotNetBar.LabelX();
            this.warningLabel = new DevComponents.DotNetBar.LabelX();
            this.dateLabel = new DevComponents.DotNetBar.LabelX();
            this.notesTextBox = new TelvoLio.Controls.TextBoxBase();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.processComboBox = new TelvoLio.ManControls.ComboBoxMan();
            this.mainLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scanGrid)).BeginInit();
            this.filterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scanDateInput)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = ConfigValues.GetInt32(11296);
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11300), ConfigValues.GetSingle(11304)));
            this.mainLayoutPanel.Controls.Add(this.scanGrid, ConfigValues.GetInt32(11308), ConfigValues.GetInt32(11312));
            this.mainLayoutPanel.Controls.Add(this.filterLayoutPanel, ConfigValues.GetInt32(11316), ConfigValues.GetInt32(11320));
            this.mainLayoutPanel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(11324);
            this.mainLayoutPanel.Location = new System.Drawing.Point(ConfigValues.GetInt32(11328), ConfigValues.GetInt32(11332));
            this.mainLayoutPanel.Name = ResourceStrings.GetString(40866);
            this.mainLayoutPanel.RowCount = ConfigValues.GetInt32(11336);
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11340), ConfigValues.GetSingle(11344)));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11348), ConfigValues.GetSingle(11352)));
            this.mainLayoutPanel.Size = new System.Drawing.Size(ConfigValues.GetInt32(11356), ConfigValues.GetInt32(11360));
            this.mainLayoutPanel.TabIndex = ConfigValues.GetInt32(11364);
            // 
            // scanGrid
            // 
            this.scanGrid.AllowUserToAddRows = ConfigValues.GetInt32(11368) != 0;
            this.scanGrid.AllowUserToDeleteRows = ConfigValues.GetInt32(11372) != 0;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ConfigValues.GetInt32(11376), ConfigValues.GetInt32(11380), ConfigValues.GetInt32(11384));
            this.scanGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.scanGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConfigValues.GetInt32(11388);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(11392), (System.Drawing.FontStyle)ConfigValues.GetInt32(11396), (System.Drawing.GraphicsUnit)ConfigValues.GetInt32(11400), (byte)ConfigValues.GetInt32(11404));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConfigValues.GetInt32(11408);
            this.scanGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.scanGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ConfigValues.GetInt32(11412);
            this.scanGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.scanTextColumn01,
            this.scanTextColumn02,
            this.scanTextColumn03,
            this.scanTextColumn04,
            this.scanTextColumn05,
            this.scanTextColumn06,
            this.scanTextColumn07,
            this.scanTextColumn08,
            this.scanTextColumn09,
            this.scanTextColumn10,
            this.scanTextColumn11,
            this.scanTextColumn12,
            this.scanTextColumn13,
            this.scanFlagColumn01,
            this.scanFlagColumn02,
            this.scanFlagColumn03,
            this.scanTextColumn14,
            this.scanTextColumn15,
            this.scanFlagColumn04,
            this.scanTextColumn16,
            this.scanTextColumn17,
            this.scanTextColumn18,
            this.scanTextColumn19,
            this.scanTextColumn20,
            this.scanTextColumn21,
            this.scanTextColumn22,
            this.scanTextColumn23,
            this.scanTextColumn24,
            this.scanTextColumn25,
            this.scanTextColumn26,
            this.scanTextColumn27,
            this.scanTextColumn28,
            this.scanTextColumn29,
            this.scanTextColumn30,
            this.scanTextColumn31,
            this.scanTextColumn32,
            this.scanTextColumn33,
            this.scanTextColumn34,
            this.scanTextColumn35,
            this.scanFlagColumn05,
            this.scanFlagColumn06,
            this.scanFlagColumn07,
            this.scanTextColumn36});
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConfigValues.GetInt32(11592);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(11596), (System.Drawing.FontStyle)ConfigValues.GetInt32(11600), (System.Drawing.GraphicsUnit)ConfigValues.GetInt32(11604), (byte)ConfigValues.GetInt32(11608));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConfigValues.GetInt32(11612);
            this.scanGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.scanGrid.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(11616);
            this.scanGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)ConfigValues.GetInt32(11620);
            this.scanGrid.EnableHeadersVisualStyles = ConfigValues.GetInt32(11624) != 0;
            this.scanGrid.GridColor = System.Drawing.Color.FromArgb(ConfigValues.GetInt32(11628), ConfigValues.GetInt32(11632), ConfigValues.GetInt32(11636));
            this.scanGrid.HighlightSelectedColumnHeaders = ConfigValues.GetInt32(11640) != 0;
            this.scanGrid.Location = new System.Drawing.Point(ConfigValues.GetInt32(11644), ConfigValues.GetInt32(11648));
            this.scanGrid.Name = ResourceStrings.GetString(46761);
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConfigValues.GetInt32(11652);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(11656), (System.Drawing.FontStyle)ConfigValues.GetInt32(11660), (System.Drawing.GraphicsUnit)ConfigValues.GetInt32(11664), (byte)ConfigValues.GetInt32(11668));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConfigValues.GetInt32(11672);
            this.scanGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.scanGrid.RowHeadersVisible = ConfigValues.GetInt32(11676) != 0;
            this.scanGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ConfigValues.GetInt32(11680);
            this.scanGrid.Size = new System.Drawing.Size(ConfigValues.GetInt32(11684), ConfigValues.GetInt32(11688));
            this.scanGrid.TabIndex = ConfigValues.GetInt32(11692);
            this.scanGrid.UseCustomBackgroundColor = ConfigValues.GetInt32(11696) != 0;
            this.scanGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellClick);
            // 
            // scanTextColumn01
            // 
            this.scanTextColumn01.DataPropertyName = ResourceStrings.GetString(7472);
            this.scanTextColumn01.HeaderText = ResourceStrings.GetString(7472);
            this.scanTextColumn01.Name = ResourceStrings.GetString(7472);
            this.scanTextColumn01.Visible = ConfigValues.GetInt32(11700) != 0;
            // 
            // scanTextColumn02
            // 
            this.scanTextColumn02.DataPropertyName = ResourceStrings.GetString(9639);
            this.scanTextColumn02.HeaderText = ResourceStrings.GetString(46804);
            this.scanTextColumn02.Name = ResourceStrings.GetString(9639);
            this.scanTextColumn02.Width = ConfigValues.GetInt32(11704);
            // 
            // scanTextColumn03
            // 
            this.scanTextColumn03.DataPropertyName = ResourceStrings.GetString(45682);
            this.scanTextColumn03.HeaderText = ResourceStrings.GetString(46837);
            this.scanTextColumn03.Name = ResourceStrings.GetString(45682);
            this.scanTextColumn03.Width = ConfigValues.GetInt32(11708);
            // 
            // scanTextColumn04
            // 
            this.scanTextColumn04.DataPropertyName = ResourceStrings.GetString(9692);
            this.scanTextColumn04.HeaderText = ResourceStrings.GetString(39063);
            this.scanTextColumn04.Name = ResourceStrings.GetString(9692);
            this.scanTextColumn04.Width = ConfigValues.GetInt32(11712);
            // 
            // scanTextColumn05
            // 
            this.scanTextColumn05.DataPropertyName = ResourceStrings.GetString(9681);
            this.scanTextColumn05.HeaderText = ResourceStrings.GetString(39139);
            this.scanTextColumn05.Name = ResourceStrings.GetString(9681);
            this.scanTextColumn05.Width = ConfigValues.GetInt32(11716);
            // 
            // scanTextColumn06
            // 
            this.scanTextColumn06.DataPropertyName = ResourceStrings.GetString(9717);
            this.scanTextColumn06.HeaderText = ResourceStrings.GetString(39150);
            this.scanTextColumn06.Name = ResourceStrings.GetString(9717);
            this.scanTextColumn06.Width = ConfigValues.GetInt32(11720);
            // 
            // scanTextColumn07
            // 
            this.scanTextColumn07.DataPropertyName = ResourceStrings.GetString(9740);
            this.scanTextColumn07.HeaderText = ResourceStrings.GetString(46858);
            this.scanTextColumn07.Name = ResourceStrings.GetString(9740);
            this.scanTextColumn07.Width = ConfigValues.GetInt32(11724);
            // 
            // scanTextColumn08
            // 
            this.scanTextColumn08.DataPropertyName = ResourceStrings.GetString(43090);
            this.scanTextColumn08.HeaderText = ResourceStrings.GetString(53098);
            this.scanTextColumn08.Name = ResourceStrings.GetString(43090);
            // 
            // scanTextColumn09
            // 
            this.scanTextColumn09.DataPropertyName = ResourceStrings.GetString(45713);
            this.scanTextColumn09.HeaderText = ResourceStrings.GetString(46908);
            this.scanTextColumn09.Name = ResourceStrings.GetString(45713);
            this.scanTextColumn09.Width = ConfigValues.GetInt32(11728);
            // 
            // scanTextColumn10
            // 
            this.scanTextColumn10.DataPropertyName = ResourceStrings.GetString(45734);
            this.scanTextColumn10.HeaderText = ResourceStrings.GetString(46919);
            this.scanTextColumn10.Name = ResourceStrings.GetString(45734);
            this.scanTextColumn10.Width = ConfigValues.GetInt32(11732);
            // 
            // scanTextColumn11
            // 
            this.scanTextColumn11.DataPropertyName = ResourceStrings.GetString(45763);
            this.scanTextColumn11.HeaderText = ResourceStrings.GetString(46928);
            this.scanTextColumn11.Name = ResourceStrings.GetString(45763);
            this.scanTextColumn11.Width = ConfigValues.GetInt32(11736);
            // 
            // scanTextColumn12
            // 
            this.scanTextColumn12.DataPropertyName = ResourceStrings.GetString(9788);
            this.scanTextColumn12.HeaderText = ResourceStrings.GetString(39090);
            this.scanTextColumn12.Name = ResourceStrings.GetString(9788);
            // 
            // scanTextColumn13
            // 
            this.scanTextColumn13.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConfigValues.GetInt32(11740);
            this.scanTextColumn13.DataPropertyName = ResourceStrings.GetString(9765);
            this.scanTextColumn13.HeaderText = ResourceStrings.GetString(39202);
            this.scanTextColumn13.Name = ResourceStrings.GetString(9765);
            // 
            // scanFlagColumn01
            // 
            this.scanFlagColumn01.DataPropertyName = ResourceStrings.GetString(10014);
            this.scanFlagColumn01.HeaderText = ResourceStrings.GetString(10014);
            this.scanFlagColumn01.Name = ResourceStrings.GetString(10014);
            this.scanFlagColumn01.Visible = ConfigValues.GetInt32(11744) != 0;
            // 
            // scanFlagColumn02
            // 
            this.scanFlagColumn02.DataPropertyName = ResourceStrings.GetString(10029);
            this.scanFlagColumn02.HeaderText = ResourceStrings.GetString(10029);
            this.scanFlagColumn02.Name = ResourceStrings.GetString(10029);
            this.scanFlagColumn02.Visible = ConfigValues.GetInt32(11748) != 0;
            // 
            // scanFlagColumn03
            // 
            this.scanFlagColumn03.DataPropertyName = ResourceStrings.GetString(10052);
            this.scanFlagColumn03.HeaderText = ResourceStrings.GetString(10052);
            this.scanFlagColumn03.Name = ResourceStrings.GetString(10052);
            this.scanFlagColumn03.Visible = ConfigValues.GetInt32(11752) != 0;
            // 
            // scanTextColumn14
            // 
            this.scanTextColumn14.DataPropertyName = ResourceStrings.GetString(9664);
            this.scanTextColumn14.HeaderText = ResourceStrings.GetString(9664);
            this.scanTextColumn14.Name = ResourceStrings.GetString(9664);
            this.scanTextColumn14.Visible = ConfigValues.GetInt32(11756) != 0;
            // 
            // scanTextColumn15
            // 
            this.scanTextColumn15.DataPropertyName = ResourceStrings.GetString(13678);
            this.scanTextColumn15.HeaderText = ResourceStrings.GetString(13678);
            this.scanTextColumn15.Name = ResourceStrings.GetString(13678);
            this.scanTextColumn15.Visible = ConfigValues.GetInt32(11760) != 0;
            // 
            // scanFlagColumn04
            // 
            this.scanFlagColumn04.DataPropertyName = ResourceStrings.GetString(10069);
            this.scanFlagColumn04.HeaderText = ResourceStrings.GetString(10069);
            this.scanFlagColumn04.Name = ResourceStrings.GetString(10069);
            this.scanFlagColumn04.Visible = ConfigValues.GetInt32(11764) != 0;
            // 
            // scanTextColumn16
            // 
            this.scanTextColumn16.DataPropertyName = ResourceStrings.GetString(45784);
            this.scanTextColumn16.HeaderText = ResourceStrings.GetString(45784);
            this.scanTextColumn16.Name = ResourceStrings.GetString(45784);
            this.scanTextColumn16.Visible = ConfigValues.GetInt32(11768) != 0;
            // 
            // scanTextColumn17
            // 
            this.scanTextColumn17.DataPropertyName = ResourceStrings.GetString(9820);
            this.scanTextColumn17.HeaderText = ResourceStrings.GetString(9820);
            this.scanTextColumn17.Name = ResourceStrings.GetString(9820);
            this.scanTextColumn17.Visible = ConfigValues.GetInt32(11772) != 0;
            // 
            // scanTextColumn18
            // 
            this.scanTextColumn18.DataPropertyName = ResourceStrings.GetString(9843);
            this.scanTextColumn18.HeaderText = ResourceStrings.GetString(9843);
            this.scanTextColumn18.Name = ResourceStrings.GetString(9843);
            this.scanTextColumn18.Visible = ConfigValues.GetInt32(11776) != 0;
            // 
            // scanTextColumn19
            // 
            this.scanTextColumn19.DataPropertyName = ResourceStrings.GetString(9872);
            this.scanTextColumn19.HeaderText = ResourceStrings.GetString(9872);
            this.scanTextColumn19.Name = ResourceStrings.GetString(9872);
            this.scanTextColumn19.Visible = ConfigValues.GetInt32(11780) != 0;
            // 
            // scanTextColumn20
            // 
            this.scanTextColumn20.DataPropertyName = ResourceStrings.GetString(9901);
            this.scanTextColumn20.HeaderText = ResourceStrings.GetString(9901);
            this.scanTextColumn20.Name = ResourceStrings.GetString(9901);
            this.scanTextColumn20.Visible = ConfigValues.GetInt32(11784) != 0;
            // 
            // scanTextColumn21
            // 
            this.scanTextColumn21.DataPropertyName = ResourceStrings.GetString(9924);
            this.scanTextColumn21.HeaderText = ResourceStrings.GetString(9924);
            this.scanTextColumn21.Name = ResourceStrings.GetString(9924);
            this.scanTextColumn21.Visible = ConfigValues.GetInt32(11788) != 0;
            // 
            // scanTextColumn22
            // 
            this.scanTextColumn22.DataPropertyName = ResourceStrings.GetString(9949);
            this.scanTextColumn22.HeaderText = ResourceStrings.GetString(9949);
            this.scanTextColumn22.Name = ResourceStrings.GetString(9949);
            this.scanTextColumn22.Visible = ConfigValues.GetInt32(11792) != 0;
            // 
            // scanTextColumn23
            // 
            this.scanTextColumn23.DataPropertyName = ResourceStrings.GetString(9970);
            this.scanTextColumn23.HeaderText = ResourceStrings.GetString(9970);
            this.scanTextColumn23.Name = ResourceStrings.GetString(9970);
            this.scanTextColumn23.Visible = ConfigValues.GetInt32(11796) != 0;
            // 
            // scanTextColumn24
            // 
            this.scanTextColumn24.DataPropertyName = ResourceStrings.GetString(9991);
            this.scanTextColumn24.HeaderText = ResourceStrings.GetString(9991);
            this.scanTextColumn24.Name = ResourceStrings.GetString(9991);
            this.scanTextColumn24.Visible = ConfigValues.GetInt32(11800) != 0;
            // 
            // scanTextColumn25
            // 
            this.scanTextColumn25.DataPropertyName = ResourceStrings.GetString(20740);
            this.scanTextColumn25.FillWeight = ConfigValues.GetSingle(11804);
            this.scanTextColumn25.HeaderText = ResourceStrings.GetString(20740);
            this.scanTextColumn25.MinimumWidth = ConfigValues.GetInt32(11808);
            this.scanTextColumn25.Name = ResourceStrings.GetString(20740);
            this.scanTextColumn25.Visible = ConfigValues.GetInt32(11812) != 0;
            // 
            // scanTextColumn26
            // 
            this.scanTextColumn26.DataPropertyName = ResourceStrings.GetString(20786);
            this.scanTextColumn26.FillWeight = ConfigValues.GetSingle(11816);
            this.scanTextColumn26.HeaderText = ResourceStrings.GetString(46954);
            this.scanTextColumn26.MinimumWidth = ConfigValues.GetInt32(11820);
            this.scanTextColumn26.Name = ResourceStrings.GetString(20786);
            this.scanTextColumn26.Visible = ConfigValues.GetInt32(11824) != 0;
            this.scanTextColumn26.Width = ConfigValues.GetInt32(11828);
            // 
            // scanTextColumn27
            // 
            this.scanTextColumn27.DataPropertyName = ResourceStrings.GetString(20830);
            this.scanTextColumn27.HeaderText = ResourceStrings.GetString(20830);
            this.scanTextColumn27.Name = ResourceStrings.GetString(20830);
            this.scanTextColumn27.Visible = ConfigValues.GetInt32(11832) != 0;
            // 
            // scanTextColumn28
            // 
            this.scanTextColumn28.DataPropertyName = ResourceStrings.GetString(20872);
            this.scanTextColumn28.HeaderText = ResourceStrings.GetString(20872);
            this.scanTextColumn28.Name = ResourceStrings.GetString(20872);
            this.scanTextColumn28.Visible = ConfigValues.GetInt32(11836) != 0;
            // 
            // scanTextColumn29
            // 
            this.scanTextColumn29.DataPropertyName = ResourceStrings.GetString(20920);
            this.scanTextColumn29.HeaderText = ResourceStrings.GetString(20920);
            this.scanTextColumn29.Name = ResourceStrings.GetString(20920);
            this.scanTextColumn29.Visible = ConfigValues.GetInt32(11840) != 0;
            // 
            // scanTextColumn30
            // 
            this.scanTextColumn30.DataPropertyName = ResourceStrings.GetString(20979);
            this.scanTextColumn30.HeaderText = ResourceStrings.GetString(20979);
            this.scanTextColumn30.Name = ResourceStrings.GetString(20979);
            this.scanTextColumn30.Visible = ConfigValues.GetInt32(11844) != 0;
            // 
            // scanTextColumn31
            // 
            this.scanTextColumn31.DataPropertyName = ResourceStrings.GetString(21021);
            this.scanTextColumn31.HeaderText = ResourceStrings.GetString(21021);
            this.scanTextColumn31.Name = ResourceStrings.GetString(21021);
            this.scanTextColumn31.Visible = ConfigValues.GetInt32(11848) != 0;
            // 
            // scanTextColumn32
            // 
            this.scanTextColumn32.DataPropertyName = ResourceStrings.GetString(21081);
            this.scanTextColumn32.HeaderText = ResourceStrings.GetString(21081);
            this.scanTextColumn32.Name = ResourceStrings.GetString(21081);
            this.scanTextColumn32.Visible = ConfigValues.GetInt32(11852) != 0;
            // 
            // scanTextColumn33
            // 
            this.scanTextColumn33.DataPropertyName = ResourceStrings.GetString(21175);
            this.scanTextColumn33.HeaderText = ResourceStrings.GetString(21175);
            this.scanTextColumn33.Name = ResourceStrings.GetString(21175);
            this.scanTextColumn33.Visible = ConfigValues.GetInt32(11856) != 0;
            // 
            // scanTextColumn34
            // 
            this.scanTextColumn34.DataPropertyName = ResourceStrings.GetString(21123);
            this.scanTextColumn34.HeaderText = ResourceStrings.GetString(21123);
            this.scanTextColumn34.Name = ResourceStrings.GetString(21123);
            this.scanTextColumn34.Visible = ConfigValues.GetInt32(11860) != 0;
            // 
            // scanTextColumn35
            // 
            this.scanTextColumn35.DataPropertyName = ResourceStrings.GetString(46983);
            this.scanTextColumn35.HeaderText = ResourceStrings.GetString(46983);
            this.scanTextColumn35.Name = ResourceStrings.GetString(46983);
            this.scanTextColumn35.Visible = ConfigValues.GetInt32(11864) != 0;
            // 
            // scanFlagColumn05
            // 
            this.scanFlagColumn05.DataPropertyName = ResourceStrings.GetString(45824);
            this.scanFlagColumn05.HeaderText = ResourceStrings.GetString(45824);
            this.scanFlagColumn05.Name = ResourceStrings.GetString(47002);
            this.scanFlagColumn05.Visible = ConfigValues.GetInt32(11868) != 0;
            // 
            // scanFlagColumn06
            // 
            this.scanFlagColumn06.DataPropertyName = ResourceStrings.GetString(45833);
            this.scanFlagColumn06.HeaderText = ResourceStrings.GetString(45833);
            this.scanFlagColumn06.Name = ResourceStrings.GetString(45833);
            this.scanFlagColumn06.Visible = ConfigValues.GetInt32(11872) != 0;
            // 
            // scanFlagColumn07
            // 
            this.scanFlagColumn07.DataPropertyName = ResourceStrings.GetString(45848);
            this.scanFlagColumn07.HeaderText = ResourceStrings.GetString(45848);
            this.scanFlagColumn07.Name = ResourceStrings.GetString(45848);
            this.scanFlagColumn07.Visible = ConfigValues.GetInt32(11876) != 0;
            // 
            // scanTextColumn36
            // 
            this.scanTextColumn36.DataPropertyName = ResourceStrings.GetString(2154);
            this.scanTextColumn36.HeaderText = ResourceStrings.GetString(2154);
            this.scanTextColumn36.Name = ResourceStrings.GetString(2154);
            this.scanTextColumn36.Visible = ConfigValues.GetInt32(11880) != 0;
            // 
            // filterLayoutPanel
            // 
            this.filterLayoutPanel.ColumnCount = ConfigValues.GetInt32(11884);
            this.filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11888), ConfigValues.GetSingle(11892)));
            this.filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11896), ConfigValues.GetSingle(11900)));
            this.filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11904), ConfigValues.GetSingle(11908)));
            this.filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11912), ConfigValues.GetSingle(11916)));
            this.filterLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(11920), ConfigValues.GetSingle(11924)));
            this.filterLayoutPanel.Controls.Add(this.statusLabel, ConfigValues.GetInt32(11928), ConfigValues.GetInt32(11932));
            this.filterLayoutPanel.Controls.Add(this.countLabel, ConfigValues.GetInt32(11936), ConfigValues.GetInt32(11940));
            this.filterLayoutPanel.Controls.Add(this.closeButton, ConfigValues.GetInt32(11944), ConfigValues.GetInt32(11948));
            this.filterLayoutPanel.Controls.Add(this.scanButton, ConfigValues.GetInt32(11952), ConfigValues.GetInt32(11956));
            this.filterLayoutPanel.Controls.Add(this.scanDateInput, ConfigValues.GetInt32(11960), ConfigValues.GetInt32(11964));
            this.filterLayoutPanel.Controls.Add(this.processComboBox, ConfigValues.GetInt32(11968), ConfigValues.GetInt32(11972));
            this.filterLayoutPanel.Controls.Add(this.outputPathTextBox, ConfigValues.GetInt32(11976), ConfigValues.GetInt32(11980));
            this.filterLayoutPanel.Controls.Add(this.storeLabel, ConfigValues.GetInt32(11984), ConfigValues.GetInt32(11988));
            this.filterLayoutPanel.Controls.Add(this.userLabel, ConfigValues.GetInt32(11992), ConfigValues.GetInt32(11996));
            this.filterLayoutPanel.Controls.Add(this.warningLabel, ConfigValues.GetInt32(12000), ConfigValues.GetInt32(12004));
            this.filterLayoutPanel.Controls.Add(this.dateLabel, ConfigValues.GetInt32(12008), ConfigValues.GetInt32(12012));
            this.filterLayoutPanel.Controls.Add(this.notesTextBox, ConfigValues.GetInt32(12016), ConfigValues.GetInt32(12020));
            this.filterLayoutPanel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12024);
            this.filterLayoutPanel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12028), ConfigValues.GetInt32(12032));
            this.filterLayoutPanel.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(12036));
            this.filterLayoutPanel.Name = ResourceStrings.GetString(49935);
            this.filterLayoutPanel.RowCount = ConfigValues.GetInt32(12040);
            this.filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(12044), ConfigValues.GetSingle(12048)));
            this.filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(12052), ConfigValues.GetSingle(12056)));
            this.filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(12060), ConfigValues.GetSingle(12064)));
            this.filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(12068), ConfigValues.GetSingle(12072)));
            this.filterLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConfigValues.GetInt32(12076), ConfigValues.GetSingle(12080)));
            this.filterLayoutPanel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12084), ConfigValues.GetInt32(12088));
            this.filterLayoutPanel.TabIndex = ConfigValues.GetInt32(12092);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(12096);
            this.closeButton.Anchor = (System.Windows.Forms.AnchorStyles)ConfigValues.GetInt32(12100);
            this.closeButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(12104);
            this.closeButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(12108), ConfigValues.GetInt32(12112));
            this.closeButton.Name = ResourceStrings.GetString(46462);
            this.closeButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(12116), ConfigValues.GetInt32(12120));
            this.closeButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(12124);
            this.closeButton.TabIndex = ConfigValues.GetInt32(12128);
            this.closeButton.Text = ResourceStrings.GetString(46487);
            this.closeButton.Click += new System.EventHandler(this.ConfirmExit);
            // 
            // scanButton
            // 
            this.scanButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(12132);
            this.scanButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(12136);
            this.scanButton.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12140);
            this.scanButton.Enabled = ConfigValues.GetInt32(12144) != 0;
            this.scanButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(12148), ConfigValues.GetInt32(12152));
            this.scanButton.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(12156), ConfigValues.GetInt32(12160), ConfigValues.GetInt32(12164), ConfigValues.GetInt32(12168));
            this.scanButton.Name = ResourceStrings.GetString(46500);
            this.filterLayoutPanel.SetRowSpan(this.scanButton, ConfigValues.GetInt32(12172));
            this.scanButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(12176), ConfigValues.GetInt32(12180));
            this.scanButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(12184);
            this.scanButton.TabIndex = ConfigValues.GetInt32(12188);
            this.scanButton.Click += new System.EventHandler(this.ShowScanResult);
            // 
            // scanDateInput
            // 
            this.scanDateInput.BackgroundStyle.Class = ResourceStrings.GetString(46534);
            this.scanDateInput.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12192);
            this.scanDateInput.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)ConfigValues.GetInt32(12196);
            this.scanDateInput.ButtonDropDown.Visible = ConfigValues.GetInt32(12200) != 0;
            this.scanDateInput.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12204);
            this.scanDateInput.IsPopupCalendarOpen = ConfigValues.GetInt32(12208) != 0;
            this.scanDateInput.Location = new System.Drawing.Point(ConfigValues.GetInt32(12212), ConfigValues.GetInt32(12216));
            this.scanDateInput.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12220);
            this.scanDateInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(ConfigValues.GetInt32(12224), ConfigValues.GetInt32(12228));
            this.scanDateInput.MonthCalendar.ClearButtonVisible = ConfigValues.GetInt32(12232) != 0;
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(12236);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ConfigValues.GetInt32(12240);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(12244);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ConfigValues.GetInt32(12248);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(12252);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ConfigValues.GetInt32(12256);
            this.scanDateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12260);
            this.scanDateInput.MonthCalendar.DisplayMonth = new System.DateTime(ConfigValues.GetInt32(12264), ConfigValues.GetInt32(12268), ConfigValues.GetInt32(12272), ConfigValues.GetInt32(12276), ConfigValues.GetInt32(12280), ConfigValues.GetInt32(12284), ConfigValues.GetInt32(12288));
            this.scanDateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(12292);
            this.scanDateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ConfigValues.GetInt32(12296);
            this.scanDateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(12300);
            this.scanDateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12304);
            this.scanDateInput.MonthCalendar.TodayButtonVisible = ConfigValues.GetInt32(12308) != 0;
            this.scanDateInput.Name = ResourceStrings.GetString(46581);
            this.scanDateInput.Size = new System.Drawing.Size(ConfigValues.GetInt32(12312), ConfigValues.GetInt32(12316));
            this.scanDateInput.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(12320);
            this.scanDateInput.TabIndex = ConfigValues.GetInt32(12324);
            this.scanDateInput.ValueChanged += new System.EventHandler(this.ScanButtonClick);
            // 
            // outputPathTextBox
            // 
            this.outputPathTextBox.Border.Class = ResourceStrings.GetString(41453);
            this.outputPathTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12328);
            this.outputPathTextBox.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12332);
            this.outputPathTextBox.Location = new System.Drawing.Point(ConfigValues.GetInt32(12336), ConfigValues.GetInt32(12340));
            this.outputPathTextBox.MaxLength = ConfigValues.GetInt32(12344);
            this.outputPathTextBox.Name = ResourceStrings.GetString(53121);
            this.outputPathTextBox.Size = new System.Drawing.Size(ConfigValues.GetInt32(12348), ConfigValues.GetInt32(12352));
            this.outputPathTextBox.TabIndex = ConfigValues.GetInt32(12356);
            this.outputPathTextBox.WatermarkFont = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(12360), (System.Drawing.FontStyle)ConfigValues.GetInt32(12364), (System.Drawing.GraphicsUnit)ConfigValues.GetInt32(12368), (byte)ConfigValues.GetInt32(12372));
            this.outputPathTextBox.WatermarkText = ResourceStrings.GetString(53160);
            // 
            // storeLabel
            // 
            this.storeLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12376);
            this.storeLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12380);
            this.storeLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12384), ConfigValues.GetInt32(12388));
            this.storeLabel.Name = ResourceStrings.GetString(50127);
            this.storeLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12392), ConfigValues.GetInt32(12396));
            this.storeLabel.TabIndex = ConfigValues.GetInt32(12400);
            this.storeLabel.Text = ResourceStrings.GetString(50142);
            this.storeLabel.TextAlignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(12404);
            // 
            // userLabel
            // 
            this.userLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12408);
            this.userLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12412);
            this.userLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12416), ConfigValues.GetInt32(12420));
            this.userLabel.Name = ResourceStrings.GetString(53261);
            this.userLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12424), ConfigValues.GetInt32(12428));
            this.userLabel.TabIndex = ConfigValues.GetInt32(12432);
            this.userLabel.Text = ResourceStrings.GetString(53276);
            this.userLabel.TextAlignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(12436);
            // 
            // warningLabel
            // 
            this.warningLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12440);
            this.warningLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12444);
            this.warningLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12448), ConfigValues.GetInt32(12452));
            this.warningLabel.Name = ResourceStrings.GetString(50181);
            this.warningLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12456), ConfigValues.GetInt32(12460));
            this.warningLabel.TabIndex = ConfigValues.GetInt32(12464);
            this.warningLabel.Text = ResourceStrings.GetString(53307);
            this.warningLabel.TextAlignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(12468);
            // 
            // dateLabel
            // 
            this.dateLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12472);
            this.dateLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12476);
            this.dateLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12480), ConfigValues.GetInt32(12484));
            this.dateLabel.Name = ResourceStrings.GetString(46622);
            this.dateLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12488), ConfigValues.GetInt32(12492));
            this.dateLabel.TabIndex = ConfigValues.GetInt32(12496);
            this.dateLabel.Text = ResourceStrings.GetString(53338);
            this.dateLabel.TextAlignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(12500);
            // 
            // notesTextBox
            // 
            this.notesTextBox.Border.Class = ResourceStrings.GetString(41453);
            this.notesTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12504);
            this.notesTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConfigValues.GetInt32(12508);
            this.filterLayoutPanel.SetColumnSpan(this.notesTextBox, ConfigValues.GetInt32(12512));
            this.notesTextBox.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12516);
            this.notesTextBox.Enabled = ConfigValues.GetInt32(12520) != 0;
            this.notesTextBox.Location = new System.Drawing.Point(ConfigValues.GetInt32(12524), ConfigValues.GetInt32(12528));
            this.notesTextBox.MaxLength = ConfigValues.GetInt32(12532);
            this.notesTextBox.Name = ResourceStrings.GetString(50281);
            this.notesTextBox.PreventEnterBeep = ConfigValues.GetInt32(12536) != 0;
            this.notesTextBox.Size = new System.Drawing.Size(ConfigValues.GetInt32(12540), ConfigValues.GetInt32(12544));
            this.notesTextBox.TabIndex = ConfigValues.GetInt32(12548);
            this.notesTextBox.WatermarkText = ResourceStrings.GetString(53359);
            this.notesTextBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConfigValues.GetInt32(12552);
            this.notesTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            // 
            // countLabel
            // 
            this.countLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12556);
            this.countLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12560);
            this.countLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12564), ConfigValues.GetInt32(12568));
            this.countLabel.Name = ResourceStrings.GetString(50001);
            this.countLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12572), ConfigValues.GetInt32(12576));
            this.countLabel.TabIndex = ConfigValues.GetInt32(12580);
            this.countLabel.Text = ResourceStrings.GetString(50016);
            // 
            // statusLabel
            // 
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(12584);
            this.statusLabel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12588);
            this.statusLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(12592), ConfigValues.GetInt32(12596));
            this.statusLabel.Name = ResourceStrings.GetString(49980);
            this.statusLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(12600), ConfigValues.GetInt32(12604));
            this.statusLabel.TabIndex = ConfigValues.GetInt32(12608);
            // 
            // processComboBox
            // 
            this.processComboBox.ComboType = (TelvoLio.ManControls.ComboTypeManEnum)ConfigValues.GetInt32(12612);
            this.processComboBox.DisplayMember = ResourceStrings.GetString(7472);
            this.processComboBox.DivisionFilter = "";
            this.processComboBox.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(12616);
            this.processComboBox.DrawMode = (System.Windows.Forms.DrawMode)ConfigValues.GetInt32(12620);
            this.processComboBox.FormattingEnabled = ConfigValues.GetInt32(12624) != 0;
            this.processComboBox.ItemHeight = ConfigValues.GetInt32(12628);
            this.processComboBox.Location = new System.Drawing.Point(ConfigValues.GetInt32(12632), ConfigValues.GetInt32(12636));
            this.processComboBox.LookupFilter = "";
            this.processComboBox.ManufacturerFilter = "";
            this.processComboBox.Name = ResourceStrings.GetString(53456);
            this.processComboBox.ShowAllItem = ConfigValues.GetInt32(12640) != 0;
            this.processComboBox.SelectedCode = "";
            this.processComboBox.Size = new System.Drawing.Size(ConfigValues.GetInt32(12644), ConfigValues.GetInt32(12648));
            this.processComboBox.StatusFilter = "";
            this.processComboBox.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(12652);
            this.processComboBox.TabIndex = ConfigValues.GetInt32(12656);
            this.processComboBox.ValueMember = ResourceStrings.GetString(7472);
            this.processComboBox.SelectedIndexChanged += new System.EventHandler(this.StartScanClick);
            // 
            // SendOutsideProcessScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConfigValues.GetSingle(12660), ConfigValues.GetSingle(12664));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConfigValues.GetInt32(12668);
            this.ClientSize = new System.Drawing.Size(ConfigValues.GetInt32(12672), ConfigValues.GetInt32(12676));
            this.Controls.Add(this.mainLayoutPanel);
            this.DoubleBuffered = ConfigValues.GetInt32(12680) != 0;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(39500))));
            this.Name = ResourceStrings.GetString(53487);
            this.Text = ResourceStrings.GetString(53532);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnStoreSelected);
            this.mainLayoutPanel.ResumeLayout(ConfigValues.GetInt32(12684) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.scanGrid)).EndInit();
            this.filterLayoutPanel.ResumeLayout(ConfigValues.GetInt32(12688) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.scanDateInput)).EndInit();
            this.ResumeLayout(ConfigValues.GetInt32(12692) != 0);

        }

        #endregion
    }
}

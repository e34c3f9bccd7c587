/*
 * Builds the form's two grids, four-step bar, panels, buttons and radios, reading numeric settings
 * from ResourceReader and text from StringTable.
 */
using Singletons;

namespace TelvoLio.Export
{
    public partial class DataDump : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDump));
            this.dataGridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectColumn = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.progressSteps = new DevComponents.DotNetBar.ProgressSteps();
            this.stepFile = new DevComponents.DotNetBar.StepItem();
            this.stepExport = new DevComponents.DotNetBar.StepItem();
            this.stepPrint = new DevComponents.DotNetBar.StepItem();
            this.stepFinish = new DevComponents.DotNetBar.StepItem();
            this.formatComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.formatItemCsv = new DevComponents.Editors.ComboItem();
            this.formatItemExcel = new DevComponents.Editors.ComboItem();
            this.formatItemText = new DevComponents.Editors.ComboItem();
            this.stepPanel = new DevComponents.DotNetBar.PanelEx();
            this.previewPanel = new DevComponents.DotNetBar.PanelEx();
            this.previewGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.exportButton = new DevComponents.DotNetBar.ButtonX();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.headerRowRadio = new System.Windows.Forms.RadioButton();
            this.pageRadio = new System.Windows.Forms.RadioButton();
            this.csvRadio = new System.Windows.Forms.RadioButton();
            this.rangePanel = new System.Windows.Forms.Panel();
            this.descriptionLabel = new DevComponents.DotNetBar.LabelX();
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.copiesNumeric = new System.Windows.Forms.NumericUpDown();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.browseButton = new DevComponents.DotNetBar.ButtonX();
            this.filePathTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.selectedRadio = new System.Windows.Forms.RadioButton();
            this.exportRadio = new System.Windows.Forms.RadioButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.previewColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.previewDateColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn();
            this.previewDateColumn2 = new DevComponents.DotNetBar.Controls.DataGridViewDateTimeInputColumn();
            this.includeColumn = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.stepPanel.SuspendLayout();
            this.previewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
            this.detailPanel.SuspendLayout();
            this.rangePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumeric)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = ResourceReader.ReadInt32(40116) != 0;
            this.dataGridView.AllowUserToDeleteRows = ResourceReader.ReadInt32(40120) != 0;
            this.dataGridView.AllowUserToResizeColumns = ResourceReader.ReadInt32(40124) != 0;
            this.dataGridView.AllowUserToResizeRows = ResourceReader.ReadInt32(40128) != 0;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40132), ResourceReader.ReadInt32(40136), ResourceReader.ReadInt32(40140));
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(40144);
            this.dataGridView.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)ResourceReader.ReadInt32(40148);
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40152), ResourceReader.ReadInt32(40156), ResourceReader.ReadInt32(40160));
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(40164);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(40168), (System.Drawing.FontStyle)ResourceReader.ReadInt32(40172), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(40176), (byte)ResourceReader.ReadInt32(40180));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(40184);
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceReader.ReadInt32(40188);
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6,
            this.selectColumn});
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(40224);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(40228), (System.Drawing.FontStyle)ResourceReader.ReadInt32(40232), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(40236), (byte)ResourceReader.ReadInt32(40240));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(40244);
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.EnableHeadersVisualStyles = ResourceReader.ReadInt32(40248) != 0;
            this.dataGridView.GridColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40252), ResourceReader.ReadInt32(40256), ResourceReader.ReadInt32(40260));
            this.dataGridView.HighlightSelectedColumnHeaders = ResourceReader.ReadInt32(40264) != 0;
            this.dataGridView.Location = new System.Drawing.Point(ResourceReader.ReadInt32(40268), ResourceReader.ReadInt32(40272));
            this.dataGridView.Name = StringTable.ReadInternedString(134319);
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(40276);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(40280), (System.Drawing.FontStyle)ResourceReader.ReadInt32(40284), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(40288), (byte)ResourceReader.ReadInt32(40292));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(40296);
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowHeadersVisible = ResourceReader.ReadInt32(40300) != 0;
            this.dataGridView.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceReader.ReadInt32(40304);
            this.dataGridView.Size = new System.Drawing.Size(ResourceReader.ReadInt32(40308), ResourceReader.ReadInt32(40312));
            this.dataGridView.TabIndex = ResourceReader.ReadInt32(40316);
            this.dataGridView.UseCustomBackgroundColor = ResourceReader.ReadInt32(40320) != 0;
            this.dataGridView.Visible = ResourceReader.ReadInt32(40324) != 0;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RefreshRowsSelection);
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleDetailsCellClick);
            // 
            // column1
            // 
            this.column1.DataPropertyName = StringTable.ReadInternedString(38761);
            this.column1.HeaderText = StringTable.ReadInternedString(53166);
            this.column1.Name = StringTable.ReadInternedString(38761);
            this.column1.ReadOnly = ResourceReader.ReadInt32(40328) != 0;
            this.column1.Width = ResourceReader.ReadInt32(40332);
            // 
            // column2
            // 
            this.column2.DataPropertyName = StringTable.ReadInternedString(37039);
            this.column2.HeaderText = StringTable.ReadInternedString(53190);
            this.column2.Name = StringTable.ReadInternedString(37039);
            this.column2.ReadOnly = ResourceReader.ReadInt32(40336) != 0;
            this.column2.Width = ResourceReader.ReadInt32(40340);
            // 
            // column3
            // 
            this.column3.DataPropertyName = StringTable.ReadInternedString(53222);
            this.column3.HeaderText = StringTable.ReadInternedString(53237);
            this.column3.Name = StringTable.ReadInternedString(53222);
            this.column3.ReadOnly = ResourceReader.ReadInt32(40344) != 0;
            this.column3.Width = ResourceReader.ReadInt32(40348);
            // 
            // column4
            // 
            this.column4.DataPropertyName = StringTable.ReadInternedString(37054);
            this.column4.HeaderText = StringTable.ReadInternedString(53269);
            this.column4.Name = StringTable.ReadInternedString(37054);
            this.column4.ReadOnly = ResourceReader.ReadInt32(40352) != 0;
            this.column4.Width = ResourceReader.ReadInt32(40356);
            // 
            // column5
            // 
            this.column5.DataPropertyName = StringTable.ReadInternedString(37063);
            this.column5.HeaderText = StringTable.ReadInternedString(53293);
            this.column5.Name = StringTable.ReadInternedString(37063);
            this.column5.ReadOnly = ResourceReader.ReadInt32(40360) != 0;
            this.column5.Width = ResourceReader.ReadInt32(40364);
            // 
            // column6
            // 
            this.column6.DataPropertyName = StringTable.ReadInternedString(37074);
            this.column6.HeaderText = StringTable.ReadInternedString(53319);
            this.column6.Name = StringTable.ReadInternedString(37074);
            this.column6.ReadOnly = ResourceReader.ReadInt32(40368) != 0;
            this.column6.Width = ResourceReader.ReadInt32(40372);
            // 
            // selectColumn
            // 
            this.selectColumn.Checked = ResourceReader.ReadInt32(40376) != 0;
            this.selectColumn.CheckState = (System.Windows.Forms.CheckState)ResourceReader.ReadInt32(40380);
            this.selectColumn.CheckValue = StringTable.ReadInternedString(134370);
            this.selectColumn.DataPropertyName = StringTable.ReadInternedString(107219);
            this.selectColumn.HeaderText = StringTable.ReadInternedString(134373);
            this.selectColumn.Name = StringTable.ReadInternedString(107219);
            this.selectColumn.Width = ResourceReader.ReadInt32(40384);
            // 
            // progressSteps
            // 
            this.progressSteps.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(40388);
            this.progressSteps.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.progressSteps.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40392), ResourceReader.ReadInt32(40396), ResourceReader.ReadInt32(40400));
            this.progressSteps.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40404), ResourceReader.ReadInt32(40408), ResourceReader.ReadInt32(40412));
            this.progressSteps.BackgroundStyle.BorderBottom = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(40416);
            this.progressSteps.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40420), ResourceReader.ReadInt32(40424), ResourceReader.ReadInt32(40428));
            this.progressSteps.BackgroundStyle.BorderLeft = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(40432);
            this.progressSteps.BackgroundStyle.BorderRight = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(40436);
            this.progressSteps.BackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ResourceReader.ReadInt32(40440);
            this.progressSteps.BackgroundStyle.Class = StringTable.ReadInternedString(134384);
            this.progressSteps.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(40444);
            this.progressSteps.ContainerControlProcessDialogKey = ResourceReader.ReadInt32(40448) != 0;
            this.progressSteps.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stepFile,
            this.stepExport,
            this.stepPrint,
            this.stepFinish});
            this.progressSteps.LicenseKey = StringTable.ReadInternedString(52996);
            this.progressSteps.Location = new System.Drawing.Point(ResourceReader.ReadInt32(40472), ResourceReader.ReadInt32(40476));
            this.progressSteps.Name = StringTable.ReadInternedString(134411);
            this.progressSteps.Size = new System.Drawing.Size(ResourceReader.ReadInt32(40480), ResourceReader.ReadInt32(40484));
            this.progressSteps.TabIndex = ResourceReader.ReadInt32(40488);
            // 
            // stepFile
            // 
            this.stepFile.GlobalItem = ResourceReader.ReadInt32(40492) != 0;
            this.stepFile.HotTracking = ResourceReader.ReadInt32(40496) != 0;
            this.stepFile.MinimumSize = new System.Drawing.Size(ResourceReader.ReadInt32(40500), ResourceReader.ReadInt32(40504));
            this.stepFile.Name = StringTable.ReadInternedString(134454);
            this.stepFile.Padding.Left = ResourceReader.ReadInt32(40508);
            this.stepFile.Padding.Right = ResourceReader.ReadInt32(40512);
            this.stepFile.ProgressColors = new System.Drawing.Color[] {
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40528), ResourceReader.ReadInt32(40532), ResourceReader.ReadInt32(40536))};
            this.stepFile.SymbolSize = ResourceReader.ReadSingle(40540);
            this.stepFile.Text = StringTable.ReadInternedString(134473);
            this.stepFile.TextAlignment = (DevComponents.DotNetBar.eButtonTextAlignment)ResourceReader.ReadInt32(40544);
            // 
            // stepExport
            // 
            this.stepExport.GlobalItem = ResourceReader.ReadInt32(40548) != 0;
            this.stepExport.HotTracking = ResourceReader.ReadInt32(40552) != 0;
            this.stepExport.MinimumSize = new System.Drawing.Size(ResourceReader.ReadInt32(40556), ResourceReader.ReadInt32(40560));
            this.stepExport.Name = StringTable.ReadInternedString(134598);
            this.stepExport.Padding.Left = ResourceReader.ReadInt32(40564);
            this.stepExport.Padding.Right = ResourceReader.ReadInt32(40568);
            this.stepExport.ProgressColors = new System.Drawing.Color[] {
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40584), ResourceReader.ReadInt32(40588), ResourceReader.ReadInt32(40592))};
            this.stepExport.SymbolSize = ResourceReader.ReadSingle(40596);
            this.stepExport.Text = StringTable.ReadInternedString(134617);
            this.stepExport.TextAlignment = (DevComponents.DotNetBar.eButtonTextAlignment)ResourceReader.ReadInt32(40600);
            // 
            // stepPrint
            // 
            this.stepPrint.GlobalItem = ResourceReader.ReadInt32(40604) != 0;
            this.stepPrint.HotTracking = ResourceReader.ReadInt32(40608) != 0;
            this.stepPrint.MinimumSize = new System.Drawing.Size(ResourceReader.ReadInt32(40612), ResourceReader.ReadInt32(40616));
            this.stepPrint.Name = StringTable.ReadInternedString(134753);
            this.stepPrint.Padding.Left = ResourceReader.ReadInt32(40620);
            this.stepPrint.Padding.Right = ResourceReader.ReadInt32(40624);
            this.stepPrint.ProgressColors = new System.Drawing.Color[] {
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40640), ResourceReader.ReadInt32(40644), ResourceReader.ReadInt32(40648))};
            this.stepPrint.SymbolSize = ResourceReader.ReadSingle(40652);
            this.stepPrint.Text = StringTable.ReadInternedString(134772);
            this.stepPrint.TextAlignment = (DevComponents.DotNetBar.eButtonTextAlignment)ResourceReader.ReadInt32(40656);
            // 
            // stepFinish
            // 
            this.stepFinish.GlobalItem = ResourceReader.ReadInt32(40660) != 0;
            this.stepFinish.HotTracking = ResourceReader.ReadInt32(40664) != 0;
            this.stepFinish.MinimumSize = new System.Drawing.Size(ResourceReader.ReadInt32(40668), ResourceReader.ReadInt32(40672));
            this.stepFinish.Name = StringTable.ReadInternedString(134910);
            this.stepFinish.Padding.Left = ResourceReader.ReadInt32(40676);
            this.stepFinish.Padding.Right = ResourceReader.ReadInt32(40680);
            this.stepFinish.ProgressColors = new System.Drawing.Color[] {
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40696), ResourceReader.ReadInt32(40700), ResourceReader.ReadInt32(40704))};
            this.stepFinish.SymbolSize = ResourceReader.ReadSingle(40708);
            this.stepFinish.Text = StringTable.ReadInternedString(134929);
            // 
            // formatComboBox
            // 
            this.formatComboBox.DisplayMember = StringTable.ReadInternedString(55759);
            this.formatComboBox.DrawMode = (System.Windows.Forms.DrawMode)ResourceReader.ReadInt32(40712);
            this.formatComboBox.FormattingEnabled = ResourceReader.ReadInt32(40716) != 0;
            this.formatComboBox.ItemHeight = ResourceReader.ReadInt32(40720);
            this.formatComboBox.Items.AddRange(new object[] {
            this.formatItemCsv,
            this.formatItemExcel,
            this.formatItemText});
            this.formatComboBox.Location = new System.Drawing.Point(ResourceReader.ReadInt32(40740), ResourceReader.ReadInt32(40744));
            this.formatComboBox.Name = StringTable.ReadInternedString(135087);
            this.formatComboBox.Size = new System.Drawing.Size(ResourceReader.ReadInt32(40748), ResourceReader.ReadInt32(40752));
            this.formatComboBox.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(40756);
            this.formatComboBox.TabIndex = ResourceReader.ReadInt32(40760);
            this.formatComboBox.SelectedIndexChanged += new System.EventHandler(this.OnExportClick);
            // 
            // formatItemExcel
            // 
            this.formatItemExcel.Text = StringTable.ReadInternedString(124744);
            // 
            // formatItemText
            // 
            this.formatItemText.Text = StringTable.ReadInternedString(124763);
            // 
            // stepPanel
            // 
            this.stepPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.stepPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(40764);
            this.stepPanel.Controls.Add(this.previewPanel);
            this.stepPanel.Controls.Add(this.cancelButton);
            this.stepPanel.Controls.Add(this.exportButton);
            this.stepPanel.Controls.Add(this.detailPanel);
            this.stepPanel.Controls.Add(this.rangePanel);
            this.stepPanel.Controls.Add(this.countLabel);
            this.stepPanel.Controls.Add(this.browseButton);
            this.stepPanel.Controls.Add(this.filePathTextBox);
            this.stepPanel.Controls.Add(this.statusLabel);
            this.stepPanel.Controls.Add(this.headerPanel);
            this.stepPanel.Controls.Add(this.formatComboBox);
            this.stepPanel.Controls.Add(this.progressSteps);
            this.stepPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.stepPanel.Dock = (System.Windows.Forms.DockStyle)ResourceReader.ReadInt32(40768);
            this.stepPanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(40772), ResourceReader.ReadInt32(40776));
            this.stepPanel.Name = StringTable.ReadInternedString(52865);
            this.stepPanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(40780), ResourceReader.ReadInt32(40784));
            this.stepPanel.Style.Alignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(40788);
            this.stepPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40792);
            this.stepPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40796);
            this.stepPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceReader.ReadInt32(40800);
            this.stepPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40804);
            this.stepPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40808);
            this.stepPanel.Style.GradientAngle = ResourceReader.ReadInt32(40812);
            this.stepPanel.TabIndex = ResourceReader.ReadInt32(40816);
            // 
            // previewPanel
            // 
            this.previewPanel.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(40820);
            this.previewPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.previewPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(40824);
            this.previewPanel.Controls.Add(this.dataGridView);
            this.previewPanel.Controls.Add(this.previewGrid);
            this.previewPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.previewPanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(40828), ResourceReader.ReadInt32(40832));
            this.previewPanel.Name = StringTable.ReadInternedString(135124);
            this.previewPanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(40836), ResourceReader.ReadInt32(40840));
            this.previewPanel.Style.Alignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(40844);
            this.previewPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40848);
            this.previewPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40852);
            this.previewPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ResourceReader.ReadInt32(40856);
            this.previewPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40860);
            this.previewPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ResourceReader.ReadInt32(40864);
            this.previewPanel.Style.GradientAngle = ResourceReader.ReadInt32(40868);
            this.previewPanel.TabIndex = ResourceReader.ReadInt32(40872);
            // 
            // previewGrid
            // 
            this.previewGrid.AllowUserToAddRows = ResourceReader.ReadInt32(40876) != 0;
            this.previewGrid.AllowUserToDeleteRows = ResourceReader.ReadInt32(40880) != 0;
            this.previewGrid.AllowUserToResizeColumns = ResourceReader.ReadInt32(40884) != 0;
            this.previewGrid.AllowUserToResizeRows = ResourceReader.ReadInt32(40888) != 0;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40892), ResourceReader.ReadInt32(40896), ResourceReader.ReadInt32(40900));
            this.previewGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.previewGrid.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(40904);
            this.previewGrid.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)ResourceReader.ReadInt32(40908);
            this.previewGrid.BackgroundColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(40912), ResourceReader.ReadInt32(40916), ResourceReader.ReadInt32(40920));
            dataGridViewCellStyle6.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(40924);
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(40928), (System.Drawing.FontStyle)ResourceReader.ReadInt32(40932), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(40936), (byte)ResourceReader.ReadInt32(40940));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(40944);
            this.previewGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.previewGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ResourceReader.ReadInt32(40948);
            this.previewGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.previewColumn1,
            this.previewColumn2,
            this.previewColumn3,
            this.previewColumn4,
            this.previewColumn5,
            this.previewColumn6,
            this.previewColumn7,
            this.previewColumn8,
            this.previewDateColumn1,
            this.previewDateColumn2,
            this.includeColumn});
            dataGridViewCellStyle7.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(41000);
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(41004), (System.Drawing.FontStyle)ResourceReader.ReadInt32(41008), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(41012), (byte)ResourceReader.ReadInt32(41016));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(41020);
            this.previewGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this.previewGrid.EnableHeadersVisualStyles = ResourceReader.ReadInt32(41024) != 0;
            this.previewGrid.GridColor = System.Drawing.Color.FromArgb(ResourceReader.ReadInt32(41028), ResourceReader.ReadInt32(41032), ResourceReader.ReadInt32(41036));
            this.previewGrid.HighlightSelectedColumnHeaders = ResourceReader.ReadInt32(41040) != 0;
            this.previewGrid.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41044), ResourceReader.ReadInt32(41048));
            this.previewGrid.Name = StringTable.ReadInternedString(135145);
            dataGridViewCellStyle8.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ResourceReader.ReadInt32(41052);
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font(StringTable.ReadInternedString(52917), ResourceReader.ReadSingle(41056), (System.Drawing.FontStyle)ResourceReader.ReadInt32(41060), (System.Drawing.GraphicsUnit)ResourceReader.ReadInt32(41064), (byte)ResourceReader.ReadInt32(41068));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = (System.Windows.Forms.DataGridViewTriState)ResourceReader.ReadInt32(41072);
            this.previewGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.previewGrid.RowHeadersVisible = ResourceReader.ReadInt32(41076) != 0;
            this.previewGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ResourceReader.ReadInt32(41080);
            this.previewGrid.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41084), ResourceReader.ReadInt32(41088));
            this.previewGrid.TabIndex = ResourceReader.ReadInt32(41092);
            this.previewGrid.UseCustomBackgroundColor = ResourceReader.ReadInt32(41096) != 0;
            this.previewGrid.Visible = ResourceReader.ReadInt32(41100) != 0;
            this.previewGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RefreshDetailsSelection);
            this.previewGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleRowsCellClick);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(41104);
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(41108);
            this.cancelButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ResourceReader.ReadInt32(41112);
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadInternedString(107372))));
            this.cancelButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41116), ResourceReader.ReadInt32(41120));
            this.cancelButton.Name = StringTable.ReadInternedString(107409);
            this.cancelButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41124), ResourceReader.ReadInt32(41128));
            this.cancelButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(41132);
            this.cancelButton.TabIndex = ResourceReader.ReadInt32(41136);
            this.cancelButton.Text = StringTable.ReadInternedString(107098);
            this.cancelButton.Visible = ResourceReader.ReadInt32(41140) != 0;
            this.cancelButton.Click += new System.EventHandler(this.RefreshPrintCount);
            // 
            // exportButton
            // 
            this.exportButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(41144);
            this.exportButton.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(41148);
            this.exportButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ResourceReader.ReadInt32(41152);
            this.exportButton.Enabled = ResourceReader.ReadInt32(41156) != 0;
            this.exportButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41160), ResourceReader.ReadInt32(41164));
            this.exportButton.Name = StringTable.ReadInternedString(107434);
            this.exportButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41168), ResourceReader.ReadInt32(41172));
            this.exportButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(41176);
            this.exportButton.TabIndex = ResourceReader.ReadInt32(41180);
            this.exportButton.Text = StringTable.ReadInternedString(134238);
            this.exportButton.Visible = ResourceReader.ReadInt32(41184) != 0;
            this.exportButton.Click += new System.EventHandler(this.PrintSelectedLabels);
            // 
            // detailPanel
            // 
            this.detailPanel.Controls.Add(this.headerRowRadio);
            this.detailPanel.Controls.Add(this.pageRadio);
            this.detailPanel.Controls.Add(this.csvRadio);
            this.detailPanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41188), ResourceReader.ReadInt32(41192));
            this.detailPanel.Name = StringTable.ReadInternedString(135192);
            this.detailPanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41196), ResourceReader.ReadInt32(41200));
            this.detailPanel.TabIndex = ResourceReader.ReadInt32(41204);
            this.detailPanel.Visible = ResourceReader.ReadInt32(41208) != 0;
            // 
            // headerRowRadio
            // 
            this.headerRowRadio.AutoSize = ResourceReader.ReadInt32(41212) != 0;
            this.headerRowRadio.BackColor = System.Drawing.Color.White;
            this.headerRowRadio.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41216), ResourceReader.ReadInt32(41220));
            this.headerRowRadio.Name = StringTable.ReadInternedString(135217);
            this.headerRowRadio.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41224), ResourceReader.ReadInt32(41228));
            this.headerRowRadio.TabIndex = ResourceReader.ReadInt32(41232);
            this.headerRowRadio.TabStop = ResourceReader.ReadInt32(41236) != 0;
            this.headerRowRadio.Text = StringTable.ReadInternedString(135268);
            this.headerRowRadio.UseVisualStyleBackColor = ResourceReader.ReadInt32(41240) != 0;
            this.headerRowRadio.CheckedChanged += new System.EventHandler(this.OnFormatSelected);
            // 
            // pageRadio
            // 
            this.pageRadio.AutoSize = ResourceReader.ReadInt32(41244) != 0;
            this.pageRadio.BackColor = System.Drawing.Color.White;
            this.pageRadio.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41248), ResourceReader.ReadInt32(41252));
            this.pageRadio.Name = StringTable.ReadInternedString(135299);
            this.pageRadio.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41256), ResourceReader.ReadInt32(41260));
            this.pageRadio.TabIndex = ResourceReader.ReadInt32(41264);
            this.pageRadio.TabStop = ResourceReader.ReadInt32(41268) != 0;
            this.pageRadio.Text = StringTable.ReadInternedString(135348);
            this.pageRadio.UseVisualStyleBackColor = ResourceReader.ReadInt32(41272) != 0;
            this.pageRadio.CheckedChanged += new System.EventHandler(this.OnFilterClick);
            // 
            // csvRadio
            // 
            this.csvRadio.AutoSize = ResourceReader.ReadInt32(41276) != 0;
            this.csvRadio.BackColor = System.Drawing.Color.White;
            this.csvRadio.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41280), ResourceReader.ReadInt32(41284));
            this.csvRadio.Name = StringTable.ReadInternedString(135377);
            this.csvRadio.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41288), ResourceReader.ReadInt32(41292));
            this.csvRadio.TabIndex = ResourceReader.ReadInt32(41296);
            this.csvRadio.TabStop = ResourceReader.ReadInt32(41300) != 0;
            this.csvRadio.Text = StringTable.ReadInternedString(135420);
            this.csvRadio.UseVisualStyleBackColor = ResourceReader.ReadInt32(41304) != 0;
            this.csvRadio.CheckedChanged += new System.EventHandler(this.OnSelectTableClick);
            // 
            // rangePanel
            // 
            this.rangePanel.Controls.Add(this.descriptionLabel);
            this.rangePanel.Controls.Add(this.titleLabel);
            this.rangePanel.Controls.Add(this.copiesNumeric);
            this.rangePanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41308), ResourceReader.ReadInt32(41312));
            this.rangePanel.Name = StringTable.ReadInternedString(135443);
            this.rangePanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41316), ResourceReader.ReadInt32(41320));
            this.rangePanel.TabIndex = ResourceReader.ReadInt32(41324);
            this.rangePanel.Visible = ResourceReader.ReadInt32(41328) != 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = ResourceReader.ReadInt32(41332) != 0;
            // 
            // 
            // 
            this.descriptionLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41336);
            this.descriptionLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41340), ResourceReader.ReadInt32(41344));
            this.descriptionLabel.Name = StringTable.ReadInternedString(69912);
            this.descriptionLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41348), ResourceReader.ReadInt32(41352));
            this.descriptionLabel.TabIndex = ResourceReader.ReadInt32(41356);
            this.descriptionLabel.Text = StringTable.ReadInternedString(135478);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = ResourceReader.ReadInt32(41360) != 0;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41364);
            this.titleLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41368), ResourceReader.ReadInt32(41372));
            this.titleLabel.Name = StringTable.ReadInternedString(70001);
            this.titleLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41376), ResourceReader.ReadInt32(41380));
            this.titleLabel.TabIndex = ResourceReader.ReadInt32(41384);
            this.titleLabel.Text = StringTable.ReadInternedString(135491);
            // 
            // copiesNumeric
            // 
            this.copiesNumeric.BackColor = System.Drawing.Color.White;
            this.copiesNumeric.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41388), ResourceReader.ReadInt32(41392));
            this.copiesNumeric.Maximum = new decimal(new int[] {
            ResourceReader.ReadInt32(41404),
            0,
            0,
            0});
            this.copiesNumeric.Minimum = new decimal(new int[] {
            ResourceReader.ReadInt32(41416),
            0,
            0,
            0});
            this.copiesNumeric.Name = StringTable.ReadInternedString(135504);
            this.copiesNumeric.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41420), ResourceReader.ReadInt32(41424));
            this.copiesNumeric.TabIndex = ResourceReader.ReadInt32(41428);
            this.copiesNumeric.Value = new decimal(new int[] {
            ResourceReader.ReadInt32(41440),
            0,
            0,
            0});
            this.copiesNumeric.ValueChanged += new System.EventHandler(this.OnStepThreeLoad);
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = ResourceReader.ReadInt32(41444) != 0;
            // 
            // 
            // 
            this.countLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41448);
            this.countLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41452), ResourceReader.ReadInt32(41456));
            this.countLabel.Name = StringTable.ReadInternedString(69827);
            this.countLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41460), ResourceReader.ReadInt32(41464));
            this.countLabel.TabIndex = ResourceReader.ReadInt32(41468);
            this.countLabel.Text = StringTable.ReadInternedString(135543);
            this.countLabel.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(41472);
            // 
            // browseButton
            // 
            this.browseButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ResourceReader.ReadInt32(41476);
            this.browseButton.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(41480);
            this.browseButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ResourceReader.ReadInt32(41484);
            this.browseButton.FocusCuesEnabled = ResourceReader.ReadInt32(41488) != 0;
            this.browseButton.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41492), ResourceReader.ReadInt32(41496));
            this.browseButton.Name = StringTable.ReadInternedString(135578);
            this.browseButton.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41500), ResourceReader.ReadInt32(41504));
            this.browseButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ResourceReader.ReadInt32(41508);
            this.browseButton.TabIndex = ResourceReader.ReadInt32(41512);
            this.browseButton.Text = StringTable.ReadInternedString(135603);
            this.browseButton.Visible = ResourceReader.ReadInt32(41516) != 0;
            this.browseButton.Click += new System.EventHandler(this.OnExportClick2);
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(41520);
            // 
            // 
            // 
            this.filePathTextBox.Border.Class = StringTable.ReadInternedString(55820);
            this.filePathTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41524);
            this.filePathTextBox.ButtonCustom.Tooltip = "";
            this.filePathTextBox.ButtonCustom.Visible = ResourceReader.ReadInt32(41528) != 0;
            this.filePathTextBox.ButtonCustom2.Tooltip = "";
            this.filePathTextBox.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41532), ResourceReader.ReadInt32(41536));
            this.filePathTextBox.Name = StringTable.ReadInternedString(135628);
            this.filePathTextBox.ReadOnly = ResourceReader.ReadInt32(41540) != 0;
            this.filePathTextBox.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41544), ResourceReader.ReadInt32(41548));
            this.filePathTextBox.TabIndex = ResourceReader.ReadInt32(41552);
            this.filePathTextBox.Visible = ResourceReader.ReadInt32(41556) != 0;
            this.filePathTextBox.ButtonCustomClick += new System.EventHandler(this.OnSaveClick);
            this.filePathTextBox.TextChanged += new System.EventHandler(this.OnPathTextChanged);
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = (System.Windows.Forms.AnchorStyles)ResourceReader.ReadInt32(41560);
            // 
            // 
            // 
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41564);
            this.statusLabel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41568), ResourceReader.ReadInt32(41572));
            this.statusLabel.Name = StringTable.ReadInternedString(135659);
            this.statusLabel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41576), ResourceReader.ReadInt32(41580));
            this.statusLabel.TabIndex = ResourceReader.ReadInt32(41584);
            this.statusLabel.Text = StringTable.ReadInternedString(135690);
            this.statusLabel.TextAlignment = (System.Drawing.StringAlignment)ResourceReader.ReadInt32(41588);
            this.statusLabel.Visible = ResourceReader.ReadInt32(41592) != 0;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.selectedRadio);
            this.headerPanel.Controls.Add(this.exportRadio);
            this.headerPanel.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41596), ResourceReader.ReadInt32(41600));
            this.headerPanel.Name = StringTable.ReadInternedString(135715);
            this.headerPanel.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41604), ResourceReader.ReadInt32(41608));
            this.headerPanel.TabIndex = ResourceReader.ReadInt32(41612);
            this.headerPanel.Visible = ResourceReader.ReadInt32(41616) != 0;
            // 
            // selectedRadio
            // 
            this.selectedRadio.AutoSize = ResourceReader.ReadInt32(41620) != 0;
            this.selectedRadio.BackColor = System.Drawing.Color.White;
            this.selectedRadio.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41624), ResourceReader.ReadInt32(41628));
            this.selectedRadio.Name = StringTable.ReadInternedString(135742);
            this.selectedRadio.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41632), ResourceReader.ReadInt32(41636));
            this.selectedRadio.TabIndex = ResourceReader.ReadInt32(41640);
            this.selectedRadio.TabStop = ResourceReader.ReadInt32(41644) != 0;
            this.selectedRadio.Text = StringTable.ReadInternedString(135795);
            this.selectedRadio.UseVisualStyleBackColor = ResourceReader.ReadInt32(41648) != 0;
            this.selectedRadio.CheckedChanged += new System.EventHandler(this.OnFormShown);
            // 
            // exportRadio
            // 
            this.exportRadio.AutoSize = ResourceReader.ReadInt32(41652) != 0;
            this.exportRadio.BackColor = System.Drawing.Color.White;
            this.exportRadio.Location = new System.Drawing.Point(ResourceReader.ReadInt32(41656), ResourceReader.ReadInt32(41660));
            this.exportRadio.Name = StringTable.ReadInternedString(135828);
            this.exportRadio.Size = new System.Drawing.Size(ResourceReader.ReadInt32(41664), ResourceReader.ReadInt32(41668));
            this.exportRadio.TabIndex = ResourceReader.ReadInt32(41672);
            this.exportRadio.TabStop = ResourceReader.ReadInt32(41676) != 0;
            this.exportRadio.Text = StringTable.ReadInternedString(135873);
            this.exportRadio.UseVisualStyleBackColor = ResourceReader.ReadInt32(41680) != 0;
            this.exportRadio.CheckedChanged += new System.EventHandler(this.OnStepTwoLoad);
            // 
            // previewColumn1
            // 
            this.previewColumn1.DataPropertyName = StringTable.ReadInternedString(38761);
            this.previewColumn1.HeaderText = StringTable.ReadInternedString(53166);
            this.previewColumn1.Name = StringTable.ReadInternedString(60475);
            this.previewColumn1.ReadOnly = ResourceReader.ReadInt32(41684) != 0;
            this.previewColumn1.Width = ResourceReader.ReadInt32(41688);
            // 
            // previewColumn2
            // 
            this.previewColumn2.DataPropertyName = StringTable.ReadInternedString(37039);
            this.previewColumn2.HeaderText = StringTable.ReadInternedString(53190);
            this.previewColumn2.Name = StringTable.ReadInternedString(60528);
            this.previewColumn2.ReadOnly = ResourceReader.ReadInt32(41692) != 0;
            this.previewColumn2.Width = ResourceReader.ReadInt32(41696);
            // 
            // previewColumn3
            // 
            this.previewColumn3.DataPropertyName = StringTable.ReadInternedString(53222);
            this.previewColumn3.HeaderText = StringTable.ReadInternedString(53237);
            this.previewColumn3.Name = StringTable.ReadInternedString(60581);
            this.previewColumn3.ReadOnly = ResourceReader.ReadInt32(41700) != 0;
            this.previewColumn3.Width = ResourceReader.ReadInt32(41704);
            // 
            // previewColumn4
            // 
            this.previewColumn4.DataPropertyName = StringTable.ReadInternedString(37054);
            this.previewColumn4.HeaderText = StringTable.ReadInternedString(53269);
            this.previewColumn4.Name = StringTable.ReadInternedString(60634);
            this.previewColumn4.ReadOnly = ResourceReader.ReadInt32(41708) != 0;
            this.previewColumn4.Width = ResourceReader.ReadInt32(41712);
            // 
            // previewColumn5
            // 
            this.previewColumn5.DataPropertyName = StringTable.ReadInternedString(37063);
            this.previewColumn5.HeaderText = StringTable.ReadInternedString(53293);
            this.previewColumn5.Name = StringTable.ReadInternedString(60687);
            this.previewColumn5.ReadOnly = ResourceReader.ReadInt32(41716) != 0;
            this.previewColumn5.Width = ResourceReader.ReadInt32(41720);
            // 
            // previewColumn6
            // 
            this.previewColumn6.DataPropertyName = StringTable.ReadInternedString(37074);
            this.previewColumn6.HeaderText = StringTable.ReadInternedString(53319);
            this.previewColumn6.Name = StringTable.ReadInternedString(60740);
            this.previewColumn6.ReadOnly = ResourceReader.ReadInt32(41724) != 0;
            this.previewColumn6.Width = ResourceReader.ReadInt32(41728);
            // 
            // previewColumn7
            // 
            this.previewColumn7.DataPropertyName = StringTable.ReadInternedString(53351);
            this.previewColumn7.HeaderText = StringTable.ReadInternedString(135900);
            this.previewColumn7.Name = StringTable.ReadInternedString(53351);
            this.previewColumn7.ReadOnly = ResourceReader.ReadInt32(41732) != 0;
            this.previewColumn7.Width = ResourceReader.ReadInt32(41736);
            // 
            // previewColumn8
            // 
            this.previewColumn8.DataPropertyName = StringTable.ReadInternedString(53388);
            this.previewColumn8.HeaderText = StringTable.ReadInternedString(135915);
            this.previewColumn8.Name = StringTable.ReadInternedString(53388);
            this.previewColumn8.ReadOnly = ResourceReader.ReadInt32(41740) != 0;
            // 
            // previewDateColumn1
            // 
            // 
            // 
            // 
            this.previewDateColumn1.BackgroundStyle.Class = StringTable.ReadInternedString(135942);
            this.previewDateColumn1.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41744);
            this.previewDateColumn1.ButtonClear.Tooltip = "";
            this.previewDateColumn1.ButtonCustom.Tooltip = "";
            this.previewDateColumn1.ButtonCustom2.Tooltip = "";
            this.previewDateColumn1.ButtonDropDown.Tooltip = "";
            this.previewDateColumn1.ButtonFreeText.Tooltip = "";
            this.previewDateColumn1.DataPropertyName = StringTable.ReadInternedString(53443);
            this.previewDateColumn1.HeaderText = StringTable.ReadInternedString(135995);
            this.previewDateColumn1.InputHorizontalAlignment = (DevComponents.Editors.eHorizontalAlignment)ResourceReader.ReadInt32(41748);
            // 
            // 
            // 
            this.previewDateColumn1.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.previewDateColumn1.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41756);
            this.previewDateColumn1.MonthCalendar.CalendarDimensions = new System.Drawing.Size(ResourceReader.ReadInt32(41760), ResourceReader.ReadInt32(41764));
            // 
            // 
            // 
            this.previewDateColumn1.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41768);
            this.previewDateColumn1.MonthCalendar.DisplayMonth = new System.DateTime(ResourceReader.ReadInt32(41772), ResourceReader.ReadInt32(41776), ResourceReader.ReadInt32(41780), ResourceReader.ReadInt32(41784), ResourceReader.ReadInt32(41788), ResourceReader.ReadInt32(41792), ResourceReader.ReadInt32(41796));
            this.previewDateColumn1.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.previewDateColumn1.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.previewDateColumn1.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41808);
            this.previewDateColumn1.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.previewDateColumn1.Name = StringTable.ReadInternedString(53443);
            this.previewDateColumn1.ReadOnly = ResourceReader.ReadInt32(41816) != 0;
            this.previewDateColumn1.Width = ResourceReader.ReadInt32(41820);
            // 
            // previewDateColumn2
            // 
            // 
            // 
            // 
            this.previewDateColumn2.BackgroundStyle.Class = StringTable.ReadInternedString(135942);
            this.previewDateColumn2.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41824);
            this.previewDateColumn2.ButtonClear.Tooltip = "";
            this.previewDateColumn2.ButtonCustom.Tooltip = "";
            this.previewDateColumn2.ButtonCustom2.Tooltip = "";
            this.previewDateColumn2.ButtonDropDown.Tooltip = "";
            this.previewDateColumn2.ButtonFreeText.Tooltip = "";
            this.previewDateColumn2.DataPropertyName = StringTable.ReadInternedString(53520);
            this.previewDateColumn2.HeaderText = StringTable.ReadInternedString(53553);
            this.previewDateColumn2.InputHorizontalAlignment = (DevComponents.Editors.eHorizontalAlignment)ResourceReader.ReadInt32(41828);
            // 
            // 
            // 
            this.previewDateColumn2.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.previewDateColumn2.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41836);
            this.previewDateColumn2.MonthCalendar.CalendarDimensions = new System.Drawing.Size(ResourceReader.ReadInt32(41840), ResourceReader.ReadInt32(41844));
            // 
            // 
            // 
            this.previewDateColumn2.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41848);
            this.previewDateColumn2.MonthCalendar.DisplayMonth = new System.DateTime(ResourceReader.ReadInt32(41852), ResourceReader.ReadInt32(41856), ResourceReader.ReadInt32(41860), ResourceReader.ReadInt32(41864), ResourceReader.ReadInt32(41868), ResourceReader.ReadInt32(41872), ResourceReader.ReadInt32(41876));
            this.previewDateColumn2.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.previewDateColumn2.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.previewDateColumn2.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ResourceReader.ReadInt32(41888);
            this.previewDateColumn2.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.previewDateColumn2.Name = StringTable.ReadInternedString(53520);
            this.previewDateColumn2.ReadOnly = ResourceReader.ReadInt32(41896) != 0;
            this.previewDateColumn2.Width = ResourceReader.ReadInt32(41900);
            // 
            // includeColumn
            // 
            this.includeColumn.Checked = ResourceReader.ReadInt32(41904) != 0;
            this.includeColumn.CheckState = (System.Windows.Forms.CheckState)ResourceReader.ReadInt32(41908);
            this.includeColumn.CheckValue = StringTable.ReadInternedString(134370);
            this.includeColumn.DataPropertyName = StringTable.ReadInternedString(107219);
            this.includeColumn.HeaderText = StringTable.ReadInternedString(134373);
            this.includeColumn.Name = StringTable.ReadInternedString(136016);
            this.includeColumn.Width = ResourceReader.ReadInt32(41912);
            // 
            // DataDump
            // 
            this.ClientSize = new System.Drawing.Size(ResourceReader.ReadInt32(41916), ResourceReader.ReadInt32(41920));
            this.Controls.Add(this.stepPanel);
            this.DoubleBuffered = ResourceReader.ReadInt32(41924) != 0;
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)ResourceReader.ReadInt32(41928);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadInternedString(52645))));
            this.Name = StringTable.ReadInternedString(136043);
            this.ShowInTaskbar = ResourceReader.ReadInt32(41932) != 0;
            this.Text = StringTable.ReadInternedString(136060);
            this.Load += new System.EventHandler(this.OnCancelClick);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.stepPanel.ResumeLayout(ResourceReader.ReadInt32(41936) != 0);
            this.stepPanel.PerformLayout();
            this.previewPanel.ResumeLayout(ResourceReader.ReadInt32(41940) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
            this.detailPanel.ResumeLayout(ResourceReader.ReadInt32(41944) != 0);
            this.detailPanel.PerformLayout();
            this.rangePanel.ResumeLayout(ResourceReader.ReadInt32(41948) != 0);
            this.rangePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumeric)).EndInit();
            this.headerPanel.ResumeLayout(ResourceReader.ReadInt32(41952) != 0);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(ResourceReader.ReadInt32(41956) != 0);
        }
    }
}

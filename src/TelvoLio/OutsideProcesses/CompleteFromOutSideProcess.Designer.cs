#pragma warning disable CS1591

using DataAccess;

namespace TelvoLio.OutsideProcesses
{
    public partial class CompleteFromOutSideProcess : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources; resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TelvoLio.OutsideProcesses.CompleteFromOutSideProcess));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gridView = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkColumn = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ownerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.valueBox4 = new TelvoLio.Controls.TextBoxBase();
            this.valueBox5 = new TelvoLio.Controls.TextBoxBase();
            this.valueBox6 = new TelvoLio.Controls.TextBoxBase();
            this.valueBox1 = new TelvoLio.Controls.TextBoxBase();
            this.valueBox2 = new TelvoLio.Controls.TextBoxBase();
            this.valueBox3 = new TelvoLio.Controls.TextBoxBase();
            this.applyButton = new DevComponents.DotNetBar.ButtonX();
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.optionsPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioOne = new System.Windows.Forms.RadioButton();
            this.enableRadio = new System.Windows.Forms.RadioButton();
            this.radioTwo = new System.Windows.Forms.RadioButton();
            this.radioThree = new System.Windows.Forms.RadioButton();
            this.radioFour = new System.Windows.Forms.RadioButton();
            this.radioFive = new System.Windows.Forms.RadioButton();
            this.actionButton = new DevComponents.DotNetBar.ButtonX();
            this.processComboBox = new TelvoLio.ManControls.ComboBoxOSP();
            this.mainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.inputLayout.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = ConfigValues.GetInt32(3752);
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(3756))), ConfigValues.GetSingle(3760)));
            this.mainLayout.Controls.Add(this.optionsPanel, ConfigValues.GetInt32(3764), ConfigValues.GetInt32(3768));
            this.mainLayout.Controls.Add(this.gridView, ConfigValues.GetInt32(3772), ConfigValues.GetInt32(3776));
            this.mainLayout.Controls.Add(this.inputLayout, ConfigValues.GetInt32(3780), ConfigValues.GetInt32(3784));
            this.mainLayout.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(3788)));
            this.mainLayout.Location = new System.Drawing.Point(ConfigValues.GetInt32(3792), ConfigValues.GetInt32(3796));
            this.mainLayout.Name = ResourceStrings.GetString(40866);
            this.mainLayout.RowCount = ConfigValues.GetInt32(3800);
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(3804))), ConfigValues.GetSingle(3808)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(3812))), ConfigValues.GetSingle(3816)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(3820))), ConfigValues.GetSingle(3824)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(3828))), ConfigValues.GetSingle(3832)));
            this.mainLayout.Size = new System.Drawing.Size(ConfigValues.GetInt32(3836), ConfigValues.GetInt32(3840));
            this.mainLayout.TabIndex = ConfigValues.GetInt32(3844);
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = ConfigValues.GetInt32(3848) != 0;
            this.gridView.AllowUserToDeleteRows = ConfigValues.GetInt32(3852) != 0;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(ConfigValues.GetInt32(3856), ConfigValues.GetInt32(3860), ConfigValues.GetInt32(3864));
            this.gridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridView.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConfigValues.GetInt32(3868)));
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(ResourceStrings.GetString(40907), ConfigValues.GetSingle(3872), ((System.Drawing.FontStyle)(ConfigValues.GetInt32(3876))), ((System.Drawing.GraphicsUnit)(ConfigValues.GetInt32(3880))), ((byte)(ConfigValues.GetInt32(3884))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConfigValues.GetInt32(3888)));
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridView.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)(ConfigValues.GetInt32(3892)));
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.checkColumn,
            this.descriptionColumn,
            this.statusColumn,
            this.dateColumn,
            this.sizeColumn,
            this.ownerColumn,
            this.typeColumn,
            this.idColumn,
            this.noteColumn,
            this.pathColumn});
            dataGridViewCellStyle7.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConfigValues.GetInt32(3944)));
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(3948), ((System.Drawing.FontStyle)(ConfigValues.GetInt32(3952))), ((System.Drawing.GraphicsUnit)(ConfigValues.GetInt32(3956))), ((byte)(ConfigValues.GetInt32(3960))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConfigValues.GetInt32(3964)));
            this.gridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.gridView.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(3968)));
            this.gridView.EnableHeadersVisualStyles = ConfigValues.GetInt32(3972) != 0;
            this.gridView.GridColor = System.Drawing.Color.FromArgb(ConfigValues.GetInt32(3976), ConfigValues.GetInt32(3980), ConfigValues.GetInt32(3984));
            this.gridView.Location = new System.Drawing.Point(ConfigValues.GetInt32(3988), ConfigValues.GetInt32(3992));
            this.gridView.Name = ResourceStrings.GetString(40963);
            dataGridViewCellStyle8.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConfigValues.GetInt32(3996)));
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(4000), ((System.Drawing.FontStyle)(ConfigValues.GetInt32(4004))), ((System.Drawing.GraphicsUnit)(ConfigValues.GetInt32(4008))), ((byte)(ConfigValues.GetInt32(4012))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = ((System.Windows.Forms.DataGridViewTriState)(ConfigValues.GetInt32(4016)));
            this.gridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gridView.RowHeadersVisible = ConfigValues.GetInt32(4020) != 0;
            this.gridView.Size = new System.Drawing.Size(ConfigValues.GetInt32(4024), ConfigValues.GetInt32(4028));
            this.tooltip.SetSuperTooltip(this.gridView, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceStrings.GetString(40998), "", resources.GetString(ResourceStrings.GetString(41033)), ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(41094)))), null, ((DevComponents.DotNetBar.eTooltipColor)(ConfigValues.GetInt32(4032))), ConfigValues.GetInt32(4036) != 0, ConfigValues.GetInt32(4040) != 0, new System.Drawing.Size(ConfigValues.GetInt32(4044), ConfigValues.GetInt32(4048))));
            this.gridView.TabIndex = ConfigValues.GetInt32(4052);
            this.gridView.UseCustomBackgroundColor = ConfigValues.GetInt32(4056) != 0;
            this.gridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnResultCellClick);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = ResourceStrings.GetString(7472);
            this.nameColumn.HeaderText = ResourceStrings.GetString(7472);
            this.nameColumn.Name = ResourceStrings.GetString(7472);
            this.nameColumn.ReadOnly = ConfigValues.GetInt32(4060) != 0;
            this.nameColumn.Visible = ConfigValues.GetInt32(4064) != 0;
            // 
            // checkColumn
            // 
            this.checkColumn.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(41157))));
            this.checkColumn.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(41216))));
            this.checkColumn.Checked = ConfigValues.GetInt32(4068) != 0;
            this.checkColumn.CheckState = ((System.Windows.Forms.CheckState)(ConfigValues.GetInt32(4072)));
            this.checkColumn.CheckValue = ResourceStrings.GetString(41279);
            this.checkColumn.DataPropertyName = ResourceStrings.GetString(39932);
            dataGridViewCellStyle9.Alignment = ((System.Windows.Forms.DataGridViewContentAlignment)(ConfigValues.GetInt32(4076)));
            this.checkColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.checkColumn.HeaderText = ResourceStrings.GetString(41282);
            this.checkColumn.Name = ResourceStrings.GetString(39932);
            this.checkColumn.Resizable = ((System.Windows.Forms.DataGridViewTriState)(ConfigValues.GetInt32(4080)));
            this.checkColumn.SortMode = ((System.Windows.Forms.DataGridViewColumnSortMode)(ConfigValues.GetInt32(4084)));
            this.checkColumn.Width = ConfigValues.GetInt32(4088);
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.DataPropertyName = ResourceStrings.GetString(9639);
            this.descriptionColumn.HeaderText = ResourceStrings.GetString(39097);
            this.descriptionColumn.Name = ResourceStrings.GetString(9639);
            this.descriptionColumn.ReadOnly = ConfigValues.GetInt32(4092) != 0;
            this.descriptionColumn.Width = ConfigValues.GetInt32(4096);
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = ResourceStrings.GetString(9692);
            this.statusColumn.HeaderText = ResourceStrings.GetString(39063);
            this.statusColumn.Name = ResourceStrings.GetString(9692);
            this.statusColumn.ReadOnly = ConfigValues.GetInt32(4100) != 0;
            this.statusColumn.Width = ConfigValues.GetInt32(4104);
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = ResourceStrings.GetString(9788);
            this.dateColumn.HeaderText = ResourceStrings.GetString(39090);
            this.dateColumn.Name = ResourceStrings.GetString(9788);
            this.dateColumn.ReadOnly = ConfigValues.GetInt32(4108) != 0;
            // 
            // sizeColumn
            // 
            this.sizeColumn.DataPropertyName = ResourceStrings.GetString(9681);
            this.sizeColumn.HeaderText = ResourceStrings.GetString(39139);
            this.sizeColumn.Name = ResourceStrings.GetString(9681);
            this.sizeColumn.ReadOnly = ConfigValues.GetInt32(4112) != 0;
            // 
            // ownerColumn
            // 
            this.ownerColumn.DataPropertyName = ResourceStrings.GetString(9717);
            this.ownerColumn.HeaderText = ResourceStrings.GetString(39150);
            this.ownerColumn.Name = ResourceStrings.GetString(9717);
            this.ownerColumn.ReadOnly = ConfigValues.GetInt32(4116) != 0;
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = ResourceStrings.GetString(9740);
            this.typeColumn.HeaderText = ResourceStrings.GetString(41323);
            this.typeColumn.Name = ResourceStrings.GetString(9740);
            this.typeColumn.ReadOnly = ConfigValues.GetInt32(4120) != 0;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = ResourceStrings.GetString(20740);
            this.idColumn.HeaderText = ResourceStrings.GetString(41350);
            this.idColumn.Name = ResourceStrings.GetString(20740);
            this.idColumn.ReadOnly = ConfigValues.GetInt32(4124) != 0;
            // 
            // noteColumn
            // 
            this.noteColumn.AutoSizeMode = ((System.Windows.Forms.DataGridViewAutoSizeColumnMode)(ConfigValues.GetInt32(4128)));
            this.noteColumn.DataPropertyName = ResourceStrings.GetString(9765);
            this.noteColumn.HeaderText = ResourceStrings.GetString(39202);
            this.noteColumn.Name = ResourceStrings.GetString(9765);
            this.noteColumn.ReadOnly = ConfigValues.GetInt32(4132) != 0;
            // 
            // pathColumn
            // 
            this.pathColumn.DataPropertyName = ResourceStrings.GetString(5717);
            this.pathColumn.HeaderText = ResourceStrings.GetString(5717);
            this.pathColumn.Name = ResourceStrings.GetString(5717);
            this.pathColumn.Visible = ConfigValues.GetInt32(4136) != 0;
            // 
            // inputLayout
            // 
            this.inputLayout.ColumnCount = ConfigValues.GetInt32(4140);
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4144))), ConfigValues.GetSingle(4148)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4152))), ConfigValues.GetSingle(4156)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4160))), ConfigValues.GetSingle(4164)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4168))), ConfigValues.GetSingle(4172)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4176))), ConfigValues.GetSingle(4180)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4184))), ConfigValues.GetSingle(4188)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4192))), ConfigValues.GetSingle(4196)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4200))), ConfigValues.GetSingle(4204)));
            this.inputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4208))), ConfigValues.GetSingle(4212)));
            this.inputLayout.Controls.Add(this.actionButton, ConfigValues.GetInt32(4216), ConfigValues.GetInt32(4220));
            this.inputLayout.Controls.Add(this.cancelButton, ConfigValues.GetInt32(4224), ConfigValues.GetInt32(4228));
            this.inputLayout.Controls.Add(this.valueBox4, ConfigValues.GetInt32(4232), ConfigValues.GetInt32(4236));
            this.inputLayout.Controls.Add(this.valueBox5, ConfigValues.GetInt32(4240), ConfigValues.GetInt32(4244));
            this.inputLayout.Controls.Add(this.valueBox6, ConfigValues.GetInt32(4248), ConfigValues.GetInt32(4252));
            this.inputLayout.Controls.Add(this.valueBox1, ConfigValues.GetInt32(4256), ConfigValues.GetInt32(4260));
            this.inputLayout.Controls.Add(this.valueBox2, ConfigValues.GetInt32(4264), ConfigValues.GetInt32(4268));
            this.inputLayout.Controls.Add(this.valueBox3, ConfigValues.GetInt32(4272), ConfigValues.GetInt32(4276));
            this.inputLayout.Controls.Add(this.applyButton, ConfigValues.GetInt32(4280), ConfigValues.GetInt32(4284));
            this.inputLayout.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4288)));
            this.inputLayout.Location = new System.Drawing.Point(ConfigValues.GetInt32(4292), ConfigValues.GetInt32(4296));
            this.inputLayout.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4300), ConfigValues.GetInt32(4304), ConfigValues.GetInt32(4308), ConfigValues.GetInt32(4312));
            this.inputLayout.Name = ResourceStrings.GetString(41383);
            this.inputLayout.RowCount = ConfigValues.GetInt32(4316);
            this.inputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(((System.Windows.Forms.SizeType)(ConfigValues.GetInt32(4320))), ConfigValues.GetSingle(4324)));
            this.inputLayout.Size = new System.Drawing.Size(ConfigValues.GetInt32(4328), ConfigValues.GetInt32(4332));
            this.inputLayout.TabIndex = ConfigValues.GetInt32(4336);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(ConfigValues.GetInt32(4340)));
            this.cancelButton.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(ConfigValues.GetInt32(4344)));
            this.cancelButton.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4348)));
            this.cancelButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(4352), ConfigValues.GetInt32(4356));
            this.cancelButton.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4360));
            this.cancelButton.Name = ResourceStrings.GetString(41428);
            this.cancelButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(4364), ConfigValues.GetInt32(4368));
            this.cancelButton.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConfigValues.GetInt32(4372)));
            this.cancelButton.TabIndex = ConfigValues.GetInt32(4376);
            this.cancelButton.Text = ResourceStrings.GetString(41282);
            this.cancelButton.Click += new System.EventHandler(this.CompleteCheckedRows);
            // 
            // valueBox4
            // 
            // 
            // 
            // 
            this.valueBox4.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox4.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4380)));
            // 
            // 
            // 
            this.valueBox4.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox4.ButtonCustom.Visible = ConfigValues.GetInt32(4384) != 0;
            this.valueBox4.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4388)));
            this.valueBox4.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4392)));
            this.valueBox4.Enabled = ConfigValues.GetInt32(4396) != 0;
            this.valueBox4.Location = new System.Drawing.Point(ConfigValues.GetInt32(4400), ConfigValues.GetInt32(4404));
            this.valueBox4.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4408), ConfigValues.GetInt32(4412), ConfigValues.GetInt32(4416), ConfigValues.GetInt32(4420));
            this.valueBox4.Name = ResourceStrings.GetString(41483);
            this.valueBox4.PreventEnterBeep = ConfigValues.GetInt32(4424) != 0;
            this.valueBox4.Size = new System.Drawing.Size(ConfigValues.GetInt32(4428), ConfigValues.GetInt32(4432));
            this.valueBox4.TabIndex = ConfigValues.GetInt32(4436);
            this.valueBox4.Tag = ResourceStrings.GetString(9740);
            this.valueBox4.WatermarkText = ResourceStrings.GetString(41514);
            this.valueBox4.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4440)));
            this.valueBox4.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox4.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // valueBox5
            // 
            // 
            // 
            // 
            this.valueBox5.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox5.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4444)));
            // 
            // 
            // 
            this.valueBox5.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox5.ButtonCustom.Visible = ConfigValues.GetInt32(4448) != 0;
            this.valueBox5.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4452)));
            this.valueBox5.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4456)));
            this.valueBox5.Enabled = ConfigValues.GetInt32(4460) != 0;
            this.valueBox5.Location = new System.Drawing.Point(ConfigValues.GetInt32(4464), ConfigValues.GetInt32(4468));
            this.valueBox5.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4472), ConfigValues.GetInt32(4476), ConfigValues.GetInt32(4480), ConfigValues.GetInt32(4484));
            this.valueBox5.Name = ResourceStrings.GetString(41605);
            this.valueBox5.PreventEnterBeep = ConfigValues.GetInt32(4488) != 0;
            this.valueBox5.Size = new System.Drawing.Size(ConfigValues.GetInt32(4492), ConfigValues.GetInt32(4496));
            this.valueBox5.TabIndex = ConfigValues.GetInt32(4500);
            this.valueBox5.Tag = ResourceStrings.GetString(9717);
            this.valueBox5.WatermarkText = ResourceStrings.GetString(41514);
            this.valueBox5.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4504)));
            this.valueBox5.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox5.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // valueBox6
            // 
            // 
            // 
            // 
            this.valueBox6.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox6.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4508)));
            // 
            // 
            // 
            this.valueBox6.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox6.ButtonCustom.Visible = ConfigValues.GetInt32(4512) != 0;
            this.valueBox6.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4516)));
            this.valueBox6.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4520)));
            this.valueBox6.Enabled = ConfigValues.GetInt32(4524) != 0;
            this.valueBox6.Location = new System.Drawing.Point(ConfigValues.GetInt32(4528), ConfigValues.GetInt32(4532));
            this.valueBox6.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4536), ConfigValues.GetInt32(4540), ConfigValues.GetInt32(4544), ConfigValues.GetInt32(4548));
            this.valueBox6.Name = ResourceStrings.GetString(41636);
            this.valueBox6.PreventEnterBeep = ConfigValues.GetInt32(4552) != 0;
            this.valueBox6.Size = new System.Drawing.Size(ConfigValues.GetInt32(4556), ConfigValues.GetInt32(4560));
            this.valueBox6.TabIndex = ConfigValues.GetInt32(4564);
            this.valueBox6.Tag = ResourceStrings.GetString(9681);
            this.valueBox6.WatermarkText = ResourceStrings.GetString(41514);
            this.valueBox6.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4568)));
            this.valueBox6.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox6.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // valueBox1
            // 
            // 
            // 
            // 
            this.valueBox1.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox1.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4572)));
            // 
            // 
            // 
            this.valueBox1.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox1.ButtonCustom.Visible = ConfigValues.GetInt32(4576) != 0;
            this.valueBox1.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4580)));
            this.valueBox1.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4584)));
            this.valueBox1.Enabled = ConfigValues.GetInt32(4588) != 0;
            this.valueBox1.Location = new System.Drawing.Point(ConfigValues.GetInt32(4592), ConfigValues.GetInt32(4596));
            this.valueBox1.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4600), ConfigValues.GetInt32(4604), ConfigValues.GetInt32(4608), ConfigValues.GetInt32(4612));
            this.valueBox1.Name = ResourceStrings.GetString(41673);
            this.valueBox1.PreventEnterBeep = ConfigValues.GetInt32(4616) != 0;
            this.valueBox1.Size = new System.Drawing.Size(ConfigValues.GetInt32(4620), ConfigValues.GetInt32(4624));
            this.valueBox1.TabIndex = ConfigValues.GetInt32(4628);
            this.valueBox1.Tag = ResourceStrings.GetString(9788);
            this.valueBox1.WatermarkText = ResourceStrings.GetString(41514);
            this.valueBox1.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4632)));
            this.valueBox1.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox1.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // valueBox2
            // 
            // 
            // 
            // 
            this.valueBox2.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox2.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4636)));
            // 
            // 
            // 
            this.valueBox2.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox2.ButtonCustom.Visible = ConfigValues.GetInt32(4640) != 0;
            this.valueBox2.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4644)));
            this.valueBox2.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4648)));
            this.valueBox2.Enabled = ConfigValues.GetInt32(4652) != 0;
            this.valueBox2.Location = new System.Drawing.Point(ConfigValues.GetInt32(4656), ConfigValues.GetInt32(4660));
            this.valueBox2.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4664), ConfigValues.GetInt32(4668), ConfigValues.GetInt32(4672), ConfigValues.GetInt32(4676));
            this.valueBox2.Name = ResourceStrings.GetString(41706);
            this.valueBox2.PreventEnterBeep = ConfigValues.GetInt32(4680) != 0;
            this.valueBox2.Size = new System.Drawing.Size(ConfigValues.GetInt32(4684), ConfigValues.GetInt32(4688));
            this.valueBox2.TabIndex = ConfigValues.GetInt32(4692);
            this.valueBox2.Tag = ResourceStrings.GetString(9692);
            this.valueBox2.WatermarkText = ResourceStrings.GetString(41737);
            this.valueBox2.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4696)));
            this.valueBox2.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox2.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // valueBox3
            // 
            // 
            // 
            // 
            this.valueBox3.Border.Class = ResourceStrings.GetString(41453);
            this.valueBox3.Border.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4700)));
            // 
            // 
            // 
            this.valueBox3.ButtonCustom.Text = ResourceStrings.GetString(41480);
            this.valueBox3.ButtonCustom.Visible = ConfigValues.GetInt32(4704) != 0;
            this.valueBox3.ControlType = ((TelvoLio.Controls.ControlTypeEnum)(ConfigValues.GetInt32(4708)));
            this.valueBox3.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4712)));
            this.valueBox3.Enabled = ConfigValues.GetInt32(4716) != 0;
            this.valueBox3.Location = new System.Drawing.Point(ConfigValues.GetInt32(4720), ConfigValues.GetInt32(4724));
            this.valueBox3.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4728), ConfigValues.GetInt32(4732), ConfigValues.GetInt32(4736), ConfigValues.GetInt32(4740));
            this.valueBox3.Name = ResourceStrings.GetString(41830);
            this.valueBox3.PreventEnterBeep = ConfigValues.GetInt32(4744) != 0;
            this.valueBox3.Size = new System.Drawing.Size(ConfigValues.GetInt32(4748), ConfigValues.GetInt32(4752));
            this.valueBox3.TabIndex = ConfigValues.GetInt32(4756);
            this.valueBox3.Tag = ResourceStrings.GetString(9639);
            this.valueBox3.WatermarkText = ResourceStrings.GetString(41863);
            this.valueBox3.MarkText = ((TelvoLio.Controls.MarkTextEnum)(ConfigValues.GetInt32(4760)));
            this.valueBox3.ButtonCustomClick += new System.EventHandler(this.OnClearTextBoxClick);
            this.valueBox3.TextChanged += new System.EventHandler(this.BuildSummary);
            // 
            // applyButton
            // 
            this.applyButton.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(ConfigValues.GetInt32(4764)));
            this.applyButton.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(ConfigValues.GetInt32(4768)));
            this.applyButton.Dock = ((System.Windows.Forms.DockStyle)(ConfigValues.GetInt32(4772)));
            this.applyButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(4776), ConfigValues.GetInt32(4780));
            this.applyButton.Margin = new System.Windows.Forms.Padding(ConfigValues.GetInt32(4784));
            this.applyButton.Name = ResourceStrings.GetString(41956);
            this.applyButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(4788), ConfigValues.GetInt32(4792));
            this.applyButton.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConfigValues.GetInt32(4796)));
            this.applyButton.TabIndex = ConfigValues.GetInt32(4800);
            this.applyButton.Text = ResourceStrings.GetString(41993);
            this.applyButton.Click += new System.EventHandler(this.ClearAllTextBoxes);
            // 
            // tooltip
            // 
            this.tooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, ((DevComponents.DotNetBar.eTooltipColor)(ConfigValues.GetInt32(4804))));
            this.tooltip.LicenseKey = ResourceStrings.GetString(38824);
            // 
            // optionsPanel
            // 
            this.optionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(ConfigValues.GetInt32(4808)));
            this.optionsPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.optionsPanel.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConfigValues.GetInt32(4812)));
            this.optionsPanel.Controls.Add(this.radioOne);
            this.optionsPanel.Controls.Add(this.processComboBox);
            this.optionsPanel.Controls.Add(this.enableRadio);
            this.optionsPanel.Controls.Add(this.radioTwo);
            this.optionsPanel.Controls.Add(this.radioThree);
            this.optionsPanel.Controls.Add(this.radioFour);
            this.optionsPanel.Controls.Add(this.radioFive);
            this.optionsPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.optionsPanel.Location = new System.Drawing.Point(ConfigValues.GetInt32(4816), ConfigValues.GetInt32(4820));
            this.optionsPanel.Name = ResourceStrings.GetString(42028);
            this.optionsPanel.Size = new System.Drawing.Size(ConfigValues.GetInt32(4824), ConfigValues.GetInt32(4828));
            // 
            // 
            // 
            this.optionsPanel.Style.BackColor2SchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConfigValues.GetInt32(4832)));
            this.optionsPanel.Style.BackColorGradientAngle = ConfigValues.GetInt32(4836);
            this.optionsPanel.Style.BackColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConfigValues.GetInt32(4840)));
            this.optionsPanel.Style.BorderBottom = ((DevComponents.DotNetBar.eStyleBorderType)(ConfigValues.GetInt32(4844)));
            this.optionsPanel.Style.BorderBottomWidth = ConfigValues.GetInt32(4848);
            this.optionsPanel.Style.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConfigValues.GetInt32(4852)));
            this.optionsPanel.Style.BorderLeft = ((DevComponents.DotNetBar.eStyleBorderType)(ConfigValues.GetInt32(4856)));
            this.optionsPanel.Style.BorderLeftWidth = ConfigValues.GetInt32(4860);
            this.optionsPanel.Style.BorderRight = ((DevComponents.DotNetBar.eStyleBorderType)(ConfigValues.GetInt32(4864)));
            this.optionsPanel.Style.BorderRightWidth = ConfigValues.GetInt32(4868);
            this.optionsPanel.Style.BorderTop = ((DevComponents.DotNetBar.eStyleBorderType)(ConfigValues.GetInt32(4872)));
            this.optionsPanel.Style.BorderTopWidth = ConfigValues.GetInt32(4876);
            this.optionsPanel.Style.CornerDiameter = ConfigValues.GetInt32(4880);
            this.optionsPanel.Style.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4884)));
            this.optionsPanel.Style.TextAlignment = ((DevComponents.DotNetBar.eStyleTextAlignment)(ConfigValues.GetInt32(4888)));
            this.optionsPanel.Style.TextColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(ConfigValues.GetInt32(4892)));
            this.optionsPanel.Style.TextLineAlignment = ((DevComponents.DotNetBar.eStyleTextAlignment)(ConfigValues.GetInt32(4896)));
            // 
            // 
            // 
            this.optionsPanel.StyleMouseDown.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4900)));
            // 
            // 
            // 
            this.optionsPanel.StyleMouseOver.CornerType = ((DevComponents.DotNetBar.eCornerType)(ConfigValues.GetInt32(4904)));
            this.optionsPanel.TabIndex = ConfigValues.GetInt32(4908);
            this.optionsPanel.Text = ResourceStrings.GetString(42061);
            // 
            // radioOne
            // 
            this.radioOne.AutoSize = ConfigValues.GetInt32(4912) != 0;
            this.radioOne.BackColor = System.Drawing.Color.Transparent;
            this.radioOne.Location = new System.Drawing.Point(ConfigValues.GetInt32(4916), ConfigValues.GetInt32(4920));
            this.radioOne.Name = ResourceStrings.GetString(42082);
            this.radioOne.Size = new System.Drawing.Size(ConfigValues.GetInt32(4924), ConfigValues.GetInt32(4928));
            this.radioOne.TabIndex = ConfigValues.GetInt32(4932);
            this.radioOne.TabStop = ConfigValues.GetInt32(4936) != 0;
            this.radioOne.Text = ResourceStrings.GetString(42127);
            this.radioOne.UseVisualStyleBackColor = ConfigValues.GetInt32(4940) != 0;
            this.radioOne.CheckedChanged += new System.EventHandler(this.OnRadioOneSelected);
            // 
            // enableRadio
            // 
            this.enableRadio.AutoSize = ConfigValues.GetInt32(4944) != 0;
            this.enableRadio.BackColor = System.Drawing.Color.Transparent;
            this.enableRadio.Location = new System.Drawing.Point(ConfigValues.GetInt32(4948), ConfigValues.GetInt32(4952));
            this.enableRadio.Name = ResourceStrings.GetString(42152);
            this.enableRadio.Size = new System.Drawing.Size(ConfigValues.GetInt32(4956), ConfigValues.GetInt32(4960));
            this.enableRadio.TabIndex = ConfigValues.GetInt32(4964);
            this.enableRadio.TabStop = ConfigValues.GetInt32(4968) != 0;
            this.enableRadio.Text = ResourceStrings.GetString(42181);
            this.enableRadio.UseVisualStyleBackColor = ConfigValues.GetInt32(4972) != 0;
            this.enableRadio.CheckedChanged += new System.EventHandler(this.OnEnableRadioSelected);
            // 
            // radioTwo
            // 
            this.radioTwo.AutoSize = ConfigValues.GetInt32(4976) != 0;
            this.radioTwo.BackColor = System.Drawing.Color.Transparent;
            this.radioTwo.Location = new System.Drawing.Point(ConfigValues.GetInt32(4980), ConfigValues.GetInt32(4984));
            this.radioTwo.Name = ResourceStrings.GetString(42206);
            this.radioTwo.Size = new System.Drawing.Size(ConfigValues.GetInt32(4988), ConfigValues.GetInt32(4992));
            this.radioTwo.TabIndex = ConfigValues.GetInt32(4996);
            this.radioTwo.TabStop = ConfigValues.GetInt32(5000) != 0;
            this.radioTwo.Text = ResourceStrings.GetString(42235);
            this.radioTwo.UseVisualStyleBackColor = ConfigValues.GetInt32(5004) != 0;
            this.radioTwo.CheckedChanged += new System.EventHandler(this.OnRadioTwoSelected);
            // 
            // radioThree
            // 
            this.radioThree.AutoSize = ConfigValues.GetInt32(5008) != 0;
            this.radioThree.BackColor = System.Drawing.Color.Transparent;
            this.radioThree.Location = new System.Drawing.Point(ConfigValues.GetInt32(5012), ConfigValues.GetInt32(5016));
            this.radioThree.Name = ResourceStrings.GetString(42256);
            this.radioThree.Size = new System.Drawing.Size(ConfigValues.GetInt32(5020), ConfigValues.GetInt32(5024));
            this.radioThree.TabIndex = ConfigValues.GetInt32(5028);
            this.radioThree.TabStop = ConfigValues.GetInt32(5032) != 0;
            this.radioThree.Text = ResourceStrings.GetString(42305);
            this.radioThree.UseVisualStyleBackColor = ConfigValues.GetInt32(5036) != 0;
            this.radioThree.CheckedChanged += new System.EventHandler(this.OnRadioThreeSelected);
            // 
            // radioFour
            // 
            this.radioFour.AutoSize = ConfigValues.GetInt32(5040) != 0;
            this.radioFour.BackColor = System.Drawing.Color.Transparent;
            this.radioFour.Location = new System.Drawing.Point(ConfigValues.GetInt32(5044), ConfigValues.GetInt32(5048));
            this.radioFour.Name = ResourceStrings.GetString(42334);
            this.radioFour.Size = new System.Drawing.Size(ConfigValues.GetInt32(5052), ConfigValues.GetInt32(5056));
            this.radioFour.TabIndex = ConfigValues.GetInt32(5060);
            this.radioFour.TabStop = ConfigValues.GetInt32(5064) != 0;
            this.radioFour.Text = ResourceStrings.GetString(42363);
            this.radioFour.UseVisualStyleBackColor = ConfigValues.GetInt32(5068) != 0;
            this.radioFour.CheckedChanged += new System.EventHandler(this.OnRadioFourSelected);
            // 
            // radioFive
            // 
            this.radioFive.AutoSize = ConfigValues.GetInt32(5072) != 0;
            this.radioFive.BackColor = System.Drawing.Color.Transparent;
            this.radioFive.Location = new System.Drawing.Point(ConfigValues.GetInt32(5076), ConfigValues.GetInt32(5080));
            this.radioFive.Name = ResourceStrings.GetString(42384);
            this.radioFive.Size = new System.Drawing.Size(ConfigValues.GetInt32(5084), ConfigValues.GetInt32(5088));
            this.radioFive.TabIndex = ConfigValues.GetInt32(5092);
            this.radioFive.TabStop = ConfigValues.GetInt32(5096) != 0;
            this.radioFive.Text = ResourceStrings.GetString(42413);
            this.radioFive.UseVisualStyleBackColor = ConfigValues.GetInt32(5100) != 0;
            this.radioFive.CheckedChanged += new System.EventHandler(this.OnRadioFiveSelected);
            // 
            // actionButton
            // 
            this.actionButton.AccessibleRole = ((System.Windows.Forms.AccessibleRole)(ConfigValues.GetInt32(5104)));
            this.actionButton.Anchor = ((System.Windows.Forms.AnchorStyles)(ConfigValues.GetInt32(5108)));
            this.actionButton.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(ConfigValues.GetInt32(5112)));
            this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(38259))));
            this.actionButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(5116), ConfigValues.GetInt32(5120));
            this.actionButton.Name = ResourceStrings.GetString(38296);
            this.actionButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(5124), ConfigValues.GetInt32(5128));
            this.actionButton.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConfigValues.GetInt32(5132)));
            this.actionButton.TabIndex = ConfigValues.GetInt32(5136);
            this.actionButton.Click += new System.EventHandler(this.HandleStatusRefresh);
            // 
            // processComboBox
            // 
            this.processComboBox.ComboFunctionName = ((TelvoLio.ManControls.ComboFunctionEnum)(ConfigValues.GetInt32(5140)));
            this.processComboBox.ComboType = ((TelvoLio.ManControls.ComboTypeOSPEnum)(ConfigValues.GetInt32(5144)));
            this.processComboBox.DrawMode = ((System.Windows.Forms.DrawMode)(ConfigValues.GetInt32(5148)));
            this.processComboBox.FormattingEnabled = ConfigValues.GetInt32(5152) != 0;
            this.processComboBox.ItemHeight = ConfigValues.GetInt32(5156);
            this.processComboBox.GroupBy = "";
            this.processComboBox.Location = new System.Drawing.Point(ConfigValues.GetInt32(5160), ConfigValues.GetInt32(5164));
            this.processComboBox.Value = "";
            this.processComboBox.Name = ResourceStrings.GetString(42432);
            this.processComboBox.StatusError = "Invalid Entry";
            this.processComboBox.StatusMessage = "Forma";
            this.processComboBox.StatusSuccess = "Valid Entry";
            this.processComboBox.ValueText = "";
            this.processComboBox.Size = new System.Drawing.Size(ConfigValues.GetInt32(5168), ConfigValues.GetInt32(5172));
            this.processComboBox.Style = ((DevComponents.DotNetBar.eDotNetBarStyle)(ConfigValues.GetInt32(5176)));
            this.processComboBox.TabIndex = ConfigValues.GetInt32(5180);
            this.processComboBox.Format_Check = ConfigValues.GetInt32(5184) != 0;
            this.processComboBox.ValueChanged += new System.EventHandler(this.OnCompleteClick);
            // 
            // CompleteFromOutSideProcess
            // 
            this.ClientSize = new System.Drawing.Size(872, 467);
            this.Controls.Add(this.mainLayout);
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompleteFromOutSideProcess";
            this.Text = "OutSide Process";
            this.TopMost = ConfigValues.GetInt32(5200) != 0;
            this.Load += new System.EventHandler(this.OnEnableRadioChanged);
            this.mainLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.inputLayout.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore CS1591

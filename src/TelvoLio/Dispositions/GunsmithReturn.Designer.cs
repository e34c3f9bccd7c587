using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class GunsmithReturn : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GunsmithReturn));
            this.ReplaceButton = new DevComponents.DotNetBar.ButtonX();
            this.PrintButton = new DevComponents.DotNetBar.ButtonX();
            this.dateLabel = new DevComponents.DotNetBar.LabelX();
            this.dateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.fifthTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.nameLabel = new DevComponents.DotNetBar.LabelX();
            this.StatusLabel = new DevComponents.DotNetBar.LabelX();
            this.phoneLabel = new DevComponents.DotNetBar.LabelX();
            this.addressBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.addressTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.licenseLabel = new DevComponents.DotNetBar.LabelX();
            this.notesLabel = new DevComponents.DotNetBar.LabelX();
            this.dateHeaderLabel = new DevComponents.DotNetBar.LabelX();
            this.GunsmithGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.returnDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caliberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ownerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.emailTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.gunsmithCombo = new ComboBoxGunsmith();
            this.firstTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.detailLayout = new System.Windows.Forms.TableLayoutPanel();
            this.typeLabel = new DevComponents.DotNetBar.LabelX();
            this.gunsmithLabel = new DevComponents.DotNetBar.LabelX();
            this.switchPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.browseButton = new DevComponents.DotNetBar.ButtonX();
            this.switchLabel = new DevComponents.DotNetBar.LabelX();
            this.ModeSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.deleteCommand = new DevComponents.DotNetBar.Command(this.components);
            this.PrimaryCommand = new DevComponents.DotNetBar.Command(this.components);
            this.cancelCommand = new DevComponents.DotNetBar.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GunsmithGrid)).BeginInit();
            this.rowContextMenu.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.mainLayout.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.detailLayout.SuspendLayout();
            this.switchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReplaceButton
            // 
            this.ReplaceButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(39568);
            this.ReplaceButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConstantResolver.ReadInt32(39572);
            this.ReplaceButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39576), ConstantResolver.ReadInt32(39580));
            this.ReplaceButton.Name = DefaultValues.GetString(40953);
            this.ReplaceButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39584), ConstantResolver.ReadInt32(39588));
            this.ReplaceButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(39592);
            this.ReplaceButton.TabIndex = ConstantResolver.ReadInt32(39596);
            this.ReplaceButton.Text = DefaultValues.GetString(40982);
            this.ReplaceButton.Visible = ConstantResolver.ReadInt32(39600) != 0;
            this.ReplaceButton.Click += new System.EventHandler(this.SaveReturnClick);
            // 
            // PrintButton
            // 
            this.PrintButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(39604);
            this.PrintButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConstantResolver.ReadInt32(39608);
            this.PrintButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39612), ConstantResolver.ReadInt32(39616));
            this.PrintButton.Name = DefaultValues.GetString(40100);
            this.PrintButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39620), ConstantResolver.ReadInt32(39624));
            this.PrintButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(39628);
            this.PrintButton.TabIndex = ConstantResolver.ReadInt32(39632);
            this.PrintButton.Text = DefaultValues.GetString(56667);
            this.PrintButton.Visible = ConstantResolver.ReadInt32(39636) != 0;
            this.PrintButton.Click += new System.EventHandler(this.ConfirmClose);
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = ConstantResolver.ReadInt32(39640) != 0;
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.dateLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39644);
            this.dateLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39648), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39652), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39656), (byte)ConstantResolver.ReadInt32(39660));
            this.dateLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39664), ConstantResolver.ReadInt32(39668));
            this.dateLabel.Name = DefaultValues.GetString(31737);
            this.dateLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39672), ConstantResolver.ReadInt32(39676));
            this.dateLabel.TabIndex = ConstantResolver.ReadInt32(39680);
            this.dateLabel.Text = DefaultValues.GetString(56680);
            this.dateLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(39684);
            // 
            // dateInput
            // 
            // 
            // 
            // 
            this.dateInput.BackgroundStyle.Class = DefaultValues.GetString(38327);
            this.dateInput.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39688);
            this.dateInput.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)ConstantResolver.ReadInt32(39692);
            this.dateInput.ButtonDropDown.Visible = ConstantResolver.ReadInt32(39696) != 0;
            this.dateInput.CustomFormat = DefaultValues.GetString(56730);
            this.dateInput.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39700), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39704), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39708), (byte)ConstantResolver.ReadInt32(39712));
            this.dateInput.IsPopupCalendarOpen = ConstantResolver.ReadInt32(39716) != 0;
            this.dateInput.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39720), ConstantResolver.ReadInt32(39724));
            // 
            // 
            // 
            this.dateInput.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39728);
            // 
            // 
            // 
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(39732);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(39736);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(39740);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ConstantResolver.ReadInt32(39744);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(39748);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ConstantResolver.ReadInt32(39752);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39756);
            this.dateInput.MonthCalendar.DisplayMonth = new System.DateTime(ConstantResolver.ReadInt32(39760), ConstantResolver.ReadInt32(39764), ConstantResolver.ReadInt32(39768), ConstantResolver.ReadInt32(39772), ConstantResolver.ReadInt32(39776), ConstantResolver.ReadInt32(39780), ConstantResolver.ReadInt32(39784));
            // 
            // 
            // 
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(39788);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(39792);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(39796);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39800);
            this.dateInput.Name = DefaultValues.GetString(56747);
            this.dateInput.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39804), ConstantResolver.ReadInt32(39808));
            this.dateInput.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(39812);
            this.dateInput.TabIndex = ConstantResolver.ReadInt32(39816);
            // 
            // fifthTextBox
            // 
            this.fifthTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.fifthTextBox.Border.Class = DefaultValues.GetString(32077);
            this.fifthTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39820);
            this.fifthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(39824);
            this.fifthTextBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.fifthTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39828), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39832), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39836), (byte)ConstantResolver.ReadInt32(39840));
            this.fifthTextBox.ForeColor = System.Drawing.Color.Black;
            this.fifthTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39844), ConstantResolver.ReadInt32(39848));
            this.fifthTextBox.MaxLength = ConstantResolver.ReadInt32(39852);
            this.fifthTextBox.Name = DefaultValues.GetString(64199);
            this.fifthTextBox.PreventEnterBeep = ConstantResolver.ReadInt32(39856) != 0;
            this.fifthTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39860), ConstantResolver.ReadInt32(39864));
            this.fifthTextBox.TabIndex = ConstantResolver.ReadInt32(39868);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = ConstantResolver.ReadInt32(39872) != 0;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.nameLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39876);
            this.nameLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39880), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39884), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39888), (byte)ConstantResolver.ReadInt32(39892));
            this.nameLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39896), ConstantResolver.ReadInt32(39900));
            this.nameLabel.Name = DefaultValues.GetString(31949);
            this.nameLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(39904);
            this.nameLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39908), ConstantResolver.ReadInt32(39912));
            this.nameLabel.TabIndex = ConstantResolver.ReadInt32(39916);
            this.nameLabel.Text = DefaultValues.GetString(56812);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = ConstantResolver.ReadInt32(39920) != 0;
            this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.StatusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39924);
            this.StatusLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39928), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39932), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39936), (byte)ConstantResolver.ReadInt32(39940));
            this.StatusLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39944), ConstantResolver.ReadInt32(39948));
            this.StatusLabel.Name = DefaultValues.GetString(89644);
            this.StatusLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(39952);
            this.StatusLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(39956), ConstantResolver.ReadInt32(39960));
            this.StatusLabel.TabIndex = ConstantResolver.ReadInt32(39964);
            this.StatusLabel.Text = DefaultValues.GetString(98036);
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = ConstantResolver.ReadInt32(39968) != 0;
            this.phoneLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.phoneLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(39972);
            this.phoneLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(39976), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(39980), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(39984), (byte)ConstantResolver.ReadInt32(39988));
            this.phoneLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(39992), ConstantResolver.ReadInt32(39996));
            this.phoneLabel.Name = DefaultValues.GetString(31805);
            this.phoneLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(40000);
            this.phoneLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40004), ConstantResolver.ReadInt32(40008));
            this.phoneLabel.TabIndex = ConstantResolver.ReadInt32(40012);
            this.phoneLabel.Text = DefaultValues.GetString(56943);
            // 
            // addressBox
            // 
            this.addressBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.addressBox.Border.Class = DefaultValues.GetString(32077);
            this.addressBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40016);
            this.addressBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(40020);
            this.addressBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.addressBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40024), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40028), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40032), (byte)ConstantResolver.ReadInt32(40036));
            this.addressBox.ForeColor = System.Drawing.Color.Black;
            this.addressBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40040), ConstantResolver.ReadInt32(40044));
            this.addressBox.MaxLength = ConstantResolver.ReadInt32(40048);
            this.addressBox.Name = DefaultValues.GetString(89700);
            this.addressBox.PreventEnterBeep = ConstantResolver.ReadInt32(40052) != 0;
            this.addressBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40056), ConstantResolver.ReadInt32(40060));
            this.addressBox.TabIndex = ConstantResolver.ReadInt32(40064);
            // 
            // addressTextBox
            // 
            this.addressTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.addressTextBox.Border.Class = DefaultValues.GetString(32077);
            this.addressTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40068);
            this.addressTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(40072);
            this.addressTextBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.addressTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40076), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40080), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40084), (byte)ConstantResolver.ReadInt32(40088));
            this.addressTextBox.ForeColor = System.Drawing.Color.Black;
            this.addressTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40092), ConstantResolver.ReadInt32(40096));
            this.addressTextBox.MaxLength = ConstantResolver.ReadInt32(40100);
            this.addressTextBox.Name = DefaultValues.GetString(89752);
            this.addressTextBox.PreventEnterBeep = ConstantResolver.ReadInt32(40104) != 0;
            this.addressTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40108), ConstantResolver.ReadInt32(40112));
            this.addressTextBox.TabIndex = ConstantResolver.ReadInt32(40116);
            // 
            // licenseLabel
            // 
            this.licenseLabel.AutoSize = ConstantResolver.ReadInt32(40120) != 0;
            this.licenseLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.licenseLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40124);
            this.licenseLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40128), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40132), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40136), (byte)ConstantResolver.ReadInt32(40140));
            this.licenseLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40144), ConstantResolver.ReadInt32(40148));
            this.licenseLabel.Name = DefaultValues.GetString(31851);
            this.licenseLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(40152);
            this.licenseLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40156), ConstantResolver.ReadInt32(40160));
            this.licenseLabel.TabIndex = ConstantResolver.ReadInt32(40164);
            this.licenseLabel.Text = DefaultValues.GetString(56956);
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = ConstantResolver.ReadInt32(40168) != 0;
            this.notesLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.notesLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40172);
            this.notesLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40176), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40180), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40184), (byte)ConstantResolver.ReadInt32(40188));
            this.notesLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40192), ConstantResolver.ReadInt32(40196));
            this.notesLabel.Name = DefaultValues.GetString(31913);
            this.notesLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40200), ConstantResolver.ReadInt32(40204));
            this.notesLabel.TabIndex = ConstantResolver.ReadInt32(40208);
            this.notesLabel.Text = DefaultValues.GetString(56967);
            this.notesLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(40212);
            // 
            // dateHeaderLabel
            // 
            this.dateHeaderLabel.AutoSize = ConstantResolver.ReadInt32(40216) != 0;
            this.dateHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.dateHeaderLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40220);
            this.dateHeaderLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40224), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40228), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40232), (byte)ConstantResolver.ReadInt32(40236));
            this.dateHeaderLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40240), ConstantResolver.ReadInt32(40244));
            this.dateHeaderLabel.Name = DefaultValues.GetString(31887);
            this.dateHeaderLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40248), ConstantResolver.ReadInt32(40252));
            this.dateHeaderLabel.TabIndex = ConstantResolver.ReadInt32(40256);
            this.dateHeaderLabel.Text = DefaultValues.GetString(76998);
            this.dateHeaderLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(40260);
            // 
            // GunsmithGrid
            // 
            this.GunsmithGrid.AllowUserToAddRows = ConstantResolver.ReadInt32(40264) != 0;
            this.GunsmithGrid.AllowUserToDeleteRows = ConstantResolver.ReadInt32(40268) != 0;
            this.GunsmithGrid.AllowUserToOrderColumns = ConstantResolver.ReadInt32(40272) != 0;
            this.GunsmithGrid.AllowUserToResizeRows = ConstantResolver.ReadInt32(40276) != 0;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(40280), ConstantResolver.ReadInt32(40284), ConstantResolver.ReadInt32(40288));
            this.GunsmithGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GunsmithGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(40292);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40296), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40300), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40304), (byte)ConstantResolver.ReadInt32(40308));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(40312);
            this.GunsmithGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GunsmithGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ConstantResolver.ReadInt32(40316);
            this.GunsmithGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.returnDateColumn,
            this.SerialNumberColumn,
            this.typeColumn,
            this.serialColumn,
            this.makeColumn,
            this.modelColumn,
            this.caliberColumn,
            this.quantityColumn,
            this.reasonColumn,
            this.priceColumn,
            this.costColumn,
            this.noteColumn,
            this.statusColumn,
            this.referenceColumn,
            this.codeColumn,
            this.nameColumn,
            this.idColumn,
            this.ownerColumn});
            this.GunsmithGrid.ContextMenuStrip = this.rowContextMenu;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(40396);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40400), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40404), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40408), (byte)ConstantResolver.ReadInt32(40412));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(40416);
            this.GunsmithGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.GunsmithGrid.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(40420);
            this.GunsmithGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)ConstantResolver.ReadInt32(40424);
            this.GunsmithGrid.EnableHeadersVisualStyles = ConstantResolver.ReadInt32(40428) != 0;
            this.GunsmithGrid.GridColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(40432), ConstantResolver.ReadInt32(40436), ConstantResolver.ReadInt32(40440));
            this.GunsmithGrid.HighlightSelectedColumnHeaders = ConstantResolver.ReadInt32(40444) != 0;
            this.GunsmithGrid.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40448), ConstantResolver.ReadInt32(40452));
            this.GunsmithGrid.MultiSelect = ConstantResolver.ReadInt32(40456) != 0;
            this.GunsmithGrid.Name = DefaultValues.GetString(76697);
            this.GunsmithGrid.PaintEnhancedSelection = ConstantResolver.ReadInt32(40460) != 0;
            this.GunsmithGrid.ReadOnly = ConstantResolver.ReadInt32(40464) != 0;
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(40468);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40472), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40476), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40480), (byte)ConstantResolver.ReadInt32(40484));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(40488);
            this.GunsmithGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GunsmithGrid.RowHeadersVisible = ConstantResolver.ReadInt32(40492) != 0;
            this.GunsmithGrid.ScrollBars = (System.Windows.Forms.ScrollBars)ConstantResolver.ReadInt32(40496);
            this.GunsmithGrid.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40500), ConstantResolver.ReadInt32(40504));
            this.GunsmithGrid.TabIndex = ConstantResolver.ReadInt32(40508);
            this.GunsmithGrid.UseCustomBackgroundColor = ConstantResolver.ReadInt32(40512) != 0;
            this.GunsmithGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UpdateButtonStates);
            this.GunsmithGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectRowOnRightClick);
            // 
            // returnDateColumn
            // 
            this.returnDateColumn.DataPropertyName = DefaultValues.GetString(2289);
            this.returnDateColumn.HeaderText = DefaultValues.GetString(2289);
            this.returnDateColumn.Name = DefaultValues.GetString(2289);
            this.returnDateColumn.ReadOnly = ConstantResolver.ReadInt32(40516) != 0;
            this.returnDateColumn.Visible = ConstantResolver.ReadInt32(40520) != 0;
            // 
            // SerialNumberColumn
            // 
            this.SerialNumberColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantResolver.ReadInt32(40524);
            this.SerialNumberColumn.DataPropertyName = DefaultValues.GetString(9479);
            this.SerialNumberColumn.HeaderText = DefaultValues.GetString(37299);
            this.SerialNumberColumn.Name = DefaultValues.GetString(9479);
            this.SerialNumberColumn.ReadOnly = ConstantResolver.ReadInt32(40528) != 0;
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = DefaultValues.GetString(19880);
            this.typeColumn.HeaderText = DefaultValues.GetString(76738);
            this.typeColumn.Name = DefaultValues.GetString(19880);
            this.typeColumn.ReadOnly = ConstantResolver.ReadInt32(40532) != 0;
            this.typeColumn.Width = ConstantResolver.ReadInt32(40536);
            // 
            // serialColumn
            // 
            this.serialColumn.DataPropertyName = DefaultValues.GetString(9535);
            this.serialColumn.HeaderText = DefaultValues.GetString(18743);
            this.serialColumn.Name = DefaultValues.GetString(9535);
            this.serialColumn.ReadOnly = ConstantResolver.ReadInt32(40540) != 0;
            this.serialColumn.Width = ConstantResolver.ReadInt32(40544);
            // 
            // makeColumn
            // 
            this.makeColumn.DataPropertyName = DefaultValues.GetString(9611);
            this.makeColumn.HeaderText = DefaultValues.GetString(36302);
            this.makeColumn.Name = DefaultValues.GetString(9611);
            this.makeColumn.ReadOnly = ConstantResolver.ReadInt32(40548) != 0;
            this.makeColumn.Width = ConstantResolver.ReadInt32(40552);
            // 
            // modelColumn
            // 
            this.modelColumn.DataPropertyName = DefaultValues.GetString(9577);
            this.modelColumn.HeaderText = DefaultValues.GetString(18802);
            this.modelColumn.Name = DefaultValues.GetString(9577);
            this.modelColumn.ReadOnly = ConstantResolver.ReadInt32(40556) != 0;
            this.modelColumn.Width = ConstantResolver.ReadInt32(40560);
            // 
            // caliberColumn
            // 
            this.caliberColumn.DataPropertyName = DefaultValues.GetString(9425);
            this.caliberColumn.HeaderText = DefaultValues.GetString(56016);
            this.caliberColumn.Name = DefaultValues.GetString(9425);
            this.caliberColumn.ReadOnly = ConstantResolver.ReadInt32(40564) != 0;
            this.caliberColumn.Width = ConstantResolver.ReadInt32(40568);
            // 
            // quantityColumn
            // 
            this.quantityColumn.DataPropertyName = DefaultValues.GetString(9649);
            this.quantityColumn.HeaderText = DefaultValues.GetString(38587);
            this.quantityColumn.Name = DefaultValues.GetString(9649);
            this.quantityColumn.ReadOnly = ConstantResolver.ReadInt32(40572) != 0;
            this.quantityColumn.Width = ConstantResolver.ReadInt32(40576);
            // 
            // reasonColumn
            // 
            this.reasonColumn.DataPropertyName = DefaultValues.GetString(17852);
            this.reasonColumn.HeaderText = DefaultValues.GetString(18866);
            this.reasonColumn.Name = DefaultValues.GetString(17852);
            this.reasonColumn.ReadOnly = ConstantResolver.ReadInt32(40580) != 0;
            this.reasonColumn.Width = ConstantResolver.ReadInt32(40584);
            // 
            // priceColumn
            // 
            this.priceColumn.DataPropertyName = DefaultValues.GetString(37554);
            this.priceColumn.HeaderText = DefaultValues.GetString(37554);
            this.priceColumn.Name = DefaultValues.GetString(37554);
            this.priceColumn.ReadOnly = ConstantResolver.ReadInt32(40588) != 0;
            this.priceColumn.Visible = ConstantResolver.ReadInt32(40592) != 0;
            // 
            // costColumn
            // 
            this.costColumn.DataPropertyName = DefaultValues.GetString(24408);
            this.costColumn.HeaderText = DefaultValues.GetString(24408);
            this.costColumn.Name = DefaultValues.GetString(24408);
            this.costColumn.ReadOnly = ConstantResolver.ReadInt32(40596) != 0;
            this.costColumn.Visible = ConstantResolver.ReadInt32(40600) != 0;
            // 
            // noteColumn
            // 
            this.noteColumn.DataPropertyName = DefaultValues.GetString(27881);
            this.noteColumn.HeaderText = DefaultValues.GetString(27881);
            this.noteColumn.Name = DefaultValues.GetString(27881);
            this.noteColumn.ReadOnly = ConstantResolver.ReadInt32(40604) != 0;
            this.noteColumn.Visible = ConstantResolver.ReadInt32(40608) != 0;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = DefaultValues.GetString(27933);
            this.statusColumn.HeaderText = DefaultValues.GetString(27933);
            this.statusColumn.Name = DefaultValues.GetString(27933);
            this.statusColumn.ReadOnly = ConstantResolver.ReadInt32(40612) != 0;
            this.statusColumn.Visible = ConstantResolver.ReadInt32(40616) != 0;
            // 
            // referenceColumn
            // 
            this.referenceColumn.DataPropertyName = DefaultValues.GetString(27904);
            this.referenceColumn.HeaderText = DefaultValues.GetString(27904);
            this.referenceColumn.Name = DefaultValues.GetString(27904);
            this.referenceColumn.ReadOnly = ConstantResolver.ReadInt32(40620) != 0;
            this.referenceColumn.Visible = ConstantResolver.ReadInt32(40624) != 0;
            // 
            // codeColumn
            // 
            this.codeColumn.DataPropertyName = DefaultValues.GetString(27962);
            this.codeColumn.HeaderText = DefaultValues.GetString(27962);
            this.codeColumn.Name = DefaultValues.GetString(27962);
            this.codeColumn.ReadOnly = ConstantResolver.ReadInt32(40628) != 0;
            this.codeColumn.Visible = ConstantResolver.ReadInt32(40632) != 0;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = DefaultValues.GetString(27985);
            this.nameColumn.HeaderText = DefaultValues.GetString(27985);
            this.nameColumn.Name = DefaultValues.GetString(27985);
            this.nameColumn.ReadOnly = ConstantResolver.ReadInt32(40636) != 0;
            this.nameColumn.Visible = ConstantResolver.ReadInt32(40640) != 0;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = DefaultValues.GetString(28010);
            this.idColumn.HeaderText = DefaultValues.GetString(28010);
            this.idColumn.Name = DefaultValues.GetString(28010);
            this.idColumn.ReadOnly = ConstantResolver.ReadInt32(40644) != 0;
            this.idColumn.Visible = ConstantResolver.ReadInt32(40648) != 0;
            // 
            // ownerColumn
            // 
            this.ownerColumn.DataPropertyName = DefaultValues.GetString(9379);
            this.ownerColumn.HeaderText = DefaultValues.GetString(9379);
            this.ownerColumn.Name = DefaultValues.GetString(9379);
            this.ownerColumn.ReadOnly = ConstantResolver.ReadInt32(40652) != 0;
            this.ownerColumn.Visible = ConstantResolver.ReadInt32(40656) != 0;
            // 
            // rowContextMenu
            // 
            this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteMenuItem,
            this.editMenuItem});
            this.rowContextMenu.Name = DefaultValues.GetString(89781);
            this.rowContextMenu.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40672), ConstantResolver.ReadInt32(40676));
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Enabled = ConstantResolver.ReadInt32(40680) != 0;
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(89828))));
            this.deleteMenuItem.Name = DefaultValues.GetString(89911);
            this.deleteMenuItem.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40684), ConstantResolver.ReadInt32(40688));
            this.deleteMenuItem.Text = DefaultValues.GetString(98071);
            this.deleteMenuItem.Click += new System.EventHandler(this.SubmitGunsmithReturn);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Enabled = ConstantResolver.ReadInt32(40692) != 0;
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(98116))));
            this.editMenuItem.Name = DefaultValues.GetString(98201);
            this.editMenuItem.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40696), ConstantResolver.ReadInt32(40700));
            this.editMenuItem.Text = DefaultValues.GetString(98274);
            this.editMenuItem.Click += new System.EventHandler(this.OnReplaceClick);
            // 
            // licenseBox
            // 
            this.licenseBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.licenseBox.Border.Class = DefaultValues.GetString(32077);
            this.licenseBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40704);
            this.licenseBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(40708);
            this.licenseBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.licenseBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40712), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40716), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40720), (byte)ConstantResolver.ReadInt32(40724));
            this.licenseBox.ForeColor = System.Drawing.Color.Black;
            this.licenseBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40728), ConstantResolver.ReadInt32(40732));
            this.licenseBox.MaxLength = ConstantResolver.ReadInt32(40736);
            this.licenseBox.Name = DefaultValues.GetString(63481);
            this.licenseBox.PreventEnterBeep = ConstantResolver.ReadInt32(40740) != 0;
            this.licenseBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40744), ConstantResolver.ReadInt32(40748));
            this.licenseBox.TabIndex = ConstantResolver.ReadInt32(40752);
            // 
            // emailTextBox
            // 
            this.emailTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.emailTextBox.Border.Class = DefaultValues.GetString(32077);
            this.emailTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40756);
            this.emailTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(40760);
            this.emailTextBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.emailTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40764), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40768), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40772), (byte)ConstantResolver.ReadInt32(40776));
            this.emailTextBox.ForeColor = System.Drawing.Color.Black;
            this.emailTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40780), ConstantResolver.ReadInt32(40784));
            this.emailTextBox.MaxLength = ConstantResolver.ReadInt32(40788);
            this.emailTextBox.Name = DefaultValues.GetString(63359);
            this.emailTextBox.PreventEnterBeep = ConstantResolver.ReadInt32(40792) != 0;
            this.emailTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40796), ConstantResolver.ReadInt32(40800));
            this.emailTextBox.TabIndex = ConstantResolver.ReadInt32(40804);
            // 
            // leftPanel
            // 
            this.leftPanel.Controls.Add(this.dateLabel);
            this.leftPanel.Controls.Add(this.emailTextBox);
            this.leftPanel.Controls.Add(this.dateHeaderLabel);
            this.leftPanel.Controls.Add(this.licenseBox);
            this.leftPanel.Controls.Add(this.notesLabel);
            this.leftPanel.Controls.Add(this.licenseLabel);
            this.leftPanel.Controls.Add(this.ReplaceButton);
            this.leftPanel.Controls.Add(this.addressTextBox);
            this.leftPanel.Controls.Add(this.PrintButton);
            this.leftPanel.Controls.Add(this.addressBox);
            this.leftPanel.Controls.Add(this.dateInput);
            this.leftPanel.Controls.Add(this.phoneLabel);
            this.leftPanel.Controls.Add(this.fifthTextBox);
            this.leftPanel.Controls.Add(this.StatusLabel);
            this.leftPanel.Controls.Add(this.nameLabel);
            this.leftPanel.Controls.Add(this.gunsmithCombo);
            this.leftPanel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(40808);
            this.leftPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40812), ConstantResolver.ReadInt32(40816));
            this.leftPanel.Name = DefaultValues.GetString(57418);
            this.leftPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40820), ConstantResolver.ReadInt32(40824));
            this.leftPanel.TabIndex = ConstantResolver.ReadInt32(40828);
            // 
            // gunsmithCombo
            // 
            this.gunsmithCombo.AllowDrop = ConstantResolver.ReadInt32(40832) != 0;
            this.gunsmithCombo.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)ConstantResolver.ReadInt32(40836);
            this.gunsmithCombo.AutoCompleteSource = (System.Windows.Forms.AutoCompleteSource)ConstantResolver.ReadInt32(40840);
            this.gunsmithCombo.ComboType = (ComboTypeEnum)ConstantResolver.ReadInt32(40844);
            this.gunsmithCombo.DisplayMember = DefaultValues.GetString(32738);
            this.gunsmithCombo.DrawMode = (System.Windows.Forms.DrawMode)ConstantResolver.ReadInt32(40848);
            this.gunsmithCombo.DropDownColumns = "";
            this.gunsmithCombo.FormattingEnabled = ConstantResolver.ReadInt32(40852) != 0;
            this.gunsmithCombo.ItemHeight = ConstantResolver.ReadInt32(40856);
            this.gunsmithCombo.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40860), ConstantResolver.ReadInt32(40864));
            this.gunsmithCombo.Name = DefaultValues.GetString(98319);
            this.gunsmithCombo.SearchColumn = "";
            this.gunsmithCombo.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40868), ConstantResolver.ReadInt32(40872));
            this.gunsmithCombo.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(40876);
            this.gunsmithCombo.TabIndex = ConstantResolver.ReadInt32(40880);
            this.gunsmithCombo.SelectedIndexChanged += new System.EventHandler(this.WireComboSelection);
            this.gunsmithCombo.TextChanged += new System.EventHandler(this.HandleRefresh);
            // 
            // firstTextBox
            // 
            this.firstTextBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.firstTextBox.Border.Class = DefaultValues.GetString(32077);
            this.firstTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(40884);
            this.firstTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(40888);
            this.firstTextBox.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.firstTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(40892), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(40896), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(40900), (byte)ConstantResolver.ReadInt32(40904));
            this.firstTextBox.ForeColor = System.Drawing.Color.Black;
            this.firstTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(40908), ConstantResolver.ReadInt32(40912));
            this.firstTextBox.MaxLength = ConstantResolver.ReadInt32(40916);
            this.firstTextBox.Name = DefaultValues.GetString(89729);
            this.firstTextBox.PreventEnterBeep = ConstantResolver.ReadInt32(40920) != 0;
            this.firstTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(40924), ConstantResolver.ReadInt32(40928));
            this.firstTextBox.TabIndex = ConstantResolver.ReadInt32(40932);
            // 
            // mainLayout
            // 
            this.mainLayout.Anchor = (System.Windows.Forms.AnchorStyles)ConstantResolver.ReadInt32(40936);
            this.mainLayout.ColumnCount = ConstantResolver.ReadInt32(40940);
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(40944), ConstantResolver.ReadSingle(40948)));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(40952), ConstantResolver.ReadSingle(40956)));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(40960), ConstantResolver.ReadSingle(40964)));
            this.mainLayout.Controls.Add(this.rightPanel, ConstantResolver.ReadInt32(40968), ConstantResolver.ReadInt32(40972));
            this.mainLayout.Controls.Add(this.leftPanel, ConstantResolver.ReadInt32(40976), ConstantResolver.ReadInt32(40980));
            this.mainLayout.Controls.Add(this.detailLayout, ConstantResolver.ReadInt32(40984), ConstantResolver.ReadInt32(40988));
            this.mainLayout.Controls.Add(this.switchPanel, ConstantResolver.ReadInt32(40992), ConstantResolver.ReadInt32(40996));
            this.mainLayout.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41000), ConstantResolver.ReadInt32(41004));
            this.mainLayout.Name = DefaultValues.GetString(57002);
            this.mainLayout.RowCount = ConstantResolver.ReadInt32(41008);
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41012), ConstantResolver.ReadSingle(41016)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41020), ConstantResolver.ReadSingle(41024)));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41028), ConstantResolver.ReadSingle(41032)));
            this.mainLayout.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41036), ConstantResolver.ReadInt32(41040));
            this.mainLayout.TabIndex = ConstantResolver.ReadInt32(41044);
            // 
            // rightPanel
            // 
            this.mainLayout.SetColumnSpan(this.rightPanel, ConstantResolver.ReadInt32(41048));
            this.rightPanel.Controls.Add(this.GunsmithGrid);
            this.rightPanel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(41052);
            this.rightPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41056), ConstantResolver.ReadInt32(41060));
            this.rightPanel.Name = DefaultValues.GetString(90847);
            this.rightPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41064), ConstantResolver.ReadInt32(41068));
            this.rightPanel.TabIndex = ConstantResolver.ReadInt32(41072);
            // 
            // detailLayout
            // 
            this.detailLayout.CellBorderStyle = (System.Windows.Forms.TableLayoutPanelCellBorderStyle)ConstantResolver.ReadInt32(41076);
            this.detailLayout.ColumnCount = ConstantResolver.ReadInt32(41080);
            this.mainLayout.SetColumnSpan(this.detailLayout, ConstantResolver.ReadInt32(41084));
            this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41088), ConstantResolver.ReadSingle(41092)));
            this.detailLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41096), ConstantResolver.ReadSingle(41100)));
            this.detailLayout.Controls.Add(this.typeLabel, ConstantResolver.ReadInt32(41104), ConstantResolver.ReadInt32(41108));
            this.detailLayout.Controls.Add(this.gunsmithLabel, ConstantResolver.ReadInt32(41112), ConstantResolver.ReadInt32(41116));
            this.detailLayout.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(41120);
            this.detailLayout.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41124), ConstantResolver.ReadInt32(41128));
            this.detailLayout.Margin = new System.Windows.Forms.Padding(ConstantResolver.ReadInt32(41132));
            this.detailLayout.Name = DefaultValues.GetString(98352);
            this.detailLayout.RowCount = ConstantResolver.ReadInt32(41136);
            this.detailLayout.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(41140), ConstantResolver.ReadSingle(41144)));
            this.detailLayout.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41148), ConstantResolver.ReadInt32(41152));
            this.detailLayout.TabIndex = ConstantResolver.ReadInt32(41156);
            // 
            // typeLabel
            // 
            this.typeLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            // 
            // 
            // 
            this.typeLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(41160);
            this.typeLabel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(41164);
            this.typeLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(41168), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(41172), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(41176), (byte)ConstantResolver.ReadInt32(41180));
            this.typeLabel.ForeColor = System.Drawing.Color.Black;
            this.typeLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41184), ConstantResolver.ReadInt32(41188));
            this.typeLabel.Name = DefaultValues.GetString(98397);
            this.typeLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41192), ConstantResolver.ReadInt32(41196));
            this.typeLabel.TabIndex = ConstantResolver.ReadInt32(41200);
            this.typeLabel.Text = DefaultValues.GetString(98426);
            this.typeLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(41204);
            // 
            // gunsmithLabel
            // 
            this.gunsmithLabel.BackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(41208), ConstantResolver.ReadInt32(41212), ConstantResolver.ReadInt32(41216));
            // 
            // 
            // 
            this.gunsmithLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(41220);
            this.gunsmithLabel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(41224);
            this.gunsmithLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(41228), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(41232), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(41236), (byte)ConstantResolver.ReadInt32(41240));
            this.gunsmithLabel.ForeColor = System.Drawing.Color.Black;
            this.gunsmithLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41244), ConstantResolver.ReadInt32(41248));
            this.gunsmithLabel.Name = DefaultValues.GetString(98537);
            this.gunsmithLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41252), ConstantResolver.ReadInt32(41256));
            this.gunsmithLabel.TabIndex = ConstantResolver.ReadInt32(41260);
            this.gunsmithLabel.Text = DefaultValues.GetString(98560);
            this.gunsmithLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(41264);
            // 
            // switchPanel
            // 
            this.switchPanel.Controls.Add(this.titleLabel);
            this.switchPanel.Controls.Add(this.browseButton);
            this.switchPanel.Controls.Add(this.switchLabel);
            this.switchPanel.Controls.Add(this.ModeSwitch);
            this.switchPanel.Controls.Add(this.firstTextBox);
            this.switchPanel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(41268);
            this.switchPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41272), ConstantResolver.ReadInt32(41276));
            this.switchPanel.Name = DefaultValues.GetString(98667);
            this.switchPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41280), ConstantResolver.ReadInt32(41284));
            this.switchPanel.TabIndex = ConstantResolver.ReadInt32(41288);
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(41292);
            this.titleLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(41296), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(41300), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(41304), (byte)ConstantResolver.ReadInt32(41308));
            this.titleLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41312), ConstantResolver.ReadInt32(41316));
            this.titleLabel.Name = DefaultValues.GetString(32007);
            this.titleLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(41320);
            this.titleLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41324), ConstantResolver.ReadInt32(41328));
            this.titleLabel.TabIndex = ConstantResolver.ReadInt32(41332);
            this.titleLabel.Text = DefaultValues.GetString(98680);
            this.titleLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(41336);
            // 
            // browseButton
            // 
            this.browseButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(41340);
            this.browseButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConstantResolver.ReadInt32(41344);
            this.browseButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41348), ConstantResolver.ReadInt32(41352));
            this.browseButton.Name = DefaultValues.GetString(98715);
            this.browseButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41356), ConstantResolver.ReadInt32(41360));
            this.browseButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(41364);
            this.browseButton.TabIndex = ConstantResolver.ReadInt32(41368);
            this.browseButton.Text = DefaultValues.GetString(98742);
            this.browseButton.Click += new System.EventHandler(this.RefreshAfterChange);
            // 
            // switchLabel
            // 
            this.switchLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.switchLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(41372);
            this.switchLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(41376), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(41380), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(41384), (byte)ConstantResolver.ReadInt32(41388));
            this.switchLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41392), ConstantResolver.ReadInt32(41396));
            this.switchLabel.Name = DefaultValues.GetString(31767);
            this.switchLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(41400);
            this.switchLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41404), ConstantResolver.ReadInt32(41408));
            this.switchLabel.TabIndex = ConstantResolver.ReadInt32(41412);
            this.switchLabel.Text = DefaultValues.GetString(98769);
            this.switchLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(41416);
            // 
            // ModeSwitch
            // 
            // 
            // 
            // 
            this.ModeSwitch.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(41420);
            this.ModeSwitch.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(41424), ConstantResolver.ReadInt32(41428));
            this.ModeSwitch.Name = DefaultValues.GetString(98788);
            this.ModeSwitch.OffBackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(41432), ConstantResolver.ReadInt32(41436), ConstantResolver.ReadInt32(41440));
            this.ModeSwitch.OffText = DefaultValues.GetString(94619);
            this.ModeSwitch.OnBackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(41444), ConstantResolver.ReadInt32(41448), ConstantResolver.ReadInt32(41452));
            this.ModeSwitch.OnText = DefaultValues.GetString(94442);
            this.ModeSwitch.ValueTrue = DefaultValues.GetString(94408);
            this.ModeSwitch.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41456), ConstantResolver.ReadInt32(41460));
            this.ModeSwitch.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(41464);
            this.ModeSwitch.TabIndex = ConstantResolver.ReadInt32(41468);
            this.ModeSwitch.ValueChanged += new System.EventHandler(this.RefreshDisplay);
            // 
            // deleteCommand
            // 
            this.deleteCommand.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(90874))));
            this.deleteCommand.Name = DefaultValues.GetString(90907);
            this.deleteCommand.Text = DefaultValues.GetString(90928);
            this.deleteCommand.Executed += new System.EventHandler(this.OpenHelpLink);
            // 
            // PrimaryCommand
            // 
            this.PrimaryCommand.Name = DefaultValues.GetString(98831);
            this.PrimaryCommand.Text = DefaultValues.GetString(97592);
            this.PrimaryCommand.Executed += new System.EventHandler(this.SelectScrapOption);
            // 
            // cancelCommand
            // 
            this.cancelCommand.Name = DefaultValues.GetString(98852);
            this.cancelCommand.Text = DefaultValues.GetString(97599);
            this.cancelCommand.Executed += new System.EventHandler(this.SelectKeepOption);
            // 
            // GunsmithReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantResolver.ReadSingle(41472), ConstantResolver.ReadSingle(41476));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantResolver.ReadInt32(41480);
            this.AutoScroll = ConstantResolver.ReadInt32(41484) != 0;
            this.Controls.Add(this.mainLayout);
            this.Name = DefaultValues.GetString(98875);
            this.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(41488), ConstantResolver.ReadInt32(41492));
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HandleHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GunsmithGrid)).EndInit();
            this.rowContextMenu.ResumeLayout(ConstantResolver.ReadInt32(41496) != 0);
            this.leftPanel.ResumeLayout(ConstantResolver.ReadInt32(41500) != 0);
            this.leftPanel.PerformLayout();
            this.mainLayout.ResumeLayout(ConstantResolver.ReadInt32(41504) != 0);
            this.rightPanel.ResumeLayout(ConstantResolver.ReadInt32(41508) != 0);
            this.detailLayout.ResumeLayout(ConstantResolver.ReadInt32(41512) != 0);
            this.switchPanel.ResumeLayout(ConstantResolver.ReadInt32(41516) != 0);
            this.ResumeLayout(ConstantResolver.ReadInt32(41520) != 0);

        }

        #endregion
    }
}

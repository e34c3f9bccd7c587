using System.Windows.Forms;
using DevComponents.DotNetBar;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
    public partial class Export : UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Export));
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.noteLabel = new DevComponents.DotNetBar.LabelX();
            this.dateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.firstNameLabel = new DevComponents.DotNetBar.LabelX();
            this.lastNameLabel = new DevComponents.DotNetBar.LabelX();
            this.addressLabel = new DevComponents.DotNetBar.LabelX();
            this.identifierLabel = new DevComponents.DotNetBar.LabelX();
            this.quantityLabel = new DevComponents.DotNetBar.LabelX();
            this.countBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.exportButton = new DevComponents.DotNetBar.ButtonX();
            this.removeButton = new DevComponents.DotNetBar.ButtonX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonPanel = new DevComponents.DotNetBar.PanelEx();
            this.firearmsGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.amountBox = new TelvoLio.Controls.MarkTextBox();
            this.caliberBox = new TelvoLio.Controls.MarkTextBox();
            this.importerTextBox = new TelvoLio.Controls.MarkTextBox();
            this.nameBox = new TelvoLio.Controls.MarkTextBox();
            this.dateBox = new TelvoLio.Controls.MarkTextBox();
            this.addressBox = new TelvoLio.Controls.MarkTextBox();
            this.searchTextBox = new TelvoLio.Controls.MarkTextBox();
            this.identifierTextBox = new TelvoLio.Controls.MarkTextBox();
            this.codeBox = new TelvoLio.Controls.MarkTextBox();
            this.exportCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.descriptionLabel = new DevComponents.DotNetBar.LabelX();
            this.footerPanel = new DevComponents.DotNetBar.PanelEx();
            this.serialLabel = new DevComponents.DotNetBar.LabelX();
            this.modelLabel = new DevComponents.DotNetBar.LabelX();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.brandLabel = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caliberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exportColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firearmsGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = ConstantResolver.ReadInt32(22672) != 0;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.titleLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22676);
            this.titleLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(22680), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(22684), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(22688), (byte)ConstantResolver.ReadInt32(22692));
            this.titleLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(22696), ConstantResolver.ReadInt32(22700));
            this.titleLabel.Name = DefaultValues.GetString(31737);
            this.titleLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(22704), ConstantResolver.ReadInt32(22708));
            this.titleLabel.TabIndex = ConstantResolver.ReadInt32(22712);
            this.titleLabel.Text = DefaultValues.GetString(56680);
            this.titleLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(22716);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = ConstantResolver.ReadInt32(22720) != 0;
            this.noteLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.noteLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22724);
            this.noteLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(22728), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(22732), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(22736), (byte)ConstantResolver.ReadInt32(22740));
            this.noteLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(22744), ConstantResolver.ReadInt32(22748));
            this.noteLabel.Name = DefaultValues.GetString(31767);
            this.noteLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(22752);
            this.noteLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(22756), ConstantResolver.ReadInt32(22760));
            this.noteLabel.TabIndex = ConstantResolver.ReadInt32(22764);
            this.noteLabel.Text = DefaultValues.GetString(63059);
            // 
            // dateInput
            // 
            // 
            // 
            // 
            this.dateInput.BackgroundStyle.Class = DefaultValues.GetString(38327);
            this.dateInput.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22768);
            this.dateInput.ButtonDropDown.Shortcut = (DevComponents.DotNetBar.eShortcut)ConstantResolver.ReadInt32(22772);
            this.dateInput.ButtonDropDown.Visible = ConstantResolver.ReadInt32(22776) != 0;
            this.dateInput.CustomFormat = DefaultValues.GetString(56730);
            this.dateInput.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(22780), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(22784), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(22788), (byte)ConstantResolver.ReadInt32(22792));
            this.validationHighlighter.SetHighlightOnFocus(this.dateInput, ConstantResolver.ReadInt32(22796) != 0);
            this.dateInput.IsPopupCalendarOpen = ConstantResolver.ReadInt32(22800) != 0;
            this.dateInput.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(22804), ConstantResolver.ReadInt32(22808));
            // 
            // 
            // 
            // 
            // 
            // 
            this.dateInput.MonthCalendar.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22812);
            // 
            // 
            // 
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(22816);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(22820);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(22824);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = (DevComponents.DotNetBar.eStyleBorderType)ConstantResolver.ReadInt32(22828);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(22832);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = ConstantResolver.ReadInt32(22836);
            this.dateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22840);
            this.dateInput.MonthCalendar.DisplayMonth = new System.DateTime(ConstantResolver.ReadInt32(22844), ConstantResolver.ReadInt32(22848), ConstantResolver.ReadInt32(22852), ConstantResolver.ReadInt32(22856), ConstantResolver.ReadInt32(22860), ConstantResolver.ReadInt32(22864), ConstantResolver.ReadInt32(22868));
            // 
            // 
            // 
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(22872);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = ConstantResolver.ReadInt32(22876);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(22880);
            this.dateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22884);
            this.dateInput.Name = DefaultValues.GetString(56747);
            this.dateInput.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(22888), ConstantResolver.ReadInt32(22892));
            this.dateInput.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(22896);
            this.dateInput.TabIndex = ConstantResolver.ReadInt32(22900);
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.AutoSize = ConstantResolver.ReadInt32(22904) != 0;
            this.firstNameLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.firstNameLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22908);
            this.firstNameLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(22912), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(22916), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(22920), (byte)ConstantResolver.ReadInt32(22924));
            this.firstNameLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(22928), ConstantResolver.ReadInt32(22932));
            this.firstNameLabel.Name = DefaultValues.GetString(31949);
            this.firstNameLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(22936);
            this.firstNameLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(22940), ConstantResolver.ReadInt32(22944));
            this.firstNameLabel.TabIndex = ConstantResolver.ReadInt32(22948);
            this.firstNameLabel.Text = DefaultValues.GetString(63076);
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(22952);
            this.lastNameLabel.AutoSize = ConstantResolver.ReadInt32(22956) != 0;
            this.lastNameLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lastNameLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(22960);
            this.lastNameLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(22964), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(22968), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(22972), (byte)ConstantResolver.ReadInt32(22976));
            this.lastNameLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(22980), ConstantResolver.ReadInt32(22984));
            this.lastNameLabel.Name = DefaultValues.GetString(56821);
            this.lastNameLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(22988);
            this.lastNameLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(22992), ConstantResolver.ReadInt32(22996));
            this.lastNameLabel.TabIndex = ConstantResolver.ReadInt32(23000);
            this.lastNameLabel.Text = DefaultValues.GetString(63101);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = ConstantResolver.ReadInt32(23004) != 0;
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.addressLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23008);
            this.addressLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23012), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23016), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23020), (byte)ConstantResolver.ReadInt32(23024));
            this.addressLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23028), ConstantResolver.ReadInt32(23032));
            this.addressLabel.Name = DefaultValues.GetString(31805);
            this.addressLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(23036);
            this.addressLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23040), ConstantResolver.ReadInt32(23044));
            this.addressLabel.TabIndex = ConstantResolver.ReadInt32(23048);
            this.addressLabel.Text = DefaultValues.GetString(56943);
            // 
            // identifierLabel
            // 
            this.identifierLabel.AutoSize = ConstantResolver.ReadInt32(23052) != 0;
            this.identifierLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.identifierLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23056);
            this.identifierLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23060), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23064), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23068), (byte)ConstantResolver.ReadInt32(23072));
            this.identifierLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23076), ConstantResolver.ReadInt32(23080));
            this.identifierLabel.Name = DefaultValues.GetString(31851);
            this.identifierLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(23084);
            this.identifierLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23088), ConstantResolver.ReadInt32(23092));
            this.identifierLabel.TabIndex = ConstantResolver.ReadInt32(23096);
            this.identifierLabel.Text = DefaultValues.GetString(56956);
            // 
            // quantityLabel
            // 
            this.quantityLabel.AutoSize = ConstantResolver.ReadInt32(23100) != 0;
            this.quantityLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.quantityLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23104);
            this.quantityLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23108), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23112), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23116), (byte)ConstantResolver.ReadInt32(23120));
            this.quantityLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23124), ConstantResolver.ReadInt32(23128));
            this.quantityLabel.Name = DefaultValues.GetString(31913);
            this.quantityLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23132), ConstantResolver.ReadInt32(23136));
            this.quantityLabel.TabIndex = ConstantResolver.ReadInt32(23140);
            this.quantityLabel.Text = DefaultValues.GetString(63134);
            this.quantityLabel.TextAlignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(23144);
            // 
            // countBox
            // 
            this.countBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.countBox.Border.Class = DefaultValues.GetString(32077);
            this.countBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23148);
            this.countBox.DisabledBackColor = System.Drawing.SystemColors.Control;
            this.countBox.Enabled = ConstantResolver.ReadInt32(23152) != 0;
            this.countBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23156), ConstantResolver.ReadInt32(23160));
            this.countBox.Name = DefaultValues.GetString(56626);
            this.countBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23164), ConstantResolver.ReadInt32(23168));
            this.countBox.TabIndex = ConstantResolver.ReadInt32(23172);
            // 
            // exportButton
            // 
            this.exportButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(23176);
            this.exportButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConstantResolver.ReadInt32(23180);
            this.exportButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23184), ConstantResolver.ReadInt32(23188));
            this.exportButton.Name = DefaultValues.GetString(40953);
            this.exportButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23192), ConstantResolver.ReadInt32(23196));
            this.exportButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(23200);
            this.exportButton.TabIndex = ConstantResolver.ReadInt32(23204);
            this.exportButton.Text = DefaultValues.GetString(40982);
            this.exportButton.Visible = ConstantResolver.ReadInt32(23208) != 0;
            this.exportButton.Click += new System.EventHandler(this.ExportRecords);
            // 
            // removeButton
            // 
            this.removeButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConstantResolver.ReadInt32(23212);
            this.removeButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConstantResolver.ReadInt32(23216);
            this.removeButton.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23220), ConstantResolver.ReadInt32(23224));
            this.removeButton.Name = DefaultValues.GetString(40100);
            this.removeButton.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23228), ConstantResolver.ReadInt32(23232));
            this.removeButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(23236);
            this.removeButton.TabIndex = ConstantResolver.ReadInt32(23240);
            this.removeButton.Text = DefaultValues.GetString(56667);
            this.removeButton.Click += new System.EventHandler(this.OnConfirmClick);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = ConstantResolver.ReadInt32(23244) != 0;
            // 
            // 
            // 
            this.statusLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23248);
            this.statusLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23252), ConstantResolver.ReadInt32(23256));
            this.statusLabel.Name = DefaultValues.GetString(63165);
            this.statusLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23260), ConstantResolver.ReadInt32(23264));
            this.statusLabel.TabIndex = ConstantResolver.ReadInt32(23268);
            this.statusLabel.Text = DefaultValues.GetString(63198);
            // 
            // buttonPanel
            // 
            this.buttonPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.buttonPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(23272);
            this.buttonPanel.Controls.Add(this.firearmsGrid);
            this.buttonPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.buttonPanel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(23276);
            this.buttonPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23280), ConstantResolver.ReadInt32(23284));
            this.buttonPanel.Name = DefaultValues.GetString(55906);
            this.buttonPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23288), ConstantResolver.ReadInt32(23292));
            this.buttonPanel.Style.Alignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(23296);
            this.buttonPanel.Style.BackColor1.Alpha = (byte)ConstantResolver.ReadInt32(23300);
            this.buttonPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.buttonPanel.Style.BackColor2.Alpha = (byte)ConstantResolver.ReadInt32(23304);
            this.buttonPanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.buttonPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(23308);
            this.buttonPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(23312);
            this.buttonPanel.Style.GradientAngle = ConstantResolver.ReadInt32(23316);
            this.buttonPanel.TabIndex = ConstantResolver.ReadInt32(23320);
            // 
            // firearmsGrid
            // 
            this.firearmsGrid.AllowUserToAddRows = ConstantResolver.ReadInt32(23324) != 0;
            this.firearmsGrid.AllowUserToDeleteRows = ConstantResolver.ReadInt32(23328) != 0;
            this.firearmsGrid.AllowUserToResizeColumns = ConstantResolver.ReadInt32(23332) != 0;
            this.firearmsGrid.AllowUserToResizeRows = ConstantResolver.ReadInt32(23336) != 0;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(23340), ConstantResolver.ReadInt32(23344), ConstantResolver.ReadInt32(23348));
            this.firearmsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.firearmsGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(23352);
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23356), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23360), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23364), (byte)ConstantResolver.ReadInt32(23368));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(23372);
            this.firearmsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.firearmsGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ConstantResolver.ReadInt32(23376);
            this.firearmsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.nameColumn,
            this.dateColumn,
            this.typeColumn,
            this.countColumn,
            this.statusColumn,
            this.caliberColumn,
            this.modelColumn,
            this.serialColumn,
            this.makerColumn,
            this.importerColumn,
            this.noteColumn,
            this.exportColumn,
            this.totalColumn});
            this.firearmsGrid.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle3.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(23440);
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23444), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23448), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23452), (byte)ConstantResolver.ReadInt32(23456));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(23460);
            this.firearmsGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.firearmsGrid.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(23464);
            this.firearmsGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)ConstantResolver.ReadInt32(23468);
            this.firearmsGrid.EnableHeadersVisualStyles = ConstantResolver.ReadInt32(23472) != 0;
            this.firearmsGrid.GridColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(23476), ConstantResolver.ReadInt32(23480), ConstantResolver.ReadInt32(23484));
            this.firearmsGrid.HighlightSelectedColumnHeaders = ConstantResolver.ReadInt32(23488) != 0;
            this.firearmsGrid.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23492), ConstantResolver.ReadInt32(23496));
            this.firearmsGrid.Name = DefaultValues.GetString(55931);
            this.firearmsGrid.ReadOnly = ConstantResolver.ReadInt32(23500) != 0;
            dataGridViewCellStyle4.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConstantResolver.ReadInt32(23504);
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23508), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23512), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23516), (byte)ConstantResolver.ReadInt32(23520));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConstantResolver.ReadInt32(23524);
            this.firearmsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.firearmsGrid.RowHeadersVisible = ConstantResolver.ReadInt32(23528) != 0;
            this.firearmsGrid.SelectionMode = (System.Windows.Forms.DataGridViewSelectionMode)ConstantResolver.ReadInt32(23532);
            this.firearmsGrid.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23536), ConstantResolver.ReadInt32(23540));
            this.firearmsGrid.TabIndex = ConstantResolver.ReadInt32(23544);
            this.firearmsGrid.UseCustomBackgroundColor = ConstantResolver.ReadInt32(23548) != 0;
            this.firearmsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnFirearmsGridMouseDown);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.deleteMenuItem});
            this.gridContextMenu.Name = DefaultValues.GetString(56136);
            this.gridContextMenu.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23564), ConstantResolver.ReadInt32(23568));
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(56189))));
            this.addMenuItem.Name = DefaultValues.GetString(56256);
            this.addMenuItem.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23572), ConstantResolver.ReadInt32(23576));
            this.addMenuItem.Text = DefaultValues.GetString(56311);
            this.addMenuItem.Click += new System.EventHandler(this.OnAddFirearmClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(DefaultValues.GetString(56334))));
            this.deleteMenuItem.Name = DefaultValues.GetString(56407);
            this.deleteMenuItem.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23580), ConstantResolver.ReadInt32(23584));
            this.deleteMenuItem.Text = DefaultValues.GetString(56468);
            this.deleteMenuItem.Click += new System.EventHandler(this.OnExportClick);
            // 
            // validationHighlighter
            // 
            this.validationHighlighter.ContainerControl = this;
            this.validationHighlighter.FocusHighlightColor = (DevComponents.DotNetBar.Validator.eHighlightColor)ConstantResolver.ReadInt32(23588);
            this.validationHighlighter.LicenseKey = DefaultValues.GetString(35236);
            // 
            // amountBox
            // 
            // 
            // 
            // 
            this.amountBox.Border.Class = DefaultValues.GetString(32077);
            this.amountBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23592);
            this.amountBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23596);
            this.amountBox.HideSelection = ConstantResolver.ReadInt32(23600) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.amountBox, ConstantResolver.ReadInt32(23604) != 0);
            this.amountBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23608), ConstantResolver.ReadInt32(23612));
            this.amountBox.MaxLength = ConstantResolver.ReadInt32(23616);
            this.amountBox.Name = DefaultValues.GetString(63233);
            this.amountBox.PreventEnterBeep = ConstantResolver.ReadInt32(23620) != 0;
            this.amountBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23624), ConstantResolver.ReadInt32(23628));
            this.amountBox.TabIndex = ConstantResolver.ReadInt32(23632);
            this.amountBox.WatermarkText = DefaultValues.GetString(63262);
            this.amountBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23636);
            // 
            // caliberBox
            // 
            // 
            // 
            // 
            this.caliberBox.Border.Class = DefaultValues.GetString(32077);
            this.caliberBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23640);
            this.caliberBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23644);
            this.caliberBox.HideSelection = ConstantResolver.ReadInt32(23648) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.caliberBox, ConstantResolver.ReadInt32(23652) != 0);
            this.caliberBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23656), ConstantResolver.ReadInt32(23660));
            this.caliberBox.MaxLength = ConstantResolver.ReadInt32(23664);
            this.caliberBox.Name = DefaultValues.GetString(63359);
            this.caliberBox.PreventEnterBeep = ConstantResolver.ReadInt32(23668) != 0;
            this.caliberBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23672), ConstantResolver.ReadInt32(23676));
            this.caliberBox.TabIndex = ConstantResolver.ReadInt32(23680);
            this.caliberBox.WatermarkText = DefaultValues.GetString(63384);
            this.caliberBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23684);
            // 
            // importerTextBox
            // 
            // 
            // 
            // 
            this.importerTextBox.Border.Class = DefaultValues.GetString(32077);
            this.importerTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23688);
            this.importerTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23692);
            this.importerTextBox.HideSelection = ConstantResolver.ReadInt32(23696) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.importerTextBox, ConstantResolver.ReadInt32(23700) != 0);
            this.importerTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23704), ConstantResolver.ReadInt32(23708));
            this.importerTextBox.MaxLength = ConstantResolver.ReadInt32(23712);
            this.importerTextBox.Name = DefaultValues.GetString(63481);
            this.importerTextBox.PreventEnterBeep = ConstantResolver.ReadInt32(23716) != 0;
            this.importerTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23720), ConstantResolver.ReadInt32(23724));
            this.importerTextBox.TabIndex = ConstantResolver.ReadInt32(23728);
            this.importerTextBox.WatermarkText = DefaultValues.GetString(63262);
            this.importerTextBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23732);
            // 
            // nameBox
            // 
            // 
            // 
            // 
            this.nameBox.Border.Class = DefaultValues.GetString(32077);
            this.nameBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23736);
            this.nameBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23740);
            this.nameBox.HideSelection = ConstantResolver.ReadInt32(23744) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.nameBox, ConstantResolver.ReadInt32(23748) != 0);
            this.nameBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23752), ConstantResolver.ReadInt32(23756));
            this.nameBox.MaxLength = ConstantResolver.ReadInt32(23760);
            this.nameBox.Name = DefaultValues.GetString(63504);
            this.nameBox.PreventEnterBeep = ConstantResolver.ReadInt32(23764) != 0;
            this.nameBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23768), ConstantResolver.ReadInt32(23772));
            this.nameBox.TabIndex = ConstantResolver.ReadInt32(23776);
            this.nameBox.WatermarkText = DefaultValues.GetString(63525);
            this.nameBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23780);
            // 
            // dateBox
            // 
            // 
            // 
            // 
            this.dateBox.Border.Class = DefaultValues.GetString(32077);
            this.dateBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23784);
            this.dateBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23788);
            this.dateBox.HideSelection = ConstantResolver.ReadInt32(23792) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.dateBox, ConstantResolver.ReadInt32(23796) != 0);
            this.dateBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23800), ConstantResolver.ReadInt32(23804));
            this.dateBox.MaxLength = ConstantResolver.ReadInt32(23808);
            this.dateBox.Name = DefaultValues.GetString(63622);
            this.dateBox.PreventEnterBeep = ConstantResolver.ReadInt32(23812) != 0;
            this.dateBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23816), ConstantResolver.ReadInt32(23820));
            this.dateBox.TabIndex = ConstantResolver.ReadInt32(23824);
            this.dateBox.WatermarkText = DefaultValues.GetString(63651);
            this.dateBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23828);
            // 
            // addressBox
            // 
            // 
            // 
            // 
            this.addressBox.Border.Class = DefaultValues.GetString(32077);
            this.addressBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23832);
            this.addressBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23836);
            this.addressBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23840), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23844), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23848), (byte)ConstantResolver.ReadInt32(23852));
            this.addressBox.HideSelection = ConstantResolver.ReadInt32(23856) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.addressBox, ConstantResolver.ReadInt32(23860) != 0);
            this.addressBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23864), ConstantResolver.ReadInt32(23868));
            this.addressBox.MaxLength = ConstantResolver.ReadInt32(23872);
            this.addressBox.Name = DefaultValues.GetString(63748);
            this.addressBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23876), ConstantResolver.ReadInt32(23880));
            this.addressBox.TabIndex = ConstantResolver.ReadInt32(23884);
            this.addressBox.WatermarkText = DefaultValues.GetString(63775);
            this.addressBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(23888);
            // 
            // searchTextBox
            // 
            // 
            // 
            // 
            this.searchTextBox.Border.Class = DefaultValues.GetString(32077);
            this.searchTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23892);
            this.searchTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23896);
            this.searchTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23900), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23904), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23908), (byte)ConstantResolver.ReadInt32(23912));
            this.searchTextBox.HideSelection = ConstantResolver.ReadInt32(23916) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.searchTextBox, ConstantResolver.ReadInt32(23920) != 0);
            this.searchTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23924), ConstantResolver.ReadInt32(23928));
            this.searchTextBox.Name = DefaultValues.GetString(63872);
            this.searchTextBox.ShortcutsEnabled = ConstantResolver.ReadInt32(23932) != 0;
            this.searchTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23936), ConstantResolver.ReadInt32(23940));
            this.searchTextBox.TabIndex = ConstantResolver.ReadInt32(23944);
            this.searchTextBox.WatermarkText = DefaultValues.GetString(63895);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Export_KeyDown);
            // 
            // identifierTextBox
            // 
            // 
            // 
            // 
            this.identifierTextBox.Border.Class = DefaultValues.GetString(32077);
            this.identifierTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(23948);
            this.identifierTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(23952);
            this.identifierTextBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(23956), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(23960), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(23964), (byte)ConstantResolver.ReadInt32(23968));
            this.identifierTextBox.HideSelection = ConstantResolver.ReadInt32(23972) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.identifierTextBox, ConstantResolver.ReadInt32(23976) != 0);
            this.identifierTextBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(23980), ConstantResolver.ReadInt32(23984));
            this.identifierTextBox.MaxLength = ConstantResolver.ReadInt32(23988);
            this.identifierTextBox.Name = DefaultValues.GetString(64071);
            this.identifierTextBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(23992), ConstantResolver.ReadInt32(23996));
            this.identifierTextBox.TabIndex = ConstantResolver.ReadInt32(24000);
            this.identifierTextBox.WatermarkText = DefaultValues.GetString(64102);
            this.identifierTextBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(24004);
            // 
            // codeBox
            // 
            // 
            // 
            // 
            this.codeBox.Border.Class = DefaultValues.GetString(32077);
            this.codeBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24008);
            this.codeBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConstantResolver.ReadInt32(24012);
            this.codeBox.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(24016), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(24020), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(24024), (byte)ConstantResolver.ReadInt32(24028));
            this.codeBox.HideSelection = ConstantResolver.ReadInt32(24032) != 0;
            this.validationHighlighter.SetHighlightOnFocus(this.codeBox, ConstantResolver.ReadInt32(24036) != 0);
            this.codeBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24040), ConstantResolver.ReadInt32(24044));
            this.codeBox.MaxLength = ConstantResolver.ReadInt32(24048);
            this.codeBox.Name = DefaultValues.GetString(64199);
            this.codeBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24052), ConstantResolver.ReadInt32(24056));
            this.codeBox.TabIndex = ConstantResolver.ReadInt32(24060);
            this.codeBox.WatermarkText = DefaultValues.GetString(64220);
            this.codeBox.MarkText = (TelvoLio.Controls.MarkTextEnum)ConstantResolver.ReadInt32(24064);
            // 
            // exportCheckBox
            // 
            this.exportCheckBox.AutoSize = ConstantResolver.ReadInt32(24068) != 0;
            // 
            // 
            // 
            this.exportCheckBox.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24072);
            this.exportCheckBox.CheckSignSize = new System.Drawing.Size(ConstantResolver.ReadInt32(24076), ConstantResolver.ReadInt32(24080));
            this.exportCheckBox.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24084), ConstantResolver.ReadInt32(24088));
            this.exportCheckBox.Name = DefaultValues.GetString(56542);
            this.exportCheckBox.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24092), ConstantResolver.ReadInt32(24096));
            this.exportCheckBox.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(24100);
            this.exportCheckBox.TabIndex = ConstantResolver.ReadInt32(24104);
            this.exportCheckBox.Text = DefaultValues.GetString(56577);
            this.exportCheckBox.TextColor = System.Drawing.Color.FromArgb(ConstantResolver.ReadInt32(24108), ConstantResolver.ReadInt32(24112), ConstantResolver.ReadInt32(24116));
            this.exportCheckBox.Visible = ConstantResolver.ReadInt32(24120) != 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = ConstantResolver.ReadInt32(24124) != 0;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.descriptionLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24128);
            this.descriptionLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24132), ConstantResolver.ReadInt32(24136));
            this.descriptionLabel.Name = DefaultValues.GetString(32007);
            this.descriptionLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24140), ConstantResolver.ReadInt32(24144));
            this.descriptionLabel.TabIndex = ConstantResolver.ReadInt32(24148);
            this.descriptionLabel.Text = DefaultValues.GetString(64315);
            // 
            // footerPanel
            // 
            this.footerPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.footerPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ConstantResolver.ReadInt32(24152);
            this.footerPanel.Controls.Add(this.amountBox);
            this.footerPanel.Controls.Add(this.caliberBox);
            this.footerPanel.Controls.Add(this.importerTextBox);
            this.footerPanel.Controls.Add(this.nameBox);
            this.footerPanel.Controls.Add(this.serialLabel);
            this.footerPanel.Controls.Add(this.dateBox);
            this.footerPanel.Controls.Add(this.modelLabel);
            this.footerPanel.Controls.Add(this.addressBox);
            this.footerPanel.Controls.Add(this.quantityLabel);
            this.footerPanel.Controls.Add(this.identifierLabel);
            this.footerPanel.Controls.Add(this.descriptionLabel);
            this.footerPanel.Controls.Add(this.searchTextBox);
            this.footerPanel.Controls.Add(this.identifierTextBox);
            this.footerPanel.Controls.Add(this.addressLabel);
            this.footerPanel.Controls.Add(this.exportCheckBox);
            this.footerPanel.Controls.Add(this.lastNameLabel);
            this.footerPanel.Controls.Add(this.countBox);
            this.footerPanel.Controls.Add(this.firstNameLabel);
            this.footerPanel.Controls.Add(this.exportButton);
            this.footerPanel.Controls.Add(this.removeButton);
            this.footerPanel.Controls.Add(this.codeBox);
            this.footerPanel.Controls.Add(this.statusLabel);
            this.footerPanel.Controls.Add(this.titleLabel);
            this.footerPanel.Controls.Add(this.noteLabel);
            this.footerPanel.Controls.Add(this.dateInput);
            this.footerPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.footerPanel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(24156);
            this.footerPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24160), ConstantResolver.ReadInt32(24164));
            this.footerPanel.Name = DefaultValues.GetString(64344);
            this.footerPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24168), ConstantResolver.ReadInt32(24172));
            this.footerPanel.Style.Alignment = (System.Drawing.StringAlignment)ConstantResolver.ReadInt32(24176);
            this.footerPanel.Style.BackColor1.Alpha = (byte)ConstantResolver.ReadInt32(24180);
            this.footerPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.footerPanel.Style.BackColor2.Alpha = (byte)ConstantResolver.ReadInt32(24184);
            this.footerPanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.footerPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(24188);
            this.footerPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConstantResolver.ReadInt32(24192);
            this.footerPanel.Style.GradientAngle = ConstantResolver.ReadInt32(24196);
            this.footerPanel.TabIndex = ConstantResolver.ReadInt32(24200);
            // 
            // serialLabel
            // 
            this.serialLabel.AutoSize = ConstantResolver.ReadInt32(24204) != 0;
            this.serialLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.serialLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24208);
            this.serialLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(24212), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(24216), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(24220), (byte)ConstantResolver.ReadInt32(24224));
            this.serialLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24228), ConstantResolver.ReadInt32(24232));
            this.serialLabel.Name = DefaultValues.GetString(32045);
            this.serialLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(24236);
            this.serialLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24240), ConstantResolver.ReadInt32(24244));
            this.serialLabel.TabIndex = ConstantResolver.ReadInt32(24248);
            this.serialLabel.Text = DefaultValues.GetString(64365);
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = ConstantResolver.ReadInt32(24252) != 0;
            this.modelLabel.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.modelLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24256);
            this.modelLabel.Font = new System.Drawing.Font(DefaultValues.GetString(31696), ConstantResolver.ReadSingle(24260), (System.Drawing.FontStyle)ConstantResolver.ReadInt32(24264), (System.Drawing.GraphicsUnit)ConstantResolver.ReadInt32(24268), (byte)ConstantResolver.ReadInt32(24272));
            this.modelLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24276), ConstantResolver.ReadInt32(24280));
            this.modelLabel.Name = DefaultValues.GetString(31887);
            this.modelLabel.RightToLeft = (System.Windows.Forms.RightToLeft)ConstantResolver.ReadInt32(24284);
            this.modelLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24288), ConstantResolver.ReadInt32(24292));
            this.modelLabel.TabIndex = ConstantResolver.ReadInt32(24296);
            this.modelLabel.Text = DefaultValues.GetString(64374);
            // 
            // layoutPanel
            // 
            this.layoutPanel.Anchor = (System.Windows.Forms.AnchorStyles)ConstantResolver.ReadInt32(24300);
            this.layoutPanel.ColumnCount = ConstantResolver.ReadInt32(24304);
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(24308), ConstantResolver.ReadSingle(24312)));
            this.layoutPanel.Controls.Add(this.footerPanel, ConstantResolver.ReadInt32(24316), ConstantResolver.ReadInt32(24320));
            this.layoutPanel.Controls.Add(this.buttonPanel, ConstantResolver.ReadInt32(24324), ConstantResolver.ReadInt32(24328));
            this.layoutPanel.Controls.Add(this.brandLabel, ConstantResolver.ReadInt32(24332), ConstantResolver.ReadInt32(24336));
            this.layoutPanel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24340), ConstantResolver.ReadInt32(24344));
            this.layoutPanel.Name = DefaultValues.GetString(57002);
            this.layoutPanel.RowCount = ConstantResolver.ReadInt32(24348);
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(24352), ConstantResolver.ReadSingle(24356)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(24360), ConstantResolver.ReadSingle(24364)));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle((System.Windows.Forms.SizeType)ConstantResolver.ReadInt32(24368), ConstantResolver.ReadSingle(24372)));
            this.layoutPanel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24376), ConstantResolver.ReadInt32(24380));
            this.layoutPanel.TabIndex = ConstantResolver.ReadInt32(24384);
            // 
            // brandLabel
            // 
            // 
            // 
            // 
            this.brandLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConstantResolver.ReadInt32(24388);
            this.brandLabel.Dock = (System.Windows.Forms.DockStyle)ConstantResolver.ReadInt32(24392);
            this.brandLabel.Location = new System.Drawing.Point(ConstantResolver.ReadInt32(24396), ConstantResolver.ReadInt32(24400));
            this.brandLabel.Name = DefaultValues.GetString(64395);
            this.brandLabel.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24404), ConstantResolver.ReadInt32(24408));
            this.brandLabel.TabIndex = ConstantResolver.ReadInt32(24412);
            this.brandLabel.Text = DefaultValues.GetString(64428);
            // 
            // idColumn
            // 
            this.idColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantResolver.ReadInt32(24416);
            this.idColumn.DataPropertyName = DefaultValues.GetString(9535);
            this.idColumn.HeaderText = DefaultValues.GetString(18743);
            this.idColumn.Name = DefaultValues.GetString(9535);
            this.idColumn.ReadOnly = ConstantResolver.ReadInt32(24420) != 0;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = DefaultValues.GetString(9611);
            this.nameColumn.HeaderText = DefaultValues.GetString(36302);
            this.nameColumn.Name = DefaultValues.GetString(9611);
            this.nameColumn.ReadOnly = ConstantResolver.ReadInt32(24424) != 0;
            this.nameColumn.Width = ConstantResolver.ReadInt32(24428);
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = DefaultValues.GetString(9577);
            this.dateColumn.HeaderText = DefaultValues.GetString(18802);
            this.dateColumn.Name = DefaultValues.GetString(9577);
            this.dateColumn.ReadOnly = ConstantResolver.ReadInt32(24432) != 0;
            this.dateColumn.Width = ConstantResolver.ReadInt32(24436);
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = DefaultValues.GetString(9479);
            this.typeColumn.HeaderText = DefaultValues.GetString(37299);
            this.typeColumn.Name = DefaultValues.GetString(9479);
            this.typeColumn.ReadOnly = ConstantResolver.ReadInt32(24440) != 0;
            this.typeColumn.Width = ConstantResolver.ReadInt32(24444);
            // 
            // countColumn
            // 
            this.countColumn.DataPropertyName = DefaultValues.GetString(9425);
            this.countColumn.HeaderText = DefaultValues.GetString(56016);
            this.countColumn.Name = DefaultValues.GetString(9425);
            this.countColumn.ReadOnly = ConstantResolver.ReadInt32(24448) != 0;
            this.countColumn.Width = ConstantResolver.ReadInt32(24452);
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = DefaultValues.GetString(9649);
            this.statusColumn.HeaderText = DefaultValues.GetString(37326);
            this.statusColumn.Name = DefaultValues.GetString(9649);
            this.statusColumn.ReadOnly = ConstantResolver.ReadInt32(24456) != 0;
            this.statusColumn.Width = ConstantResolver.ReadInt32(24460);
            // 
            // caliberColumn
            // 
            this.caliberColumn.DataPropertyName = DefaultValues.GetString(2289);
            this.caliberColumn.HeaderText = DefaultValues.GetString(21243);
            this.caliberColumn.Name = DefaultValues.GetString(64618);
            this.caliberColumn.ReadOnly = ConstantResolver.ReadInt32(24464) != 0;
            this.caliberColumn.Visible = ConstantResolver.ReadInt32(24468) != 0;
            // 
            // modelColumn
            // 
            this.modelColumn.DataPropertyName = DefaultValues.GetString(40493);
            this.modelColumn.HeaderText = DefaultValues.GetString(40493);
            this.modelColumn.Name = DefaultValues.GetString(40493);
            this.modelColumn.ReadOnly = ConstantResolver.ReadInt32(24472) != 0;
            this.modelColumn.Visible = ConstantResolver.ReadInt32(24476) != 0;
            // 
            // serialColumn
            // 
            this.serialColumn.DataPropertyName = DefaultValues.GetString(55986);
            this.serialColumn.HeaderText = DefaultValues.GetString(56001);
            this.serialColumn.Name = DefaultValues.GetString(55986);
            this.serialColumn.ReadOnly = ConstantResolver.ReadInt32(24480) != 0;
            this.serialColumn.Visible = ConstantResolver.ReadInt32(24484) != 0;
            // 
            // makerColumn
            // 
            this.makerColumn.DataPropertyName = DefaultValues.GetString(37666);
            this.makerColumn.HeaderText = DefaultValues.GetString(37666);
            this.makerColumn.Name = DefaultValues.GetString(37666);
            this.makerColumn.ReadOnly = ConstantResolver.ReadInt32(24488) != 0;
            this.makerColumn.Visible = ConstantResolver.ReadInt32(24492) != 0;
            // 
            // importerColumn
            // 
            this.importerColumn.DataPropertyName = DefaultValues.GetString(56097);
            this.importerColumn.HeaderText = DefaultValues.GetString(56097);
            this.importerColumn.Name = DefaultValues.GetString(56097);
            this.importerColumn.ReadOnly = ConstantResolver.ReadInt32(24496) != 0;
            this.importerColumn.Visible = ConstantResolver.ReadInt32(24500) != 0;
            // 
            // noteColumn
            // 
            this.noteColumn.DataPropertyName = DefaultValues.GetString(37698);
            this.noteColumn.HeaderText = DefaultValues.GetString(37698);
            this.noteColumn.Name = DefaultValues.GetString(37698);
            this.noteColumn.ReadOnly = ConstantResolver.ReadInt32(24504) != 0;
            this.noteColumn.Visible = ConstantResolver.ReadInt32(24508) != 0;
            // 
            // exportColumn
            // 
            this.exportColumn.DataPropertyName = DefaultValues.GetString(19880);
            this.exportColumn.HeaderText = DefaultValues.GetString(19880);
            this.exportColumn.Name = DefaultValues.GetString(19880);
            this.exportColumn.ReadOnly = ConstantResolver.ReadInt32(24512) != 0;
            this.exportColumn.Visible = ConstantResolver.ReadInt32(24516) != 0;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = DefaultValues.GetString(56122);
            this.totalColumn.HeaderText = DefaultValues.GetString(56122);
            this.totalColumn.Name = DefaultValues.GetString(56122);
            this.totalColumn.ReadOnly = ConstantResolver.ReadInt32(24520) != 0;
            this.totalColumn.Visible = ConstantResolver.ReadInt32(24524) != 0;
            // 
            // Export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConstantResolver.ReadSingle(24528), ConstantResolver.ReadSingle(24532));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantResolver.ReadInt32(24536);
            this.AutoScroll = ConstantResolver.ReadInt32(24540) != 0;
            this.Controls.Add(this.layoutPanel);
            this.Name = DefaultValues.GetString(44844);
            this.Size = new System.Drawing.Size(ConstantResolver.ReadInt32(24544), ConstantResolver.ReadInt32(24548));
            this.Load += new System.EventHandler(this.Export_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Export_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dateInput)).EndInit();
            this.buttonPanel.ResumeLayout(ConstantResolver.ReadInt32(24552) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.firearmsGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(ConstantResolver.ReadInt32(24556) != 0);
            this.footerPanel.ResumeLayout(ConstantResolver.ReadInt32(24560) != 0);
            this.footerPanel.PerformLayout();
            this.layoutPanel.ResumeLayout(ConstantResolver.ReadInt32(24564) != 0);
            this.ResumeLayout(ConstantResolver.ReadInt32(24568) != 0);
        }
    }
}

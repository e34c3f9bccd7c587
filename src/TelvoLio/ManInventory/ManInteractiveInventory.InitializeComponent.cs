/*
 * Builds the form's controls and event wiring, reading each size, position and enum value from
 * ConfigValues and most names and captions from ResourceStrings.
 */
namespace TelvoLio.ManInventory
{
    using global::DataAccess;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class ManInteractiveInventory : OfficeForm
    {
        /// <summary>
        /// Layout is suspended before any properties are set and resumed only at the end, so the
        /// panels lay out once after all children and columns exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManInteractiveInventory));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nameColumn = new GridColumn();
            this.codeColumn = new GridColumn();
            this.descriptionColumn = new GridColumn();
            this.priceColumn = new GridColumn();
            this.quantityColumn = new GridColumn();
            this.locationColumn = new GridColumn();
            this.statusColumn = new GridColumn();
            this.dateColumn = new GridColumn();
            this.notesColumn = new GridColumn();
            this.topPanel = new PanelEx();
            this.actionButton = new ButtonX();
            this.actionButton2 = new ButtonX();
            this.addButton = new ButtonX();
            this.printButton = new ButtonX();
            this.searchTextBox = new TextBoxX();
            this.searchLabel = new LabelX();
            this.bottomPanel = new PanelEx();
            this.gridControl = new SuperGridControl();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.removeMenuItem = new ToolStripMenuItem();
            this.dataGrid = new DataGridView();
            this.printDocument = new PrintDocument();
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.imageList = new ImageList(this.components);
            this.legacyNameColumn = new DataGridViewTextBoxColumn();
            this.legacyCodeColumn = new DataGridViewTextBoxColumn();
            this.legacyQuantityColumn = new DataGridViewTextBoxColumn();
            this.legacyPriceColumn = new DataGridViewTextBoxColumn();
            this.legacyLocationColumn = new DataGridViewTextBoxColumn();
            this.legacyNotesColumn = new DataGridViewTextBoxColumn();
            this.selectedColumn = new DataGridViewCheckBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22556);
            this.nameColumn.DataPropertyName = ResourceStrings.GetString(9692);
            this.nameColumn.FillWeight = ConfigValues.GetInt32(22560);
            this.nameColumn.HeaderText = ResourceStrings.GetString(39063);
            this.nameColumn.MinimumWidth = ConfigValues.GetInt32(22564);
            this.nameColumn.Name = ResourceStrings.GetString(9692);
            this.nameColumn.ReadOnly = ConfigValues.GetInt32(22568) != 0;
            // 
            // codeColumn
            // 
            this.codeColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22572);
            this.codeColumn.DataPropertyName = ResourceStrings.GetString(9639);
            this.codeColumn.FillWeight = ConfigValues.GetInt32(22576);
            this.codeColumn.HeaderText = ResourceStrings.GetString(39097);
            this.codeColumn.MinimumWidth = ConfigValues.GetInt32(22580);
            this.codeColumn.Name = ResourceStrings.GetString(9639);
            this.codeColumn.ReadOnly = ConfigValues.GetInt32(22584) != 0;
            this.codeColumn.Width = ConfigValues.GetInt32(22588);
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22592);
            this.descriptionColumn.DataPropertyName = ResourceStrings.GetString(9788);
            this.descriptionColumn.FillWeight = ConfigValues.GetInt32(22596);
            this.descriptionColumn.HeaderText = ResourceStrings.GetString(67289);
            this.descriptionColumn.MinimumWidth = ConfigValues.GetInt32(22600);
            this.descriptionColumn.Name = ResourceStrings.GetString(9788);
            this.descriptionColumn.ReadOnly = ConfigValues.GetInt32(22604) != 0;
            this.descriptionColumn.Width = ConfigValues.GetInt32(22608);
            // 
            // priceColumn
            // 
            this.priceColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22612);
            this.priceColumn.DataPropertyName = ResourceStrings.GetString(9681);
            this.priceColumn.FillWeight = ConfigValues.GetInt32(22616);
            this.priceColumn.HeaderText = ResourceStrings.GetString(39139);
            this.priceColumn.MinimumWidth = ConfigValues.GetInt32(22620);
            this.priceColumn.Name = ResourceStrings.GetString(9681);
            this.priceColumn.ReadOnly = ConfigValues.GetInt32(22624) != 0;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22628);
            this.quantityColumn.DataPropertyName = ResourceStrings.GetString(9717);
            this.quantityColumn.FillWeight = ConfigValues.GetInt32(22632);
            this.quantityColumn.HeaderText = ResourceStrings.GetString(39150);
            this.quantityColumn.MinimumWidth = ConfigValues.GetInt32(22636);
            this.quantityColumn.Name = ResourceStrings.GetString(9717);
            this.quantityColumn.ReadOnly = ConfigValues.GetInt32(22640) != 0;
            // 
            // locationColumn
            // 
            this.locationColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22644);
            this.locationColumn.DataPropertyName = ResourceStrings.GetString(9740);
            this.locationColumn.FillWeight = ConfigValues.GetInt32(22648);
            this.locationColumn.HeaderText = ResourceStrings.GetString(39175);
            this.locationColumn.MinimumWidth = ConfigValues.GetInt32(22652);
            this.locationColumn.Name = ResourceStrings.GetString(9740);
            this.locationColumn.ReadOnly = ConfigValues.GetInt32(22656) != 0;
            // 
            // statusColumn
            // 
            this.statusColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22660);
            this.statusColumn.DataPropertyName = ResourceStrings.GetString(9765);
            this.statusColumn.FillWeight = ConfigValues.GetInt32(22664);
            this.statusColumn.HeaderText = ResourceStrings.GetString(39202);
            this.statusColumn.MinimumWidth = ConfigValues.GetInt32(22668);
            this.statusColumn.Name = ResourceStrings.GetString(9765);
            this.statusColumn.ReadOnly = ConfigValues.GetInt32(22672) != 0;
            this.statusColumn.Width = ConfigValues.GetInt32(22676);
            // 
            // dateColumn
            // 
            this.dateColumn.AutoSizeMode = (DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode)ConfigValues.GetInt32(22680);
            this.dateColumn.CellStyles.Default.Alignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)ConfigValues.GetInt32(22684);
            this.dateColumn.DataPropertyName = ResourceStrings.GetString(66312);
            this.dateColumn.DefaultNewRowCellValue = "";
            this.dateColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridImageEditControl);
            this.dateColumn.FillWeight = ConfigValues.GetInt32(22688);
            this.dateColumn.HeaderText = ResourceStrings.GetString(64367);
            this.dateColumn.MinimumWidth = ConfigValues.GetInt32(22692);
            this.dateColumn.Name = ResourceStrings.GetString(66312);
            this.dateColumn.Width = ConfigValues.GetInt32(22696);
            // 
            // notesColumn
            // 
            this.notesColumn.CellStyles.Default.Alignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)ConfigValues.GetInt32(22700);
            this.notesColumn.DataPropertyName = ResourceStrings.GetString(39225);
            this.notesColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridCheckBoxXEditControl);
            this.notesColumn.HeaderStyles.Default.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(39240))));
            this.notesColumn.HeaderStyles.Default.ImageAlignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)ConfigValues.GetInt32(22704);
            this.notesColumn.InfoImageAlignment = (DevComponents.DotNetBar.SuperGrid.Style.Alignment)ConfigValues.GetInt32(22708);
            this.notesColumn.MarkRowDirtyOnCellValueChange = ConfigValues.GetInt32(22712) != 0;
            this.notesColumn.Name = "";
            this.notesColumn.Width = ConfigValues.GetInt32(22716);
            // 
            // topPanel
            // 
            this.topPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22720);
            this.topPanel.Controls.Add(this.actionButton);
            this.topPanel.Controls.Add(this.actionButton2);
            this.topPanel.Controls.Add(this.addButton);
            this.topPanel.Controls.Add(this.printButton);
            this.topPanel.Controls.Add(this.searchTextBox);
            this.topPanel.Controls.Add(this.searchLabel);
            this.topPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(22724);
            this.topPanel.Location = new System.Drawing.Point(ConfigValues.GetInt32(22728), ConfigValues.GetInt32(22732));
            this.topPanel.Name = ResourceStrings.GetString(67312);
            this.topPanel.Size = new System.Drawing.Size(ConfigValues.GetInt32(22736), ConfigValues.GetInt32(22740));
            this.topPanel.Style.Alignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(22744);
            this.topPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(22748);
            this.topPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(22752);
            this.topPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ConfigValues.GetInt32(22756);
            this.topPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(22760);
            this.topPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(22764);
            this.topPanel.Style.GradientAngle = ConfigValues.GetInt32(22768);
            this.topPanel.TabIndex = ConfigValues.GetInt32(22772);
            this.topPanel.Visible = ConfigValues.GetInt32(22776) != 0;
            // 
            // actionButton
            // 
            this.actionButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(22780);
            this.actionButton.Anchor = (System.Windows.Forms.AnchorStyles)ConfigValues.GetInt32(22784);
            this.actionButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(22788);
            this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(38259))));
            this.actionButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(22792), ConfigValues.GetInt32(22796));
            this.actionButton.Name = ResourceStrings.GetString(38296);
            this.actionButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(22800), ConfigValues.GetInt32(22804));
            this.actionButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22808);
            this.actionButton.TabIndex = ConfigValues.GetInt32(22812);
            this.actionButton.Text = ResourceStrings.GetString(38136);
            this.actionButton.Visible = ConfigValues.GetInt32(22816) != 0;
            this.actionButton.Click += new System.EventHandler(this.UpdateButtonState);
            // 
            // actionButton2
            // 
            this.actionButton2.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(22820);
            this.actionButton2.Anchor = (System.Windows.Forms.AnchorStyles)ConfigValues.GetInt32(22824);
            this.actionButton2.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(22828);
            this.actionButton2.Location = new System.Drawing.Point(ConfigValues.GetInt32(22832), ConfigValues.GetInt32(22836));
            this.actionButton2.Name = ResourceStrings.GetString(38321);
            this.actionButton2.Size = new System.Drawing.Size(ConfigValues.GetInt32(22840), ConfigValues.GetInt32(22844));
            this.actionButton2.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22848);
            this.actionButton2.TabIndex = ConfigValues.GetInt32(22852);
            this.actionButton2.Text = ResourceStrings.GetString(67333);
            this.actionButton2.Visible = ConfigValues.GetInt32(22856) != 0;
            this.actionButton2.Click += new System.EventHandler(this.OnActionButton2Click);
            // 
            // addButton
            // 
            this.addButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(22860);
            this.addButton.Anchor = (System.Windows.Forms.AnchorStyles)ConfigValues.GetInt32(22864);
            this.addButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(22868);
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(67364))));
            this.addButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(22872), ConfigValues.GetInt32(22876));
            this.addButton.Name = ResourceStrings.GetString(67405);
            this.addButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(22880), ConfigValues.GetInt32(22884));
            this.addButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22888);
            this.addButton.TabIndex = ConfigValues.GetInt32(22892);
            this.addButton.Tooltip = ResourceStrings.GetString(67434);
            this.addButton.Click += new System.EventHandler(this.RefreshSelection);
            // 
            // printButton
            // 
            this.printButton.AccessibleRole = (System.Windows.Forms.AccessibleRole)ConfigValues.GetInt32(22896);
            this.printButton.Anchor = (System.Windows.Forms.AnchorStyles)ConfigValues.GetInt32(22900);
            this.printButton.ColorTable = (DevComponents.DotNetBar.eButtonColor)ConfigValues.GetInt32(22904);
            this.printButton.Location = new System.Drawing.Point(ConfigValues.GetInt32(22908), ConfigValues.GetInt32(22912));
            this.printButton.Name = ResourceStrings.GetString(67477);
            this.printButton.Size = new System.Drawing.Size(ConfigValues.GetInt32(22916), ConfigValues.GetInt32(22920));
            this.printButton.Style = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22924);
            this.printButton.TabIndex = ConfigValues.GetInt32(22928);
            this.printButton.Text = ResourceStrings.GetString(67502);
            this.printButton.Click += new System.EventHandler(this.ShowPrintPreview);
            // 
            // searchTextBox
            // 
            // 
            // 
            // 
            this.searchTextBox.Border.Class = ResourceStrings.GetString(41453);
            this.searchTextBox.Border.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(22932);
            this.searchTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)ConfigValues.GetInt32(22936);
            this.validationHighlighter.SetHighlightOnFocus(this.searchTextBox, ConfigValues.GetInt32(22940) != 0);
            this.searchTextBox.Location = new System.Drawing.Point(ConfigValues.GetInt32(22944), ConfigValues.GetInt32(22948));
            this.searchTextBox.Name = ResourceStrings.GetString(67525);
            this.searchTextBox.Size = new System.Drawing.Size(ConfigValues.GetInt32(22952), ConfigValues.GetInt32(22956));
            this.searchTextBox.TabIndex = ConfigValues.GetInt32(22960);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleSearchKeyDown);
            // 
            // searchLabel
            // 
            this.searchLabel.AutoSize = ConfigValues.GetInt32(22964) != 0;
            // 
            // 
            // 
            this.searchLabel.BackgroundStyle.CornerType = (DevComponents.DotNetBar.eCornerType)ConfigValues.GetInt32(22968);
            this.searchLabel.Location = new System.Drawing.Point(ConfigValues.GetInt32(22972), ConfigValues.GetInt32(22976));
            this.searchLabel.Name = ResourceStrings.GetString(50001);
            this.searchLabel.Size = new System.Drawing.Size(ConfigValues.GetInt32(22980), ConfigValues.GetInt32(22984));
            this.searchLabel.TabIndex = ConfigValues.GetInt32(22988);
            this.searchLabel.Text = ResourceStrings.GetString(67566);
            // 
            // bottomPanel
            // 
            this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.ColorSchemeStyle = (DevComponents.DotNetBar.eDotNetBarStyle)ConfigValues.GetInt32(22992);
            this.bottomPanel.Controls.Add(this.gridControl);
            this.bottomPanel.Controls.Add(this.dataGrid);
            this.bottomPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.bottomPanel.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(22996);
            this.bottomPanel.Location = new System.Drawing.Point(ConfigValues.GetInt32(23000), ConfigValues.GetInt32(23004));
            this.bottomPanel.Name = ResourceStrings.GetString(67623);
            this.bottomPanel.Size = new System.Drawing.Size(ConfigValues.GetInt32(23008), ConfigValues.GetInt32(23012));
            this.bottomPanel.Style.Alignment = (System.Drawing.StringAlignment)ConfigValues.GetInt32(23016);
            this.bottomPanel.Style.BackColor1.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(23020);
            this.bottomPanel.Style.BackColor2.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(23024);
            this.bottomPanel.Style.Border = (DevComponents.DotNetBar.eBorderType)ConfigValues.GetInt32(23028);
            this.bottomPanel.Style.BorderColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(23032);
            this.bottomPanel.Style.ForeColor.ColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)ConfigValues.GetInt32(23036);
            this.bottomPanel.Style.GradientAngle = ConfigValues.GetInt32(23040);
            this.bottomPanel.TabIndex = ConfigValues.GetInt32(23044);
            this.bottomPanel.Visible = ConfigValues.GetInt32(23048) != 0;
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenu;
            this.gridControl.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(23052);
            this.gridControl.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.gridControl.LicenseKey = ResourceStrings.GetString(38824);
            this.gridControl.Location = new System.Drawing.Point(ConfigValues.GetInt32(23056), ConfigValues.GetInt32(23060));
            this.gridControl.Name = ResourceStrings.GetString(67650);
            this.gridControl.PrimaryGrid.ActiveRowIndicatorStyle = (DevComponents.DotNetBar.SuperGrid.ActiveRowIndicatorStyle)ConfigValues.GetInt32(23064);
            this.gridControl.PrimaryGrid.Columns.Add(this.nameColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.codeColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.descriptionColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.priceColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.quantityColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.locationColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.statusColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.dateColumn);
            this.gridControl.PrimaryGrid.Columns.Add(this.notesColumn);
            this.gridControl.Size = new System.Drawing.Size(ConfigValues.GetInt32(23068), ConfigValues.GetInt32(23072));
            this.gridControl.TabIndex = ConfigValues.GetInt32(23076);
            this.gridControl.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.HandleGridCellClick);
            this.gridControl.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.OnGridCellValueChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeMenuItem});
            this.contextMenu.Name = ResourceStrings.GetString(67699);
            this.contextMenu.Size = new System.Drawing.Size(ConfigValues.GetInt32(23088), ConfigValues.GetInt32(23092));
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleFormClosing);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(67734))));
            this.removeMenuItem.Name = ResourceStrings.GetString(67805);
            this.removeMenuItem.Size = new System.Drawing.Size(ConfigValues.GetInt32(23096), ConfigValues.GetInt32(23100));
            this.removeMenuItem.Text = ResourceStrings.GetString(67864);
            this.removeMenuItem.Click += new System.EventHandler(this.HandleShown);
            // 
            // dataGrid
            // 
            dataGridViewCellStyle1.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)ConfigValues.GetInt32(23104);
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(ResourceStrings.GetString(40922), ConfigValues.GetSingle(23108), (System.Drawing.FontStyle)ConfigValues.GetInt32(23112), (System.Drawing.GraphicsUnit)ConfigValues.GetInt32(23116), (byte)ConfigValues.GetInt32(23120));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = (System.Windows.Forms.DataGridViewTriState)ConfigValues.GetInt32(23124);
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ConfigValues.GetInt32(23128);
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.legacyNameColumn,
            this.legacyCodeColumn,
            this.legacyQuantityColumn,
            this.legacyPriceColumn,
            this.legacyLocationColumn,
            this.legacyNotesColumn,
            this.selectedColumn});
            this.dataGrid.Dock = (System.Windows.Forms.DockStyle)ConfigValues.GetInt32(23164);
            this.dataGrid.Location = new System.Drawing.Point(ConfigValues.GetInt32(23168), ConfigValues.GetInt32(23172));
            this.dataGrid.Name = ResourceStrings.GetString(67891);
            this.dataGrid.Size = new System.Drawing.Size(ConfigValues.GetInt32(23176), ConfigValues.GetInt32(23180));
            this.dataGrid.TabIndex = ConfigValues.GetInt32(23184);
            this.dataGrid.Visible = ConfigValues.GetInt32(23188) != 0;
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintGridPage);
            // 
            // validationHighlighter
            // 
            this.validationHighlighter.ContainerControl = this;
            this.validationHighlighter.FocusHighlightColor = (DevComponents.DotNetBar.Validator.eHighlightColor)ConfigValues.GetInt32(23192);
            this.validationHighlighter.LicenseKey = ResourceStrings.GetString(38824);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(67918))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(ConfigValues.GetInt32(23196), ResourceStrings.GetString(67967));
            this.imageList.Images.SetKeyName(ConfigValues.GetInt32(23200), ResourceStrings.GetString(67992));
            // 
            // legacyNameColumn
            // 
            this.legacyNameColumn.DataPropertyName = ResourceStrings.GetString(9692);
            this.legacyNameColumn.HeaderText = ResourceStrings.GetString(39063);
            this.legacyNameColumn.Name = ResourceStrings.GetString(9692);
            this.legacyNameColumn.Width = ConfigValues.GetInt32(23204);
            // 
            // legacyCodeColumn
            // 
            this.legacyCodeColumn.DataPropertyName = ResourceStrings.GetString(9639);
            this.legacyCodeColumn.HeaderText = ResourceStrings.GetString(39097);
            this.legacyCodeColumn.Name = ResourceStrings.GetString(9639);
            this.legacyCodeColumn.Width = ConfigValues.GetInt32(23208);
            // 
            // legacyQuantityColumn
            // 
            this.legacyQuantityColumn.DataPropertyName = ResourceStrings.GetString(9681);
            this.legacyQuantityColumn.HeaderText = ResourceStrings.GetString(39139);
            this.legacyQuantityColumn.Name = ResourceStrings.GetString(9681);
            // 
            // legacyPriceColumn
            // 
            this.legacyPriceColumn.DataPropertyName = ResourceStrings.GetString(9717);
            this.legacyPriceColumn.HeaderText = ResourceStrings.GetString(68017);
            this.legacyPriceColumn.Name = ResourceStrings.GetString(9717);
            // 
            // legacyLocationColumn
            // 
            this.legacyLocationColumn.DataPropertyName = ResourceStrings.GetString(9740);
            this.legacyLocationColumn.HeaderText = ResourceStrings.GetString(39175);
            this.legacyLocationColumn.Name = ResourceStrings.GetString(9740);
            this.legacyLocationColumn.Width = ConfigValues.GetInt32(23212);
            // 
            // legacyNotesColumn
            // 
            this.legacyNotesColumn.DataPropertyName = ResourceStrings.GetString(9765);
            this.legacyNotesColumn.HeaderText = ResourceStrings.GetString(39202);
            this.legacyNotesColumn.Name = ResourceStrings.GetString(9765);
            this.legacyNotesColumn.Width = ConfigValues.GetInt32(23216);
            // 
            // selectedColumn
            // 
            this.selectedColumn.DataPropertyName = ResourceStrings.GetString(66312);
            this.selectedColumn.FalseValue = ResourceStrings.GetString(68026);
            this.selectedColumn.HeaderText = ResourceStrings.GetString(64367);
            this.selectedColumn.Name = ResourceStrings.GetString(66312);
            this.selectedColumn.TrueValue = ResourceStrings.GetString(68037);
            this.selectedColumn.Width = ConfigValues.GetInt32(23220);
            // 
            // ManInteractiveInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConfigValues.GetSingle(23224), ConfigValues.GetSingle(23228));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConfigValues.GetInt32(23232);
            this.ClientSize = new System.Drawing.Size(ConfigValues.GetInt32(23236), ConfigValues.GetInt32(23240));
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(39500))));
            this.Name = ResourceStrings.GetString(68046);
            this.Text = ResourceStrings.GetString(68093);
            this.Load += new System.EventHandler(this.PopulateItemGrid);
            this.Shown += new System.EventHandler(this.UpdateControlVisibility);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ShowHelpForm);
            this.topPanel.ResumeLayout(ConfigValues.GetInt32(23244) != 0);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(ConfigValues.GetInt32(23248) != 0);
            this.contextMenu.ResumeLayout(ConfigValues.GetInt32(23252) != 0);
            ((ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(ConfigValues.GetInt32(23256) != 0);
        }
    }
}

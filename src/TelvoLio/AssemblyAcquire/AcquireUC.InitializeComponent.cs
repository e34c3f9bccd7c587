// Designer part of AcquireUC: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.AssemblyAcquire
{
    partial class AcquireUC
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.stateComboBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.stateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.nameTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.addressTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.zipTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.nameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.addressLabel = new global::DevComponents.DotNetBar.LabelX();
            this.licenseLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.serialLabel = new global::DevComponents.DotNetBar.LabelX();
            this.manufacturerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.cityComboBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.comboCountry = new global::TelvoLio.Controls.ComboBoxBase();
            this.comboFirearms = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.typePanel = new global::System.Windows.Forms.Panel();
            this.fflLabel = new global::DevComponents.DotNetBar.LabelX();
            this.fflNumberBox = new global::TelvoLio.Controls.TextBoxBase();
            this.dateBox = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateCaption = new global::DevComponents.DotNetBar.LabelX();
            this.fflCaption = new global::DevComponents.DotNetBar.LabelX();
            this.textBoxFFLValidator = new global::TelvoLio.AssemblyAcquire.TextBoxFFLValidator();
            this.loadingSpinner = new global::DevComponents.DotNetBar.Controls.CircularProgress();
            this.dateAcquire = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateDisposed = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.secondDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.contentPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.detailsLabel = new global::DevComponents.DotNetBar.LabelX();
            this.panelDetails = new global::System.Windows.Forms.Panel();
            this.serialNumberValidator = new global::TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.firstFirearmBox = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.fifthFirearmBox = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.modelCombo = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.calibreCombo = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.fifthFirearmCombo = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.barrelCombo = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.finishCombo = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.assembliesGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridPanel = new global::System.Windows.Forms.Panel();
            this.firstExpandable = new global::DevComponents.DotNetBar.ExpandablePanel();
            this.expandableDetails = new global::DevComponents.DotNetBar.ExpandablePanel();
            this.tooltip = new global::DevComponents.DotNetBar.SuperTooltip(this.components);
            this.firstGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.firstButton = new global::DevComponents.DotNetBar.ButtonX();
            this.secondButton = new global::DevComponents.DotNetBar.ButtonX();
            this.thirdButton = new global::DevComponents.DotNetBar.ButtonX();
            this.footerPanel = new global::System.Windows.Forms.Panel();
            this.autoRenewSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.switchLabel = new global::DevComponents.DotNetBar.LabelX();
            this.switchHintLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityInput = new global::System.Windows.Forms.NumericUpDown();
            this.firearmsPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.acquiredSummaryBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.manufacturerBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.noteLabel = new global::DevComponents.DotNetBar.LabelX();
            this.manufacturerCaption = new global::DevComponents.DotNetBar.LabelX();
            this.noteTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.quantityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.modelBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.modelLabel = new global::DevComponents.DotNetBar.LabelX();
            this.rowMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.buttonAddFirearm = new global::DevComponents.DotNetBar.ButtonX();
            this.countLabel = new global::DevComponents.DotNetBar.LabelX();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.ColumnSerialNumber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnManufacturer = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModel = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCaliber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAction = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBarrel = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQuantity = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNote = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDate = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFflNumber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSupplier = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCount = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPrice = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLicense = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRegister = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTransfer = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOwner = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnId = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eighthFirearmBox = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.SuspendLayout();
            this.rowMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.deleteMenuItem, this.copyMenuItem });
            this.assembliesGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.ColumnSerialNumber, this.ColumnManufacturer, this.ColumnModel, this.ColumnCaliber, this.ColumnType, this.ColumnAction, this.ColumnBarrel, this.ColumnQuantity, this.ColumnNote, this.ColumnDate, this.ColumnFflNumber, this.ColumnSupplier, this.ColumnStatus, this.ColumnCount, this.ColumnPrice, this.ColumnLicense, this.ColumnRegister, this.ColumnTransfer, this.ColumnOwner, this.ColumnId });
            // stateComboBox
            this.stateComboBox.Name = "stateComboBox";
            // stateLabel
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Text = "State";
            // nameTextBox
            this.nameTextBox.Name = "nameTextBox";
            // addressTextBox
            this.addressTextBox.Name = "addressTextBox";
            // zipTextBox
            this.zipTextBox.Name = "zipTextBox";
            // nameLabel
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            // addressLabel
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Text = "Address";
            // licenseLabel
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Text = "License";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Text = "Serial";
            // manufacturerLabel
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Text = "Manufacturer";
            // cityComboBox
            this.cityComboBox.Name = "cityComboBox";
            // comboCountry
            this.comboCountry.Name = "comboCountry";
            // comboFirearms
            this.comboFirearms.Name = "comboFirearms";
            // typePanel
            this.typePanel.Name = "typePanel";
            // fflLabel
            this.fflLabel.Name = "fflLabel";
            this.fflLabel.Text = "Ffl";
            // fflNumberBox
            this.fflNumberBox.Name = "fflNumberBox";
            // dateBox
            this.dateBox.Name = "dateBox";
            // dateCaption
            this.dateCaption.Name = "dateCaption";
            this.dateCaption.Text = "Date";
            // fflCaption
            this.fflCaption.Name = "fflCaption";
            this.fflCaption.Text = "Ffl";
            // textBoxFFLValidator
            this.textBoxFFLValidator.Name = "textBoxFFLValidator";
            // loadingSpinner
            this.loadingSpinner.Name = "loadingSpinner";
            // dateAcquire
            this.dateAcquire.Name = "dateAcquire";
            // dateDisposed
            this.dateDisposed.Name = "dateDisposed";
            // secondDateLabel
            this.secondDateLabel.Name = "secondDateLabel";
            this.secondDateLabel.Text = "Second Date";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // contentPanel
            this.contentPanel.Name = "contentPanel";
            // detailsLabel
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Text = "Details";
            // panelDetails
            this.panelDetails.Name = "panelDetails";
            // serialNumberValidator
            this.serialNumberValidator.Name = "serialNumberValidator";
            // firstFirearmBox
            this.firstFirearmBox.Name = "firstFirearmBox";
            // fifthFirearmBox
            this.fifthFirearmBox.Name = "fifthFirearmBox";
            // modelCombo
            this.modelCombo.Name = "modelCombo";
            // calibreCombo
            this.calibreCombo.Name = "calibreCombo";
            // fifthFirearmCombo
            this.fifthFirearmCombo.Name = "fifthFirearmCombo";
            // barrelCombo
            this.barrelCombo.Name = "barrelCombo";
            // finishCombo
            this.finishCombo.Name = "finishCombo";
            // assembliesGrid
            this.assembliesGrid.Name = "assembliesGrid";
            // gridPanel
            this.gridPanel.Name = "gridPanel";
            // firstExpandable
            this.firstExpandable.Name = "firstExpandable";
            this.firstExpandable.Text = "First Expandable";
            // expandableDetails
            this.expandableDetails.Name = "expandableDetails";
            this.expandableDetails.Text = "Expandable Details";
            // tooltip
            // firstGroup
            this.firstGroup.Name = "firstGroup";
            this.firstGroup.Text = "First";
            // firstButton
            this.firstButton.Name = "firstButton";
            this.firstButton.Text = "Acquire";
            // secondButton
            this.secondButton.Name = "secondButton";
            this.secondButton.Text = "Reset";
            // thirdButton
            this.thirdButton.Name = "thirdButton";
            this.thirdButton.Text = "Close";
            // footerPanel
            this.footerPanel.Name = "footerPanel";
            // autoRenewSwitch
            this.autoRenewSwitch.Name = "autoRenewSwitch";
            this.autoRenewSwitch.Text = "Auto Renew Switch";
            // switchLabel
            this.switchLabel.Name = "switchLabel";
            this.switchLabel.Text = "Switch";
            // switchHintLabel
            this.switchHintLabel.Name = "switchHintLabel";
            this.switchHintLabel.Text = "Switch Hint";
            // quantityInput
            this.quantityInput.Name = "quantityInput";
            // firearmsPanel
            this.firearmsPanel.Name = "firearmsPanel";
            this.firearmsPanel.Text = "Firearms";
            // acquiredSummaryBox
            this.acquiredSummaryBox.Name = "acquiredSummaryBox";
            // manufacturerBox
            this.manufacturerBox.Name = "manufacturerBox";
            // noteLabel
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Text = "Note";
            // manufacturerCaption
            this.manufacturerCaption.Name = "manufacturerCaption";
            this.manufacturerCaption.Text = "Manufacturer";
            // noteTextBox
            this.noteTextBox.Name = "noteTextBox";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // modelBox
            this.modelBox.Name = "modelBox";
            // modelLabel
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Text = "Model";
            // rowMenu
            this.rowMenu.Name = "rowMenu";
            // deleteMenuItem
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Delete";
            // copyMenuItem
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Copy";
            // buttonAddFirearm
            this.buttonAddFirearm.Name = "buttonAddFirearm";
            this.buttonAddFirearm.Text = "Add Firearm";
            // countLabel
            this.countLabel.Name = "countLabel";
            this.countLabel.Text = "Count";
            // validationHighlighter
            // ColumnSerialNumber
            this.ColumnSerialNumber.Name = "ColumnSerialNumber";
            this.ColumnSerialNumber.HeaderText = "Umn Serial Number";
            // ColumnManufacturer
            this.ColumnManufacturer.Name = "ColumnManufacturer";
            this.ColumnManufacturer.HeaderText = "Umn Manufacturer";
            // ColumnModel
            this.ColumnModel.Name = "ColumnModel";
            this.ColumnModel.HeaderText = "Umn Model";
            // ColumnCaliber
            this.ColumnCaliber.Name = "ColumnCaliber";
            this.ColumnCaliber.HeaderText = "Umn Caliber";
            // ColumnType
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.HeaderText = "Umn Type";
            // ColumnAction
            this.ColumnAction.Name = "ColumnAction";
            this.ColumnAction.HeaderText = "Umn Action";
            // ColumnBarrel
            this.ColumnBarrel.Name = "ColumnBarrel";
            this.ColumnBarrel.HeaderText = "Umn Barrel";
            // ColumnQuantity
            this.ColumnQuantity.Name = "ColumnQuantity";
            this.ColumnQuantity.HeaderText = "Umn Quantity";
            // ColumnNote
            this.ColumnNote.Name = "ColumnNote";
            this.ColumnNote.HeaderText = "Umn Note";
            // ColumnDate
            this.ColumnDate.Name = "ColumnDate";
            this.ColumnDate.HeaderText = "Umn Date";
            // ColumnFflNumber
            this.ColumnFflNumber.Name = "ColumnFflNumber";
            this.ColumnFflNumber.HeaderText = "Umn Ffl Number";
            // ColumnSupplier
            this.ColumnSupplier.Name = "ColumnSupplier";
            this.ColumnSupplier.HeaderText = "Umn Supplier";
            // ColumnStatus
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.HeaderText = "Umn Status";
            // ColumnCount
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.HeaderText = "Umn Count";
            // ColumnPrice
            this.ColumnPrice.Name = "ColumnPrice";
            this.ColumnPrice.HeaderText = "Umn Price";
            // ColumnLicense
            this.ColumnLicense.Name = "ColumnLicense";
            this.ColumnLicense.HeaderText = "Umn License";
            // ColumnRegister
            this.ColumnRegister.Name = "ColumnRegister";
            this.ColumnRegister.HeaderText = "Umn Register";
            // ColumnTransfer
            this.ColumnTransfer.Name = "ColumnTransfer";
            this.ColumnTransfer.HeaderText = "Umn Transfer";
            // ColumnOwner
            this.ColumnOwner.Name = "ColumnOwner";
            this.ColumnOwner.HeaderText = "Umn Owner";
            // ColumnId
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.HeaderText = "Umn Id";
            // eighthFirearmBox
            this.eighthFirearmBox.Name = "eighthFirearmBox";
            this.stateComboBox.Location = new global::System.Drawing.Point(12, 12);
            this.stateComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.stateLabel.Location = new global::System.Drawing.Point(218, 12);
            this.stateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.nameTextBox.Location = new global::System.Drawing.Point(384, 12);
            this.nameTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.addressTextBox.Location = new global::System.Drawing.Point(590, 12);
            this.addressTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.zipTextBox.Location = new global::System.Drawing.Point(12, 41);
            this.zipTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameLabel.Location = new global::System.Drawing.Point(218, 41);
            this.nameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.addressLabel.Location = new global::System.Drawing.Point(384, 41);
            this.addressLabel.Size = new global::System.Drawing.Size(160, 23);
            this.licenseLabel.Location = new global::System.Drawing.Point(550, 41);
            this.licenseLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateLabel.Location = new global::System.Drawing.Point(12, 70);
            this.dateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.serialLabel.Location = new global::System.Drawing.Point(178, 70);
            this.serialLabel.Size = new global::System.Drawing.Size(160, 23);
            this.manufacturerLabel.Location = new global::System.Drawing.Point(344, 70);
            this.manufacturerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.cityComboBox.Location = new global::System.Drawing.Point(510, 70);
            this.cityComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.comboCountry.Location = new global::System.Drawing.Point(12, 99);
            this.comboCountry.Size = new global::System.Drawing.Size(200, 23);
            this.comboFirearms.Location = new global::System.Drawing.Point(218, 99);
            this.comboFirearms.Size = new global::System.Drawing.Size(200, 23);
            this.typePanel.Location = new global::System.Drawing.Point(424, 99);
            this.typePanel.Size = new global::System.Drawing.Size(380, 60);
            this.fflLabel.Location = new global::System.Drawing.Point(12, 165);
            this.fflLabel.Size = new global::System.Drawing.Size(160, 23);
            this.fflNumberBox.Location = new global::System.Drawing.Point(178, 165);
            this.fflNumberBox.Size = new global::System.Drawing.Size(200, 23);
            this.dateBox.Location = new global::System.Drawing.Point(384, 165);
            this.dateBox.Size = new global::System.Drawing.Size(200, 23);
            this.dateCaption.Location = new global::System.Drawing.Point(590, 165);
            this.dateCaption.Size = new global::System.Drawing.Size(160, 23);
            this.fflCaption.Location = new global::System.Drawing.Point(12, 194);
            this.fflCaption.Size = new global::System.Drawing.Size(160, 23);
            this.textBoxFFLValidator.Location = new global::System.Drawing.Point(178, 194);
            this.textBoxFFLValidator.Size = new global::System.Drawing.Size(200, 23);
            this.loadingSpinner.Location = new global::System.Drawing.Point(384, 194);
            this.loadingSpinner.Size = new global::System.Drawing.Size(40, 40);
            this.dateAcquire.Location = new global::System.Drawing.Point(430, 194);
            this.dateAcquire.Size = new global::System.Drawing.Size(200, 23);
            this.dateDisposed.Location = new global::System.Drawing.Point(12, 240);
            this.dateDisposed.Size = new global::System.Drawing.Size(200, 23);
            this.secondDateLabel.Location = new global::System.Drawing.Point(218, 240);
            this.secondDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.statusLabel.Location = new global::System.Drawing.Point(384, 240);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.contentPanel.Location = new global::System.Drawing.Point(12, 269);
            this.contentPanel.Size = new global::System.Drawing.Size(380, 60);
            this.detailsLabel.Location = new global::System.Drawing.Point(398, 269);
            this.detailsLabel.Size = new global::System.Drawing.Size(160, 23);
            this.panelDetails.Location = new global::System.Drawing.Point(12, 335);
            this.panelDetails.Size = new global::System.Drawing.Size(380, 60);
            this.serialNumberValidator.Location = new global::System.Drawing.Point(398, 335);
            this.serialNumberValidator.Size = new global::System.Drawing.Size(200, 23);
            this.firstFirearmBox.Location = new global::System.Drawing.Point(604, 335);
            this.firstFirearmBox.Size = new global::System.Drawing.Size(200, 23);
            this.fifthFirearmBox.Location = new global::System.Drawing.Point(12, 401);
            this.fifthFirearmBox.Size = new global::System.Drawing.Size(200, 23);
            this.modelCombo.Location = new global::System.Drawing.Point(218, 401);
            this.modelCombo.Size = new global::System.Drawing.Size(200, 23);
            this.calibreCombo.Location = new global::System.Drawing.Point(424, 401);
            this.calibreCombo.Size = new global::System.Drawing.Size(200, 23);
            this.fifthFirearmCombo.Location = new global::System.Drawing.Point(12, 430);
            this.fifthFirearmCombo.Size = new global::System.Drawing.Size(200, 23);
            this.barrelCombo.Location = new global::System.Drawing.Point(218, 430);
            this.barrelCombo.Size = new global::System.Drawing.Size(200, 23);
            this.finishCombo.Location = new global::System.Drawing.Point(424, 430);
            this.finishCombo.Size = new global::System.Drawing.Size(200, 23);
            this.assembliesGrid.Location = new global::System.Drawing.Point(12, 459);
            this.assembliesGrid.Size = new global::System.Drawing.Size(796, 220);
            this.gridPanel.Location = new global::System.Drawing.Point(12, 685);
            this.gridPanel.Size = new global::System.Drawing.Size(380, 60);
            this.firstExpandable.Location = new global::System.Drawing.Point(398, 685);
            this.firstExpandable.Size = new global::System.Drawing.Size(380, 60);
            this.expandableDetails.Location = new global::System.Drawing.Point(12, 751);
            this.expandableDetails.Size = new global::System.Drawing.Size(380, 60);
            this.firstGroup.Location = new global::System.Drawing.Point(398, 751);
            this.firstGroup.Size = new global::System.Drawing.Size(380, 60);
            this.firstButton.Location = new global::System.Drawing.Point(12, 817);
            this.firstButton.Size = new global::System.Drawing.Size(110, 28);
            this.secondButton.Location = new global::System.Drawing.Point(128, 817);
            this.secondButton.Size = new global::System.Drawing.Size(110, 28);
            this.thirdButton.Location = new global::System.Drawing.Point(244, 817);
            this.thirdButton.Size = new global::System.Drawing.Size(110, 28);
            this.footerPanel.Location = new global::System.Drawing.Point(360, 817);
            this.footerPanel.Size = new global::System.Drawing.Size(380, 60);
            this.autoRenewSwitch.Location = new global::System.Drawing.Point(12, 883);
            this.autoRenewSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.switchLabel.Location = new global::System.Drawing.Point(128, 883);
            this.switchLabel.Size = new global::System.Drawing.Size(160, 23);
            this.switchHintLabel.Location = new global::System.Drawing.Point(294, 883);
            this.switchHintLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityInput.Location = new global::System.Drawing.Point(12, 917);
            this.quantityInput.Size = new global::System.Drawing.Size(380, 60);
            this.firearmsPanel.Location = new global::System.Drawing.Point(398, 917);
            this.firearmsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.acquiredSummaryBox.Location = new global::System.Drawing.Point(12, 983);
            this.acquiredSummaryBox.Size = new global::System.Drawing.Size(200, 23);
            this.manufacturerBox.Location = new global::System.Drawing.Point(218, 983);
            this.manufacturerBox.Size = new global::System.Drawing.Size(200, 23);
            this.noteLabel.Location = new global::System.Drawing.Point(424, 983);
            this.noteLabel.Size = new global::System.Drawing.Size(160, 23);
            this.manufacturerCaption.Location = new global::System.Drawing.Point(590, 983);
            this.manufacturerCaption.Size = new global::System.Drawing.Size(160, 23);
            this.noteTextBox.Location = new global::System.Drawing.Point(12, 1012);
            this.noteTextBox.Size = new global::System.Drawing.Size(200, 60);
            this.quantityLabel.Location = new global::System.Drawing.Point(218, 1012);
            this.quantityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.modelBox.Location = new global::System.Drawing.Point(384, 1012);
            this.modelBox.Size = new global::System.Drawing.Size(200, 23);
            this.modelLabel.Location = new global::System.Drawing.Point(590, 1012);
            this.modelLabel.Size = new global::System.Drawing.Size(160, 23);
            this.buttonAddFirearm.Location = new global::System.Drawing.Point(12, 1078);
            this.buttonAddFirearm.Size = new global::System.Drawing.Size(110, 28);
            this.countLabel.Location = new global::System.Drawing.Point(128, 1078);
            this.countLabel.Size = new global::System.Drawing.Size(160, 23);
            this.eighthFirearmBox.Location = new global::System.Drawing.Point(294, 1078);
            this.eighthFirearmBox.Size = new global::System.Drawing.Size(200, 23);
            // The add button (enabled once the four lists ValidateAndAlert requires are filled; Enter's target) adds the firearms;
            // Acquire saves the held entries once; Reset, which adding enables and acquiring disables, asks and starts over.
            this.buttonAddFirearm.Click += new global::System.EventHandler(this.HandleAcquireClick);
            this.firstButton.Click += new global::System.EventHandler(this.OnAcquireClick);
            this.secondButton.Click += new global::System.EventHandler(this.ConfirmAndResetForm);
            this.thirdButton.Click += new global::System.EventHandler(this.ConfirmAndCloseForm);
            this.buttonAddFirearm.EnabledChanged += new global::System.EventHandler(this.AddFirearmButton_Click);
            this.firstFirearmBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.fifthFirearmBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.modelCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.calibreCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.fifthFirearmCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.barrelCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.finishCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.eighthFirearmBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            this.serialNumberValidator.TextChanged += new global::System.EventHandler(this.SyncFirearmSelectorStates);
            this.modelCombo.TextChanged += new global::System.EventHandler(this.UpdateFirearmSelectors);
            this.finishCombo.TextChanged += new global::System.EventHandler(this.UpdateFirearmSelectors);
            this.barrelCombo.TextChanged += new global::System.EventHandler(this.UpdateFirearmSelectors);
            this.firstFirearmBox.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.fifthFirearmBox.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.modelCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.calibreCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.fifthFirearmCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.barrelCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.finishCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.eighthFirearmBox.SelectedIndexChanged += new global::System.EventHandler(this.HandleFirearmChanged);
            this.comboFirearms.SelectedIndexChanged += new global::System.EventHandler(this.ApplyAcquireTypeToPickers);
            this.comboFirearms.SelectionChangeCommitted += new global::System.EventHandler(this.ClearFirearmCombos);
            this.Load += new global::System.EventHandler(this.HookFflSelection);
            this.quantityInput.ValueChanged += new global::System.EventHandler(this.SaveQuantity);
            this.autoRenewSwitch.ValueChanged += new global::System.EventHandler(this.SaveAutoRenew);
            this.dateAcquire.ValueChanged += new global::System.EventHandler(this.OnExpiryCheck);
            this.dateAcquire.ValueChanged += new global::System.EventHandler(this.ShowAcquireAlert);
            this.zipTextBox.TextChanged += new global::System.EventHandler(this.OnSourceTextChanged);
            this.serialNumberValidator.Validated += new global::System.EventHandler(this.OnSerialNumberValidated);
            this.serialNumberValidator.Validated += new global::System.EventHandler(this.OnSerialNumberValidated2);
            this.serialNumberValidator.ButtonCustomClick += new global::System.EventHandler(this.AddSequentialButton_Click);
            // The source list: its choice is copied to the manufacturer box and written to the record; an edit of the licence
            // resets its check, and the model and manufacturer boxes go back to their defaults.
            this.comboCountry.SelectedIndexChanged += new global::System.EventHandler(this.RefreshResults);
            this.textBoxFFLValidator.TextChanged += new global::System.EventHandler(this.OnValidatorReset);
            this.assembliesGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnFirearmsGridMouseDown);
            this.textBoxFFLValidator.FFLValidated += new global::TelvoLio.AssemblyAcquire.TextBoxFFLValidator.OnFFLValidatedHandler(this.RefreshFromValidator);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.ConfirmAndDeleteFirearm);
            this.copyMenuItem.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnReportMouseDown);
            // Not wired: HandleResetClick; it runs InitializeAcquireData, the job the menu's Copy item already runs (OnReportMouseDown).
            // Not wired: OnTooltipClosed; nothing gives any control of this window a tooltip, so the tooltip never shows or closes.
            // Not wired: OnSerialNumberChanged; on the serial box's TextChanged it empties the list AddSequentialButton_Click just loaded.
            // Not wired: OnVendorChanged; it sets isLoaded, so on a supplier or licence change OnFirearmSelectionChanged skips a choice.
            // Not wired: OnFieldLeave; it clears the supplier choice with OnFirearmSelectionChanged attached, which reads row -1 and throws.
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new global::System.EventHandler(this.HandleLoad);
            this.Load += new global::System.EventHandler(this.OnLoadInitialize);
            this.assembliesGrid.ContextMenuStrip = this.rowMenu;
            this.Controls.Add(this.stateComboBox);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.zipTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.manufacturerLabel);
            this.Controls.Add(this.cityComboBox);
            this.Controls.Add(this.comboCountry);
            this.Controls.Add(this.comboFirearms);
            this.Controls.Add(this.typePanel);
            this.Controls.Add(this.fflLabel);
            this.Controls.Add(this.fflNumberBox);
            this.Controls.Add(this.dateBox);
            this.Controls.Add(this.dateCaption);
            this.Controls.Add(this.fflCaption);
            this.Controls.Add(this.textBoxFFLValidator);
            this.Controls.Add(this.loadingSpinner);
            this.Controls.Add(this.dateAcquire);
            this.Controls.Add(this.dateDisposed);
            this.Controls.Add(this.secondDateLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.panelDetails);
            this.Controls.Add(this.serialNumberValidator);
            this.Controls.Add(this.firstFirearmBox);
            this.Controls.Add(this.fifthFirearmBox);
            this.Controls.Add(this.modelCombo);
            this.Controls.Add(this.calibreCombo);
            this.Controls.Add(this.fifthFirearmCombo);
            this.Controls.Add(this.barrelCombo);
            this.Controls.Add(this.finishCombo);
            this.Controls.Add(this.assembliesGrid);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.firstExpandable);
            this.Controls.Add(this.expandableDetails);
            this.Controls.Add(this.firstGroup);
            this.Controls.Add(this.firstButton);
            this.Controls.Add(this.secondButton);
            this.Controls.Add(this.thirdButton);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.autoRenewSwitch);
            this.Controls.Add(this.switchLabel);
            this.Controls.Add(this.switchHintLabel);
            this.Controls.Add(this.quantityInput);
            this.Controls.Add(this.firearmsPanel);
            this.Controls.Add(this.acquiredSummaryBox);
            this.Controls.Add(this.manufacturerBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.manufacturerCaption);
            this.Controls.Add(this.noteTextBox);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.modelBox);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.buttonAddFirearm);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.eighthFirearmBox);
            // AcquireUC
            this.AutoScroll = true;
            this.Name = "AcquireUC";
            this.Size = new global::System.Drawing.Size(820, 700);
            this.ResumeLayout(false);
        }
    }
}

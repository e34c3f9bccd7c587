using DevComponents.DotNetBar;
using TelvoLio.Controls;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors;

namespace TelvoLio.Acquire
{
    partial class AcquireManUC
    {
        /// <summary>
        /// Creates the window's controls (the fields the class declares), lays them out plainly and wires
        /// the handlers whose control the class names.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericFirearms;
        private System.Windows.Forms.CheckBox chkInactiveJobs;
        private System.Windows.Forms.DataGridView dgvJobs;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip(this.components);
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.rowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.caliberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barrelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.finishColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.magazineColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ownerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.balanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exemptColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotColumnTwo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acquireGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.manualPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new DevComponents.DotNetBar.PanelEx();
            this.detailsPanel = new System.Windows.Forms.Panel();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.detailsExpandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.detailsExpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.actionsGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.switchPanel = new System.Windows.Forms.Panel();
            this.actionGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.categoryPanel = new System.Windows.Forms.Panel();
            this.panelSecondary = new System.Windows.Forms.Panel();
            this.serialNumberValidator = new TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.categoryCombo2 = new TelvoLio.Controls.ComboBoxBase();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.dateLabel = new DevComponents.DotNetBar.LabelX();
            this.nameTextBox = new TelvoLio.Controls.TextBoxBase();
            this.addressTextBox2 = new TelvoLio.Controls.TextBoxBase();
            this.phoneTextBox = new TelvoLio.Controls.TextBoxBase();
            this.nameLabel = new DevComponents.DotNetBar.LabelX();
            this.addressLabel = new DevComponents.DotNetBar.LabelX();
            this.phoneLabel = new DevComponents.DotNetBar.LabelX();
            this.quantityLabel = new DevComponents.DotNetBar.LabelX();
            this.priceLabel = new DevComponents.DotNetBar.LabelX();
            this.notesLabel = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCurrent = new TelvoLio.Controls.ComboBoxBase();
            this.comboBoxSource = new TelvoLio.Controls.ComboBoxBase();
            this.firearmCombo2 = new ComboBoxFirearms();
            this.serialLabel = new DevComponents.DotNetBar.LabelX();
            this.licenseNumberBox = new TelvoLio.Controls.TextBoxBase();
            this.issueDateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.supplierLabel = new DevComponents.DotNetBar.LabelX();
            this.invoiceLabel = new DevComponents.DotNetBar.LabelX();
            this.fflNumberBox = new TelvoLio.Controls.TextBoxFFLValidator();
            this.supplierNameLabel = new DevComponents.DotNetBar.LabelX();
            this.licenseLabel = new DevComponents.DotNetBar.LabelX();
            this.contactLabel = new DevComponents.DotNetBar.LabelX();
            this.emailLabel = new DevComponents.DotNetBar.LabelX();
            this.buyerNameTextBox = new TelvoLio.Controls.TextBoxBase();
            this.addressTextBox = new TelvoLio.Controls.TextBoxBase();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.dealerNameTextBox = new TelvoLio.Controls.TextBoxBase();
            this.actionComboBox = new TelvoLio.Controls.ComboBoxBase();
            this.progressSpinner = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dateAcquire = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.expiryDateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateReceivedLabel = new DevComponents.DotNetBar.LabelX();
            this.totalLabel = new DevComponents.DotNetBar.LabelX();
            this.summaryLabel = new DevComponents.DotNetBar.LabelX();
            this.makeCombo = new ComboBoxFirearms();
            this.caliberCombo = new ComboBoxFirearms();
            this.calibreCombo = new ComboBoxFirearms();
            this.actionCombo = new ComboBoxFirearms();
            this.categoryCombo = new ComboBoxFirearms();
            this.actionComboBox3 = new ComboBoxFirearms();
            this.caliberComboBox = new ComboBoxFirearms();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.buttonGenerateBill = new DevComponents.DotNetBar.ButtonX();
            this.printButton = new DevComponents.DotNetBar.ButtonX();
            this.autoNumberSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.quantityCaption = new DevComponents.DotNetBar.LabelX();
            this.priceCaption = new DevComponents.DotNetBar.LabelX();
            this.quantityInput = new System.Windows.Forms.NumericUpDown();
            this.statusTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.referenceLabel = new DevComponents.DotNetBar.LabelX();
            this.descriptionLabel = new DevComponents.DotNetBar.LabelX();
            this.descriptionTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelAmount = new DevComponents.DotNetBar.LabelX();
            this.textBoxStatus = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.unitLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonAddFirearm = new DevComponents.DotNetBar.ButtonX();
            this.activeSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.activeLabel = new DevComponents.DotNetBar.LabelX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.barcodeTextBox = new TelvoLio.Controls.TextBoxBase();
            this.checkBoxConfirm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonViewBills = new DevComponents.DotNetBar.ButtonX();
            this.numericFirearms = new System.Windows.Forms.NumericUpDown();
            this.chkInactiveJobs = new System.Windows.Forms.CheckBox();
            this.dgvJobs = new System.Windows.Forms.DataGridView();
            this.exemptSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.exemptLabel = new DevComponents.DotNetBar.LabelX();
            this.firearmCombo = new ComboBoxFirearms();
            this.totalQuantityLabel = new DevComponents.DotNetBar.LabelX();
            this.totalValueLabel = new DevComponents.DotNetBar.LabelX();
            this.averageLabel = new DevComponents.DotNetBar.LabelX();
            this.minimumLabel = new DevComponents.DotNetBar.LabelX();
            this.maximumLabel = new DevComponents.DotNetBar.LabelX();
            this.balanceLabel = new DevComponents.DotNetBar.LabelX();
            this.manufacturerBox = new TelvoLio.Controls.TextBoxBase();
            this.modelBox = new TelvoLio.Controls.TextBoxBase();
            this.caliberBox = new TelvoLio.Controls.TextBoxBase();
            this.sellerStateBox = new TelvoLio.Controls.TextBoxBase();
            this.discountTextBox = new TelvoLio.Controls.TextBoxBase();
            this.actionComboBox2 = new ComboBoxFirearms();
            this.memoTextBox = new TelvoLio.Controls.TextBoxBase();
            this.memoLabel = new DevComponents.DotNetBar.LabelX();
            this.comboSeventhFirearm = new ComboBoxFirearms();
            this.categoryLabel = new DevComponents.DotNetBar.LabelX();
            this.locationLabel = new DevComponents.DotNetBar.LabelX();
            this.ownerLabel = new DevComponents.DotNetBar.LabelX();
            this.acquisitionDateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.locationTextBox = new TelvoLio.Controls.TextBoxBase();
            this.comboEighthFirearm = new ComboBoxFirearms();
            this.SuspendLayout();
            // serialNumberValidator
            this.serialNumberValidator.Name = "serialNumberValidator";
            this.serialNumberValidator.Location = new System.Drawing.Point(10, 10);
            this.serialNumberValidator.Size = new System.Drawing.Size(210, 23);
            this.serialNumberValidator.TabIndex = 0;
            // categoryCombo2
            this.categoryCombo2.Name = "categoryCombo2";
            this.categoryCombo2.Location = new System.Drawing.Point(230, 10);
            this.categoryCombo2.Size = new System.Drawing.Size(210, 23);
            this.categoryCombo2.TabIndex = 1;
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Location = new System.Drawing.Point(450, 10);
            this.saveButton.Size = new System.Drawing.Size(210, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Location = new System.Drawing.Point(670, 10);
            this.dateLabel.Size = new System.Drawing.Size(210, 23);
            this.dateLabel.TabIndex = 3;
            this.dateLabel.Text = "";
            // nameTextBox
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Location = new System.Drawing.Point(10, 40);
            this.nameTextBox.Size = new System.Drawing.Size(210, 23);
            this.nameTextBox.TabIndex = 4;
            // addressTextBox2
            this.addressTextBox2.Name = "addressTextBox2";
            this.addressTextBox2.Location = new System.Drawing.Point(230, 40);
            this.addressTextBox2.Size = new System.Drawing.Size(210, 23);
            this.addressTextBox2.TabIndex = 5;
            // phoneTextBox
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Location = new System.Drawing.Point(450, 40);
            this.phoneTextBox.Size = new System.Drawing.Size(210, 23);
            this.phoneTextBox.TabIndex = 6;
            // nameLabel
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Location = new System.Drawing.Point(670, 40);
            this.nameLabel.Size = new System.Drawing.Size(210, 23);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "";
            // addressLabel
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Location = new System.Drawing.Point(10, 70);
            this.addressLabel.Size = new System.Drawing.Size(210, 23);
            this.addressLabel.TabIndex = 8;
            this.addressLabel.Text = "";
            // phoneLabel
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Location = new System.Drawing.Point(230, 70);
            this.phoneLabel.Size = new System.Drawing.Size(210, 23);
            this.phoneLabel.TabIndex = 9;
            this.phoneLabel.Text = "";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Location = new System.Drawing.Point(450, 70);
            this.quantityLabel.Size = new System.Drawing.Size(210, 23);
            this.quantityLabel.TabIndex = 10;
            this.quantityLabel.Text = "";
            // priceLabel
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Location = new System.Drawing.Point(670, 70);
            this.priceLabel.Size = new System.Drawing.Size(210, 23);
            this.priceLabel.TabIndex = 11;
            this.priceLabel.Text = "";
            // notesLabel
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Location = new System.Drawing.Point(10, 100);
            this.notesLabel.Size = new System.Drawing.Size(210, 23);
            this.notesLabel.TabIndex = 12;
            this.notesLabel.Text = "";
            // comboBoxCurrent
            this.comboBoxCurrent.Name = "comboBoxCurrent";
            this.comboBoxCurrent.Location = new System.Drawing.Point(230, 100);
            this.comboBoxCurrent.Size = new System.Drawing.Size(210, 23);
            this.comboBoxCurrent.TabIndex = 13;
            // comboBoxSource
            this.comboBoxSource.Name = "comboBoxSource";
            this.comboBoxSource.Location = new System.Drawing.Point(450, 100);
            this.comboBoxSource.Size = new System.Drawing.Size(210, 23);
            this.comboBoxSource.TabIndex = 14;
            // firearmCombo2
            this.firearmCombo2.Name = "firearmCombo2";
            this.firearmCombo2.Location = new System.Drawing.Point(670, 100);
            this.firearmCombo2.Size = new System.Drawing.Size(210, 23);
            this.firearmCombo2.TabIndex = 15;
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Location = new System.Drawing.Point(10, 130);
            this.serialLabel.Size = new System.Drawing.Size(210, 23);
            this.serialLabel.TabIndex = 16;
            this.serialLabel.Text = "";
            // licenseNumberBox
            this.licenseNumberBox.Name = "licenseNumberBox";
            this.licenseNumberBox.Location = new System.Drawing.Point(230, 130);
            this.licenseNumberBox.Size = new System.Drawing.Size(210, 23);
            this.licenseNumberBox.TabIndex = 17;
            // issueDateInput
            this.issueDateInput.Name = "issueDateInput";
            this.issueDateInput.Location = new System.Drawing.Point(450, 130);
            this.issueDateInput.Size = new System.Drawing.Size(210, 23);
            this.issueDateInput.TabIndex = 18;
            // supplierLabel
            this.supplierLabel.Name = "supplierLabel";
            this.supplierLabel.Location = new System.Drawing.Point(670, 130);
            this.supplierLabel.Size = new System.Drawing.Size(210, 23);
            this.supplierLabel.TabIndex = 19;
            this.supplierLabel.Text = "";
            // invoiceLabel
            this.invoiceLabel.Name = "invoiceLabel";
            this.invoiceLabel.Location = new System.Drawing.Point(10, 160);
            this.invoiceLabel.Size = new System.Drawing.Size(210, 23);
            this.invoiceLabel.TabIndex = 20;
            this.invoiceLabel.Text = "";
            // fflNumberBox
            this.fflNumberBox.Name = "fflNumberBox";
            this.fflNumberBox.Location = new System.Drawing.Point(230, 160);
            this.fflNumberBox.Size = new System.Drawing.Size(210, 23);
            this.fflNumberBox.TabIndex = 21;
            // supplierNameLabel
            this.supplierNameLabel.Name = "supplierNameLabel";
            this.supplierNameLabel.Location = new System.Drawing.Point(450, 160);
            this.supplierNameLabel.Size = new System.Drawing.Size(210, 23);
            this.supplierNameLabel.TabIndex = 22;
            this.supplierNameLabel.Text = "";
            // licenseLabel
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Location = new System.Drawing.Point(670, 160);
            this.licenseLabel.Size = new System.Drawing.Size(210, 23);
            this.licenseLabel.TabIndex = 23;
            this.licenseLabel.Text = "";
            // contactLabel
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Location = new System.Drawing.Point(10, 190);
            this.contactLabel.Size = new System.Drawing.Size(210, 23);
            this.contactLabel.TabIndex = 24;
            this.contactLabel.Text = "";
            // emailLabel
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Location = new System.Drawing.Point(230, 190);
            this.emailLabel.Size = new System.Drawing.Size(210, 23);
            this.emailLabel.TabIndex = 25;
            this.emailLabel.Text = "";
            // buyerNameTextBox
            this.buyerNameTextBox.Name = "buyerNameTextBox";
            this.buyerNameTextBox.Location = new System.Drawing.Point(450, 190);
            this.buyerNameTextBox.Size = new System.Drawing.Size(210, 23);
            this.buyerNameTextBox.TabIndex = 26;
            // addressTextBox
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Location = new System.Drawing.Point(670, 190);
            this.addressTextBox.Size = new System.Drawing.Size(210, 23);
            this.addressTextBox.TabIndex = 27;
            // countLabel
            this.countLabel.Name = "countLabel";
            this.countLabel.Location = new System.Drawing.Point(10, 220);
            this.countLabel.Size = new System.Drawing.Size(210, 23);
            this.countLabel.TabIndex = 28;
            this.countLabel.Text = "";
            // dealerNameTextBox
            this.dealerNameTextBox.Name = "dealerNameTextBox";
            this.dealerNameTextBox.Location = new System.Drawing.Point(230, 220);
            this.dealerNameTextBox.Size = new System.Drawing.Size(210, 23);
            this.dealerNameTextBox.TabIndex = 29;
            // actionComboBox
            this.actionComboBox.Name = "actionComboBox";
            this.actionComboBox.Location = new System.Drawing.Point(450, 220);
            this.actionComboBox.Size = new System.Drawing.Size(210, 23);
            this.actionComboBox.TabIndex = 30;
            // progressSpinner
            this.progressSpinner.Name = "progressSpinner";
            this.progressSpinner.Location = new System.Drawing.Point(670, 220);
            this.progressSpinner.Size = new System.Drawing.Size(210, 23);
            this.progressSpinner.TabIndex = 31;
            // dateAcquire
            this.dateAcquire.Name = "dateAcquire";
            this.dateAcquire.Location = new System.Drawing.Point(10, 250);
            this.dateAcquire.Size = new System.Drawing.Size(210, 23);
            this.dateAcquire.TabIndex = 32;
            // expiryDateInput
            this.expiryDateInput.Name = "expiryDateInput";
            this.expiryDateInput.Location = new System.Drawing.Point(230, 250);
            this.expiryDateInput.Size = new System.Drawing.Size(210, 23);
            this.expiryDateInput.TabIndex = 33;
            // dateReceivedLabel
            this.dateReceivedLabel.Name = "dateReceivedLabel";
            this.dateReceivedLabel.Location = new System.Drawing.Point(450, 250);
            this.dateReceivedLabel.Size = new System.Drawing.Size(210, 23);
            this.dateReceivedLabel.TabIndex = 34;
            this.dateReceivedLabel.Text = "";
            // totalLabel
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Location = new System.Drawing.Point(670, 250);
            this.totalLabel.Size = new System.Drawing.Size(210, 23);
            this.totalLabel.TabIndex = 35;
            this.totalLabel.Text = "";
            // summaryLabel
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Location = new System.Drawing.Point(10, 280);
            this.summaryLabel.Size = new System.Drawing.Size(210, 23);
            this.summaryLabel.TabIndex = 36;
            this.summaryLabel.Text = "";
            // makeCombo
            this.makeCombo.Name = "comboBoxFirearms1";
            this.makeCombo.Location = new System.Drawing.Point(230, 280);
            this.makeCombo.Size = new System.Drawing.Size(210, 23);
            this.makeCombo.TabIndex = 37;
            // caliberCombo
            this.caliberCombo.Name = "caliberCombo";
            this.caliberCombo.Location = new System.Drawing.Point(450, 280);
            this.caliberCombo.Size = new System.Drawing.Size(210, 23);
            this.caliberCombo.TabIndex = 38;
            // calibreCombo
            this.calibreCombo.Name = "comboBoxFirearms22";
            this.calibreCombo.Location = new System.Drawing.Point(670, 280);
            this.calibreCombo.Size = new System.Drawing.Size(210, 23);
            this.calibreCombo.TabIndex = 39;
            // actionCombo
            this.actionCombo.Name = "actionCombo";
            this.actionCombo.Location = new System.Drawing.Point(10, 310);
            this.actionCombo.Size = new System.Drawing.Size(210, 23);
            this.actionCombo.TabIndex = 40;
            // categoryCombo
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Location = new System.Drawing.Point(230, 310);
            this.categoryCombo.Size = new System.Drawing.Size(210, 23);
            this.categoryCombo.TabIndex = 41;
            // actionComboBox3
            this.actionComboBox3.Name = "actionComboBox3";
            this.actionComboBox3.Location = new System.Drawing.Point(450, 310);
            this.actionComboBox3.Size = new System.Drawing.Size(210, 23);
            this.actionComboBox3.TabIndex = 42;
            // caliberComboBox
            this.caliberComboBox.Name = "comboBoxFirearms3";
            this.caliberComboBox.Location = new System.Drawing.Point(670, 310);
            this.caliberComboBox.Size = new System.Drawing.Size(210, 23);
            this.caliberComboBox.TabIndex = 43;
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Location = new System.Drawing.Point(10, 340);
            this.cancelButton.Size = new System.Drawing.Size(210, 23);
            this.cancelButton.TabIndex = 44;
            this.cancelButton.Text = "";
            // chkInactiveJobs
            this.chkInactiveJobs.Name = "chkInactiveJobs";
            this.chkInactiveJobs.Text = "Inactive jobs";
            this.chkInactiveJobs.Location = new System.Drawing.Point(520, 340);
            this.chkInactiveJobs.Size = new System.Drawing.Size(110, 23);
            // dgvJobs
            this.dgvJobs.Name = "dgvJobs";
            this.dgvJobs.Location = new System.Drawing.Point(640, 340);
            this.dgvJobs.Size = new System.Drawing.Size(240, 60);
            this.dgvJobs.ReadOnly = true;
            // numericFirearms
            this.numericFirearms.Name = "numericFirearms";
            this.numericFirearms.Location = new System.Drawing.Point(450, 340);
            this.numericFirearms.Size = new System.Drawing.Size(60, 23);
            // buttonGenerateBill
            this.buttonGenerateBill.Name = "buttonGenerateBill";
            this.buttonGenerateBill.Location = new System.Drawing.Point(230, 340);
            this.buttonGenerateBill.Size = new System.Drawing.Size(210, 23);
            this.buttonGenerateBill.TabIndex = 45;
            this.buttonGenerateBill.Text = "";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Location = new System.Drawing.Point(450, 340);
            this.printButton.Size = new System.Drawing.Size(210, 23);
            this.printButton.TabIndex = 46;
            this.printButton.Text = "";
            // autoNumberSwitch
            this.autoNumberSwitch.Name = "autoNumberSwitch";
            this.autoNumberSwitch.Location = new System.Drawing.Point(670, 340);
            this.autoNumberSwitch.Size = new System.Drawing.Size(210, 23);
            this.autoNumberSwitch.TabIndex = 47;
            // quantityCaption
            this.quantityCaption.Name = "quantityCaption";
            this.quantityCaption.Location = new System.Drawing.Point(10, 370);
            this.quantityCaption.Size = new System.Drawing.Size(210, 23);
            this.quantityCaption.TabIndex = 48;
            this.quantityCaption.Text = "";
            // priceCaption
            this.priceCaption.Name = "priceCaption";
            this.priceCaption.Location = new System.Drawing.Point(230, 370);
            this.priceCaption.Size = new System.Drawing.Size(210, 23);
            this.priceCaption.TabIndex = 49;
            this.priceCaption.Text = "";
            // quantityInput
            this.quantityInput.Name = "quantityInput";
            this.quantityInput.Location = new System.Drawing.Point(450, 370);
            this.quantityInput.Size = new System.Drawing.Size(210, 23);
            this.quantityInput.TabIndex = 50;
            // statusTextBox
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.Location = new System.Drawing.Point(670, 370);
            this.statusTextBox.Size = new System.Drawing.Size(210, 23);
            this.statusTextBox.TabIndex = 51;
            // textBoxDescription
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Location = new System.Drawing.Point(10, 400);
            this.textBoxDescription.Size = new System.Drawing.Size(210, 23);
            this.textBoxDescription.TabIndex = 52;
            // referenceLabel
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Location = new System.Drawing.Point(230, 400);
            this.referenceLabel.Size = new System.Drawing.Size(210, 23);
            this.referenceLabel.TabIndex = 53;
            this.referenceLabel.Text = "";
            // descriptionLabel
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Location = new System.Drawing.Point(450, 400);
            this.descriptionLabel.Size = new System.Drawing.Size(210, 23);
            this.descriptionLabel.TabIndex = 54;
            this.descriptionLabel.Text = "";
            // descriptionTextBox
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Location = new System.Drawing.Point(670, 400);
            this.descriptionTextBox.Size = new System.Drawing.Size(210, 23);
            this.descriptionTextBox.TabIndex = 55;
            // labelAmount
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Location = new System.Drawing.Point(10, 430);
            this.labelAmount.Size = new System.Drawing.Size(210, 23);
            this.labelAmount.TabIndex = 56;
            this.labelAmount.Text = "";
            // textBoxStatus
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Location = new System.Drawing.Point(230, 430);
            this.textBoxStatus.Size = new System.Drawing.Size(210, 23);
            this.textBoxStatus.TabIndex = 57;
            // unitLabel
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Location = new System.Drawing.Point(450, 430);
            this.unitLabel.Size = new System.Drawing.Size(210, 23);
            this.unitLabel.TabIndex = 58;
            this.unitLabel.Text = "";
            // buttonAddFirearm
            this.buttonAddFirearm.Name = "buttonAddFirearm";
            this.buttonAddFirearm.Location = new System.Drawing.Point(670, 430);
            this.buttonAddFirearm.Size = new System.Drawing.Size(210, 23);
            this.buttonAddFirearm.TabIndex = 59;
            this.buttonAddFirearm.Text = "";
            // activeSwitch
            this.activeSwitch.Name = "activeSwitch";
            this.activeSwitch.Location = new System.Drawing.Point(10, 460);
            this.activeSwitch.Size = new System.Drawing.Size(210, 23);
            this.activeSwitch.TabIndex = 60;
            // activeLabel
            this.activeLabel.Name = "activeLabel";
            this.activeLabel.Location = new System.Drawing.Point(230, 460);
            this.activeLabel.Size = new System.Drawing.Size(210, 23);
            this.activeLabel.TabIndex = 61;
            this.activeLabel.Text = "";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new System.Drawing.Point(450, 460);
            this.statusLabel.Size = new System.Drawing.Size(210, 23);
            this.statusLabel.TabIndex = 62;
            this.statusLabel.Text = "";
            // barcodeTextBox
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.Location = new System.Drawing.Point(670, 460);
            this.barcodeTextBox.Size = new System.Drawing.Size(210, 23);
            this.barcodeTextBox.TabIndex = 63;
            // checkBoxConfirm
            this.checkBoxConfirm.Name = "checkBoxConfirm";
            this.checkBoxConfirm.Location = new System.Drawing.Point(10, 490);
            this.checkBoxConfirm.Size = new System.Drawing.Size(210, 23);
            this.checkBoxConfirm.TabIndex = 64;
            this.checkBoxConfirm.Text = "";
            // buttonViewBills
            this.buttonViewBills.Name = "buttonViewBills";
            this.buttonViewBills.Location = new System.Drawing.Point(230, 490);
            this.buttonViewBills.Size = new System.Drawing.Size(210, 23);
            this.buttonViewBills.TabIndex = 65;
            this.buttonViewBills.Text = "";
            // exemptSwitch
            this.exemptSwitch.Name = "exemptSwitch";
            this.exemptSwitch.Location = new System.Drawing.Point(450, 490);
            this.exemptSwitch.Size = new System.Drawing.Size(210, 23);
            this.exemptSwitch.TabIndex = 66;
            // exemptLabel
            this.exemptLabel.Name = "exemptLabel";
            this.exemptLabel.Location = new System.Drawing.Point(670, 490);
            this.exemptLabel.Size = new System.Drawing.Size(210, 23);
            this.exemptLabel.TabIndex = 67;
            this.exemptLabel.Text = "";
            // firearmCombo
            this.firearmCombo.Name = "firearmCombo";
            this.firearmCombo.Location = new System.Drawing.Point(10, 520);
            this.firearmCombo.Size = new System.Drawing.Size(210, 23);
            this.firearmCombo.TabIndex = 68;
            // totalQuantityLabel
            this.totalQuantityLabel.Name = "totalQuantityLabel";
            this.totalQuantityLabel.Location = new System.Drawing.Point(230, 520);
            this.totalQuantityLabel.Size = new System.Drawing.Size(210, 23);
            this.totalQuantityLabel.TabIndex = 69;
            this.totalQuantityLabel.Text = "";
            // totalValueLabel
            this.totalValueLabel.Name = "totalValueLabel";
            this.totalValueLabel.Location = new System.Drawing.Point(450, 520);
            this.totalValueLabel.Size = new System.Drawing.Size(210, 23);
            this.totalValueLabel.TabIndex = 70;
            this.totalValueLabel.Text = "";
            // averageLabel
            this.averageLabel.Name = "averageLabel";
            this.averageLabel.Location = new System.Drawing.Point(670, 520);
            this.averageLabel.Size = new System.Drawing.Size(210, 23);
            this.averageLabel.TabIndex = 71;
            this.averageLabel.Text = "";
            // minimumLabel
            this.minimumLabel.Name = "minimumLabel";
            this.minimumLabel.Location = new System.Drawing.Point(10, 550);
            this.minimumLabel.Size = new System.Drawing.Size(210, 23);
            this.minimumLabel.TabIndex = 72;
            this.minimumLabel.Text = "";
            // maximumLabel
            this.maximumLabel.Name = "maximumLabel";
            this.maximumLabel.Location = new System.Drawing.Point(230, 550);
            this.maximumLabel.Size = new System.Drawing.Size(210, 23);
            this.maximumLabel.TabIndex = 73;
            this.maximumLabel.Text = "";
            // balanceLabel
            this.balanceLabel.Name = "balanceLabel";
            this.balanceLabel.Location = new System.Drawing.Point(450, 550);
            this.balanceLabel.Size = new System.Drawing.Size(210, 23);
            this.balanceLabel.TabIndex = 74;
            this.balanceLabel.Text = "";
            // manufacturerBox
            this.manufacturerBox.Name = "manufacturerBox";
            this.manufacturerBox.Location = new System.Drawing.Point(670, 550);
            this.manufacturerBox.Size = new System.Drawing.Size(210, 23);
            this.manufacturerBox.TabIndex = 75;
            // modelBox
            this.modelBox.Name = "modelBox";
            this.modelBox.Location = new System.Drawing.Point(10, 580);
            this.modelBox.Size = new System.Drawing.Size(210, 23);
            this.modelBox.TabIndex = 76;
            // caliberBox
            this.caliberBox.Name = "caliberBox";
            this.caliberBox.Location = new System.Drawing.Point(230, 580);
            this.caliberBox.Size = new System.Drawing.Size(210, 23);
            this.caliberBox.TabIndex = 77;
            // sellerStateBox
            this.sellerStateBox.Name = "sellerStateBox";
            this.sellerStateBox.Location = new System.Drawing.Point(450, 580);
            this.sellerStateBox.Size = new System.Drawing.Size(210, 23);
            this.sellerStateBox.TabIndex = 78;
            // discountTextBox
            this.discountTextBox.Name = "discountTextBox";
            this.discountTextBox.Location = new System.Drawing.Point(670, 580);
            this.discountTextBox.Size = new System.Drawing.Size(210, 23);
            this.discountTextBox.TabIndex = 79;
            // actionComboBox2
            this.actionComboBox2.Name = "actionComboBox2";
            this.actionComboBox2.Location = new System.Drawing.Point(10, 610);
            this.actionComboBox2.Size = new System.Drawing.Size(210, 23);
            this.actionComboBox2.TabIndex = 80;
            // memoTextBox
            this.memoTextBox.Name = "memoTextBox";
            this.memoTextBox.Location = new System.Drawing.Point(230, 610);
            this.memoTextBox.Size = new System.Drawing.Size(210, 23);
            this.memoTextBox.TabIndex = 81;
            // memoLabel
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Location = new System.Drawing.Point(450, 610);
            this.memoLabel.Size = new System.Drawing.Size(210, 23);
            this.memoLabel.TabIndex = 82;
            this.memoLabel.Text = "";
            // comboSeventhFirearm
            this.comboSeventhFirearm.Name = "comboSeventhFirearm";
            this.comboSeventhFirearm.Location = new System.Drawing.Point(670, 610);
            this.comboSeventhFirearm.Size = new System.Drawing.Size(210, 23);
            this.comboSeventhFirearm.TabIndex = 83;
            // categoryLabel
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Location = new System.Drawing.Point(10, 640);
            this.categoryLabel.Size = new System.Drawing.Size(210, 23);
            this.categoryLabel.TabIndex = 84;
            this.categoryLabel.Text = "";
            // locationLabel
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Location = new System.Drawing.Point(230, 640);
            this.locationLabel.Size = new System.Drawing.Size(210, 23);
            this.locationLabel.TabIndex = 85;
            this.locationLabel.Text = "";
            // ownerLabel
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Location = new System.Drawing.Point(450, 640);
            this.ownerLabel.Size = new System.Drawing.Size(210, 23);
            this.ownerLabel.TabIndex = 86;
            this.ownerLabel.Text = "";
            // acquisitionDateInput
            this.acquisitionDateInput.Name = "acquisitionDateInput";
            this.acquisitionDateInput.Location = new System.Drawing.Point(670, 640);
            this.acquisitionDateInput.Size = new System.Drawing.Size(210, 23);
            this.acquisitionDateInput.TabIndex = 87;
            // locationTextBox
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Location = new System.Drawing.Point(10, 670);
            this.locationTextBox.Size = new System.Drawing.Size(210, 23);
            this.locationTextBox.TabIndex = 88;
            // comboEighthFirearm
            this.comboEighthFirearm.Name = "comboEighthFirearm";
            this.comboEighthFirearm.Location = new System.Drawing.Point(230, 670);
            this.comboEighthFirearm.Size = new System.Drawing.Size(210, 23);
            this.comboEighthFirearm.TabIndex = 89;
            // acquireGrid
            this.acquireGrid.Name = "acquireGrid";
            this.acquireGrid.Location = new System.Drawing.Point(10, 700);
            this.acquireGrid.Size = new System.Drawing.Size(870, 220);
            this.acquireGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.acquireGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.idColumn, this.dateColumn, this.typeColumn, this.makeColumn, this.modelColumn, this.caliberColumn, this.serialColumn, this.quantityColumn, this.priceColumn, this.supplierColumn, this.invoiceColumn, this.notesColumn, this.statusColumn, this.actionColumn, this.barrelColumn, this.stockColumn, this.finishColumn, this.sightColumn, this.magazineColumn, this.lotColumn, this.ownerColumn, this.licenseColumn, this.contactColumn, this.emailColumn, this.phoneColumn, this.addressColumn, this.taxColumn, this.discountColumn, this.detailColumn, this.balanceColumn, this.memoColumn, this.createdColumn, this.updatedColumn, this.checkedColumn, this.exemptColumn, this.referenceColumn, this.lotColumnTwo, this.barcodeColumn, this.countColumn, this.noteColumn, this.sourceColumn });
            this.acquireGrid.ContextMenuStrip = this.rowContextMenu;
            this.idColumn.Name = "idColumn";
            this.idColumn.HeaderText = "idColumn";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.HeaderText = "dateColumn";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.HeaderText = "typeColumn";
            this.makeColumn.Name = "makeColumn";
            this.makeColumn.HeaderText = "makeColumn";
            this.modelColumn.Name = "modelColumn";
            this.modelColumn.HeaderText = "modelColumn";
            this.caliberColumn.Name = "caliberColumn";
            this.caliberColumn.HeaderText = "caliberColumn";
            this.serialColumn.Name = "serialColumn";
            this.serialColumn.HeaderText = "serialColumn";
            this.quantityColumn.Name = "quantityColumn";
            this.quantityColumn.HeaderText = "quantityColumn";
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.HeaderText = "priceColumn";
            this.supplierColumn.Name = "supplierColumn";
            this.supplierColumn.HeaderText = "supplierColumn";
            this.invoiceColumn.Name = "invoiceColumn";
            this.invoiceColumn.HeaderText = "invoiceColumn";
            this.notesColumn.Name = "notesColumn";
            this.notesColumn.HeaderText = "notesColumn";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.HeaderText = "statusColumn";
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.HeaderText = "actionColumn";
            this.barrelColumn.Name = "barrelColumn";
            this.barrelColumn.HeaderText = "barrelColumn";
            this.stockColumn.Name = "stockColumn";
            this.stockColumn.HeaderText = "stockColumn";
            this.finishColumn.Name = "finishColumn";
            this.finishColumn.HeaderText = "finishColumn";
            this.sightColumn.Name = "sightColumn";
            this.sightColumn.HeaderText = "sightColumn";
            this.magazineColumn.Name = "magazineColumn";
            this.magazineColumn.HeaderText = "magazineColumn";
            this.lotColumn.Name = "lotColumn";
            this.lotColumn.HeaderText = "lotColumn";
            this.ownerColumn.Name = "ownerColumn";
            this.ownerColumn.HeaderText = "ownerColumn";
            this.licenseColumn.Name = "licenseColumn";
            this.licenseColumn.HeaderText = "licenseColumn";
            this.contactColumn.Name = "contactColumn";
            this.contactColumn.HeaderText = "contactColumn";
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.HeaderText = "emailColumn";
            this.phoneColumn.Name = "phoneColumn";
            this.phoneColumn.HeaderText = "phoneColumn";
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.HeaderText = "addressColumn";
            this.taxColumn.Name = "taxColumn";
            this.taxColumn.HeaderText = "taxColumn";
            this.discountColumn.Name = "discountColumn";
            this.discountColumn.HeaderText = "discountColumn";
            this.detailColumn.Name = "detailColumn";
            this.detailColumn.HeaderText = "detailColumn";
            this.balanceColumn.Name = "balanceColumn";
            this.balanceColumn.HeaderText = "balanceColumn";
            this.memoColumn.Name = "memoColumn";
            this.memoColumn.HeaderText = "memoColumn";
            this.createdColumn.Name = "createdColumn";
            this.createdColumn.HeaderText = "createdColumn";
            this.updatedColumn.Name = "updatedColumn";
            this.updatedColumn.HeaderText = "updatedColumn";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.HeaderText = "checkedColumn";
            this.exemptColumn.Name = "exemptColumn";
            this.exemptColumn.HeaderText = "exemptColumn";
            this.referenceColumn.Name = "referenceColumn";
            this.referenceColumn.HeaderText = "referenceColumn";
            this.lotColumnTwo.Name = "lotColumnTwo";
            this.lotColumnTwo.HeaderText = "lotColumnTwo";
            this.barcodeColumn.Name = "barcodeColumn";
            this.barcodeColumn.HeaderText = "barcodeColumn";
            this.countColumn.Name = "countColumn";
            this.countColumn.HeaderText = "countColumn";
            this.noteColumn.Name = "noteColumn";
            this.noteColumn.HeaderText = "noteColumn";
            this.sourceColumn.Name = "sourceColumn";
            this.sourceColumn.HeaderText = "sourceColumn";
            this.contextEditItem.Name = "contextEditItem";
            this.contextDeleteItem.Name = "contextDeleteItem";
            this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.contextEditItem, this.contextDeleteItem });
            this.rowContextMenu.Name = "rowContextMenu";
            // detailPanel
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.Location = new System.Drawing.Point(10, 930);
            this.detailPanel.Size = new System.Drawing.Size(870, 30);
            // manualPanel
            this.manualPanel.Name = "manualPanel";
            this.manualPanel.Location = new System.Drawing.Point(10, 965);
            this.manualPanel.Size = new System.Drawing.Size(870, 30);
            // contentPanel
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Location = new System.Drawing.Point(10, 1000);
            this.contentPanel.Size = new System.Drawing.Size(870, 30);
            // detailsPanel
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Location = new System.Drawing.Point(10, 1035);
            this.detailsPanel.Size = new System.Drawing.Size(870, 30);
            // gridPanel
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Location = new System.Drawing.Point(10, 1070);
            this.gridPanel.Size = new System.Drawing.Size(870, 30);
            // detailsExpandablePanel2
            this.detailsExpandablePanel2.Name = "detailsExpandablePanel2";
            this.detailsExpandablePanel2.Location = new System.Drawing.Point(10, 1105);
            this.detailsExpandablePanel2.Size = new System.Drawing.Size(870, 30);
            // detailsExpandablePanel
            this.detailsExpandablePanel.Name = "detailsExpandablePanel";
            this.detailsExpandablePanel.Location = new System.Drawing.Point(10, 1140);
            this.detailsExpandablePanel.Size = new System.Drawing.Size(870, 30);
            // actionsGroup
            this.actionsGroup.Name = "actionsGroup";
            this.actionsGroup.Location = new System.Drawing.Point(10, 1175);
            this.actionsGroup.Size = new System.Drawing.Size(870, 30);
            // switchPanel
            this.switchPanel.Name = "switchPanel";
            this.switchPanel.Location = new System.Drawing.Point(10, 1210);
            this.switchPanel.Size = new System.Drawing.Size(870, 30);
            // actionGroupPanel
            this.actionGroupPanel.Name = "actionGroupPanel";
            this.actionGroupPanel.Location = new System.Drawing.Point(10, 1245);
            this.actionGroupPanel.Size = new System.Drawing.Size(870, 30);
            // buttonPanel
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Location = new System.Drawing.Point(10, 1280);
            this.buttonPanel.Size = new System.Drawing.Size(870, 30);
            // footerPanel
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Location = new System.Drawing.Point(10, 1315);
            this.footerPanel.Size = new System.Drawing.Size(870, 30);
            // categoryPanel
            this.categoryPanel.Name = "categoryPanel";
            this.categoryPanel.Location = new System.Drawing.Point(10, 1350);
            this.categoryPanel.Size = new System.Drawing.Size(870, 30);
            // panelSecondary
            this.panelSecondary.Name = "panelSecondary";
            this.panelSecondary.Location = new System.Drawing.Point(10, 1385);
            this.panelSecondary.Size = new System.Drawing.Size(870, 30);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.saveButton.Click += new System.EventHandler(this.SaveButtonClick);
            this.buttonAddFirearm.Click += new System.EventHandler(this.OnAddFirearmButtonClick);
            this.cancelButton.Click += new System.EventHandler(this.HandleCancelClick);
            this.contextDeleteItem.Click += new System.EventHandler(this.OnDeleteRowClick);
            this.dateAcquire.ValueChanged += new System.EventHandler(this.ValidateAcquireDate);
            this.fflNumberBox.FFLValidated += new TelvoLio.Controls.TextBoxFFLValidator.OnFFLValidatedHandler(this.OnVendorSelected);
            this.makeCombo.TextChanged += new System.EventHandler(this.UpdateFirearmControls);
            this.calibreCombo.TextChanged += new System.EventHandler(this.UpdateFirearmControls);
            this.comboSeventhFirearm.TextChanged += new System.EventHandler(this.UpdateAddButtonState);
            this.exemptSwitch.ValueChanged += new System.EventHandler(this.OnModeSwitchChanged);
            this.detailsPanel.VisibleChanged += new System.EventHandler(this.UpdateFieldStates);
            this.checkBoxConfirm.CheckedChanged += new System.EventHandler(this.RefreshComboBoxes);
            this.dealerNameTextBox.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.barcodeTextBox.TextChanged += new System.EventHandler(this.UpdateSaveButton);
            this.memoTextBox.TextChanged += new System.EventHandler(this.UpdateSellerPanels);
            // The serial box: typing re-runs the list chain (UpdateFirearmControls reads its sender as a firearm combo), a
            // serial is checked when left and put in the list when validated, letters become capitals, and its button
            // opens the sequential serials dialog.
            this.serialNumberValidator.TextChanged += new System.EventHandler(this.UpdateFirearmControlStates);
            this.serialNumberValidator.Leave += new System.EventHandler(this.CommitSerialNumber);
            this.serialNumberValidator.Validated += new System.EventHandler(this.ValidateAndSave);
            this.serialNumberValidator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleKeyPress);
            this.serialNumberValidator.ButtonCustom.Visible = true;
            this.serialNumberValidator.ButtonCustomClick += new System.EventHandler(this.AddSerialNumbers);
            // The firearm lists after the model also unlock the lists after them.
            this.caliberComboBox.TextChanged += new System.EventHandler(this.UpdateFirearmControlStates);
            this.actionComboBox3.TextChanged += new System.EventHandler(this.UpdateFirearmControlStates);
            this.actionCombo.TextChanged += new System.EventHandler(this.UpdateFirearmControlStates);
            this.caliberCombo.TextChanged += new System.EventHandler(this.UpdateFirearmControlStates);
            // The firearm lists: a choice copies down the chain and typing clears it (by the names comboBoxFirearms1/22/3,
            // which OnFirearmComboSelected and OnFirearmComboCleared read), each selection is checked, Delete moves on.
            foreach (ComboBoxFirearms combo in new ComboBoxFirearms[] { this.makeCombo, this.calibreCombo, this.caliberComboBox })
            {
                combo.SelectionChangeCommitted += new System.EventHandler(this.OnFirearmComboSelected);
                combo.TextUpdate += new System.EventHandler(this.OnFirearmComboCleared);
            }
            foreach (ComboBoxFirearms combo in new ComboBoxFirearms[] { this.makeCombo, this.calibreCombo, this.categoryCombo, this.comboEighthFirearm, this.caliberComboBox, this.actionComboBox3, this.actionCombo, this.caliberCombo, this.comboSeventhFirearm })
            {
                combo.SelectedIndexChanged += new System.EventHandler(this.HandleFirearmChanged);
                combo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFirearmKeyDown);
            }
            // The add button: Enter presses it while it is enabled; adding also submits the acquisition.
            this.buttonAddFirearm.EnabledChanged += new System.EventHandler(this.AddFirearmButtonClick);
            this.buttonAddFirearm.Click += new System.EventHandler(this.OnAddFirearmClick);
            this.buttonAddFirearm.MouseEnter += new System.EventHandler(this.OnAddFirearmTooltip);
            // Cancel asks before dropping the pending firearms and closes the window; the reset button starts a new dealer.
            this.cancelButton.Click += new System.EventHandler(this.ConfirmDeleteRow);
            this.buttonViewBills.Click += new System.EventHandler(this.ConfirmReset);
            // The licence number box: the licence lists follow it, Enter and leaving it move on to the name.
            this.phoneTextBox.TextChanged += new System.EventHandler(this.FilterTextChanged);
            this.phoneTextBox.TextChanged += new System.EventHandler(this.HandleTextChanged);
            this.phoneTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKey);
            this.phoneTextBox.Leave += new System.EventHandler(this.ClearTextIfFlagged);
            this.nameTextBox.ReadOnlyChanged += new System.EventHandler(this.UpdateAutoClearFlag);
            this.actionComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            // The entry source sets the layout up again and clears the seller picked; the seller list's selection.
            this.comboBoxSource.SelectedIndexChanged += new System.EventHandler(this.OnReloadClick);
            this.comboBoxSource.SelectedIndexChanged += new System.EventHandler(this.ClearFirearmSelection);
            this.firearmCombo2.SelectedIndexChanged += new System.EventHandler(this.OnFirearmSelectionChanged);
            this.checkBoxConfirm.CheckedChanged += new System.EventHandler(this.OnTypeComboChanged);
            this.actionComboBox2.Leave += new System.EventHandler(this.OnValidationTick);
            // The acquisition date is written to the saved record; the switches and the count are saved settings.
            this.dateAcquire.ValueChanged += new System.EventHandler(this.OnGridRowsChanged);
            this.activeSwitch.ValueChanged += new System.EventHandler(this.HandleLoad2);
            this.autoNumberSwitch.ValueChanged += new System.EventHandler(this.OnPrintSwitchClick);
            this.quantityInput.ValueChanged += new System.EventHandler(this.OnPrintQuantityClick);
            // The grid: a right press selects the row for its menu, a click or the menu's edit item loads the row.
            this.acquireGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.acquireGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnReportMouseClick);
            this.contextEditItem.Click += new System.EventHandler(this.OnRefreshClick);
            // The last switch, button or list entered is remembered by name.
            foreach (Control control in new Control[] { this.activeSwitch, this.autoNumberSwitch, this.exemptSwitch, this.saveButton, this.cancelButton, this.buttonGenerateBill, this.printButton, this.buttonAddFirearm, this.buttonViewBills, this.categoryCombo2, this.comboBoxCurrent, this.comboBoxSource, this.actionComboBox })
            {
                control.Enter += new System.EventHandler(this.CaptureSenderValue);
            }
            // The hosting window (handed to the constructor before this runs) checks and submits when activated.
            this.mainForm.Activated += new System.EventHandler(this.HandleActivated);
            this.Load += new System.EventHandler(this.LoadAcquireData);
            // Not wired: ShowHelpTooltip, ShowHelpTooltip2 and HideHelpTooltip set only the tooltip's duration, and nothing
            // gives any control of this window a tooltip, so the control they are written for is not known.
            // AcquireManUC
            this.Size = new System.Drawing.Size(900, 1430);
            this.AutoScroll = true;
            this.Controls.Add(this.numericFirearms);
            this.Controls.Add(this.chkInactiveJobs);
            this.Controls.Add(this.dgvJobs);
            this.Controls.Add(this.detailPanel);
            this.Controls.Add(this.manualPanel);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.detailsExpandablePanel2);
            this.Controls.Add(this.detailsExpandablePanel);
            this.Controls.Add(this.actionsGroup);
            this.Controls.Add(this.switchPanel);
            this.Controls.Add(this.actionGroupPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.categoryPanel);
            this.Controls.Add(this.panelSecondary);
            this.Controls.Add(this.acquireGrid);
            this.Controls.Add(this.serialNumberValidator);
            this.Controls.Add(this.categoryCombo2);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.addressTextBox2);
            this.Controls.Add(this.phoneTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.comboBoxCurrent);
            this.Controls.Add(this.comboBoxSource);
            this.Controls.Add(this.firearmCombo2);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.licenseNumberBox);
            this.Controls.Add(this.issueDateInput);
            this.Controls.Add(this.supplierLabel);
            this.Controls.Add(this.invoiceLabel);
            this.Controls.Add(this.fflNumberBox);
            this.Controls.Add(this.supplierNameLabel);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.contactLabel);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.buyerNameTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.dealerNameTextBox);
            this.Controls.Add(this.actionComboBox);
            this.Controls.Add(this.progressSpinner);
            this.Controls.Add(this.dateAcquire);
            this.Controls.Add(this.expiryDateInput);
            this.Controls.Add(this.dateReceivedLabel);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.makeCombo);
            this.Controls.Add(this.caliberCombo);
            this.Controls.Add(this.calibreCombo);
            this.Controls.Add(this.actionCombo);
            this.Controls.Add(this.categoryCombo);
            this.Controls.Add(this.actionComboBox3);
            this.Controls.Add(this.caliberComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.buttonGenerateBill);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.autoNumberSwitch);
            this.Controls.Add(this.quantityCaption);
            this.Controls.Add(this.priceCaption);
            this.Controls.Add(this.quantityInput);
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.buttonAddFirearm);
            this.Controls.Add(this.activeSwitch);
            this.Controls.Add(this.activeLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.barcodeTextBox);
            this.Controls.Add(this.checkBoxConfirm);
            this.Controls.Add(this.buttonViewBills);
            this.Controls.Add(this.exemptSwitch);
            this.Controls.Add(this.exemptLabel);
            this.Controls.Add(this.firearmCombo);
            this.Controls.Add(this.totalQuantityLabel);
            this.Controls.Add(this.totalValueLabel);
            this.Controls.Add(this.averageLabel);
            this.Controls.Add(this.minimumLabel);
            this.Controls.Add(this.maximumLabel);
            this.Controls.Add(this.balanceLabel);
            this.Controls.Add(this.manufacturerBox);
            this.Controls.Add(this.modelBox);
            this.Controls.Add(this.caliberBox);
            this.Controls.Add(this.sellerStateBox);
            this.Controls.Add(this.discountTextBox);
            this.Controls.Add(this.actionComboBox2);
            this.Controls.Add(this.memoTextBox);
            this.Controls.Add(this.memoLabel);
            this.Controls.Add(this.comboSeventhFirearm);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.ownerLabel);
            this.Controls.Add(this.acquisitionDateInput);
            this.Controls.Add(this.locationTextBox);
            this.Controls.Add(this.comboEighthFirearm);
            this.Name = "AcquireManUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

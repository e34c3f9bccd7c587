using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;
using DevComponents.Editors.DateTimeAdv;
using TelvoLio.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
    partial class AcquireUC
    {
        /// <summary>
        /// Opens the window's connections and exporter, then builds its controls.
        /// </summary>
        public AcquireUC()
        {
            dbConnection = new DBConnect();
            reportConnection = new DBConnect();
            dataAccess = new DataAccess();
            acquisitionRecord = new Singletons.CustomerPdfExporter();
            currentFilter = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// Creates the window's controls (the fields the class declares), lays them out plainly and wires
        /// the handlers whose control the class names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fieldHighlighter = new Highlighter();
            this.acquireTooltip = new SuperTooltip(this.components);
            this.rowContextMenu = new ContextMenuStrip(this.components);
            this.deleteMenuItem = new ToolStripMenuItem();
            this.editMenuItem = new ToolStripMenuItem();
            this.dateColumn = new DataGridViewTextBoxColumn();
            this.dealerColumn = new DataGridViewTextBoxColumn();
            this.manufacturerColumn = new DataGridViewTextBoxColumn();
            this.modelColumn = new DataGridViewTextBoxColumn();
            this.serialColumn = new DataGridViewTextBoxColumn();
            this.caliberColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.quantityColumn = new DataGridViewTextBoxColumn();
            this.priceColumn = new DataGridViewTextBoxColumn();
            this.invoiceColumn = new DataGridViewTextBoxColumn();
            this.sourceColumn = new DataGridViewTextBoxColumn();
            this.notesColumn = new DataGridViewTextBoxColumn();
            this.lotColumn = new DataGridViewTextBoxColumn();
            this.taxColumn = new DataGridViewTextBoxColumn();
            this.weightColumn = new DataGridViewTextBoxColumn();
            this.referenceColumn = new DataGridViewTextBoxColumn();
            this.descriptionColumn = new DataGridViewTextBoxColumn();
            this.actionColumn = new DataGridViewTextBoxColumn();
            this.barrelColumn = new DataGridViewTextBoxColumn();
            this.frameColumn = new DataGridViewTextBoxColumn();
            this.receiverColumn = new DataGridViewTextBoxColumn();
            this.colCode = new DataGridViewTextBoxColumn();
            this.finishColumn = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.importColumn = new DataGridViewTextBoxColumn();
            this.categoryColumn = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.exemptColumn = new DataGridViewTextBoxColumn();
            this.countColumn = new DataGridViewTextBoxColumn();
            this.costColumn = new DataGridViewTextBoxColumn();
            this.shipDateColumn = new DataGridViewTextBoxColumn();
            this.reportDateColumn = new DataGridViewTextBoxColumn();
            this.statusColumn = new DataGridViewTextBoxColumn();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.createdColumn = new DataGridViewTextBoxColumn();
            this.updatedColumn = new DataGridViewTextBoxColumn();
            this.userColumn = new DataGridViewTextBoxColumn();
            this.locationColumn = new DataGridViewTextBoxColumn();
            this.batchColumn = new DataGridViewTextBoxColumn();
            this.codeColumn = new DataGridViewTextBoxColumn();
            this.firearmsGrid = new DataGridViewX();
            this.dealerPanel = new Panel();
            this.detailsPanel4 = new Panel();
            this.detailsPanel2 = new PanelEx();
            this.panelDetails = new Panel();
            this.gridPanel = new Panel();
            this.detailsPanel3 = new ExpandablePanel();
            this.detailsPanel = new ExpandablePanel();
            this.detailGroupPanel = new GroupPanel();
            this.gridPanel2 = new Panel();
            this.actionGroupPanel = new GroupPanel();
            this.footerPanel = new Panel();
            this.actionPanel = new Panel();
            this.columnsPanel = new Panel();
            this.locationPanel = new Panel();
            this.buttonAddFirearm = new ButtonX();
            this.cboLicenseType = new ComboBoxBase();
            this.saveButton = new ButtonX();
            this.titleLabel = new LabelX();
            this.errorTextBox = new TelvoLio.Controls.TextBoxBase();
            this.firearmModelTextBox = new TelvoLio.Controls.TextBoxBase();
            this.firearmSerialTextBox = new TelvoLio.Controls.TextBoxBase();
            this.dealerLabel = new LabelX();
            this.modelLabel = new LabelX();
            this.caliberLabel = new LabelX();
            this.manufacturerLabel = new LabelX();
            this.typeLabel = new LabelX();
            this.serialLabel2 = new LabelX();
            this.cboAction = new ComboBoxBase();
            this.actionComboBox2 = new ComboBoxBase();
            this.firearmCombo = new ComboBoxFirearms();
            this.dateLabel = new LabelX();
            this.emailTextBox = new TelvoLio.Controls.TextBoxBase();
            this.acquireDateInput = new DateTimeInput();
            this.quantityLabel = new LabelX();
            this.notesLabel = new LabelX();
            this.fflNumberTextBox = new TextBoxFFLValidator();
            this.priceLabel = new LabelX();
            this.invoiceLabel = new LabelX();
            this.sourceLabel = new LabelX();
            this.costLabel = new LabelX();
            this.ownerTextBox = new TelvoLio.Controls.TextBoxBase();
            this.addressTextBox = new TelvoLio.Controls.TextBoxBase();
            this.shipDateLabel = new LabelX();
            this.cboState = new TelvoLio.Controls.TextBoxBase();
            this.cboSubtype = new ComboBoxBase();
            this.progressIndicator = new CircularProgress();
            this.dateAcquire = new DateTimeInput();
            this.currentDateInput = new DateTimeInput();
            this.dateAcquireLabel = new LabelX();
            this.reportDateLabel = new LabelX();
            this.summaryLabel = new LabelX();
            this.serialNumberValidator = new TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.caliberComboBox = new ComboBoxFirearms();
            this.actionComboBox = new ComboBoxFirearms();
            this.comboFirearm2 = new ComboBoxFirearms();
            this.actionCombo2 = new ComboBoxFirearms();
            this.actionCombo = new ComboBoxFirearms();
            this.barrelCombo = new ComboBoxFirearms();
            this.caliberCombo = new ComboBoxFirearms();
            this.cancelButton = new ButtonX();
            this.createBillButton = new ButtonX();
            this.printButton = new ButtonX();
            this.autoSwitch = new SwitchButton();
            this.autoLabel = new LabelX();
            this.countLabel = new LabelX();
            this.countUpDown = new NumericUpDown();
            this.detailsTextBox = new TextBoxX();
            this.descriptionBox2 = new TextBoxX();
            this.referenceLabel = new LabelX();
            this.descriptionLabel = new LabelX();
            this.amountTextBox = new TextBoxX();
            this.serialLabel = new LabelX();
            this.statusTextBox = new TextBoxX();
            this.weightLabel = new LabelX();
            this.autoFillSwitch = new SwitchButton();
            this.notesLabel2 = new LabelX();
            this.lotLabel = new LabelX();
            this.licenseTextBox = new TelvoLio.Controls.TextBoxBase();
            this.checkConfirm = new CheckBoxX();
            this.clearButton = new ButtonX();
            this.switchFilter = new SwitchButton();
            this.exemptLabel = new LabelX();
            this.comboFirearms = new ComboBoxFirearms();
            this.actionLabel = new LabelX();
            this.importLabel = new LabelX();
            this.conditionLabel = new LabelX();
            this.finishLabel = new LabelX();
            this.barrelLabel = new LabelX();
            this.frameLabel = new LabelX();
            this.barrelTextBox = new TelvoLio.Controls.TextBoxBase();
            this.dealerNameBox = new TelvoLio.Controls.TextBoxBase();
            this.descriptionBox = new TelvoLio.Controls.TextBoxBase();
            this.manufacturerBox = new TelvoLio.Controls.TextBoxBase();
            this.finishTextBox = new TelvoLio.Controls.TextBoxBase();
            this.acquisitionTypeCombo = new ComboBoxFirearms();
            this.conditionTextBox = new TelvoLio.Controls.TextBoxBase();
            this.stockLabel = new LabelX();
            this.categoryComboBox = new ComboBoxFirearms();
            this.categoryLabel = new LabelX();
            this.statusLabel = new LabelX();
            this.locationLabel = new LabelX();
            this.notesTextBox = new TelvoLio.Controls.TextBoxBase();
            this.dateReceived = new DateTimeInput();
            this.SuspendLayout();
            // buttonAddFirearm
            this.buttonAddFirearm.Name = "buttonAddFirearm";
            this.buttonAddFirearm.Location = new System.Drawing.Point(10, 10);
            this.buttonAddFirearm.Size = new System.Drawing.Size(210, 23);
            this.buttonAddFirearm.TabIndex = 0;
            this.buttonAddFirearm.Text = "";
            // cboLicenseType
            this.cboLicenseType.Name = "cboLicenseType";
            this.cboLicenseType.Location = new System.Drawing.Point(230, 10);
            this.cboLicenseType.Size = new System.Drawing.Size(210, 23);
            this.cboLicenseType.TabIndex = 1;
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Location = new System.Drawing.Point(450, 10);
            this.saveButton.Size = new System.Drawing.Size(210, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "";
            // titleLabel
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Location = new System.Drawing.Point(670, 10);
            this.titleLabel.Size = new System.Drawing.Size(210, 23);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = "";
            // errorTextBox
            this.errorTextBox.Name = "errorTextBox";
            this.errorTextBox.Location = new System.Drawing.Point(10, 40);
            this.errorTextBox.Size = new System.Drawing.Size(210, 23);
            this.errorTextBox.TabIndex = 4;
            // firearmModelTextBox
            this.firearmModelTextBox.Name = "firearmModelTextBox";
            this.firearmModelTextBox.Location = new System.Drawing.Point(230, 40);
            this.firearmModelTextBox.Size = new System.Drawing.Size(210, 23);
            this.firearmModelTextBox.TabIndex = 5;
            // firearmSerialTextBox
            this.firearmSerialTextBox.Name = "firearmSerialTextBox";
            this.firearmSerialTextBox.Location = new System.Drawing.Point(450, 40);
            this.firearmSerialTextBox.Size = new System.Drawing.Size(210, 23);
            this.firearmSerialTextBox.TabIndex = 6;
            // dealerLabel
            this.dealerLabel.Name = "dealerLabel";
            this.dealerLabel.Location = new System.Drawing.Point(670, 40);
            this.dealerLabel.Size = new System.Drawing.Size(210, 23);
            this.dealerLabel.TabIndex = 7;
            this.dealerLabel.Text = "";
            // modelLabel
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Location = new System.Drawing.Point(10, 70);
            this.modelLabel.Size = new System.Drawing.Size(210, 23);
            this.modelLabel.TabIndex = 8;
            this.modelLabel.Text = "";
            // caliberLabel
            this.caliberLabel.Name = "caliberLabel";
            this.caliberLabel.Location = new System.Drawing.Point(230, 70);
            this.caliberLabel.Size = new System.Drawing.Size(210, 23);
            this.caliberLabel.TabIndex = 9;
            this.caliberLabel.Text = "";
            // manufacturerLabel
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Location = new System.Drawing.Point(450, 70);
            this.manufacturerLabel.Size = new System.Drawing.Size(210, 23);
            this.manufacturerLabel.TabIndex = 10;
            this.manufacturerLabel.Text = "";
            // typeLabel
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Location = new System.Drawing.Point(670, 70);
            this.typeLabel.Size = new System.Drawing.Size(210, 23);
            this.typeLabel.TabIndex = 11;
            this.typeLabel.Text = "";
            // serialLabel2
            this.serialLabel2.Name = "serialLabel2";
            this.serialLabel2.Location = new System.Drawing.Point(10, 100);
            this.serialLabel2.Size = new System.Drawing.Size(210, 23);
            this.serialLabel2.TabIndex = 12;
            this.serialLabel2.Text = "";
            // cboAction
            this.cboAction.Name = "cboAction";
            this.cboAction.Location = new System.Drawing.Point(230, 100);
            this.cboAction.Size = new System.Drawing.Size(210, 23);
            this.cboAction.TabIndex = 13;
            // actionComboBox2
            this.actionComboBox2.Name = "actionComboBox2";
            this.actionComboBox2.Location = new System.Drawing.Point(450, 100);
            this.actionComboBox2.Size = new System.Drawing.Size(210, 23);
            this.actionComboBox2.TabIndex = 14;
            // firearmCombo
            this.firearmCombo.Name = "firearmCombo";
            this.firearmCombo.Location = new System.Drawing.Point(670, 100);
            this.firearmCombo.Size = new System.Drawing.Size(210, 23);
            this.firearmCombo.TabIndex = 15;
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Location = new System.Drawing.Point(10, 130);
            this.dateLabel.Size = new System.Drawing.Size(210, 23);
            this.dateLabel.TabIndex = 16;
            this.dateLabel.Text = "";
            // emailTextBox
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Location = new System.Drawing.Point(230, 130);
            this.emailTextBox.Size = new System.Drawing.Size(210, 23);
            this.emailTextBox.TabIndex = 17;
            // acquireDateInput
            this.acquireDateInput.Name = "acquireDateInput";
            this.acquireDateInput.Location = new System.Drawing.Point(450, 130);
            this.acquireDateInput.Size = new System.Drawing.Size(210, 23);
            this.acquireDateInput.TabIndex = 18;
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Location = new System.Drawing.Point(670, 130);
            this.quantityLabel.Size = new System.Drawing.Size(210, 23);
            this.quantityLabel.TabIndex = 19;
            this.quantityLabel.Text = "";
            // notesLabel
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Location = new System.Drawing.Point(10, 160);
            this.notesLabel.Size = new System.Drawing.Size(210, 23);
            this.notesLabel.TabIndex = 20;
            this.notesLabel.Text = "";
            // fflNumberTextBox
            this.fflNumberTextBox.Name = "fflNumberTextBox";
            this.fflNumberTextBox.Location = new System.Drawing.Point(230, 160);
            this.fflNumberTextBox.Size = new System.Drawing.Size(210, 23);
            this.fflNumberTextBox.TabIndex = 21;
            // priceLabel
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Location = new System.Drawing.Point(450, 160);
            this.priceLabel.Size = new System.Drawing.Size(210, 23);
            this.priceLabel.TabIndex = 22;
            this.priceLabel.Text = "";
            // invoiceLabel
            this.invoiceLabel.Name = "invoiceLabel";
            this.invoiceLabel.Location = new System.Drawing.Point(670, 160);
            this.invoiceLabel.Size = new System.Drawing.Size(210, 23);
            this.invoiceLabel.TabIndex = 23;
            this.invoiceLabel.Text = "";
            // sourceLabel
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Location = new System.Drawing.Point(10, 190);
            this.sourceLabel.Size = new System.Drawing.Size(210, 23);
            this.sourceLabel.TabIndex = 24;
            this.sourceLabel.Text = "";
            // costLabel
            this.costLabel.Name = "costLabel";
            this.costLabel.Location = new System.Drawing.Point(230, 190);
            this.costLabel.Size = new System.Drawing.Size(210, 23);
            this.costLabel.TabIndex = 25;
            this.costLabel.Text = "";
            // ownerTextBox
            this.ownerTextBox.Name = "ownerTextBox";
            this.ownerTextBox.Location = new System.Drawing.Point(450, 190);
            this.ownerTextBox.Size = new System.Drawing.Size(210, 23);
            this.ownerTextBox.TabIndex = 26;
            // addressTextBox
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Location = new System.Drawing.Point(670, 190);
            this.addressTextBox.Size = new System.Drawing.Size(210, 23);
            this.addressTextBox.TabIndex = 27;
            // shipDateLabel
            this.shipDateLabel.Name = "shipDateLabel";
            this.shipDateLabel.Location = new System.Drawing.Point(10, 220);
            this.shipDateLabel.Size = new System.Drawing.Size(210, 23);
            this.shipDateLabel.TabIndex = 28;
            this.shipDateLabel.Text = "";
            // cboState
            this.cboState.Name = "cboState";
            this.cboState.Location = new System.Drawing.Point(230, 220);
            this.cboState.Size = new System.Drawing.Size(210, 23);
            this.cboState.TabIndex = 29;
            // cboSubtype
            this.cboSubtype.Name = "cboSubtype";
            this.cboSubtype.Location = new System.Drawing.Point(450, 220);
            this.cboSubtype.Size = new System.Drawing.Size(210, 23);
            this.cboSubtype.TabIndex = 30;
            // progressIndicator
            this.progressIndicator.Name = "progressIndicator";
            this.progressIndicator.Location = new System.Drawing.Point(670, 220);
            this.progressIndicator.Size = new System.Drawing.Size(210, 23);
            this.progressIndicator.TabIndex = 31;
            // dateAcquire
            this.dateAcquire.Name = "dateAcquire";
            this.dateAcquire.Location = new System.Drawing.Point(10, 250);
            this.dateAcquire.Size = new System.Drawing.Size(210, 23);
            this.dateAcquire.TabIndex = 32;
            // currentDateInput
            this.currentDateInput.Name = "currentDateInput";
            this.currentDateInput.Location = new System.Drawing.Point(230, 250);
            this.currentDateInput.Size = new System.Drawing.Size(210, 23);
            this.currentDateInput.TabIndex = 33;
            // dateAcquireLabel
            this.dateAcquireLabel.Name = "dateAcquireLabel";
            this.dateAcquireLabel.Location = new System.Drawing.Point(450, 250);
            this.dateAcquireLabel.Size = new System.Drawing.Size(210, 23);
            this.dateAcquireLabel.TabIndex = 34;
            this.dateAcquireLabel.Text = "";
            // reportDateLabel
            this.reportDateLabel.Name = "reportDateLabel";
            this.reportDateLabel.Location = new System.Drawing.Point(670, 250);
            this.reportDateLabel.Size = new System.Drawing.Size(210, 23);
            this.reportDateLabel.TabIndex = 35;
            this.reportDateLabel.Text = "";
            // summaryLabel
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Location = new System.Drawing.Point(10, 280);
            this.summaryLabel.Size = new System.Drawing.Size(210, 23);
            this.summaryLabel.TabIndex = 36;
            this.summaryLabel.Text = "";
            // serialNumberValidator
            this.serialNumberValidator.Name = "serialNumberValidator";
            this.serialNumberValidator.Location = new System.Drawing.Point(230, 280);
            this.serialNumberValidator.Size = new System.Drawing.Size(210, 23);
            this.serialNumberValidator.TabIndex = 37;
            // caliberComboBox
            this.caliberComboBox.Name = "Bryco Arms";
            this.caliberComboBox.Tag = "SN";
            this.caliberComboBox.Location = new System.Drawing.Point(450, 280);
            this.caliberComboBox.Size = new System.Drawing.Size(210, 23);
            this.caliberComboBox.TabIndex = 38;
            // actionComboBox
            this.actionComboBox.Name = "actionComboBox";
            this.actionComboBox.Location = new System.Drawing.Point(670, 280);
            this.actionComboBox.Size = new System.Drawing.Size(210, 23);
            this.actionComboBox.TabIndex = 39;
            // comboFirearm2
            this.comboFirearm2.Name = "Jennings Firearms";
            this.comboFirearm2.Tag = "GridValue";
            this.comboFirearm2.Location = new System.Drawing.Point(10, 310);
            this.comboFirearm2.Size = new System.Drawing.Size(210, 23);
            this.comboFirearm2.TabIndex = 40;
            // actionCombo2
            this.actionCombo2.Name = "actionCombo2";
            this.actionCombo2.Location = new System.Drawing.Point(230, 310);
            this.actionCombo2.Size = new System.Drawing.Size(210, 23);
            this.actionCombo2.TabIndex = 41;
            // actionCombo
            this.actionCombo.Name = "actionCombo";
            this.actionCombo.Location = new System.Drawing.Point(450, 310);
            this.actionCombo.Size = new System.Drawing.Size(210, 23);
            this.actionCombo.TabIndex = 42;
            // barrelCombo
            this.barrelCombo.Name = "barrelCombo";
            this.barrelCombo.Location = new System.Drawing.Point(670, 310);
            this.barrelCombo.Size = new System.Drawing.Size(210, 23);
            this.barrelCombo.TabIndex = 43;
            // caliberCombo
            this.caliberCombo.Name = "Lorcin Engineering";
            this.caliberCombo.Location = new System.Drawing.Point(10, 340);
            this.caliberCombo.Size = new System.Drawing.Size(210, 23);
            this.caliberCombo.TabIndex = 44;
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Location = new System.Drawing.Point(230, 340);
            this.cancelButton.Size = new System.Drawing.Size(210, 23);
            this.cancelButton.TabIndex = 45;
            this.cancelButton.Text = "";
            // createBillButton
            this.createBillButton.Name = "createBillButton";
            this.createBillButton.Location = new System.Drawing.Point(450, 340);
            this.createBillButton.Size = new System.Drawing.Size(210, 23);
            this.createBillButton.TabIndex = 46;
            this.createBillButton.Text = "";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Location = new System.Drawing.Point(670, 340);
            this.printButton.Size = new System.Drawing.Size(210, 23);
            this.printButton.TabIndex = 47;
            this.printButton.Text = "";
            // autoSwitch
            this.autoSwitch.Name = "autoSwitch";
            this.autoSwitch.Location = new System.Drawing.Point(10, 370);
            this.autoSwitch.Size = new System.Drawing.Size(210, 23);
            this.autoSwitch.TabIndex = 48;
            // autoLabel
            this.autoLabel.Name = "autoLabel";
            this.autoLabel.Location = new System.Drawing.Point(230, 370);
            this.autoLabel.Size = new System.Drawing.Size(210, 23);
            this.autoLabel.TabIndex = 49;
            this.autoLabel.Text = "";
            // countLabel
            this.countLabel.Name = "countLabel";
            this.countLabel.Location = new System.Drawing.Point(450, 370);
            this.countLabel.Size = new System.Drawing.Size(210, 23);
            this.countLabel.TabIndex = 50;
            this.countLabel.Text = "";
            // countUpDown
            this.countUpDown.Name = "countUpDown";
            this.countUpDown.Location = new System.Drawing.Point(670, 370);
            this.countUpDown.Size = new System.Drawing.Size(210, 23);
            this.countUpDown.TabIndex = 51;
            // detailsTextBox
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.Location = new System.Drawing.Point(10, 400);
            this.detailsTextBox.Size = new System.Drawing.Size(210, 23);
            this.detailsTextBox.TabIndex = 52;
            // descriptionBox2
            this.descriptionBox2.Name = "descriptionBox2";
            this.descriptionBox2.Location = new System.Drawing.Point(230, 400);
            this.descriptionBox2.Size = new System.Drawing.Size(210, 23);
            this.descriptionBox2.TabIndex = 53;
            // referenceLabel
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Location = new System.Drawing.Point(450, 400);
            this.referenceLabel.Size = new System.Drawing.Size(210, 23);
            this.referenceLabel.TabIndex = 54;
            this.referenceLabel.Text = "";
            // descriptionLabel
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Location = new System.Drawing.Point(670, 400);
            this.descriptionLabel.Size = new System.Drawing.Size(210, 23);
            this.descriptionLabel.TabIndex = 55;
            this.descriptionLabel.Text = "";
            // amountTextBox
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.Location = new System.Drawing.Point(10, 430);
            this.amountTextBox.Size = new System.Drawing.Size(210, 23);
            this.amountTextBox.TabIndex = 56;
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Location = new System.Drawing.Point(230, 430);
            this.serialLabel.Size = new System.Drawing.Size(210, 23);
            this.serialLabel.TabIndex = 57;
            this.serialLabel.Text = "";
            // statusTextBox
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.Location = new System.Drawing.Point(450, 430);
            this.statusTextBox.Size = new System.Drawing.Size(210, 23);
            this.statusTextBox.TabIndex = 58;
            // weightLabel
            this.weightLabel.Name = "weightLabel";
            this.weightLabel.Location = new System.Drawing.Point(670, 430);
            this.weightLabel.Size = new System.Drawing.Size(210, 23);
            this.weightLabel.TabIndex = 59;
            this.weightLabel.Text = "";
            // autoFillSwitch
            this.autoFillSwitch.Name = "autoFillSwitch";
            this.autoFillSwitch.Location = new System.Drawing.Point(10, 460);
            this.autoFillSwitch.Size = new System.Drawing.Size(210, 23);
            this.autoFillSwitch.TabIndex = 60;
            // notesLabel2
            this.notesLabel2.Name = "notesLabel2";
            this.notesLabel2.Location = new System.Drawing.Point(230, 460);
            this.notesLabel2.Size = new System.Drawing.Size(210, 23);
            this.notesLabel2.TabIndex = 61;
            this.notesLabel2.Text = "";
            // lotLabel
            this.lotLabel.Name = "lotLabel";
            this.lotLabel.Location = new System.Drawing.Point(450, 460);
            this.lotLabel.Size = new System.Drawing.Size(210, 23);
            this.lotLabel.TabIndex = 62;
            this.lotLabel.Text = "";
            // licenseTextBox
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.Location = new System.Drawing.Point(670, 460);
            this.licenseTextBox.Size = new System.Drawing.Size(210, 23);
            this.licenseTextBox.TabIndex = 63;
            // checkConfirm
            this.checkConfirm.Name = "checkConfirm";
            this.checkConfirm.Location = new System.Drawing.Point(10, 490);
            this.checkConfirm.Size = new System.Drawing.Size(210, 23);
            this.checkConfirm.TabIndex = 64;
            this.checkConfirm.Text = "";
            // clearButton
            this.clearButton.Name = "clearButton";
            this.clearButton.Location = new System.Drawing.Point(230, 490);
            this.clearButton.Size = new System.Drawing.Size(210, 23);
            this.clearButton.TabIndex = 65;
            this.clearButton.Text = "";
            // switchFilter
            this.switchFilter.Name = "switchFilter";
            this.switchFilter.Location = new System.Drawing.Point(450, 490);
            this.switchFilter.Size = new System.Drawing.Size(210, 23);
            this.switchFilter.TabIndex = 66;
            // exemptLabel
            this.exemptLabel.Name = "exemptLabel";
            this.exemptLabel.Location = new System.Drawing.Point(670, 490);
            this.exemptLabel.Size = new System.Drawing.Size(210, 23);
            this.exemptLabel.TabIndex = 67;
            this.exemptLabel.Text = "";
            // comboFirearms
            this.comboFirearms.Name = "comboFirearms";
            this.comboFirearms.Location = new System.Drawing.Point(10, 520);
            this.comboFirearms.Size = new System.Drawing.Size(210, 23);
            this.comboFirearms.TabIndex = 68;
            // actionLabel
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.Location = new System.Drawing.Point(230, 520);
            this.actionLabel.Size = new System.Drawing.Size(210, 23);
            this.actionLabel.TabIndex = 69;
            this.actionLabel.Text = "";
            // importLabel
            this.importLabel.Name = "importLabel";
            this.importLabel.Location = new System.Drawing.Point(450, 520);
            this.importLabel.Size = new System.Drawing.Size(210, 23);
            this.importLabel.TabIndex = 70;
            this.importLabel.Text = "";
            // conditionLabel
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Location = new System.Drawing.Point(670, 520);
            this.conditionLabel.Size = new System.Drawing.Size(210, 23);
            this.conditionLabel.TabIndex = 71;
            this.conditionLabel.Text = "";
            // finishLabel
            this.finishLabel.Name = "finishLabel";
            this.finishLabel.Location = new System.Drawing.Point(10, 550);
            this.finishLabel.Size = new System.Drawing.Size(210, 23);
            this.finishLabel.TabIndex = 72;
            this.finishLabel.Text = "";
            // barrelLabel
            this.barrelLabel.Name = "barrelLabel";
            this.barrelLabel.Location = new System.Drawing.Point(230, 550);
            this.barrelLabel.Size = new System.Drawing.Size(210, 23);
            this.barrelLabel.TabIndex = 73;
            this.barrelLabel.Text = "";
            // frameLabel
            this.frameLabel.Name = "frameLabel";
            this.frameLabel.Location = new System.Drawing.Point(450, 550);
            this.frameLabel.Size = new System.Drawing.Size(210, 23);
            this.frameLabel.TabIndex = 74;
            this.frameLabel.Text = "";
            // barrelTextBox
            this.barrelTextBox.Name = "barrelTextBox";
            this.barrelTextBox.Location = new System.Drawing.Point(670, 550);
            this.barrelTextBox.Size = new System.Drawing.Size(210, 23);
            this.barrelTextBox.TabIndex = 75;
            // dealerNameBox
            this.dealerNameBox.Name = "dealerNameBox";
            this.dealerNameBox.Location = new System.Drawing.Point(10, 580);
            this.dealerNameBox.Size = new System.Drawing.Size(210, 23);
            this.dealerNameBox.TabIndex = 76;
            // descriptionBox
            this.descriptionBox.Name = "descriptionBox";
            this.descriptionBox.Location = new System.Drawing.Point(230, 580);
            this.descriptionBox.Size = new System.Drawing.Size(210, 23);
            this.descriptionBox.TabIndex = 77;
            // manufacturerBox
            this.manufacturerBox.Name = "manufacturerBox";
            this.manufacturerBox.Location = new System.Drawing.Point(450, 580);
            this.manufacturerBox.Size = new System.Drawing.Size(210, 23);
            this.manufacturerBox.TabIndex = 78;
            // finishTextBox
            this.finishTextBox.Name = "finishTextBox";
            this.finishTextBox.Location = new System.Drawing.Point(670, 580);
            this.finishTextBox.Size = new System.Drawing.Size(210, 23);
            this.finishTextBox.TabIndex = 79;
            // acquisitionTypeCombo
            this.acquisitionTypeCombo.Name = "acquisitionTypeCombo";
            this.acquisitionTypeCombo.Location = new System.Drawing.Point(10, 610);
            this.acquisitionTypeCombo.Size = new System.Drawing.Size(210, 23);
            this.acquisitionTypeCombo.TabIndex = 80;
            // conditionTextBox
            this.conditionTextBox.Name = "conditionTextBox";
            this.conditionTextBox.Location = new System.Drawing.Point(230, 610);
            this.conditionTextBox.Size = new System.Drawing.Size(210, 23);
            this.conditionTextBox.TabIndex = 81;
            // stockLabel
            this.stockLabel.Name = "stockLabel";
            this.stockLabel.Location = new System.Drawing.Point(450, 610);
            this.stockLabel.Size = new System.Drawing.Size(210, 23);
            this.stockLabel.TabIndex = 82;
            this.stockLabel.Text = "";
            // categoryComboBox
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.Location = new System.Drawing.Point(670, 610);
            this.categoryComboBox.Size = new System.Drawing.Size(210, 23);
            this.categoryComboBox.TabIndex = 83;
            // categoryLabel
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Location = new System.Drawing.Point(10, 640);
            this.categoryLabel.Size = new System.Drawing.Size(210, 23);
            this.categoryLabel.TabIndex = 84;
            this.categoryLabel.Text = "";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new System.Drawing.Point(230, 640);
            this.statusLabel.Size = new System.Drawing.Size(210, 23);
            this.statusLabel.TabIndex = 85;
            this.statusLabel.Text = "";
            // locationLabel
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Location = new System.Drawing.Point(450, 640);
            this.locationLabel.Size = new System.Drawing.Size(210, 23);
            this.locationLabel.TabIndex = 86;
            this.locationLabel.Text = "";
            // notesTextBox
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.Location = new System.Drawing.Point(670, 640);
            this.notesTextBox.Size = new System.Drawing.Size(210, 23);
            this.notesTextBox.TabIndex = 87;
            // dateReceived
            this.dateReceived.Name = "dateReceived";
            this.dateReceived.Location = new System.Drawing.Point(10, 670);
            this.dateReceived.Size = new System.Drawing.Size(210, 23);
            this.dateReceived.TabIndex = 88;
            // firearmsGrid
            this.firearmsGrid.Name = "firearmsGrid";
            this.firearmsGrid.Location = new System.Drawing.Point(10, 700);
            this.firearmsGrid.Size = new System.Drawing.Size(870, 220);
            this.firearmsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.firearmsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dateColumn, this.dealerColumn, this.manufacturerColumn, this.modelColumn, this.serialColumn, this.caliberColumn, this.typeColumn, this.quantityColumn, this.priceColumn, this.invoiceColumn, this.sourceColumn, this.notesColumn, this.lotColumn, this.taxColumn, this.weightColumn, this.referenceColumn, this.descriptionColumn, this.actionColumn, this.barrelColumn, this.frameColumn, this.receiverColumn, this.colCode, this.finishColumn, this.colName, this.importColumn, this.categoryColumn, this.colValue, this.exemptColumn, this.countColumn, this.costColumn, this.shipDateColumn, this.reportDateColumn, this.statusColumn, this.idColumn, this.createdColumn, this.updatedColumn, this.userColumn, this.locationColumn, this.batchColumn, this.codeColumn });
            this.firearmsGrid.ContextMenuStrip = this.rowContextMenu;
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.HeaderText = "dateColumn";
            this.dealerColumn.Name = "dealerColumn";
            this.dealerColumn.HeaderText = "dealerColumn";
            this.manufacturerColumn.Name = "manufacturerColumn";
            this.manufacturerColumn.HeaderText = "manufacturerColumn";
            this.modelColumn.Name = "modelColumn";
            this.modelColumn.HeaderText = "modelColumn";
            this.serialColumn.Name = "serialColumn";
            this.serialColumn.HeaderText = "serialColumn";
            this.caliberColumn.Name = "caliberColumn";
            this.caliberColumn.HeaderText = "caliberColumn";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.HeaderText = "typeColumn";
            this.quantityColumn.Name = "quantityColumn";
            this.quantityColumn.HeaderText = "quantityColumn";
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.HeaderText = "priceColumn";
            this.invoiceColumn.Name = "invoiceColumn";
            this.invoiceColumn.HeaderText = "invoiceColumn";
            this.sourceColumn.Name = "sourceColumn";
            this.sourceColumn.HeaderText = "sourceColumn";
            this.notesColumn.Name = "notesColumn";
            this.notesColumn.HeaderText = "notesColumn";
            this.lotColumn.Name = "lotColumn";
            this.lotColumn.HeaderText = "lotColumn";
            this.taxColumn.Name = "taxColumn";
            this.taxColumn.HeaderText = "taxColumn";
            this.weightColumn.Name = "weightColumn";
            this.weightColumn.HeaderText = "weightColumn";
            this.referenceColumn.Name = "referenceColumn";
            this.referenceColumn.HeaderText = "referenceColumn";
            this.descriptionColumn.Name = "descriptionColumn";
            this.descriptionColumn.HeaderText = "descriptionColumn";
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.HeaderText = "actionColumn";
            this.barrelColumn.Name = "barrelColumn";
            this.barrelColumn.HeaderText = "barrelColumn";
            this.frameColumn.Name = "frameColumn";
            this.frameColumn.HeaderText = "frameColumn";
            this.receiverColumn.Name = "receiverColumn";
            this.receiverColumn.HeaderText = "receiverColumn";
            this.colCode.Name = "colCode";
            this.colCode.HeaderText = "colCode";
            this.finishColumn.Name = "finishColumn";
            this.finishColumn.HeaderText = "finishColumn";
            this.colName.Name = "colName";
            this.colName.HeaderText = "colName";
            this.importColumn.Name = "importColumn";
            this.importColumn.HeaderText = "importColumn";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.HeaderText = "categoryColumn";
            this.colValue.Name = "colValue";
            this.colValue.HeaderText = "colValue";
            this.exemptColumn.Name = "exemptColumn";
            this.exemptColumn.HeaderText = "exemptColumn";
            this.countColumn.Name = "countColumn";
            this.countColumn.HeaderText = "countColumn";
            this.costColumn.Name = "costColumn";
            this.costColumn.HeaderText = "costColumn";
            this.shipDateColumn.Name = "shipDateColumn";
            this.shipDateColumn.HeaderText = "shipDateColumn";
            this.reportDateColumn.Name = "reportDateColumn";
            this.reportDateColumn.HeaderText = "reportDateColumn";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.HeaderText = "statusColumn";
            this.idColumn.Name = "idColumn";
            this.idColumn.HeaderText = "idColumn";
            this.createdColumn.Name = "createdColumn";
            this.createdColumn.HeaderText = "createdColumn";
            this.updatedColumn.Name = "updatedColumn";
            this.updatedColumn.HeaderText = "updatedColumn";
            this.userColumn.Name = "userColumn";
            this.userColumn.HeaderText = "userColumn";
            this.locationColumn.Name = "locationColumn";
            this.locationColumn.HeaderText = "locationColumn";
            this.batchColumn.Name = "batchColumn";
            this.batchColumn.HeaderText = "batchColumn";
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.HeaderText = "codeColumn";
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.editMenuItem.Name = "editMenuItem";
            this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteMenuItem, this.editMenuItem });
            this.rowContextMenu.Name = "rowContextMenu";
            // dealerPanel
            this.dealerPanel.Name = "dealerPanel";
            this.dealerPanel.Location = new System.Drawing.Point(10, 930);
            this.dealerPanel.Size = new System.Drawing.Size(870, 30);
            // detailsPanel4
            this.detailsPanel4.Name = "detailsPanel4";
            this.detailsPanel4.Location = new System.Drawing.Point(10, 965);
            this.detailsPanel4.Size = new System.Drawing.Size(870, 30);
            // detailsPanel2
            this.detailsPanel2.Name = "detailsPanel2";
            this.detailsPanel2.Location = new System.Drawing.Point(10, 1000);
            this.detailsPanel2.Size = new System.Drawing.Size(870, 30);
            // panelDetails
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Location = new System.Drawing.Point(10, 1035);
            this.panelDetails.Size = new System.Drawing.Size(870, 30);
            // gridPanel
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Location = new System.Drawing.Point(10, 1070);
            this.gridPanel.Size = new System.Drawing.Size(870, 30);
            // detailsPanel3
            this.detailsPanel3.Name = "detailsPanel3";
            this.detailsPanel3.Location = new System.Drawing.Point(10, 1105);
            this.detailsPanel3.Size = new System.Drawing.Size(870, 30);
            // detailsPanel
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Location = new System.Drawing.Point(10, 1140);
            this.detailsPanel.Size = new System.Drawing.Size(870, 30);
            // detailGroupPanel
            this.detailGroupPanel.Name = "detailGroupPanel";
            this.detailGroupPanel.Location = new System.Drawing.Point(10, 1175);
            this.detailGroupPanel.Size = new System.Drawing.Size(870, 30);
            // gridPanel2
            this.gridPanel2.Name = "gridPanel2";
            this.gridPanel2.Location = new System.Drawing.Point(10, 1210);
            this.gridPanel2.Size = new System.Drawing.Size(870, 30);
            // actionGroupPanel
            this.actionGroupPanel.Name = "actionGroupPanel";
            this.actionGroupPanel.Location = new System.Drawing.Point(10, 1245);
            this.actionGroupPanel.Size = new System.Drawing.Size(870, 30);
            // footerPanel
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Location = new System.Drawing.Point(10, 1280);
            this.footerPanel.Size = new System.Drawing.Size(870, 30);
            // actionPanel
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Location = new System.Drawing.Point(10, 1315);
            this.actionPanel.Size = new System.Drawing.Size(870, 30);
            // columnsPanel
            this.columnsPanel.Name = "columnsPanel";
            this.columnsPanel.Location = new System.Drawing.Point(10, 1350);
            this.columnsPanel.Size = new System.Drawing.Size(870, 30);
            // locationPanel
            this.locationPanel.Name = "locationPanel";
            this.locationPanel.Location = new System.Drawing.Point(10, 1385);
            this.locationPanel.Size = new System.Drawing.Size(870, 30);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            this.buttonAddFirearm.Click += new System.EventHandler(this.AddFirearmClick);
            this.clearButton.Click += new System.EventHandler(this.HandleResetClick);
            this.deleteMenuItem.Click += new System.EventHandler(this.OnRemoveRowClicked);
            this.dateAcquire.ValueChanged += new System.EventHandler(this.OnDateAcquireChanged);
            this.fflNumberTextBox.FFLValidated += new TelvoLio.Controls.TextBoxFFLValidator.OnFFLValidatedHandler(this.LoadVendor);
            this.serialNumberValidator.Leave += new System.EventHandler(this.HandleSerialNumberLeave);
            this.serialNumberValidator.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.caliberComboBox.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.comboFirearm2.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.actionCombo.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.caliberCombo.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.barrelCombo.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.actionCombo2.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.actionComboBox.TextChanged += new System.EventHandler(this.UpdateFirearmFields);
            this.categoryComboBox.TextChanged += new System.EventHandler(this.UpdateAddButtonState);
            this.switchFilter.ValueChanged += new System.EventHandler(this.OnSwitchChanged);
            this.autoFillSwitch.ValueChanged += new System.EventHandler(this.OnAutoFillToggled);
            this.autoSwitch.ValueChanged += new System.EventHandler(this.OnExportFlagClick);
            this.countUpDown.ValueChanged += new System.EventHandler(this.OnExportAmountClick);
            this.cboState.TextChanged += new System.EventHandler(this.OnPrimaryCheckChanged);
            this.licenseTextBox.TextChanged += new System.EventHandler(this.OnSecondaryCheckChanged);
            this.checkConfirm.CheckedChanged += new System.EventHandler(this.OnComboDataChanged);
            this.firearmsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridCellMouseDown);
            this.panelDetails.VisibleChanged += new System.EventHandler(this.OnPanelVisibleChanged);
            this.conditionTextBox.TextChanged += new System.EventHandler(this.OnConfirmedChanged);
            // The serial box: a serial is put in the list and announced when validated, letters become capitals, and its
            // button opens the sequential serials dialog.
            this.serialNumberValidator.Validated += new System.EventHandler(this.ProcessSerialNumberEntry);
            this.serialNumberValidator.Validated += new System.EventHandler(this.ShowSerialAlert);
            this.serialNumberValidator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericKeyPress);
            this.serialNumberValidator.ButtonCustom.Visible = true;
            this.serialNumberValidator.ButtonCustomClick += new System.EventHandler(this.OnAddSerialsClick);
            // The firearm lists: a choice copies down the chain and typing clears it (by the names OnFirearmSelectionChanged
            // and OnFirearmDeselected read), the first list's and the model's text check the chain (by the tags
            // UpdateFirearmCombos reads), and each selection is checked.
            foreach (ComboBoxFirearms combo in new ComboBoxFirearms[] { this.caliberComboBox, this.comboFirearm2, this.caliberCombo })
            {
                combo.SelectionChangeCommitted += new System.EventHandler(this.OnFirearmSelectionChanged);
                combo.TextUpdate += new System.EventHandler(this.OnFirearmDeselected);
            }
            this.caliberComboBox.TextChanged += new System.EventHandler(this.UpdateFirearmCombos);
            this.comboFirearm2.TextChanged += new System.EventHandler(this.UpdateFirearmCombos);
            foreach (ComboBoxFirearms combo in new ComboBoxFirearms[] { this.caliberComboBox, this.comboFirearm2, this.actionCombo, this.caliberCombo, this.barrelCombo, this.actionCombo2, this.actionComboBox, this.categoryComboBox })
            {
                combo.SelectedIndexChanged += new System.EventHandler(this.OnFirearmSelectionChanged2);
            }
            // The add button: Enter presses it while it is enabled; adding also saves the acquisition.
            this.buttonAddFirearm.EnabledChanged += new System.EventHandler(this.OnAddFirearmClick2);
            this.buttonAddFirearm.Click += new System.EventHandler(this.HandleAddFirearmClick);
            this.buttonAddFirearm.MouseEnter += new System.EventHandler(this.ShowAddFirearmTooltip);
            // Save also fills the status and date; cancel asks before dropping the pending firearms and closes the window;
            // the clear button starts a new dealer.
            this.saveButton.Click += new System.EventHandler(this.OnAddFirearmClick);
            this.cancelButton.Click += new System.EventHandler(this.OnRemoveSelectedClick);
            this.clearButton.Click += new System.EventHandler(this.OnReloadClick);
            // The firearm serial box: the licence lists follow it, Enter and leaving it move on.
            this.firearmSerialTextBox.TextChanged += new System.EventHandler(this.OnFirearmTypeChanged2);
            this.firearmSerialTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.firearmSerialTextBox.Leave += new System.EventHandler(this.ClearDateIfAutoFill);
            this.cboSubtype.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKeyDown);
            // The dealer transaction sets the layout up again and resets the seller picked; the seller list's selection.
            this.actionComboBox2.SelectedIndexChanged += new System.EventHandler(this.OnRefreshClick);
            this.actionComboBox2.SelectedIndexChanged += new System.EventHandler(this.OnFirearmTypeChanged);
            this.firearmCombo.SelectedIndexChanged += new System.EventHandler(this.HandleFormReset);
            this.checkConfirm.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            this.acquisitionTypeCombo.Leave += new System.EventHandler(this.OnCategoryChanged);
            // The acquisition date is written to the saved record.
            this.dateAcquire.ValueChanged += new System.EventHandler(this.UpdateAcquireDate);
            // The grid: a press or the menu's edit item loads the row into the fields.
            this.firearmsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.editMenuItem.Click += new System.EventHandler(this.OnRefreshClicked);
            // The last switch, button or list entered is remembered by name.
            foreach (Control control in new Control[] { this.autoSwitch, this.autoFillSwitch, this.switchFilter, this.buttonAddFirearm, this.saveButton, this.cancelButton, this.createBillButton, this.printButton, this.clearButton, this.cboLicenseType, this.cboAction, this.actionComboBox2, this.cboSubtype })
            {
                control.Enter += new System.EventHandler(this.ReadControlName);
            }
            this.Load += new System.EventHandler(this.OnAcquireLoad);
            // Not wired: ShowAcquireTooltip, HideAcquireTooltip and ShowSecondaryTooltip set only the tooltip's duration, and
            // nothing gives any control of this window a tooltip, so the control they are written for is not known.
            // Not wired: HandleFormActivated is written for the hosting window's Activated, and nothing hands this control its
            // window before it loads (parentForm is never set; the acquisition window makes it with no arguments).
            // AcquireUC
            this.Size = new System.Drawing.Size(900, 1430);
            this.AutoScroll = true;
            this.Controls.Add(this.dealerPanel);
            this.Controls.Add(this.detailsPanel4);
            this.Controls.Add(this.detailsPanel2);
            this.Controls.Add(this.panelDetails);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.detailsPanel3);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.detailGroupPanel);
            this.Controls.Add(this.gridPanel2);
            this.Controls.Add(this.actionGroupPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.actionPanel);
            this.Controls.Add(this.columnsPanel);
            this.Controls.Add(this.locationPanel);
            this.Controls.Add(this.firearmsGrid);
            this.Controls.Add(this.buttonAddFirearm);
            this.Controls.Add(this.cboLicenseType);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.errorTextBox);
            this.Controls.Add(this.firearmModelTextBox);
            this.Controls.Add(this.firearmSerialTextBox);
            this.Controls.Add(this.dealerLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.caliberLabel);
            this.Controls.Add(this.manufacturerLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.serialLabel2);
            this.Controls.Add(this.cboAction);
            this.Controls.Add(this.actionComboBox2);
            this.Controls.Add(this.firearmCombo);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.acquireDateInput);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.fflNumberTextBox);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.invoiceLabel);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.costLabel);
            this.Controls.Add(this.ownerTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.shipDateLabel);
            this.Controls.Add(this.cboState);
            this.Controls.Add(this.cboSubtype);
            this.Controls.Add(this.progressIndicator);
            this.Controls.Add(this.dateAcquire);
            this.Controls.Add(this.currentDateInput);
            this.Controls.Add(this.dateAcquireLabel);
            this.Controls.Add(this.reportDateLabel);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.serialNumberValidator);
            this.Controls.Add(this.caliberComboBox);
            this.Controls.Add(this.actionComboBox);
            this.Controls.Add(this.comboFirearm2);
            this.Controls.Add(this.actionCombo2);
            this.Controls.Add(this.actionCombo);
            this.Controls.Add(this.barrelCombo);
            this.Controls.Add(this.caliberCombo);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createBillButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.autoSwitch);
            this.Controls.Add(this.autoLabel);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.countUpDown);
            this.Controls.Add(this.detailsTextBox);
            this.Controls.Add(this.descriptionBox2);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.amountTextBox);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(this.weightLabel);
            this.Controls.Add(this.autoFillSwitch);
            this.Controls.Add(this.notesLabel2);
            this.Controls.Add(this.lotLabel);
            this.Controls.Add(this.licenseTextBox);
            this.Controls.Add(this.checkConfirm);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.switchFilter);
            this.Controls.Add(this.exemptLabel);
            this.Controls.Add(this.comboFirearms);
            this.Controls.Add(this.actionLabel);
            this.Controls.Add(this.importLabel);
            this.Controls.Add(this.conditionLabel);
            this.Controls.Add(this.finishLabel);
            this.Controls.Add(this.barrelLabel);
            this.Controls.Add(this.frameLabel);
            this.Controls.Add(this.barrelTextBox);
            this.Controls.Add(this.dealerNameBox);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.manufacturerBox);
            this.Controls.Add(this.finishTextBox);
            this.Controls.Add(this.acquisitionTypeCombo);
            this.Controls.Add(this.conditionTextBox);
            this.Controls.Add(this.stockLabel);
            this.Controls.Add(this.categoryComboBox);
            this.Controls.Add(this.categoryLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.notesTextBox);
            this.Controls.Add(this.dateReceived);
            this.Name = "AcquireUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;

namespace TelvoLio.Gunsmith.Acquire
{
    partial class GSAcquireUC
    {
        /// <summary>
        /// Creates the window's controls (the fields the class declares), lays them out plainly and wires
        /// the handlers whose control the class names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpTooltip = new DevComponents.DotNetBar.SuperTooltip(this.components);
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.acquireGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.firearmGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.detailsPanel = new System.Windows.Forms.Panel();
            this.serialPanel = new System.Windows.Forms.Panel();
            this.firearmPanel = new System.Windows.Forms.Panel();
            this.detailsExpandable = new DevComponents.DotNetBar.ExpandablePanel();
            this.detailsPanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.actionGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.switchPanel = new System.Windows.Forms.Panel();
            this.quantityGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.makeCombo = new TelvoLio.Controls.ComboBoxBase();
            this.makeLabel = new DevComponents.DotNetBar.LabelX();
            this.acceptedCheck = new TelvoLio.Controls.TextBoxBase();
            this.makerBox = new TelvoLio.Controls.TextBoxBase();
            this.modelBox = new TelvoLio.Controls.TextBoxBase();
            this.dealerLabel = new DevComponents.DotNetBar.LabelX();
            this.dateLabel = new DevComponents.DotNetBar.LabelX();
            this.typeLabel = new DevComponents.DotNetBar.LabelX();
            this.modelLabel = new DevComponents.DotNetBar.LabelX();
            this.serialLabel = new DevComponents.DotNetBar.LabelX();
            this.acquireFromLabel = new DevComponents.DotNetBar.LabelX();
            this.acquireFromCombo = new TelvoLio.Controls.ComboBoxBase();
            this.firearmCombo = new ComboBoxFirearms();
            this.priceLabel = new DevComponents.DotNetBar.LabelX();
            this.quantityLabel = new DevComponents.DotNetBar.LabelX();
            this.statusLabel = new DevComponents.DotNetBar.LabelX();
            this.notesLabel = new DevComponents.DotNetBar.LabelX();
            this.priceBox = new TelvoLio.Controls.TextBoxBase();
            this.dealerBox = new TelvoLio.Controls.TextBoxBase();
            this.addressLabel = new DevComponents.DotNetBar.LabelX();
            this.addressBox = new TelvoLio.Controls.TextBoxBase();
            this.stateCombo = new TelvoLio.Controls.ComboBoxBase();
            this.dateAcquire = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.serialNumberBox = new TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.primaryFirearmCombo = new ComboBoxFirearms();
            this.gripCombo = new ComboBoxFirearms();
            this.barrelCombo = new ComboBoxFirearms();
            this.fourthFirearmCombo = new ComboBoxFirearms();
            this.fifthFirearmCombo = new ComboBoxFirearms();
            this.scopeCombo = new ComboBoxFirearms();
            this.frameCombo = new ComboBoxFirearms();
            this.saveButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.printButton = new DevComponents.DotNetBar.ButtonX();
            this.autoFillSwitch = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.switchLabel = new DevComponents.DotNetBar.LabelX();
            this.switchHelpLabel = new DevComponents.DotNetBar.LabelX();
            this.quantityInput = new System.Windows.Forms.NumericUpDown();
            this.countLabel = new DevComponents.DotNetBar.LabelX();
            this.countBox = new TelvoLio.Controls.TextBoxBase();
            this.lotBox = new TelvoLio.Controls.TextBoxBase();
            this.lotLabel = new DevComponents.DotNetBar.LabelX();
            this.codeBox = new TelvoLio.Controls.TextBoxBase();
            this.codeLabel = new DevComponents.DotNetBar.LabelX();
            this.issueLabel = new DevComponents.DotNetBar.LabelX();
            this.issueDateLabel = new DevComponents.DotNetBar.LabelX();
            this.gridSerialValidator = new TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.gridPrimaryFirearmCombo = new ComboBoxFirearms();
            this.gridSecondaryFirearmCombo = new ComboBoxFirearms();
            this.gridThirdFirearmCombo = new ComboBoxFirearms();
            this.gridFourthFirearmCombo = new ComboBoxFirearms();
            this.gridFifthFirearmCombo = new ComboBoxFirearms();
            this.gridSixthFirearmCombo = new ComboBoxFirearms();
            this.gridSeventhFirearmCombo = new ComboBoxFirearms();
            this.gridLabel = new DevComponents.DotNetBar.LabelX();
            this.gridValidator = new TelvoLio.AssemblyAcquire.TextBoxSNValidator();
            this.gridFirearmCombo1 = new ComboBoxFirearms();
            this.gridFirearmCombo2 = new ComboBoxFirearms();
            this.gridFirearmCombo3 = new ComboBoxFirearms();
            this.gridFirearmCombo4 = new ComboBoxFirearms();
            this.gridFirearmCombo5 = new ComboBoxFirearms();
            this.gridFirearmCombo6 = new ComboBoxFirearms();
            this.gridFirearmCombo7 = new ComboBoxFirearms();
            this.workStatusCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.workStatusLabel = new DevComponents.DotNetBar.LabelX();
            this.notesInput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.notesCaption = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // makeCombo
            this.makeCombo.Name = "makeCombo";
            this.makeCombo.Location = new System.Drawing.Point(10, 10);
            this.makeCombo.Size = new System.Drawing.Size(210, 23);
            this.makeCombo.TabIndex = 0;
            // makeLabel
            this.makeLabel.Name = "makeLabel";
            this.makeLabel.Location = new System.Drawing.Point(230, 10);
            this.makeLabel.Size = new System.Drawing.Size(210, 23);
            this.makeLabel.TabIndex = 1;
            this.makeLabel.Text = "";
            // acceptedCheck
            this.acceptedCheck.Name = "acceptedCheck";
            this.acceptedCheck.Location = new System.Drawing.Point(450, 10);
            this.acceptedCheck.Size = new System.Drawing.Size(210, 23);
            this.acceptedCheck.TabIndex = 2;
            // makerBox
            this.makerBox.Name = "makerBox";
            this.makerBox.Location = new System.Drawing.Point(670, 10);
            this.makerBox.Size = new System.Drawing.Size(210, 23);
            this.makerBox.TabIndex = 3;
            // modelBox
            this.modelBox.Name = "modelBox";
            this.modelBox.Location = new System.Drawing.Point(10, 40);
            this.modelBox.Size = new System.Drawing.Size(210, 23);
            this.modelBox.TabIndex = 4;
            // dealerLabel
            this.dealerLabel.Name = "dealerLabel";
            this.dealerLabel.Location = new System.Drawing.Point(230, 40);
            this.dealerLabel.Size = new System.Drawing.Size(210, 23);
            this.dealerLabel.TabIndex = 5;
            this.dealerLabel.Text = "";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Location = new System.Drawing.Point(450, 40);
            this.dateLabel.Size = new System.Drawing.Size(210, 23);
            this.dateLabel.TabIndex = 6;
            this.dateLabel.Text = "";
            // typeLabel
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Location = new System.Drawing.Point(670, 40);
            this.typeLabel.Size = new System.Drawing.Size(210, 23);
            this.typeLabel.TabIndex = 7;
            this.typeLabel.Text = "";
            // modelLabel
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Location = new System.Drawing.Point(10, 70);
            this.modelLabel.Size = new System.Drawing.Size(210, 23);
            this.modelLabel.TabIndex = 8;
            this.modelLabel.Text = "";
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Location = new System.Drawing.Point(230, 70);
            this.serialLabel.Size = new System.Drawing.Size(210, 23);
            this.serialLabel.TabIndex = 9;
            this.serialLabel.Text = "";
            // acquireFromLabel
            this.acquireFromLabel.Name = "acquireFromLabel";
            this.acquireFromLabel.Location = new System.Drawing.Point(450, 70);
            this.acquireFromLabel.Size = new System.Drawing.Size(210, 23);
            this.acquireFromLabel.TabIndex = 10;
            this.acquireFromLabel.Text = "";
            // acquireFromCombo
            this.acquireFromCombo.Name = "acquireFromCombo";
            this.acquireFromCombo.Location = new System.Drawing.Point(670, 70);
            this.acquireFromCombo.Size = new System.Drawing.Size(210, 23);
            this.acquireFromCombo.TabIndex = 11;
            // firearmCombo
            this.firearmCombo.Name = "firearmCombo";
            this.firearmCombo.Location = new System.Drawing.Point(10, 100);
            this.firearmCombo.Size = new System.Drawing.Size(210, 23);
            this.firearmCombo.TabIndex = 12;
            // priceLabel
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Location = new System.Drawing.Point(230, 100);
            this.priceLabel.Size = new System.Drawing.Size(210, 23);
            this.priceLabel.TabIndex = 13;
            this.priceLabel.Text = "";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Location = new System.Drawing.Point(450, 100);
            this.quantityLabel.Size = new System.Drawing.Size(210, 23);
            this.quantityLabel.TabIndex = 14;
            this.quantityLabel.Text = "";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new System.Drawing.Point(670, 100);
            this.statusLabel.Size = new System.Drawing.Size(210, 23);
            this.statusLabel.TabIndex = 15;
            this.statusLabel.Text = "";
            // notesLabel
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Location = new System.Drawing.Point(10, 130);
            this.notesLabel.Size = new System.Drawing.Size(210, 23);
            this.notesLabel.TabIndex = 16;
            this.notesLabel.Text = "";
            // priceBox
            this.priceBox.Name = "priceBox";
            this.priceBox.Location = new System.Drawing.Point(230, 130);
            this.priceBox.Size = new System.Drawing.Size(210, 23);
            this.priceBox.TabIndex = 17;
            // dealerBox
            this.dealerBox.Name = "dealerBox";
            this.dealerBox.Location = new System.Drawing.Point(450, 130);
            this.dealerBox.Size = new System.Drawing.Size(210, 23);
            this.dealerBox.TabIndex = 18;
            // addressLabel
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Location = new System.Drawing.Point(670, 130);
            this.addressLabel.Size = new System.Drawing.Size(210, 23);
            this.addressLabel.TabIndex = 19;
            this.addressLabel.Text = "";
            // addressBox
            this.addressBox.Name = "addressBox";
            this.addressBox.Location = new System.Drawing.Point(10, 160);
            this.addressBox.Size = new System.Drawing.Size(210, 23);
            this.addressBox.TabIndex = 20;
            // stateCombo
            this.stateCombo.Name = "stateCombo";
            this.stateCombo.Location = new System.Drawing.Point(230, 160);
            this.stateCombo.Size = new System.Drawing.Size(210, 23);
            this.stateCombo.TabIndex = 21;
            // dateAcquire
            this.dateAcquire.Name = "dateAcquire";
            this.dateAcquire.Location = new System.Drawing.Point(450, 160);
            this.dateAcquire.Size = new System.Drawing.Size(210, 23);
            this.dateAcquire.TabIndex = 22;
            // serialNumberBox
            this.serialNumberBox.Name = "serialNumberBox";
            this.serialNumberBox.Location = new System.Drawing.Point(670, 160);
            this.serialNumberBox.Size = new System.Drawing.Size(210, 23);
            this.serialNumberBox.TabIndex = 23;
            // primaryFirearmCombo
            this.primaryFirearmCombo.Name = "primaryFirearmCombo";
            this.primaryFirearmCombo.Location = new System.Drawing.Point(10, 190);
            this.primaryFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.primaryFirearmCombo.TabIndex = 24;
            // gripCombo
            this.gripCombo.Name = "gripCombo";
            this.gripCombo.Location = new System.Drawing.Point(230, 190);
            this.gripCombo.Size = new System.Drawing.Size(210, 23);
            this.gripCombo.TabIndex = 25;
            // barrelCombo
            this.barrelCombo.Name = "barrelCombo";
            this.barrelCombo.Location = new System.Drawing.Point(450, 190);
            this.barrelCombo.Size = new System.Drawing.Size(210, 23);
            this.barrelCombo.TabIndex = 26;
            // fourthFirearmCombo
            this.fourthFirearmCombo.Name = "fourthFirearmCombo";
            this.fourthFirearmCombo.Location = new System.Drawing.Point(670, 190);
            this.fourthFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.fourthFirearmCombo.TabIndex = 27;
            // fifthFirearmCombo
            this.fifthFirearmCombo.Name = "fifthFirearmCombo";
            this.fifthFirearmCombo.Location = new System.Drawing.Point(10, 220);
            this.fifthFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.fifthFirearmCombo.TabIndex = 28;
            // scopeCombo
            this.scopeCombo.Name = "scopeCombo";
            this.scopeCombo.Location = new System.Drawing.Point(230, 220);
            this.scopeCombo.Size = new System.Drawing.Size(210, 23);
            this.scopeCombo.TabIndex = 29;
            // frameCombo
            this.frameCombo.Name = "frameCombo";
            this.frameCombo.Location = new System.Drawing.Point(450, 220);
            this.frameCombo.Size = new System.Drawing.Size(210, 23);
            this.frameCombo.TabIndex = 30;
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Location = new System.Drawing.Point(670, 220);
            this.saveButton.Size = new System.Drawing.Size(210, 23);
            this.saveButton.TabIndex = 31;
            this.saveButton.Text = "";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Location = new System.Drawing.Point(10, 250);
            this.cancelButton.Size = new System.Drawing.Size(210, 23);
            this.cancelButton.TabIndex = 32;
            this.cancelButton.Text = "";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Location = new System.Drawing.Point(230, 250);
            this.printButton.Size = new System.Drawing.Size(210, 23);
            this.printButton.TabIndex = 33;
            this.printButton.Text = "";
            // autoFillSwitch
            this.autoFillSwitch.Name = "autoFillSwitch";
            this.autoFillSwitch.Location = new System.Drawing.Point(450, 250);
            this.autoFillSwitch.Size = new System.Drawing.Size(210, 23);
            this.autoFillSwitch.TabIndex = 34;
            // switchLabel
            this.switchLabel.Name = "switchLabel";
            this.switchLabel.Location = new System.Drawing.Point(670, 250);
            this.switchLabel.Size = new System.Drawing.Size(210, 23);
            this.switchLabel.TabIndex = 35;
            this.switchLabel.Text = "";
            // switchHelpLabel
            this.switchHelpLabel.Name = "switchHelpLabel";
            this.switchHelpLabel.Location = new System.Drawing.Point(10, 280);
            this.switchHelpLabel.Size = new System.Drawing.Size(210, 23);
            this.switchHelpLabel.TabIndex = 36;
            this.switchHelpLabel.Text = "";
            // quantityInput
            this.quantityInput.Name = "quantityInput";
            this.quantityInput.Location = new System.Drawing.Point(230, 280);
            this.quantityInput.Size = new System.Drawing.Size(210, 23);
            this.quantityInput.TabIndex = 37;
            // countLabel
            this.countLabel.Name = "countLabel";
            this.countLabel.Location = new System.Drawing.Point(450, 280);
            this.countLabel.Size = new System.Drawing.Size(210, 23);
            this.countLabel.TabIndex = 38;
            this.countLabel.Text = "";
            // countBox
            this.countBox.Name = "countBox";
            this.countBox.Location = new System.Drawing.Point(670, 280);
            this.countBox.Size = new System.Drawing.Size(210, 23);
            this.countBox.TabIndex = 39;
            // lotBox
            this.lotBox.Name = "lotBox";
            this.lotBox.Location = new System.Drawing.Point(10, 310);
            this.lotBox.Size = new System.Drawing.Size(210, 23);
            this.lotBox.TabIndex = 40;
            // lotLabel
            this.lotLabel.Name = "lotLabel";
            this.lotLabel.Location = new System.Drawing.Point(230, 310);
            this.lotLabel.Size = new System.Drawing.Size(210, 23);
            this.lotLabel.TabIndex = 41;
            this.lotLabel.Text = "";
            // codeBox
            this.codeBox.Name = "codeBox";
            this.codeBox.Location = new System.Drawing.Point(450, 310);
            this.codeBox.Size = new System.Drawing.Size(210, 23);
            this.codeBox.TabIndex = 42;
            // codeLabel
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Location = new System.Drawing.Point(670, 310);
            this.codeLabel.Size = new System.Drawing.Size(210, 23);
            this.codeLabel.TabIndex = 43;
            this.codeLabel.Text = "";
            // issueLabel
            this.issueLabel.Name = "issueLabel";
            this.issueLabel.Location = new System.Drawing.Point(10, 340);
            this.issueLabel.Size = new System.Drawing.Size(210, 23);
            this.issueLabel.TabIndex = 44;
            this.issueLabel.Text = "";
            // issueDateLabel
            this.issueDateLabel.Name = "issueDateLabel";
            this.issueDateLabel.Location = new System.Drawing.Point(230, 340);
            this.issueDateLabel.Size = new System.Drawing.Size(210, 23);
            this.issueDateLabel.TabIndex = 45;
            this.issueDateLabel.Text = "";
            // gridSerialValidator
            this.gridSerialValidator.Name = "gridSerialValidator";
            this.gridSerialValidator.Location = new System.Drawing.Point(450, 340);
            this.gridSerialValidator.Size = new System.Drawing.Size(210, 23);
            this.gridSerialValidator.TabIndex = 46;
            // gridPrimaryFirearmCombo
            this.gridPrimaryFirearmCombo.Name = "gridPrimaryFirearmCombo";
            this.gridPrimaryFirearmCombo.Location = new System.Drawing.Point(670, 340);
            this.gridPrimaryFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridPrimaryFirearmCombo.TabIndex = 47;
            // gridSecondaryFirearmCombo
            this.gridSecondaryFirearmCombo.Name = "gridSecondaryFirearmCombo";
            this.gridSecondaryFirearmCombo.Location = new System.Drawing.Point(10, 370);
            this.gridSecondaryFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridSecondaryFirearmCombo.TabIndex = 48;
            // gridThirdFirearmCombo
            this.gridThirdFirearmCombo.Name = "gridThirdFirearmCombo";
            this.gridThirdFirearmCombo.Location = new System.Drawing.Point(230, 370);
            this.gridThirdFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridThirdFirearmCombo.TabIndex = 49;
            // gridFourthFirearmCombo
            this.gridFourthFirearmCombo.Name = "gridFourthFirearmCombo";
            this.gridFourthFirearmCombo.Location = new System.Drawing.Point(450, 370);
            this.gridFourthFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridFourthFirearmCombo.TabIndex = 50;
            // gridFifthFirearmCombo
            this.gridFifthFirearmCombo.Name = "gridFifthFirearmCombo";
            this.gridFifthFirearmCombo.Location = new System.Drawing.Point(670, 370);
            this.gridFifthFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridFifthFirearmCombo.TabIndex = 51;
            // gridSixthFirearmCombo
            this.gridSixthFirearmCombo.Name = "gridSixthFirearmCombo";
            this.gridSixthFirearmCombo.Location = new System.Drawing.Point(10, 400);
            this.gridSixthFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridSixthFirearmCombo.TabIndex = 52;
            // gridSeventhFirearmCombo
            this.gridSeventhFirearmCombo.Name = "gridSeventhFirearmCombo";
            this.gridSeventhFirearmCombo.Location = new System.Drawing.Point(230, 400);
            this.gridSeventhFirearmCombo.Size = new System.Drawing.Size(210, 23);
            this.gridSeventhFirearmCombo.TabIndex = 53;
            // gridLabel
            this.gridLabel.Name = "gridLabel";
            this.gridLabel.Location = new System.Drawing.Point(450, 400);
            this.gridLabel.Size = new System.Drawing.Size(210, 23);
            this.gridLabel.TabIndex = 54;
            this.gridLabel.Text = "";
            // gridValidator
            this.gridValidator.Name = "gridValidator";
            this.gridValidator.Location = new System.Drawing.Point(670, 400);
            this.gridValidator.Size = new System.Drawing.Size(210, 23);
            this.gridValidator.TabIndex = 55;
            // gridFirearmCombo1
            this.gridFirearmCombo1.Name = "gridFirearmCombo1";
            this.gridFirearmCombo1.Location = new System.Drawing.Point(10, 430);
            this.gridFirearmCombo1.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo1.TabIndex = 56;
            // gridFirearmCombo2
            this.gridFirearmCombo2.Name = "gridFirearmCombo2";
            this.gridFirearmCombo2.Location = new System.Drawing.Point(230, 430);
            this.gridFirearmCombo2.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo2.TabIndex = 57;
            // gridFirearmCombo3
            this.gridFirearmCombo3.Name = "gridFirearmCombo3";
            this.gridFirearmCombo3.Location = new System.Drawing.Point(450, 430);
            this.gridFirearmCombo3.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo3.TabIndex = 58;
            // gridFirearmCombo4
            this.gridFirearmCombo4.Name = "gridFirearmCombo4";
            this.gridFirearmCombo4.Location = new System.Drawing.Point(670, 430);
            this.gridFirearmCombo4.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo4.TabIndex = 59;
            // gridFirearmCombo5
            this.gridFirearmCombo5.Name = "gridFirearmCombo5";
            this.gridFirearmCombo5.Location = new System.Drawing.Point(10, 460);
            this.gridFirearmCombo5.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo5.TabIndex = 60;
            // gridFirearmCombo6
            this.gridFirearmCombo6.Name = "gridFirearmCombo6";
            this.gridFirearmCombo6.Location = new System.Drawing.Point(230, 460);
            this.gridFirearmCombo6.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo6.TabIndex = 61;
            // gridFirearmCombo7
            this.gridFirearmCombo7.Name = "gridFirearmCombo7";
            this.gridFirearmCombo7.Location = new System.Drawing.Point(450, 460);
            this.gridFirearmCombo7.Size = new System.Drawing.Size(210, 23);
            this.gridFirearmCombo7.TabIndex = 62;
            // workStatusCombo
            this.workStatusCombo.Name = "workStatusCombo";
            this.workStatusCombo.Location = new System.Drawing.Point(670, 460);
            this.workStatusCombo.Size = new System.Drawing.Size(210, 23);
            this.workStatusCombo.TabIndex = 63;
            // workStatusLabel
            this.workStatusLabel.Name = "workStatusLabel";
            this.workStatusLabel.Location = new System.Drawing.Point(10, 490);
            this.workStatusLabel.Size = new System.Drawing.Size(210, 23);
            this.workStatusLabel.TabIndex = 64;
            this.workStatusLabel.Text = "";
            // notesInput
            this.notesInput.Name = "notesInput";
            this.notesInput.Location = new System.Drawing.Point(230, 490);
            this.notesInput.Size = new System.Drawing.Size(210, 23);
            this.notesInput.TabIndex = 65;
            // notesCaption
            this.notesCaption.Name = "notesCaption";
            this.notesCaption.Location = new System.Drawing.Point(450, 490);
            this.notesCaption.Size = new System.Drawing.Size(210, 23);
            this.notesCaption.TabIndex = 66;
            this.notesCaption.Text = "";
            // acquireGrid
            this.acquireGrid.Name = "acquireGrid";
            this.acquireGrid.Location = new System.Drawing.Point(10, 520);
            this.acquireGrid.Size = new System.Drawing.Size(870, 220);
            this.acquireGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // firearmGrid
            this.firearmGrid.Name = "firearmGrid";
            this.firearmGrid.Location = new System.Drawing.Point(10, 750);
            this.firearmGrid.Size = new System.Drawing.Size(870, 220);
            this.firearmGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // detailsPanel
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Location = new System.Drawing.Point(10, 980);
            this.detailsPanel.Size = new System.Drawing.Size(870, 30);
            // serialPanel
            this.serialPanel.Name = "serialPanel";
            this.serialPanel.Location = new System.Drawing.Point(10, 1015);
            this.serialPanel.Size = new System.Drawing.Size(870, 30);
            // firearmPanel
            this.firearmPanel.Name = "firearmPanel";
            this.firearmPanel.Location = new System.Drawing.Point(10, 1050);
            this.firearmPanel.Size = new System.Drawing.Size(870, 30);
            // detailsExpandable
            this.detailsExpandable.Name = "detailsExpandable";
            this.detailsExpandable.Location = new System.Drawing.Point(10, 1085);
            this.detailsExpandable.Size = new System.Drawing.Size(870, 30);
            // detailsPanel2
            this.detailsPanel2.Name = "detailsPanel2";
            this.detailsPanel2.Location = new System.Drawing.Point(10, 1120);
            this.detailsPanel2.Size = new System.Drawing.Size(870, 30);
            // actionGroup
            this.actionGroup.Name = "actionGroup";
            this.actionGroup.Location = new System.Drawing.Point(10, 1155);
            this.actionGroup.Size = new System.Drawing.Size(870, 30);
            // switchPanel
            this.switchPanel.Name = "switchPanel";
            this.switchPanel.Location = new System.Drawing.Point(10, 1190);
            this.switchPanel.Size = new System.Drawing.Size(870, 30);
            // quantityGroup
            this.quantityGroup.Name = "quantityGroup";
            this.quantityGroup.Location = new System.Drawing.Point(10, 1225);
            this.quantityGroup.Size = new System.Drawing.Size(870, 30);
            // gridPanel
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Location = new System.Drawing.Point(10, 1260);
            this.gridPanel.Size = new System.Drawing.Size(870, 30);
            // layoutPanel
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Location = new System.Drawing.Point(10, 1295);
            this.layoutPanel.Size = new System.Drawing.Size(870, 30);
            // tablePanel
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Location = new System.Drawing.Point(10, 1330);
            this.tablePanel.Size = new System.Drawing.Size(870, 30);
            this.Load += new System.EventHandler(this.HandleLoad2);
            this.dateAcquire.ValueChanged += new System.EventHandler(this.HandleDateChanged);
            this.quantityInput.ValueChanged += new System.EventHandler(this.SaveQuantity);
            this.autoFillSwitch.ValueChanged += new System.EventHandler(this.SaveConfirmation);
            this.serialNumberBox.Validated += new System.EventHandler(this.ShowSerialAlert);
            // GSAcquireUC
            this.Size = new System.Drawing.Size(900, 1375);
            this.AutoScroll = true;
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.serialPanel);
            this.Controls.Add(this.firearmPanel);
            this.Controls.Add(this.detailsExpandable);
            this.Controls.Add(this.detailsPanel2);
            this.Controls.Add(this.actionGroup);
            this.Controls.Add(this.switchPanel);
            this.Controls.Add(this.quantityGroup);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.acquireGrid);
            this.Controls.Add(this.firearmGrid);
            this.Controls.Add(this.makeCombo);
            this.Controls.Add(this.makeLabel);
            this.Controls.Add(this.acceptedCheck);
            this.Controls.Add(this.makerBox);
            this.Controls.Add(this.modelBox);
            this.Controls.Add(this.dealerLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.acquireFromLabel);
            this.Controls.Add(this.acquireFromCombo);
            this.Controls.Add(this.firearmCombo);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.priceBox);
            this.Controls.Add(this.dealerBox);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.addressBox);
            this.Controls.Add(this.stateCombo);
            this.Controls.Add(this.dateAcquire);
            this.Controls.Add(this.serialNumberBox);
            this.Controls.Add(this.primaryFirearmCombo);
            this.Controls.Add(this.gripCombo);
            this.Controls.Add(this.barrelCombo);
            this.Controls.Add(this.fourthFirearmCombo);
            this.Controls.Add(this.fifthFirearmCombo);
            this.Controls.Add(this.scopeCombo);
            this.Controls.Add(this.frameCombo);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.autoFillSwitch);
            this.Controls.Add(this.switchLabel);
            this.Controls.Add(this.switchHelpLabel);
            this.Controls.Add(this.quantityInput);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.countBox);
            this.Controls.Add(this.lotBox);
            this.Controls.Add(this.lotLabel);
            this.Controls.Add(this.codeBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.issueLabel);
            this.Controls.Add(this.issueDateLabel);
            this.Controls.Add(this.gridSerialValidator);
            this.Controls.Add(this.gridPrimaryFirearmCombo);
            this.Controls.Add(this.gridSecondaryFirearmCombo);
            this.Controls.Add(this.gridThirdFirearmCombo);
            this.Controls.Add(this.gridFourthFirearmCombo);
            this.Controls.Add(this.gridFifthFirearmCombo);
            this.Controls.Add(this.gridSixthFirearmCombo);
            this.Controls.Add(this.gridSeventhFirearmCombo);
            this.Controls.Add(this.gridLabel);
            this.Controls.Add(this.gridValidator);
            this.Controls.Add(this.gridFirearmCombo1);
            this.Controls.Add(this.gridFirearmCombo2);
            this.Controls.Add(this.gridFirearmCombo3);
            this.Controls.Add(this.gridFirearmCombo4);
            this.Controls.Add(this.gridFirearmCombo5);
            this.Controls.Add(this.gridFirearmCombo6);
            this.Controls.Add(this.gridFirearmCombo7);
            this.Controls.Add(this.workStatusCombo);
            this.Controls.Add(this.workStatusLabel);
            this.Controls.Add(this.notesInput);
            this.Controls.Add(this.notesCaption);
            this.Name = "GSAcquireUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

// Designer part of ManufactureDispose: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManDispose
{
    partial class ManufactureDispose
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.mainPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.optionsGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.osTypeCombo = new global::TelvoLio.ManControls.ComboBoxOSP();
            this.deleteRadio = new global::System.Windows.Forms.RadioButton();
            this.customRadio = new global::System.Windows.Forms.RadioButton();
            this.firstOptionRadio = new global::System.Windows.Forms.RadioButton();
            this.importRadio = new global::System.Windows.Forms.RadioButton();
            this.manualRadio = new global::System.Windows.Forms.RadioButton();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.printButton = new global::DevComponents.DotNetBar.ButtonX();
            this.closeButton = new global::DevComponents.DotNetBar.ButtonX();
            this.codeTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.codeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.firstSelectCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.firstSelectLabel = new global::DevComponents.DotNetBar.LabelX();
            this.secondSelectCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.secondSelectLabel = new global::DevComponents.DotNetBar.LabelX();
            this.thirdSelectCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.thirdSelectLabel = new global::DevComponents.DotNetBar.LabelX();
            this.switchPanel = new global::System.Windows.Forms.Panel();
            this.enableSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.switchLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityInput = new global::System.Windows.Forms.NumericUpDown();
            this.unitLabel = new global::DevComponents.DotNetBar.LabelX();
            this.fourthSelectCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.gridLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.resultGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colItemCode = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLotNumber = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpiry = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerial = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarehouse = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBin = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatch = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomer = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrder = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelected = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPrinted = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colVerified = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCreated = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModified = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRemarks = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReference = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwner = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubCategory = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarking = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPackSize = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeight = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepth = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZone = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAisle = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShelf = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevel = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHazard = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFragile = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colChilled = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTariff = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrigin = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.firstInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.secondInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.thirdInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.fourthInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.fifthInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.sixthInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.seventhInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.eighthInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.resetButton = new global::DevComponents.DotNetBar.ButtonX();
            this.fallbackRadio = new global::System.Windows.Forms.RadioButton();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            this.resultGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.colItemCode, this.colDescription, this.colQuantity, this.colUnitPrice, this.colLotNumber, this.colExpiry, this.colSerial, this.colWarehouse, this.colBin, this.colBatch, this.colNotes, this.colCustomer, this.colOrder, this.colSelected, this.colPrinted, this.colVerified, this.colCreated, this.colModified, this.colActive, this.colRemarks, this.colReference, this.colStatus, this.colOwner, this.colCategory, this.colSubCategory, this.colMarking, this.colPackSize, this.colWeight, this.colVolume, this.colLength, this.colWidth, this.colHeight, this.colDepth, this.colBarcode, this.colLocation, this.colZone, this.colAisle, this.colShelf, this.colLevel, this.colHazard, this.colFragile, this.colChilled, this.colTariff, this.colOrigin });
            // mainPanel
            this.mainPanel.Name = "mainPanel";
            // optionsGroup
            this.optionsGroup.Name = "optionsGroup";
            this.optionsGroup.Text = "Options";
            // osTypeCombo
            this.osTypeCombo.Name = "osTypeCombo";
            // deleteRadio
            this.deleteRadio.Name = "deleteRadio";
            this.deleteRadio.Text = "Delete";
            // customRadio
            this.customRadio.Name = "customRadio";
            this.customRadio.Text = "Custom";
            // firstOptionRadio
            this.firstOptionRadio.Name = "firstOptionRadio";
            this.firstOptionRadio.Text = "First Option";
            // importRadio
            this.importRadio.Name = "importRadio";
            this.importRadio.Text = "Import";
            // manualRadio
            this.manualRadio.Name = "manualRadio";
            this.manualRadio.Text = "Manual";
            // dateInput
            this.dateInput.Name = "dateInput";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Text = "Dispose";
            // closeButton
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            // codeTextBox
            this.codeTextBox.Name = "codeTextBox";
            // codeLabel
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Text = "Code";
            // validationHighlighter
            // firstSelectCombo
            this.firstSelectCombo.Name = "firstSelectCombo";
            // firstSelectLabel
            this.firstSelectLabel.Name = "firstSelectLabel";
            this.firstSelectLabel.Text = "First Select";
            // secondSelectCombo
            this.secondSelectCombo.Name = "secondSelectCombo";
            // secondSelectLabel
            this.secondSelectLabel.Name = "secondSelectLabel";
            this.secondSelectLabel.Text = "Second Select";
            // thirdSelectCombo
            this.thirdSelectCombo.Name = "thirdSelectCombo";
            // thirdSelectLabel
            this.thirdSelectLabel.Name = "thirdSelectLabel";
            this.thirdSelectLabel.Text = "Third Select";
            // switchPanel
            this.switchPanel.Name = "switchPanel";
            // enableSwitch
            this.enableSwitch.Name = "enableSwitch";
            this.enableSwitch.Text = "Enable Switch";
            // switchLabel
            this.switchLabel.Name = "switchLabel";
            this.switchLabel.Text = "Switch";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // quantityInput
            this.quantityInput.Name = "quantityInput";
            // unitLabel
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Text = "Unit";
            // fourthSelectCombo
            this.fourthSelectCombo.Name = "fourthSelectCombo";
            // gridLayout
            this.gridLayout.Name = "gridLayout";
            // resultGrid
            this.resultGrid.Name = "resultGrid";
            // colItemCode
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.HeaderText = "Item Code";
            // colDescription
            this.colDescription.Name = "colDescription";
            this.colDescription.HeaderText = "Description";
            // colQuantity
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.HeaderText = "Quantity";
            // colUnitPrice
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.HeaderText = "Unit Price";
            // colLotNumber
            this.colLotNumber.Name = "colLotNumber";
            this.colLotNumber.HeaderText = "Lot Number";
            // colExpiry
            this.colExpiry.Name = "colExpiry";
            this.colExpiry.HeaderText = "Expiry";
            // colSerial
            this.colSerial.Name = "colSerial";
            this.colSerial.HeaderText = "Serial";
            // colWarehouse
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.HeaderText = "Warehouse";
            // colBin
            this.colBin.Name = "colBin";
            this.colBin.HeaderText = "Bin";
            // colBatch
            this.colBatch.Name = "colBatch";
            this.colBatch.HeaderText = "Batch";
            // colNotes
            this.colNotes.Name = "colNotes";
            this.colNotes.HeaderText = "Notes";
            // colCustomer
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.HeaderText = "Customer";
            // colOrder
            this.colOrder.Name = "colOrder";
            this.colOrder.HeaderText = "Order";
            // colSelected
            this.colSelected.Name = "colSelected";
            this.colSelected.HeaderText = "Selected";
            // colPrinted
            this.colPrinted.Name = "colPrinted";
            this.colPrinted.HeaderText = "Printed";
            // colVerified
            this.colVerified.Name = "colVerified";
            this.colVerified.HeaderText = "Verified";
            // colCreated
            this.colCreated.Name = "colCreated";
            this.colCreated.HeaderText = "Created";
            // colModified
            this.colModified.Name = "colModified";
            this.colModified.HeaderText = "Modified";
            // colActive
            this.colActive.Name = "colActive";
            this.colActive.HeaderText = "Active";
            // colRemarks
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.HeaderText = "Remarks";
            // colReference
            this.colReference.Name = "colReference";
            this.colReference.HeaderText = "Reference";
            // colStatus
            this.colStatus.Name = "colStatus";
            this.colStatus.HeaderText = "Status";
            // colOwner
            this.colOwner.Name = "colOwner";
            this.colOwner.HeaderText = "Owner";
            // colCategory
            this.colCategory.Name = "colCategory";
            this.colCategory.HeaderText = "Category";
            // colSubCategory
            this.colSubCategory.Name = "colSubCategory";
            this.colSubCategory.HeaderText = "Sub Category";
            // colMarking
            this.colMarking.Name = "colMarking";
            this.colMarking.HeaderText = "Marking";
            // colPackSize
            this.colPackSize.Name = "colPackSize";
            this.colPackSize.HeaderText = "Pack Size";
            // colWeight
            this.colWeight.Name = "colWeight";
            this.colWeight.HeaderText = "Weight";
            // colVolume
            this.colVolume.Name = "colVolume";
            this.colVolume.HeaderText = "Volume";
            // colLength
            this.colLength.Name = "colLength";
            this.colLength.HeaderText = "Length";
            // colWidth
            this.colWidth.Name = "colWidth";
            this.colWidth.HeaderText = "Width";
            // colHeight
            this.colHeight.Name = "colHeight";
            this.colHeight.HeaderText = "Height";
            // colDepth
            this.colDepth.Name = "colDepth";
            this.colDepth.HeaderText = "Depth";
            // colBarcode
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.HeaderText = "Barcode";
            // colLocation
            this.colLocation.Name = "colLocation";
            this.colLocation.HeaderText = "Location";
            // colZone
            this.colZone.Name = "colZone";
            this.colZone.HeaderText = "Zone";
            // colAisle
            this.colAisle.Name = "colAisle";
            this.colAisle.HeaderText = "Aisle";
            // colShelf
            this.colShelf.Name = "colShelf";
            this.colShelf.HeaderText = "Shelf";
            // colLevel
            this.colLevel.Name = "colLevel";
            this.colLevel.HeaderText = "Level";
            // colHazard
            this.colHazard.Name = "colHazard";
            this.colHazard.HeaderText = "Hazard";
            // colFragile
            this.colFragile.Name = "colFragile";
            this.colFragile.HeaderText = "Fragile";
            // colChilled
            this.colChilled.Name = "colChilled";
            this.colChilled.HeaderText = "Chilled";
            // colTariff
            this.colTariff.Name = "colTariff";
            this.colTariff.HeaderText = "Tariff";
            // colOrigin
            this.colOrigin.Name = "colOrigin";
            this.colOrigin.HeaderText = "Origin";
            // buttonLayout
            this.buttonLayout.Name = "buttonLayout";
            // firstInputBox
            this.firstInputBox.Name = "firstInputBox";
            // secondInputBox
            this.secondInputBox.Name = "secondInputBox";
            // thirdInputBox
            this.thirdInputBox.Name = "thirdInputBox";
            // fourthInputBox
            this.fourthInputBox.Name = "fourthInputBox";
            // fifthInputBox
            this.fifthInputBox.Name = "fifthInputBox";
            // sixthInputBox
            this.sixthInputBox.Name = "sixthInputBox";
            // seventhInputBox
            this.seventhInputBox.Name = "seventhInputBox";
            // eighthInputBox
            this.eighthInputBox.Name = "eighthInputBox";
            // resetButton
            this.resetButton.Name = "resetButton";
            this.resetButton.Text = "Reset";
            // fallbackRadio
            this.fallbackRadio.Name = "fallbackRadio";
            this.fallbackRadio.Text = "Fallback";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // buttonLayout: holds firstInputBox, secondInputBox, thirdInputBox, fourthInputBox, fifthInputBox, sixthInputBox, seventhInputBox, eighthInputBox
            this.firstInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.secondInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.thirdInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.fourthInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.fifthInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.sixthInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.seventhInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.eighthInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.buttonLayout.ColumnCount = 2;
            this.buttonLayout.Controls.Add(this.firstInputBox);
            this.buttonLayout.Controls.Add(this.secondInputBox);
            this.buttonLayout.Controls.Add(this.thirdInputBox);
            this.buttonLayout.Controls.Add(this.fourthInputBox);
            this.buttonLayout.Controls.Add(this.fifthInputBox);
            this.buttonLayout.Controls.Add(this.sixthInputBox);
            this.buttonLayout.Controls.Add(this.seventhInputBox);
            this.buttonLayout.Controls.Add(this.eighthInputBox);
            this.mainPanel.Location = new global::System.Drawing.Point(12, 12);
            this.mainPanel.Size = new global::System.Drawing.Size(380, 60);
            this.optionsGroup.Location = new global::System.Drawing.Point(398, 12);
            this.optionsGroup.Size = new global::System.Drawing.Size(380, 60);
            this.osTypeCombo.Location = new global::System.Drawing.Point(12, 78);
            this.osTypeCombo.Size = new global::System.Drawing.Size(200, 23);
            this.deleteRadio.Location = new global::System.Drawing.Point(218, 78);
            this.deleteRadio.Size = new global::System.Drawing.Size(110, 28);
            this.customRadio.Location = new global::System.Drawing.Point(334, 78);
            this.customRadio.Size = new global::System.Drawing.Size(110, 28);
            this.firstOptionRadio.Location = new global::System.Drawing.Point(450, 78);
            this.firstOptionRadio.Size = new global::System.Drawing.Size(110, 28);
            this.importRadio.Location = new global::System.Drawing.Point(566, 78);
            this.importRadio.Size = new global::System.Drawing.Size(110, 28);
            this.manualRadio.Location = new global::System.Drawing.Point(682, 78);
            this.manualRadio.Size = new global::System.Drawing.Size(110, 28);
            this.dateInput.Location = new global::System.Drawing.Point(12, 112);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.dateLabel.Location = new global::System.Drawing.Point(218, 112);
            this.dateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.printButton.Location = new global::System.Drawing.Point(384, 112);
            this.printButton.Size = new global::System.Drawing.Size(110, 28);
            this.closeButton.Location = new global::System.Drawing.Point(500, 112);
            this.closeButton.Size = new global::System.Drawing.Size(110, 28);
            this.codeTextBox.Location = new global::System.Drawing.Point(12, 146);
            this.codeTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.codeLabel.Location = new global::System.Drawing.Point(218, 146);
            this.codeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firstSelectCombo.Location = new global::System.Drawing.Point(384, 146);
            this.firstSelectCombo.Size = new global::System.Drawing.Size(200, 23);
            this.firstSelectLabel.Location = new global::System.Drawing.Point(590, 146);
            this.firstSelectLabel.Size = new global::System.Drawing.Size(160, 23);
            this.secondSelectCombo.Location = new global::System.Drawing.Point(12, 175);
            this.secondSelectCombo.Size = new global::System.Drawing.Size(200, 23);
            this.secondSelectLabel.Location = new global::System.Drawing.Point(218, 175);
            this.secondSelectLabel.Size = new global::System.Drawing.Size(160, 23);
            this.thirdSelectCombo.Location = new global::System.Drawing.Point(384, 175);
            this.thirdSelectCombo.Size = new global::System.Drawing.Size(200, 23);
            this.thirdSelectLabel.Location = new global::System.Drawing.Point(590, 175);
            this.thirdSelectLabel.Size = new global::System.Drawing.Size(160, 23);
            this.switchPanel.Location = new global::System.Drawing.Point(12, 204);
            this.switchPanel.Size = new global::System.Drawing.Size(380, 60);
            this.enableSwitch.Location = new global::System.Drawing.Point(398, 204);
            this.enableSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.switchLabel.Location = new global::System.Drawing.Point(514, 204);
            this.switchLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityLabel.Location = new global::System.Drawing.Point(12, 270);
            this.quantityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityInput.Location = new global::System.Drawing.Point(178, 270);
            this.quantityInput.Size = new global::System.Drawing.Size(380, 60);
            this.unitLabel.Location = new global::System.Drawing.Point(564, 270);
            this.unitLabel.Size = new global::System.Drawing.Size(160, 23);
            this.fourthSelectCombo.Location = new global::System.Drawing.Point(12, 336);
            this.fourthSelectCombo.Size = new global::System.Drawing.Size(200, 23);
            this.gridLayout.Location = new global::System.Drawing.Point(218, 336);
            this.gridLayout.Size = new global::System.Drawing.Size(380, 60);
            this.resultGrid.Location = new global::System.Drawing.Point(12, 402);
            this.resultGrid.Size = new global::System.Drawing.Size(796, 220);
            this.buttonLayout.Location = new global::System.Drawing.Point(12, 628);
            this.buttonLayout.Size = new global::System.Drawing.Size(796, 134);
            this.resetButton.Location = new global::System.Drawing.Point(12, 768);
            this.resetButton.Size = new global::System.Drawing.Size(110, 28);
            this.fallbackRadio.Location = new global::System.Drawing.Point(128, 768);
            this.fallbackRadio.Size = new global::System.Drawing.Size(110, 28);
            this.statusLabel.Location = new global::System.Drawing.Point(244, 768);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.deleteRadio.CheckedChanged += new global::System.EventHandler(this.OnStandardRadioChanged);
            this.manualRadio.CheckedChanged += new global::System.EventHandler(this.OnManualRadioChanged);
            this.importRadio.CheckedChanged += new global::System.EventHandler(this.OnImportRadioChanged);
            this.firstOptionRadio.CheckedChanged += new global::System.EventHandler(this.FirstOptionCheckedChanged);
            this.customRadio.CheckedChanged += new global::System.EventHandler(this.SecondOptionCheckedChanged);
            this.fallbackRadio.CheckedChanged += new global::System.EventHandler(this.ThirdOptionCheckedChanged);
            this.resultGrid.DataBindingComplete += new global::System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.UpdateRecordCountLabel);
            this.osTypeCombo.SelectionChangeCommitted += new global::System.EventHandler(this.ExportSelectedPeriod);
            this.dateInput.ValueChanged += new global::System.EventHandler(this.ExportPeriodAndReset);
            this.printButton.Click += new global::System.EventHandler(this.DeleteSelectedRows);
            // ValidateTextBoxes stays unwired: the text it sets as the grid table's RowFilter is a message ("定位游標..."), not a filter
            // expression, so DataView rejects it (EvaluateException) as soon as one box in buttonLayout holds text.
            this.firstInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.firstInputBox.ButtonCustom.Visible = true;
            this.secondInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.secondInputBox.ButtonCustom.Visible = true;
            this.thirdInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.thirdInputBox.ButtonCustom.Visible = true;
            this.fourthInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.fourthInputBox.ButtonCustom.Visible = true;
            this.fifthInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.fifthInputBox.ButtonCustom.Visible = true;
            this.sixthInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.sixthInputBox.ButtonCustom.Visible = true;
            this.seventhInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.seventhInputBox.ButtonCustom.Visible = true;
            this.eighthInputBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.eighthInputBox.ButtonCustom.Visible = true;
            this.resetButton.Click += new global::System.EventHandler(this.ClearAllTextBoxes);
            this.Shown += new global::System.EventHandler(this.HandleFormShown);
            this.Load += new global::System.EventHandler(this.OnFormLoad);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this.osTypeCombo);
            this.Controls.Add(this.deleteRadio);
            this.Controls.Add(this.customRadio);
            this.Controls.Add(this.firstOptionRadio);
            this.Controls.Add(this.importRadio);
            this.Controls.Add(this.manualRadio);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.firstSelectCombo);
            this.Controls.Add(this.firstSelectLabel);
            this.Controls.Add(this.secondSelectCombo);
            this.Controls.Add(this.secondSelectLabel);
            this.Controls.Add(this.thirdSelectCombo);
            this.Controls.Add(this.thirdSelectLabel);
            this.Controls.Add(this.switchPanel);
            this.Controls.Add(this.enableSwitch);
            this.Controls.Add(this.switchLabel);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.quantityInput);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.fourthSelectCombo);
            this.Controls.Add(this.gridLayout);
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.buttonLayout);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.fallbackRadio);
            this.Controls.Add(this.statusLabel);
            // ManufactureDispose
            this.AutoScroll = true;
            this.Name = "ManufactureDispose";
            this.ClientSize = new global::System.Drawing.Size(820, 700);
            this.Text = "Manufacture Dispose";
            this.ResumeLayout(false);
        }
    }
}

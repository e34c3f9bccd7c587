// Designer part of ManufactureAcquire: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManAcquire
{
    partial class ManufactureAcquire
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.bottomPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.featureCheckBox = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.manufacturerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.addressLabel = new global::DevComponents.DotNetBar.LabelX();
            this.cityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.okButton = new global::DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.printButton = new global::DevComponents.DotNetBar.ButtonX();
            this.stateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.zipLabel = new global::DevComponents.DotNetBar.LabelX();
            this.phoneLabel = new global::DevComponents.DotNetBar.LabelX();
            this.emailLabel = new global::DevComponents.DotNetBar.LabelX();
            this.licenseLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.nameTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.addressTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.cityTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.referenceTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.amountTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.descriptionTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.emailTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ownerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.mailLabel = new global::DevComponents.DotNetBar.LabelX();
            this.expirationLabel = new global::DevComponents.DotNetBar.LabelX();
            this.issueLabel = new global::DevComponents.DotNetBar.LabelX();
            this.acquireDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.acquireDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.detailPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.reflectionLabel = new global::DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.gridPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.acquireGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.categoryComboBox = new global::TelvoLio.ManControls.ComboBoxMan();
            this.categoryCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.sourceCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.manufacturerComboBox = new global::TelvoLio.ManControls.ComboBoxMan();
            this.countryCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.comboBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.scrollPanel = new global::System.Windows.Forms.Panel();
            this.nfaSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.quantityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.unitsLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityUpDown = new global::System.Windows.Forms.NumericUpDown();
            this.noteLabel = new global::DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // bottomPanel
            this.bottomPanel.Name = "bottomPanel";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // featureCheckBox
            this.featureCheckBox.Name = "featureCheckBox";
            this.featureCheckBox.Text = "Feature";
            // manufacturerLabel
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.Text = "Manufacturer";
            // addressLabel
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Text = "Address";
            // cityLabel
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Text = "City";
            // okButton
            this.okButton.Name = "okButton";
            this.okButton.Text = "Ok";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            // stateLabel
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Text = "State";
            // zipLabel
            this.zipLabel.Name = "zipLabel";
            this.zipLabel.Text = "Zip";
            // phoneLabel
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Text = "Phone";
            // emailLabel
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Text = "Email";
            // licenseLabel
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Text = "License";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // nameTextBox
            this.nameTextBox.Name = "nameTextBox";
            // addressTextBox
            this.addressTextBox.Name = "addressTextBox";
            // cityTextBox
            this.cityTextBox.Name = "cityTextBox";
            // referenceTextBox
            this.referenceTextBox.Name = "referenceTextBox";
            // amountTextBox
            this.amountTextBox.Name = "amountTextBox";
            // descriptionTextBox
            this.descriptionTextBox.Name = "descriptionTextBox";
            // emailTextBox
            this.emailTextBox.Name = "emailTextBox";
            // ownerLabel
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Text = "Owner";
            // mailLabel
            this.mailLabel.Name = "mailLabel";
            this.mailLabel.Text = "Mail";
            // expirationLabel
            this.expirationLabel.Name = "expirationLabel";
            this.expirationLabel.Text = "Expiration";
            // issueLabel
            this.issueLabel.Name = "issueLabel";
            this.issueLabel.Text = "Issue";
            // acquireDateLabel
            this.acquireDateLabel.Name = "acquireDateLabel";
            this.acquireDateLabel.Text = "Acquire Date";
            // acquireDateInput
            this.acquireDateInput.Name = "acquireDateInput";
            // detailPanel
            this.detailPanel.Name = "detailPanel";
            // reflectionLabel
            this.reflectionLabel.Name = "reflectionLabel";
            this.reflectionLabel.Text = "Reflection";
            // gridPanel
            this.gridPanel.Name = "gridPanel";
            // acquireGrid
            this.acquireGrid.Name = "acquireGrid";
            // validationHighlighter
            // categoryComboBox
            this.categoryComboBox.Name = "categoryComboBox";
            // categoryCombo
            this.categoryCombo.Name = "categoryCombo";
            // sourceCombo
            this.sourceCombo.Name = "sourceCombo";
            // manufacturerComboBox
            this.manufacturerComboBox.Name = "manufacturerComboBox";
            // countryCombo
            this.countryCombo.Name = "countryCombo";
            // comboBox
            this.comboBox.Name = "comboBox";
            // scrollPanel
            this.scrollPanel.Name = "scrollPanel";
            // nfaSwitch
            this.nfaSwitch.Name = "nfaSwitch";
            this.nfaSwitch.Text = "Nfa Switch";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // unitsLabel
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Text = "Units";
            // quantityUpDown
            this.quantityUpDown.Name = "quantityUpDown";
            // noteLabel
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Text = "Note";
            this.bottomPanel.Location = new global::System.Drawing.Point(12, 12);
            this.bottomPanel.Size = new global::System.Drawing.Size(380, 60);
            this.statusLabel.Location = new global::System.Drawing.Point(398, 12);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.featureCheckBox.Location = new global::System.Drawing.Point(564, 12);
            this.featureCheckBox.Size = new global::System.Drawing.Size(110, 28);
            this.manufacturerLabel.Location = new global::System.Drawing.Point(12, 78);
            this.manufacturerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.addressLabel.Location = new global::System.Drawing.Point(178, 78);
            this.addressLabel.Size = new global::System.Drawing.Size(160, 23);
            this.cityLabel.Location = new global::System.Drawing.Point(344, 78);
            this.cityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.okButton.Location = new global::System.Drawing.Point(510, 78);
            this.okButton.Size = new global::System.Drawing.Size(110, 28);
            this.cancelButton.Location = new global::System.Drawing.Point(626, 78);
            this.cancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.printButton.Location = new global::System.Drawing.Point(12, 112);
            this.printButton.Size = new global::System.Drawing.Size(110, 28);
            this.stateLabel.Location = new global::System.Drawing.Point(128, 112);
            this.stateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.zipLabel.Location = new global::System.Drawing.Point(294, 112);
            this.zipLabel.Size = new global::System.Drawing.Size(160, 23);
            this.phoneLabel.Location = new global::System.Drawing.Point(460, 112);
            this.phoneLabel.Size = new global::System.Drawing.Size(160, 23);
            this.emailLabel.Location = new global::System.Drawing.Point(626, 112);
            this.emailLabel.Size = new global::System.Drawing.Size(160, 23);
            this.licenseLabel.Location = new global::System.Drawing.Point(12, 146);
            this.licenseLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateLabel.Location = new global::System.Drawing.Point(178, 146);
            this.dateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.nameTextBox.Location = new global::System.Drawing.Point(344, 146);
            this.nameTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.addressTextBox.Location = new global::System.Drawing.Point(550, 146);
            this.addressTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.cityTextBox.Location = new global::System.Drawing.Point(12, 175);
            this.cityTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.referenceTextBox.Location = new global::System.Drawing.Point(218, 175);
            this.referenceTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.amountTextBox.Location = new global::System.Drawing.Point(424, 175);
            this.amountTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.descriptionTextBox.Location = new global::System.Drawing.Point(12, 204);
            this.descriptionTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.emailTextBox.Location = new global::System.Drawing.Point(218, 204);
            this.emailTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.ownerLabel.Location = new global::System.Drawing.Point(424, 204);
            this.ownerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.mailLabel.Location = new global::System.Drawing.Point(590, 204);
            this.mailLabel.Size = new global::System.Drawing.Size(160, 23);
            this.expirationLabel.Location = new global::System.Drawing.Point(12, 233);
            this.expirationLabel.Size = new global::System.Drawing.Size(160, 23);
            this.issueLabel.Location = new global::System.Drawing.Point(178, 233);
            this.issueLabel.Size = new global::System.Drawing.Size(160, 23);
            this.acquireDateLabel.Location = new global::System.Drawing.Point(344, 233);
            this.acquireDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.acquireDateInput.Location = new global::System.Drawing.Point(510, 233);
            this.acquireDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.detailPanel.Location = new global::System.Drawing.Point(12, 262);
            this.detailPanel.Size = new global::System.Drawing.Size(380, 60);
            this.reflectionLabel.Location = new global::System.Drawing.Point(398, 262);
            this.reflectionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.gridPanel.Location = new global::System.Drawing.Point(12, 328);
            this.gridPanel.Size = new global::System.Drawing.Size(380, 60);
            this.acquireGrid.Location = new global::System.Drawing.Point(12, 394);
            this.acquireGrid.Size = new global::System.Drawing.Size(796, 220);
            this.categoryComboBox.Location = new global::System.Drawing.Point(12, 620);
            this.categoryComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.categoryCombo.Location = new global::System.Drawing.Point(218, 620);
            this.categoryCombo.Size = new global::System.Drawing.Size(200, 23);
            this.sourceCombo.Location = new global::System.Drawing.Point(424, 620);
            this.sourceCombo.Size = new global::System.Drawing.Size(200, 23);
            this.manufacturerComboBox.Location = new global::System.Drawing.Point(12, 649);
            this.manufacturerComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.countryCombo.Location = new global::System.Drawing.Point(218, 649);
            this.countryCombo.Size = new global::System.Drawing.Size(200, 23);
            this.comboBox.Location = new global::System.Drawing.Point(424, 649);
            this.comboBox.Size = new global::System.Drawing.Size(200, 23);
            this.scrollPanel.Location = new global::System.Drawing.Point(12, 678);
            this.scrollPanel.Size = new global::System.Drawing.Size(380, 60);
            this.nfaSwitch.Location = new global::System.Drawing.Point(398, 678);
            this.nfaSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.quantityLabel.Location = new global::System.Drawing.Point(514, 678);
            this.quantityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.unitsLabel.Location = new global::System.Drawing.Point(12, 744);
            this.unitsLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityUpDown.Location = new global::System.Drawing.Point(178, 744);
            this.quantityUpDown.Size = new global::System.Drawing.Size(380, 60);
            this.noteLabel.Location = new global::System.Drawing.Point(564, 744);
            this.noteLabel.Size = new global::System.Drawing.Size(160, 23);
            this.countryCombo.SelectedIndexChanged += new global::System.EventHandler(this.HandleVendorSelectionChanged);
            this.countryCombo.TextChanged += new global::System.EventHandler(this.HandleTypeChanged);
            this.categoryComboBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleComboKeyDown);
            this.categoryCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleComboKeyDown);
            this.sourceCombo.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleComboKeyDown);
            this.manufacturerComboBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleComboKeyDown);
            this.acquireGrid.CellMouseDoubleClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellDelete);
            this.okButton.Click += new global::System.EventHandler(this.OnSaveClick);
            this.printButton.Click += new global::System.EventHandler(this.OnPrintClick);
            this.acquireDateInput.ValueChanged += new global::System.EventHandler(this.OnDataChanged);
            // The feature check's value goes into every pending row, so changing it while rows are pending checks the entries and builds the rows again (HandleItemsChanged).
            this.featureCheckBox.CheckedChanged += new global::System.EventHandler(this.HandleItemsChanged);
            // HandleSaveClick stays unwired: it runs AcquireManufactureRows and focuses the print button, the job OnSaveClick already does on the OK button's click, so both would run it twice.
            // HandleGridColumnChanged stays unwired: it sizes a drop-down's data column (an AdvTree column header); no control of this window makes such columns (the grid's are DataGridView columns).
            // cancelButton stays without a handler: no handler of the window's code fits it.
            this.Load += new global::System.EventHandler(this.OnFormLoad);
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Shown += new global::System.EventHandler(this.OnFormShown);
            this.Load += new global::System.EventHandler(this.HandleFormLoad);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.featureCheckBox);
            this.Controls.Add(this.manufacturerLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.zipLabel);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.referenceTextBox);
            this.Controls.Add(this.amountTextBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.ownerLabel);
            this.Controls.Add(this.mailLabel);
            this.Controls.Add(this.expirationLabel);
            this.Controls.Add(this.issueLabel);
            this.Controls.Add(this.acquireDateLabel);
            this.Controls.Add(this.acquireDateInput);
            this.Controls.Add(this.detailPanel);
            this.Controls.Add(this.reflectionLabel);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.acquireGrid);
            this.Controls.Add(this.categoryComboBox);
            this.Controls.Add(this.categoryCombo);
            this.Controls.Add(this.sourceCombo);
            this.Controls.Add(this.manufacturerComboBox);
            this.Controls.Add(this.countryCombo);
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.nfaSwitch);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.unitsLabel);
            this.Controls.Add(this.quantityUpDown);
            this.Controls.Add(this.noteLabel);
            // ManufactureAcquire
            this.AutoScroll = true;
            this.Name = "ManufactureAcquire";
            this.ClientSize = new global::System.Drawing.Size(820, 700);
            this.Text = "Manufacture Acquire";
            this.ResumeLayout(false);
        }
    }
}

// Designer part of Manual4473: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.Dispositions
{
    partial class Manual4473
    {
        // The buyer's suffix, county and full name and the QuickBooks receipt's customer, payment, amount, card and
        // totals, which the window's code reads.
        private global::TelvoLio.Controls.TextBoxBase textBoxSuffix;
        private global::TelvoLio.Controls.TextBoxBase txtCounty;
        private global::TelvoLio.Controls.TextBoxBase txtName;
        private global::DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private global::DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private global::DevComponents.DotNetBar.Controls.TextBoxX textBoxX24;
        private global::DevComponents.DotNetBar.Controls.TextBoxX textBoxX30;
        private global::DevComponents.DotNetBar.Controls.TextBoxX textBoxX31;
        private global::DevComponents.DotNetBar.Controls.TextBoxX textBoxX32;
        private global::DevComponents.DotNetBar.LabelX LabelX28;
        private global::DevComponents.DotNetBar.LabelX labelX33;

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.citizenshipBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.titleLabel = new global::DevComponents.DotNetBar.LabelX();
            this.subtitleLabel = new global::DevComponents.DotNetBar.LabelX();
            this.comboBoxCategory2 = new global::TelvoLio.Controls.ComboBoxBase();
            this.birthDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.licenseNumberTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.licenseLabel = new global::DevComponents.DotNetBar.LabelX();
            this.amountBox = new global::TelvoLio.Controls.TextBoxBase();
            this.cityBox = new global::TelvoLio.Controls.TextBoxBase();
            this.comboBoxCategory = new global::TelvoLio.Controls.ComboBoxBase();
            this.dateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.nameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.addressLabel = new global::DevComponents.DotNetBar.LabelX();
            this.cityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.zipLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firstNameTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.lastNameBox = new global::TelvoLio.Controls.TextBoxBase();
            this.lastNameTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.birthStateComboBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.countryLabel = new global::DevComponents.DotNetBar.LabelX();
            this.phoneLabel = new global::DevComponents.DotNetBar.LabelX();
            this.birthLabel = new global::DevComponents.DotNetBar.LabelX();
            this.amountTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.saveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.footerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.mainPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.itemsGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.confirmCheckBox = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.radioTertiary = new global::System.Windows.Forms.RadioButton();
            this.noRadio = new global::System.Windows.Forms.RadioButton();
            this.radioPrimary = new global::System.Windows.Forms.RadioButton();
            this.ssnLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ssnTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.dropdownTwo = new global::TelvoLio.Controls.ComboBoxBase();
            this.promptLabelFive = new global::DevComponents.DotNetBar.LabelX();
            this.buttonPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.layoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.statusLabel = new global::DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.alienRadio = new global::System.Windows.Forms.RadioButton();
            this.printButton = new global::DevComponents.DotNetBar.ButtonX();
            this.buttonPrint = new global::DevComponents.DotNetBar.ButtonX();
            this.itemColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxSuffix = new global::TelvoLio.Controls.TextBoxBase();
            this.txtCounty = new global::TelvoLio.Controls.TextBoxBase();
            this.txtName = new global::TelvoLio.Controls.TextBoxBase();
            this.comboBoxEx1 = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxEx2 = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxX24 = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX30 = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX31 = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX32 = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.LabelX28 = new global::DevComponents.DotNetBar.LabelX();
            this.labelX33 = new global::DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            this.gridContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.copyMenuItem, this.deleteMenuItem });
            this.itemsGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.itemColumn1, this.itemColumn2, this.itemColumn3, this.itemColumn4, this.itemColumn5, this.itemColumn6, this.itemColumn7, this.itemColumn8 });
            // citizenshipBox
            this.citizenshipBox.Name = "citizenshipBox";
            // titleLabel
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "Title";
            // subtitleLabel
            this.subtitleLabel.Name = "subtitleLabel";
            this.subtitleLabel.Text = "Subtitle";
            // comboBoxCategory2
            this.comboBoxCategory2.Name = "comboBoxCategory2";
            // birthDateInput
            this.birthDateInput.Name = "birthDateInput";
            // licenseNumberTextBox
            this.licenseNumberTextBox.Name = "licenseNumberTextBox";
            // licenseLabel
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Text = "License";
            // amountBox
            this.amountBox.Name = "amountBox";
            // cityBox
            this.cityBox.Name = "cityBox";
            // comboBoxCategory
            this.comboBoxCategory.Name = "comboBoxCategory";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // nameLabel
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            // addressLabel
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Text = "Address";
            // cityLabel
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Text = "City";
            // zipLabel
            this.zipLabel.Name = "zipLabel";
            this.zipLabel.Text = "Zip";
            // firstNameTextBox
            this.firstNameTextBox.Name = "firstNameTextBox";
            // lastNameBox
            this.lastNameBox.Name = "lastNameBox";
            // lastNameTextBox
            this.lastNameTextBox.Name = "lastNameTextBox";
            // birthStateComboBox
            this.birthStateComboBox.Name = "birthStateComboBox";
            // countryLabel
            this.countryLabel.Name = "countryLabel";
            this.countryLabel.Text = "Country";
            // phoneLabel
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Text = "Phone";
            // birthLabel
            this.birthLabel.Name = "birthLabel";
            this.birthLabel.Text = "Birth";
            // amountTextBox
            this.amountTextBox.Name = "amountTextBox";
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // footerLabel
            this.footerLabel.Name = "footerLabel";
            this.footerLabel.Text = "Footer";
            // mainPanel
            this.mainPanel.Name = "mainPanel";
            // itemsGrid
            this.itemsGrid.Name = "itemsGrid";
            // gridContextMenu
            this.gridContextMenu.Name = "gridContextMenu";
            // copyMenuItem
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Copy";
            // deleteMenuItem
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Delete";
            // validationHighlighter
            // confirmCheckBox
            this.confirmCheckBox.Name = "confirmCheckBox";
            this.confirmCheckBox.Text = "Confirm";
            // radioTertiary
            this.radioTertiary.Name = "radioTertiary";
            this.radioTertiary.Text = "Radio Tertiary";
            // noRadio
            this.noRadio.Name = "noRadio";
            this.noRadio.Text = "No";
            // radioPrimary
            this.radioPrimary.Name = "radioPrimary";
            this.radioPrimary.Text = "Radio Primary";
            // ssnLabel
            this.ssnLabel.Name = "ssnLabel";
            this.ssnLabel.Text = "Ssn";
            // ssnTextBox
            this.ssnTextBox.Name = "ssnTextBox";
            // dropdownTwo
            this.dropdownTwo.Name = "dropdownTwo";
            // promptLabelFive
            this.promptLabelFive.Name = "promptLabelFive";
            this.promptLabelFive.Text = "Prompt Label Five";
            // buttonPanel
            this.buttonPanel.Name = "buttonPanel";
            // layoutPanel
            this.layoutPanel.Name = "layoutPanel";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // alienRadio
            this.alienRadio.Name = "alienRadio";
            this.alienRadio.Text = "Alien";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Text = "Submit";
            // buttonPrint
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Text = "Print";
            // itemColumn1
            this.itemColumn1.Name = "itemColumn1";
            this.itemColumn1.HeaderText = "Item Column 1";
            // itemColumn2
            this.itemColumn2.Name = "itemColumn2";
            this.itemColumn2.HeaderText = "Item Column 2";
            // itemColumn3
            this.itemColumn3.Name = "itemColumn3";
            this.itemColumn3.HeaderText = "Item Column 3";
            // itemColumn4
            this.itemColumn4.Name = "itemColumn4";
            this.itemColumn4.HeaderText = "Item Column 4";
            // itemColumn5
            this.itemColumn5.Name = "itemColumn5";
            this.itemColumn5.HeaderText = "Item Column 5";
            // itemColumn6
            this.itemColumn6.Name = "itemColumn6";
            this.itemColumn6.HeaderText = "Item Column 6";
            // itemColumn7
            this.itemColumn7.Name = "itemColumn7";
            this.itemColumn7.HeaderText = "Item Column 7";
            // itemColumn8
            this.itemColumn8.Name = "itemColumn8";
            this.itemColumn8.HeaderText = "Item Column 8";
            this.citizenshipBox.Location = new global::System.Drawing.Point(12, 12);
            this.citizenshipBox.Size = new global::System.Drawing.Size(200, 23);
            this.titleLabel.Location = new global::System.Drawing.Point(218, 12);
            this.titleLabel.Size = new global::System.Drawing.Size(160, 23);
            this.subtitleLabel.Location = new global::System.Drawing.Point(384, 12);
            this.subtitleLabel.Size = new global::System.Drawing.Size(160, 23);
            this.comboBoxCategory2.Location = new global::System.Drawing.Point(550, 12);
            this.comboBoxCategory2.Size = new global::System.Drawing.Size(200, 23);
            this.birthDateInput.Location = new global::System.Drawing.Point(12, 41);
            this.birthDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.licenseNumberTextBox.Location = new global::System.Drawing.Point(218, 41);
            this.licenseNumberTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.licenseLabel.Location = new global::System.Drawing.Point(424, 41);
            this.licenseLabel.Size = new global::System.Drawing.Size(160, 23);
            this.amountBox.Location = new global::System.Drawing.Point(590, 41);
            this.amountBox.Size = new global::System.Drawing.Size(200, 23);
            this.cityBox.Location = new global::System.Drawing.Point(12, 70);
            this.cityBox.Size = new global::System.Drawing.Size(200, 23);
            this.comboBoxCategory.Location = new global::System.Drawing.Point(218, 70);
            this.comboBoxCategory.Size = new global::System.Drawing.Size(200, 23);
            this.dateLabel.Location = new global::System.Drawing.Point(424, 70);
            this.dateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.nameLabel.Location = new global::System.Drawing.Point(590, 70);
            this.nameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.addressLabel.Location = new global::System.Drawing.Point(12, 99);
            this.addressLabel.Size = new global::System.Drawing.Size(160, 23);
            this.cityLabel.Location = new global::System.Drawing.Point(178, 99);
            this.cityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.zipLabel.Location = new global::System.Drawing.Point(344, 99);
            this.zipLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firstNameTextBox.Location = new global::System.Drawing.Point(510, 99);
            this.firstNameTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.lastNameBox.Location = new global::System.Drawing.Point(12, 128);
            this.lastNameBox.Size = new global::System.Drawing.Size(200, 23);
            this.lastNameTextBox.Location = new global::System.Drawing.Point(218, 128);
            this.lastNameTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.birthStateComboBox.Location = new global::System.Drawing.Point(424, 128);
            this.birthStateComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.countryLabel.Location = new global::System.Drawing.Point(630, 128);
            this.countryLabel.Size = new global::System.Drawing.Size(160, 23);
            this.phoneLabel.Location = new global::System.Drawing.Point(12, 157);
            this.phoneLabel.Size = new global::System.Drawing.Size(160, 23);
            this.birthLabel.Location = new global::System.Drawing.Point(178, 157);
            this.birthLabel.Size = new global::System.Drawing.Size(160, 23);
            this.amountTextBox.Location = new global::System.Drawing.Point(344, 157);
            this.amountTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.saveButton.Location = new global::System.Drawing.Point(550, 157);
            this.saveButton.Size = new global::System.Drawing.Size(110, 28);
            this.cancelButton.Location = new global::System.Drawing.Point(666, 157);
            this.cancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.footerLabel.Location = new global::System.Drawing.Point(12, 191);
            this.footerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.mainPanel.Location = new global::System.Drawing.Point(178, 191);
            this.mainPanel.Size = new global::System.Drawing.Size(380, 60);
            this.itemsGrid.Location = new global::System.Drawing.Point(12, 257);
            this.itemsGrid.Size = new global::System.Drawing.Size(796, 220);
            this.confirmCheckBox.Location = new global::System.Drawing.Point(12, 483);
            this.confirmCheckBox.Size = new global::System.Drawing.Size(110, 28);
            this.radioTertiary.Location = new global::System.Drawing.Point(128, 483);
            this.radioTertiary.Size = new global::System.Drawing.Size(110, 28);
            this.noRadio.Location = new global::System.Drawing.Point(244, 483);
            this.noRadio.Size = new global::System.Drawing.Size(110, 28);
            this.radioPrimary.Location = new global::System.Drawing.Point(360, 483);
            this.radioPrimary.Size = new global::System.Drawing.Size(110, 28);
            this.ssnLabel.Location = new global::System.Drawing.Point(476, 483);
            this.ssnLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ssnTextBox.Location = new global::System.Drawing.Point(12, 517);
            this.ssnTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.dropdownTwo.Location = new global::System.Drawing.Point(218, 517);
            this.dropdownTwo.Size = new global::System.Drawing.Size(200, 23);
            this.promptLabelFive.Location = new global::System.Drawing.Point(424, 517);
            this.promptLabelFive.Size = new global::System.Drawing.Size(160, 23);
            this.buttonPanel.Location = new global::System.Drawing.Point(12, 546);
            this.buttonPanel.Size = new global::System.Drawing.Size(380, 60);
            this.layoutPanel.Location = new global::System.Drawing.Point(398, 546);
            this.layoutPanel.Size = new global::System.Drawing.Size(380, 60);
            this.statusLabel.Location = new global::System.Drawing.Point(12, 612);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.alienRadio.Location = new global::System.Drawing.Point(178, 612);
            this.alienRadio.Size = new global::System.Drawing.Size(110, 28);
            this.printButton.Location = new global::System.Drawing.Point(294, 612);
            this.printButton.Size = new global::System.Drawing.Size(110, 28);
            this.buttonPrint.Location = new global::System.Drawing.Point(410, 612);
            this.buttonPrint.Size = new global::System.Drawing.Size(110, 28);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.SaveRecord);
            this.dropdownTwo.SelectedIndexChanged += new global::System.EventHandler(this.PopulateFields);
            this.radioPrimary.CheckedChanged += new global::System.EventHandler(this.OnRadioPrimaryCheckedChanged);
            this.noRadio.CheckedChanged += new global::System.EventHandler(this.OnNoRadioCheckedChanged);
            this.radioTertiary.CheckedChanged += new global::System.EventHandler(this.OnRadioTertiaryCheckedChanged);
            this.alienRadio.CheckedChanged += new global::System.EventHandler(this.OnAlienRadioCheckedChanged);
            this.cancelButton.Click += new global::System.EventHandler(this.OnResetConfirmClick);
            this.itemsGrid.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.HandleCellCancel);
            this.itemsGrid.CellValueChanged += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellChanged);
            // The other of the two buttons UpdateButtonState sets with buttonPrint: it records the manual entry (logs each
            // NFA row, saves the entry, its reports and label, and completes the transaction).
            this.printButton.Click += new global::System.EventHandler(this.OnBatchProcessed);
            // Not wired: RefreshSaleDate sets the disposition date to now at the user's asking (the date input's own button,
            // which the stand-in input does not show); on an automatic event it would undo the kept date ResetForm honours.
            this.saveButton.Click += new global::System.EventHandler(this.OnSubmitClick);
            this.buttonPrint.Click += new global::System.EventHandler(this.PrintReceipt);
            this.Load += new global::System.EventHandler(this.HandleLoad);
            this.textBoxSuffix.Name = "textBoxSuffix";
            this.textBoxSuffix.WatermarkText = "Suffix";
            this.textBoxSuffix.Location = new global::System.Drawing.Point(12, 646);
            this.textBoxSuffix.Size = new global::System.Drawing.Size(150, 23);
            this.txtCounty.Name = "txtCounty";
            this.txtCounty.WatermarkText = "County";
            this.txtCounty.Location = new global::System.Drawing.Point(168, 646);
            this.txtCounty.Size = new global::System.Drawing.Size(150, 23);
            this.txtName.Name = "txtName";
            this.txtName.WatermarkText = "Full name";
            this.txtName.Location = new global::System.Drawing.Point(324, 646);
            this.txtName.Size = new global::System.Drawing.Size(150, 23);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Location = new global::System.Drawing.Point(480, 646);
            this.comboBoxEx1.Size = new global::System.Drawing.Size(150, 23);
            this.comboBoxEx2.Name = "comboBoxEx2";
            this.comboBoxEx2.Location = new global::System.Drawing.Point(636, 646);
            this.comboBoxEx2.Size = new global::System.Drawing.Size(150, 23);
            this.textBoxX24.Name = "textBoxX24";
            this.textBoxX24.WatermarkText = "Amount";
            this.textBoxX24.Location = new global::System.Drawing.Point(12, 675);
            this.textBoxX24.Size = new global::System.Drawing.Size(150, 23);
            this.textBoxX30.Name = "textBoxX30";
            this.textBoxX30.WatermarkText = "Card";
            this.textBoxX30.Location = new global::System.Drawing.Point(168, 675);
            this.textBoxX30.Size = new global::System.Drawing.Size(150, 23);
            this.textBoxX31.Name = "textBoxX31";
            this.textBoxX31.WatermarkText = "Month";
            this.textBoxX31.Location = new global::System.Drawing.Point(324, 675);
            this.textBoxX31.Size = new global::System.Drawing.Size(150, 23);
            this.textBoxX32.Name = "textBoxX32";
            this.textBoxX32.WatermarkText = "Year";
            this.textBoxX32.Location = new global::System.Drawing.Point(480, 675);
            this.textBoxX32.Size = new global::System.Drawing.Size(150, 23);
            this.LabelX28.Name = "LabelX28";
            this.LabelX28.Text = "Total";
            this.LabelX28.Location = new global::System.Drawing.Point(636, 675);
            this.LabelX28.Size = new global::System.Drawing.Size(150, 23);
            this.labelX33.Name = "labelX33";
            this.labelX33.Text = "Paid";
            this.labelX33.Location = new global::System.Drawing.Point(792, 675);
            this.labelX33.Size = new global::System.Drawing.Size(150, 23);
            this.Controls.Add(this.textBoxSuffix);
            this.Controls.Add(this.txtCounty);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.comboBoxEx1);
            this.Controls.Add(this.comboBoxEx2);
            this.Controls.Add(this.textBoxX24);
            this.Controls.Add(this.textBoxX30);
            this.Controls.Add(this.textBoxX31);
            this.Controls.Add(this.textBoxX32);
            this.Controls.Add(this.LabelX28);
            this.Controls.Add(this.labelX33);
            this.itemsGrid.ContextMenuStrip = this.gridContextMenu;
            this.Controls.Add(this.citizenshipBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.subtitleLabel);
            this.Controls.Add(this.comboBoxCategory2);
            this.Controls.Add(this.birthDateInput);
            this.Controls.Add(this.licenseNumberTextBox);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.amountBox);
            this.Controls.Add(this.cityBox);
            this.Controls.Add(this.comboBoxCategory);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.zipLabel);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.lastNameBox);
            this.Controls.Add(this.lastNameTextBox);
            this.Controls.Add(this.birthStateComboBox);
            this.Controls.Add(this.countryLabel);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.birthLabel);
            this.Controls.Add(this.amountTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.itemsGrid);
            this.Controls.Add(this.confirmCheckBox);
            this.Controls.Add(this.radioTertiary);
            this.Controls.Add(this.noRadio);
            this.Controls.Add(this.radioPrimary);
            this.Controls.Add(this.ssnLabel);
            this.Controls.Add(this.ssnTextBox);
            this.Controls.Add(this.dropdownTwo);
            this.Controls.Add(this.promptLabelFive);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.alienRadio);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.buttonPrint);
            // Manual4473
            this.AutoScroll = true;
            this.Name = "Manual4473";
            this.Size = new global::System.Drawing.Size(820, 712);
            this.ResumeLayout(false);
        }
    }
}

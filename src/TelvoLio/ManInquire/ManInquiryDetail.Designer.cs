// Designer part of ManInquiryDetail: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManInquire
{
    partial class ManInquiryDetail
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.remarkBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.printButton2 = new global::DevComponents.DotNetBar.ButtonX();
            this.printButton = new global::DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.printDocument = new global::System.Drawing.Printing.PrintDocument();
            this.mainPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.detailsGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.endDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.startDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.codeBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.nameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.fromDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.phoneBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.nameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.serialLabel = new global::DevComponents.DotNetBar.LabelX();
            this.remarksLabel = new global::DevComponents.DotNetBar.LabelX();
            this.toDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.birthDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.addressBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.historyCodeTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.faxBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.emailBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.historyNoteTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.historyStatusTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.historyOwnerTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.contactBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.historyNameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyCodeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyAddressLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyPhoneLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyNoteLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyStatusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyOwnerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.historyFromDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.firearmSerialTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmMakeTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmModelTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.departmentBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmTypeTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.cityBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmBarrelTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmOwnerTextBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmSerialLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmMakeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmModelLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmCaliberLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmTypeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmActionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmBarrelLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmOwnerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmNoteLabel = new global::DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // remarkBox
            this.remarkBox.Name = "remarkBox";
            // printButton2
            this.printButton2.Name = "printButton2";
            this.printButton2.Text = "Print Button 2";
            // printButton
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // printDocument
            // mainPanel
            this.mainPanel.Name = "mainPanel";
            // detailsGroup
            this.detailsGroup.Name = "detailsGroup";
            this.detailsGroup.Text = "Details";
            // endDateInput
            this.endDateInput.Name = "endDateInput";
            // startDateInput
            this.startDateInput.Name = "startDateInput";
            // codeBox
            this.codeBox.Name = "codeBox";
            // nameLabel
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            // fromDateLabel
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Text = "From Date";
            // phoneBox
            this.phoneBox.Name = "phoneBox";
            // nameBox
            this.nameBox.Name = "nameBox";
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Text = "Serial";
            // remarksLabel
            this.remarksLabel.Name = "remarksLabel";
            this.remarksLabel.Text = "Remarks";
            // toDateLabel
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Text = "To Date";
            // historyGroup
            this.historyGroup.Name = "historyGroup";
            this.historyGroup.Text = "History";
            // birthDateInput
            this.birthDateInput.Name = "birthDateInput";
            // addressBox
            this.addressBox.Name = "addressBox";
            // historyCodeTextBox
            this.historyCodeTextBox.Name = "historyCodeTextBox";
            // faxBox
            this.faxBox.Name = "faxBox";
            // emailBox
            this.emailBox.Name = "emailBox";
            // historyNoteTextBox
            this.historyNoteTextBox.Name = "historyNoteTextBox";
            // historyStatusTextBox
            this.historyStatusTextBox.Name = "historyStatusTextBox";
            // historyOwnerTextBox
            this.historyOwnerTextBox.Name = "historyOwnerTextBox";
            // contactBox
            this.contactBox.Name = "contactBox";
            // historyNameLabel
            this.historyNameLabel.Name = "historyNameLabel";
            this.historyNameLabel.Text = "History Name";
            // historyCodeLabel
            this.historyCodeLabel.Name = "historyCodeLabel";
            this.historyCodeLabel.Text = "History Code";
            // historyAddressLabel
            this.historyAddressLabel.Name = "historyAddressLabel";
            this.historyAddressLabel.Text = "History Address";
            // historyPhoneLabel
            this.historyPhoneLabel.Name = "historyPhoneLabel";
            this.historyPhoneLabel.Text = "History Phone";
            // historyNoteLabel
            this.historyNoteLabel.Name = "historyNoteLabel";
            this.historyNoteLabel.Text = "History Note";
            // historyStatusLabel
            this.historyStatusLabel.Name = "historyStatusLabel";
            this.historyStatusLabel.Text = "History Status";
            // historyOwnerLabel
            this.historyOwnerLabel.Name = "historyOwnerLabel";
            this.historyOwnerLabel.Text = "History Owner";
            // historyDateLabel
            this.historyDateLabel.Name = "historyDateLabel";
            this.historyDateLabel.Text = "History Date";
            // historyFromDateLabel
            this.historyFromDateLabel.Name = "historyFromDateLabel";
            this.historyFromDateLabel.Text = "History From Date";
            // firearmGroup
            this.firearmGroup.Name = "firearmGroup";
            this.firearmGroup.Text = "Firearm";
            // firearmSerialTextBox
            this.firearmSerialTextBox.Name = "firearmSerialTextBox";
            // firearmMakeTextBox
            this.firearmMakeTextBox.Name = "firearmMakeTextBox";
            // firearmModelTextBox
            this.firearmModelTextBox.Name = "firearmModelTextBox";
            // departmentBox
            this.departmentBox.Name = "departmentBox";
            // firearmTypeTextBox
            this.firearmTypeTextBox.Name = "firearmTypeTextBox";
            // cityBox
            this.cityBox.Name = "cityBox";
            // firearmBarrelTextBox
            this.firearmBarrelTextBox.Name = "firearmBarrelTextBox";
            // firearmOwnerTextBox
            this.firearmOwnerTextBox.Name = "firearmOwnerTextBox";
            // firearmSerialLabel
            this.firearmSerialLabel.Name = "firearmSerialLabel";
            this.firearmSerialLabel.Text = "Firearm Serial";
            // firearmMakeLabel
            this.firearmMakeLabel.Name = "firearmMakeLabel";
            this.firearmMakeLabel.Text = "Firearm Make";
            // firearmModelLabel
            this.firearmModelLabel.Name = "firearmModelLabel";
            this.firearmModelLabel.Text = "Firearm Model";
            // firearmCaliberLabel
            this.firearmCaliberLabel.Name = "firearmCaliberLabel";
            this.firearmCaliberLabel.Text = "Firearm Caliber";
            // firearmTypeLabel
            this.firearmTypeLabel.Name = "firearmTypeLabel";
            this.firearmTypeLabel.Text = "Firearm Type";
            // firearmActionLabel
            this.firearmActionLabel.Name = "firearmActionLabel";
            this.firearmActionLabel.Text = "Firearm Action";
            // firearmBarrelLabel
            this.firearmBarrelLabel.Name = "firearmBarrelLabel";
            this.firearmBarrelLabel.Text = "Firearm Barrel";
            // firearmOwnerLabel
            this.firearmOwnerLabel.Name = "firearmOwnerLabel";
            this.firearmOwnerLabel.Text = "Firearm Owner";
            // firearmNoteLabel
            this.firearmNoteLabel.Name = "firearmNoteLabel";
            this.firearmNoteLabel.Text = "Firearm Note";
            this.remarkBox.Location = new global::System.Drawing.Point(12, 12);
            this.remarkBox.Size = new global::System.Drawing.Size(200, 23);
            this.printButton2.Location = new global::System.Drawing.Point(218, 12);
            this.printButton2.Size = new global::System.Drawing.Size(110, 28);
            this.printButton.Location = new global::System.Drawing.Point(334, 12);
            this.printButton.Size = new global::System.Drawing.Size(110, 28);
            this.cancelButton.Location = new global::System.Drawing.Point(450, 12);
            this.cancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.mainPanel.Location = new global::System.Drawing.Point(12, 46);
            this.mainPanel.Size = new global::System.Drawing.Size(380, 60);
            this.detailsGroup.Location = new global::System.Drawing.Point(398, 46);
            this.detailsGroup.Size = new global::System.Drawing.Size(380, 60);
            this.endDateInput.Location = new global::System.Drawing.Point(12, 112);
            this.endDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.startDateInput.Location = new global::System.Drawing.Point(218, 112);
            this.startDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.codeBox.Location = new global::System.Drawing.Point(424, 112);
            this.codeBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameLabel.Location = new global::System.Drawing.Point(630, 112);
            this.nameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.fromDateLabel.Location = new global::System.Drawing.Point(12, 141);
            this.fromDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.phoneBox.Location = new global::System.Drawing.Point(178, 141);
            this.phoneBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameBox.Location = new global::System.Drawing.Point(384, 141);
            this.nameBox.Size = new global::System.Drawing.Size(200, 23);
            this.serialLabel.Location = new global::System.Drawing.Point(590, 141);
            this.serialLabel.Size = new global::System.Drawing.Size(160, 23);
            this.remarksLabel.Location = new global::System.Drawing.Point(12, 170);
            this.remarksLabel.Size = new global::System.Drawing.Size(160, 23);
            this.toDateLabel.Location = new global::System.Drawing.Point(178, 170);
            this.toDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyGroup.Location = new global::System.Drawing.Point(344, 170);
            this.historyGroup.Size = new global::System.Drawing.Size(380, 60);
            this.birthDateInput.Location = new global::System.Drawing.Point(12, 236);
            this.birthDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.addressBox.Location = new global::System.Drawing.Point(218, 236);
            this.addressBox.Size = new global::System.Drawing.Size(200, 23);
            this.historyCodeTextBox.Location = new global::System.Drawing.Point(424, 236);
            this.historyCodeTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.faxBox.Location = new global::System.Drawing.Point(12, 265);
            this.faxBox.Size = new global::System.Drawing.Size(200, 23);
            this.emailBox.Location = new global::System.Drawing.Point(218, 265);
            this.emailBox.Size = new global::System.Drawing.Size(200, 23);
            this.historyNoteTextBox.Location = new global::System.Drawing.Point(424, 265);
            this.historyNoteTextBox.Size = new global::System.Drawing.Size(200, 60);
            this.historyStatusTextBox.Location = new global::System.Drawing.Point(12, 331);
            this.historyStatusTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.historyOwnerTextBox.Location = new global::System.Drawing.Point(218, 331);
            this.historyOwnerTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.contactBox.Location = new global::System.Drawing.Point(424, 331);
            this.contactBox.Size = new global::System.Drawing.Size(200, 23);
            this.historyNameLabel.Location = new global::System.Drawing.Point(630, 331);
            this.historyNameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyCodeLabel.Location = new global::System.Drawing.Point(12, 360);
            this.historyCodeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyAddressLabel.Location = new global::System.Drawing.Point(178, 360);
            this.historyAddressLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyPhoneLabel.Location = new global::System.Drawing.Point(344, 360);
            this.historyPhoneLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyNoteLabel.Location = new global::System.Drawing.Point(510, 360);
            this.historyNoteLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyStatusLabel.Location = new global::System.Drawing.Point(12, 389);
            this.historyStatusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyOwnerLabel.Location = new global::System.Drawing.Point(178, 389);
            this.historyOwnerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyDateLabel.Location = new global::System.Drawing.Point(344, 389);
            this.historyDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.historyFromDateLabel.Location = new global::System.Drawing.Point(510, 389);
            this.historyFromDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmGroup.Location = new global::System.Drawing.Point(12, 418);
            this.firearmGroup.Size = new global::System.Drawing.Size(380, 60);
            this.firearmSerialTextBox.Location = new global::System.Drawing.Point(398, 418);
            this.firearmSerialTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmMakeTextBox.Location = new global::System.Drawing.Point(604, 418);
            this.firearmMakeTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmModelTextBox.Location = new global::System.Drawing.Point(12, 484);
            this.firearmModelTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.departmentBox.Location = new global::System.Drawing.Point(218, 484);
            this.departmentBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmTypeTextBox.Location = new global::System.Drawing.Point(424, 484);
            this.firearmTypeTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.cityBox.Location = new global::System.Drawing.Point(12, 513);
            this.cityBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmBarrelTextBox.Location = new global::System.Drawing.Point(218, 513);
            this.firearmBarrelTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmOwnerTextBox.Location = new global::System.Drawing.Point(424, 513);
            this.firearmOwnerTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmSerialLabel.Location = new global::System.Drawing.Point(630, 513);
            this.firearmSerialLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmMakeLabel.Location = new global::System.Drawing.Point(12, 542);
            this.firearmMakeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmModelLabel.Location = new global::System.Drawing.Point(178, 542);
            this.firearmModelLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmCaliberLabel.Location = new global::System.Drawing.Point(344, 542);
            this.firearmCaliberLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmTypeLabel.Location = new global::System.Drawing.Point(510, 542);
            this.firearmTypeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmActionLabel.Location = new global::System.Drawing.Point(12, 571);
            this.firearmActionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmBarrelLabel.Location = new global::System.Drawing.Point(178, 571);
            this.firearmBarrelLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmOwnerLabel.Location = new global::System.Drawing.Point(344, 571);
            this.firearmOwnerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmNoteLabel.Location = new global::System.Drawing.Point(510, 571);
            this.firearmNoteLabel.Size = new global::System.Drawing.Size(160, 23);
            this.printButton.Click += new global::System.EventHandler(this.PrintPreviewClick);
            this.printButton2.Click += new global::System.EventHandler(this.HandlePrintClick);
            this.printDocument.BeginPrint += new global::System.Drawing.Printing.PrintEventHandler(this.PrintPage);
            this.printDocument.PrintPage += new global::System.Drawing.Printing.PrintPageEventHandler(this.PrintDetailPage);
            this.Load += new global::System.EventHandler(this.OnDetailLoad);
            this.cancelButton.Click += new global::System.EventHandler(this.HandleCloseClick);
            this.Load += new global::System.EventHandler(this.HandleLoad);
            this.Controls.Add(this.remarkBox);
            this.Controls.Add(this.printButton2);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.detailsGroup);
            this.Controls.Add(this.endDateInput);
            this.Controls.Add(this.startDateInput);
            this.Controls.Add(this.codeBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.fromDateLabel);
            this.Controls.Add(this.phoneBox);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.remarksLabel);
            this.Controls.Add(this.toDateLabel);
            this.Controls.Add(this.historyGroup);
            this.Controls.Add(this.birthDateInput);
            this.Controls.Add(this.addressBox);
            this.Controls.Add(this.historyCodeTextBox);
            this.Controls.Add(this.faxBox);
            this.Controls.Add(this.emailBox);
            this.Controls.Add(this.historyNoteTextBox);
            this.Controls.Add(this.historyStatusTextBox);
            this.Controls.Add(this.historyOwnerTextBox);
            this.Controls.Add(this.contactBox);
            this.Controls.Add(this.historyNameLabel);
            this.Controls.Add(this.historyCodeLabel);
            this.Controls.Add(this.historyAddressLabel);
            this.Controls.Add(this.historyPhoneLabel);
            this.Controls.Add(this.historyNoteLabel);
            this.Controls.Add(this.historyStatusLabel);
            this.Controls.Add(this.historyOwnerLabel);
            this.Controls.Add(this.historyDateLabel);
            this.Controls.Add(this.historyFromDateLabel);
            this.Controls.Add(this.firearmGroup);
            this.Controls.Add(this.firearmSerialTextBox);
            this.Controls.Add(this.firearmMakeTextBox);
            this.Controls.Add(this.firearmModelTextBox);
            this.Controls.Add(this.departmentBox);
            this.Controls.Add(this.firearmTypeTextBox);
            this.Controls.Add(this.cityBox);
            this.Controls.Add(this.firearmBarrelTextBox);
            this.Controls.Add(this.firearmOwnerTextBox);
            this.Controls.Add(this.firearmSerialLabel);
            this.Controls.Add(this.firearmMakeLabel);
            this.Controls.Add(this.firearmModelLabel);
            this.Controls.Add(this.firearmCaliberLabel);
            this.Controls.Add(this.firearmTypeLabel);
            this.Controls.Add(this.firearmActionLabel);
            this.Controls.Add(this.firearmBarrelLabel);
            this.Controls.Add(this.firearmOwnerLabel);
            this.Controls.Add(this.firearmNoteLabel);
            // ManInquiryDetail
            this.AutoScroll = true;
            this.Name = "ManInquiryDetail";
            this.ClientSize = new global::System.Drawing.Size(820, 606);
            this.Text = "Man Inquiry Detail";
            this.ResumeLayout(false);
        }
    }
}

// Designer part of FFLDispose: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.Dispositions
{
    partial class FFLDispose
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private global::DevComponents.DotNetBar.ButtonX uxBtnCheckList;

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.ItemsGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.headerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TextDescription = new global::TelvoLio.Controls.TextBoxBase();
            this.DateFrom = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.startDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.titleLabel = new global::DevComponents.DotNetBar.LabelX();
            this.noteLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateFilter = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.TextReference = new global::TelvoLio.Controls.TextBoxBase();
            this.codeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.amountLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TextAddress = new global::TelvoLio.Controls.TextBoxBase();
            this.CustomerCodeBox = new global::TelvoLio.Controls.TextBoxBase();
            this.referenceLabel = new global::DevComponents.DotNetBar.LabelX();
            this.vendorLabel = new global::DevComponents.DotNetBar.LabelX();
            this.vendorComboBox = new global::TelvoLio.Dispositions.ComboBoxVendor();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.descriptionBox = new global::TelvoLio.Controls.TextBoxBase();
            this.addButton = new global::DevComponents.DotNetBar.ButtonX();
            this.buttonSave = new global::DevComponents.DotNetBar.ButtonX();
            this.descriptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TextTaxId = new global::TelvoLio.Controls.TextBoxBase();
            this.TextContact = new global::TelvoLio.Controls.TextBoxBase();
            this.optionsPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.filterOptionFive = new global::System.Windows.Forms.RadioButton();
            this.filterOptionFour = new global::System.Windows.Forms.RadioButton();
            this.filterOptionThree = new global::System.Windows.Forms.RadioButton();
            this.filterOptionTwo = new global::System.Windows.Forms.RadioButton();
            this.RadioActive = new global::System.Windows.Forms.RadioButton();
            this.filterTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.filterLabel = new global::DevComponents.DotNetBar.LabelX();
            this.recordsGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.ButtonCancel = new global::DevComponents.DotNetBar.ButtonX();
            this.tooltip = new global::DevComponents.DotNetBar.SuperTooltip(this.components);
            this.openDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new global::System.Windows.Forms.SaveFileDialog();
            this.printLabel = new global::DevComponents.DotNetBar.LabelX();
            this.NotesBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ComboStatus = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.printerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.gridColumn01 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn02 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn03 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn04 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn05 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn06 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn07 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn08 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn09 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.contentPanel = new global::System.Windows.Forms.Panel();
            this.TextNotes = new global::TelvoLio.Controls.TextBoxBase();
            this.searchLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TextTitle = new global::TelvoLio.Controls.TextBoxBase();
            this.totalLabel = new global::DevComponents.DotNetBar.LabelX();
            this.activeSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.enableLabel = new global::DevComponents.DotNetBar.LabelX();
            this.codeValidator = new global::TelvoLio.Controls.TextBoxFFLValidator();
            this.ProgressIndicator = new global::DevComponents.DotNetBar.Controls.CircularProgress();
            this.DueDateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dueDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.TextCity = new global::TelvoLio.Controls.TextBoxBase();
            this.refreshTimer = new global::System.Windows.Forms.Timer(this.components);
            this.bottomLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.footerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.ButtonDelete = new global::DevComponents.DotNetBar.ButtonX();
            this.ButtonPrint = new global::DevComponents.DotNetBar.ButtonX();
            this.gridColumn11 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn12 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn13 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn14 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn15 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn16 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn17 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn18 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn19 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn20 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.footerPanel = new global::System.Windows.Forms.Panel();
            this.autoSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.autoLabel = new global::DevComponents.DotNetBar.LabelX();
            this.captionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityInput = new global::System.Windows.Forms.NumericUpDown();
            this.gridColumn21 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn22 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn23 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn24 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn25 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn26 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn27 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn28 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn29 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn30 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn31 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn32 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn33 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn34 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn35 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn36 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn37 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn38 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn39 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumLabel = new global::DevComponents.DotNetBar.LabelX();
            this.PrintCheckSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.deleteButton = new global::DevComponents.DotNetBar.ButtonX();
            this.uxBtnCheckList = new global::DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.gridContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.contextMenuItem });
            this.recordsGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.gridColumn01, this.gridColumn02, this.gridColumn03, this.gridColumn04, this.gridColumn05, this.gridColumn06, this.gridColumn07, this.gridColumn08, this.gridColumn09, this.gridColumn10, this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18, this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22, this.gridColumn23, this.gridColumn24, this.gridColumn25, this.gridColumn26, this.gridColumn27, this.gridColumn28, this.gridColumn29, this.gridColumn30, this.gridColumn31, this.gridColumn32, this.gridColumn33, this.gridColumn34, this.gridColumn35, this.gridColumn36, this.gridColumn37, this.gridColumn38, this.gridColumn39 });
            // ItemsGrid
            this.ItemsGrid.Name = "ItemsGrid";
            // headerLabel
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Text = "Header";
            // TextDescription
            this.TextDescription.Name = "TextDescription";
            // DateFrom
            this.DateFrom.Name = "DateFrom";
            // startDateLabel
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Text = "Start Date";
            // titleLabel
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "Title";
            // noteLabel
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Text = "Note";
            // dateFilter
            this.dateFilter.Name = "dateFilter";
            // TextReference
            this.TextReference.Name = "TextReference";
            // codeLabel
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Text = "Code";
            // amountLabel
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Text = "Amount";
            // TextAddress
            this.TextAddress.Name = "TextAddress";
            // CustomerCodeBox
            this.CustomerCodeBox.Name = "CustomerCodeBox";
            // referenceLabel
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Text = "Reference";
            // vendorLabel
            this.vendorLabel.Name = "vendorLabel";
            this.vendorLabel.Text = "Vendor";
            // vendorComboBox
            this.vendorComboBox.Name = "vendorComboBox";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // dateLabel
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // descriptionBox
            this.descriptionBox.Name = "descriptionBox";
            // addButton
            this.addButton.Name = "addButton";
            this.addButton.Text = "Add";
            // buttonSave
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            // descriptionLabel
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            // TextTaxId
            this.TextTaxId.Name = "TextTaxId";
            // TextContact
            this.TextContact.Name = "TextContact";
            // optionsPanel
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Text = "Options";
            // filterOptionFive
            this.filterOptionFive.Name = "filterOptionFive";
            this.filterOptionFive.Text = "Filter Option Five";
            // filterOptionFour
            this.filterOptionFour.Name = "filterOptionFour";
            this.filterOptionFour.Text = "Filter Option Four";
            // filterOptionThree
            this.filterOptionThree.Name = "filterOptionThree";
            this.filterOptionThree.Text = "Filter Option Three";
            // filterOptionTwo
            this.filterOptionTwo.Name = "filterOptionTwo";
            this.filterOptionTwo.Text = "Filter Option Two";
            // RadioActive
            this.RadioActive.Name = "RadioActive";
            this.RadioActive.Text = "Radio Active";
            // filterTextBox
            this.filterTextBox.Name = "filterTextBox";
            // filterLabel
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Text = "Filter";
            // recordsGrid
            this.recordsGrid.Name = "recordsGrid";
            // gridContextMenu
            this.gridContextMenu.Name = "gridContextMenu";
            // contextMenuItem
            this.contextMenuItem.Name = "contextMenuItem";
            this.contextMenuItem.Text = "Context";
            // validationHighlighter
            // ButtonCancel
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Text = "Cancel";
            // tooltip
            // openDialog
            // saveFileDialog
            // printLabel
            this.printLabel.Name = "printLabel";
            this.printLabel.Text = "Print";
            // NotesBox
            this.NotesBox.Name = "NotesBox";
            // ComboStatus
            this.ComboStatus.Name = "ComboStatus";
            // printerLabel
            this.printerLabel.Name = "printerLabel";
            this.printerLabel.Text = "Printer";
            // gridColumn01
            this.gridColumn01.Name = "gridColumn01";
            this.gridColumn01.HeaderText = "Grid Column 01";
            // gridColumn02
            this.gridColumn02.Name = "gridColumn02";
            this.gridColumn02.HeaderText = "Grid Column 02";
            // gridColumn03
            this.gridColumn03.Name = "gridColumn03";
            this.gridColumn03.HeaderText = "Grid Column 03";
            // gridColumn04
            this.gridColumn04.Name = "gridColumn04";
            this.gridColumn04.HeaderText = "Grid Column 04";
            // gridColumn05
            this.gridColumn05.Name = "gridColumn05";
            this.gridColumn05.HeaderText = "Grid Column 05";
            // gridColumn06
            this.gridColumn06.Name = "gridColumn06";
            this.gridColumn06.HeaderText = "Grid Column 06";
            // gridColumn07
            this.gridColumn07.Name = "gridColumn07";
            this.gridColumn07.HeaderText = "Grid Column 07";
            // gridColumn08
            this.gridColumn08.Name = "gridColumn08";
            this.gridColumn08.HeaderText = "Grid Column 08";
            // gridColumn09
            this.gridColumn09.Name = "gridColumn09";
            this.gridColumn09.HeaderText = "Grid Column 09";
            // gridColumn10
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.HeaderText = "Grid Column 10";
            // mainLayout
            this.mainLayout.Name = "mainLayout";
            // contentPanel
            this.contentPanel.Name = "contentPanel";
            // TextNotes
            this.TextNotes.Name = "TextNotes";
            // searchLabel
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Text = "Search";
            // TextTitle
            this.TextTitle.Name = "TextTitle";
            // totalLabel
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Text = "Total";
            // activeSwitch
            this.activeSwitch.Name = "activeSwitch";
            this.activeSwitch.Text = "Active Switch";
            // enableLabel
            this.enableLabel.Name = "enableLabel";
            this.enableLabel.Text = "Enable";
            // codeValidator
            this.codeValidator.Name = "codeValidator";
            // ProgressIndicator
            this.ProgressIndicator.Name = "ProgressIndicator";
            // DueDateInput
            this.DueDateInput.Name = "DueDateInput";
            // dueDateLabel
            this.dueDateLabel.Name = "dueDateLabel";
            this.dueDateLabel.Text = "Due Date";
            // TextCity
            this.TextCity.Name = "TextCity";
            // refreshTimer
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 60000;
            // bottomLayout
            this.bottomLayout.Name = "bottomLayout";
            // footerLabel
            this.footerLabel.Name = "footerLabel";
            this.footerLabel.Text = "Footer";
            // ButtonDelete
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Text = "Delete";
            // ButtonPrint
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Text = "Print";
            // gridColumn11
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.HeaderText = "Grid Column 11";
            // gridColumn12
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.HeaderText = "Grid Column 12";
            // gridColumn13
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.HeaderText = "Grid Column 13";
            // gridColumn14
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.HeaderText = "Grid Column 14";
            // gridColumn15
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.HeaderText = "Grid Column 15";
            // gridColumn16
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.HeaderText = "Grid Column 16";
            // gridColumn17
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.HeaderText = "Grid Column 17";
            // gridColumn18
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.HeaderText = "Grid Column 18";
            // gridColumn19
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.HeaderText = "Grid Column 19";
            // gridColumn20
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.HeaderText = "Grid Column 20";
            // footerPanel
            this.footerPanel.Name = "footerPanel";
            // autoSwitch
            this.autoSwitch.Name = "autoSwitch";
            this.autoSwitch.Text = "Auto Switch";
            // autoLabel
            this.autoLabel.Name = "autoLabel";
            this.autoLabel.Text = "Auto";
            // captionLabel
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Text = "Caption";
            // quantityInput
            this.quantityInput.Name = "quantityInput";
            // gridColumn21
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.HeaderText = "Grid Column 21";
            // gridColumn22
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.HeaderText = "Grid Column 22";
            // gridColumn23
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.HeaderText = "Grid Column 23";
            // gridColumn24
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.HeaderText = "Grid Column 24";
            // gridColumn25
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.HeaderText = "Grid Column 25";
            // gridColumn26
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.HeaderText = "Grid Column 26";
            // gridColumn27
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.HeaderText = "Grid Column 27";
            // gridColumn28
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.HeaderText = "Grid Column 28";
            // gridColumn29
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.HeaderText = "Grid Column 29";
            // gridColumn30
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.HeaderText = "Grid Column 30";
            // gridColumn31
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.HeaderText = "Grid Column 31";
            // gridColumn32
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.HeaderText = "Grid Column 32";
            // gridColumn33
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.HeaderText = "Grid Column 33";
            // gridColumn34
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.HeaderText = "Grid Column 34";
            // gridColumn35
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.HeaderText = "Grid Column 35";
            // gridColumn36
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.HeaderText = "Grid Column 36";
            // gridColumn37
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.HeaderText = "Grid Column 37";
            // gridColumn38
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.HeaderText = "Grid Column 38";
            // gridColumn39
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.HeaderText = "Grid Column 39";
            // sumLabel
            this.sumLabel.Name = "sumLabel";
            this.sumLabel.Text = "Sum";
            // PrintCheckSwitch
            this.PrintCheckSwitch.Name = "PrintCheckSwitch";
            this.PrintCheckSwitch.Text = "Print Check Switch";
            // deleteButton
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "Delete";
            // uxBtnCheckList: a check button; checked, the dispositions are exported with the save and may be added
            this.uxBtnCheckList.Name = "uxBtnCheckList";
            this.uxBtnCheckList.Text = "Export";
            this.uxBtnCheckList.AutoCheckOnClick = true;
            this.ItemsGrid.Location = new global::System.Drawing.Point(12, 12);
            this.ItemsGrid.Size = new global::System.Drawing.Size(796, 220);
            this.headerLabel.Location = new global::System.Drawing.Point(12, 238);
            this.headerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TextDescription.Location = new global::System.Drawing.Point(178, 238);
            this.TextDescription.Size = new global::System.Drawing.Size(200, 23);
            this.DateFrom.Location = new global::System.Drawing.Point(384, 238);
            this.DateFrom.Size = new global::System.Drawing.Size(200, 23);
            this.startDateLabel.Location = new global::System.Drawing.Point(590, 238);
            this.startDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.titleLabel.Location = new global::System.Drawing.Point(12, 267);
            this.titleLabel.Size = new global::System.Drawing.Size(160, 23);
            this.noteLabel.Location = new global::System.Drawing.Point(178, 267);
            this.noteLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateFilter.Location = new global::System.Drawing.Point(344, 267);
            this.dateFilter.Size = new global::System.Drawing.Size(200, 23);
            this.TextReference.Location = new global::System.Drawing.Point(550, 267);
            this.TextReference.Size = new global::System.Drawing.Size(200, 23);
            this.codeLabel.Location = new global::System.Drawing.Point(12, 296);
            this.codeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.amountLabel.Location = new global::System.Drawing.Point(178, 296);
            this.amountLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TextAddress.Location = new global::System.Drawing.Point(344, 296);
            this.TextAddress.Size = new global::System.Drawing.Size(200, 23);
            this.CustomerCodeBox.Location = new global::System.Drawing.Point(550, 296);
            this.CustomerCodeBox.Size = new global::System.Drawing.Size(200, 23);
            this.referenceLabel.Location = new global::System.Drawing.Point(12, 325);
            this.referenceLabel.Size = new global::System.Drawing.Size(160, 23);
            this.vendorLabel.Location = new global::System.Drawing.Point(178, 325);
            this.vendorLabel.Size = new global::System.Drawing.Size(160, 23);
            this.vendorComboBox.Location = new global::System.Drawing.Point(12, 1253);
            this.vendorComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.statusLabel.Location = new global::System.Drawing.Point(344, 325);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateLabel.Location = new global::System.Drawing.Point(510, 325);
            this.dateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.descriptionBox.Location = new global::System.Drawing.Point(12, 354);
            this.descriptionBox.Size = new global::System.Drawing.Size(200, 23);
            this.addButton.Location = new global::System.Drawing.Point(218, 354);
            this.addButton.Size = new global::System.Drawing.Size(110, 28);
            this.buttonSave.Location = new global::System.Drawing.Point(334, 354);
            this.buttonSave.Size = new global::System.Drawing.Size(110, 28);
            this.descriptionLabel.Location = new global::System.Drawing.Point(450, 354);
            this.descriptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TextTaxId.Location = new global::System.Drawing.Point(12, 388);
            this.TextTaxId.Size = new global::System.Drawing.Size(200, 23);
            this.TextContact.Location = new global::System.Drawing.Point(218, 388);
            this.TextContact.Size = new global::System.Drawing.Size(200, 23);
            this.optionsPanel.Location = new global::System.Drawing.Point(424, 388);
            this.optionsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.filterOptionFive.Location = new global::System.Drawing.Point(12, 454);
            this.filterOptionFive.Size = new global::System.Drawing.Size(110, 28);
            this.filterOptionFour.Location = new global::System.Drawing.Point(128, 454);
            this.filterOptionFour.Size = new global::System.Drawing.Size(110, 28);
            this.filterOptionThree.Location = new global::System.Drawing.Point(244, 454);
            this.filterOptionThree.Size = new global::System.Drawing.Size(110, 28);
            this.filterOptionTwo.Location = new global::System.Drawing.Point(360, 454);
            this.filterOptionTwo.Size = new global::System.Drawing.Size(110, 28);
            this.RadioActive.Location = new global::System.Drawing.Point(476, 454);
            this.RadioActive.Size = new global::System.Drawing.Size(110, 28);
            this.filterTextBox.Location = new global::System.Drawing.Point(592, 454);
            this.filterTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.filterLabel.Location = new global::System.Drawing.Point(12, 488);
            this.filterLabel.Size = new global::System.Drawing.Size(160, 23);
            this.recordsGrid.Location = new global::System.Drawing.Point(12, 517);
            this.recordsGrid.Size = new global::System.Drawing.Size(796, 220);
            this.ButtonCancel.Location = new global::System.Drawing.Point(12, 743);
            this.ButtonCancel.Size = new global::System.Drawing.Size(110, 28);
            this.printLabel.Location = new global::System.Drawing.Point(128, 743);
            this.printLabel.Size = new global::System.Drawing.Size(160, 23);
            this.NotesBox.Location = new global::System.Drawing.Point(294, 743);
            this.NotesBox.Size = new global::System.Drawing.Size(200, 60);
            this.ComboStatus.Location = new global::System.Drawing.Point(500, 743);
            this.ComboStatus.Size = new global::System.Drawing.Size(200, 23);
            this.printerLabel.Location = new global::System.Drawing.Point(12, 809);
            this.printerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.mainLayout.Location = new global::System.Drawing.Point(178, 809);
            this.mainLayout.Size = new global::System.Drawing.Size(380, 60);
            this.contentPanel.Location = new global::System.Drawing.Point(12, 875);
            this.contentPanel.Size = new global::System.Drawing.Size(380, 60);
            this.TextNotes.Location = new global::System.Drawing.Point(398, 875);
            this.TextNotes.Size = new global::System.Drawing.Size(200, 60);
            this.searchLabel.Location = new global::System.Drawing.Point(604, 875);
            this.searchLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TextTitle.Location = new global::System.Drawing.Point(12, 941);
            this.TextTitle.Size = new global::System.Drawing.Size(200, 23);
            this.totalLabel.Location = new global::System.Drawing.Point(218, 941);
            this.totalLabel.Size = new global::System.Drawing.Size(160, 23);
            this.activeSwitch.Location = new global::System.Drawing.Point(384, 941);
            this.activeSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.enableLabel.Location = new global::System.Drawing.Point(500, 941);
            this.enableLabel.Size = new global::System.Drawing.Size(160, 23);
            this.codeValidator.Location = new global::System.Drawing.Point(12, 975);
            this.codeValidator.Size = new global::System.Drawing.Size(200, 23);
            this.ProgressIndicator.Location = new global::System.Drawing.Point(218, 975);
            this.ProgressIndicator.Size = new global::System.Drawing.Size(40, 40);
            this.DueDateInput.Location = new global::System.Drawing.Point(264, 975);
            this.DueDateInput.Size = new global::System.Drawing.Size(200, 23);
            this.dueDateLabel.Location = new global::System.Drawing.Point(470, 975);
            this.dueDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.TextCity.Location = new global::System.Drawing.Point(12, 1021);
            this.TextCity.Size = new global::System.Drawing.Size(200, 23);
            this.bottomLayout.Location = new global::System.Drawing.Point(218, 1021);
            this.bottomLayout.Size = new global::System.Drawing.Size(380, 60);
            this.footerLabel.Location = new global::System.Drawing.Point(604, 1021);
            this.footerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.ButtonDelete.Location = new global::System.Drawing.Point(12, 1087);
            this.ButtonDelete.Size = new global::System.Drawing.Size(110, 28);
            this.ButtonPrint.Location = new global::System.Drawing.Point(128, 1087);
            this.ButtonPrint.Size = new global::System.Drawing.Size(110, 28);
            this.footerPanel.Location = new global::System.Drawing.Point(244, 1087);
            this.footerPanel.Size = new global::System.Drawing.Size(380, 60);
            this.autoSwitch.Location = new global::System.Drawing.Point(630, 1087);
            this.autoSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.autoLabel.Location = new global::System.Drawing.Point(12, 1153);
            this.autoLabel.Size = new global::System.Drawing.Size(160, 23);
            this.captionLabel.Location = new global::System.Drawing.Point(178, 1153);
            this.captionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityInput.Location = new global::System.Drawing.Point(344, 1153);
            this.quantityInput.Size = new global::System.Drawing.Size(380, 60);
            this.sumLabel.Location = new global::System.Drawing.Point(12, 1219);
            this.sumLabel.Size = new global::System.Drawing.Size(160, 23);
            this.PrintCheckSwitch.Location = new global::System.Drawing.Point(178, 1219);
            this.PrintCheckSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.deleteButton.Location = new global::System.Drawing.Point(294, 1219);
            this.deleteButton.Size = new global::System.Drawing.Size(110, 28);
            this.uxBtnCheckList.Location = new global::System.Drawing.Point(244, 1087);
            this.uxBtnCheckList.Size = new global::System.Drawing.Size(110, 28);
            this.uxBtnCheckList.Click += new global::System.EventHandler(this.HandleActionButtonClick);
            this.filterTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleKeyPress);
            this.ItemsGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnDispositionCellClick);
            this.NotesBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleInputKeyDown);
            this.filterTextBox.ButtonCustomClick += new global::System.EventHandler(this.ResetFilter);
            this.filterTextBox.ButtonCustom.Visible = true;
            this.ButtonDelete.Click += new global::System.EventHandler(this.ConfirmAndApply);
            this.filterTextBox.TextChanged += new global::System.EventHandler(this.OnSelectionChanged);
            this.RadioActive.CheckedChanged += new global::System.EventHandler(this.OnSearchBoxChanged);
            this.filterOptionTwo.CheckedChanged += new global::System.EventHandler(this.OnFilterOneChanged);
            this.filterOptionThree.CheckedChanged += new global::System.EventHandler(this.OnFilterTwoChanged);
            this.filterOptionFour.CheckedChanged += new global::System.EventHandler(this.OnFilterThreeChanged);
            this.filterOptionFive.CheckedChanged += new global::System.EventHandler(this.OnFilterFourChanged);
            this.contextMenuItem.Click += new global::System.EventHandler(this.OnSaveClick);
            this.recordsGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.buttonSave.Click += new global::System.EventHandler(this.HandleSave);
            this.addButton.Click += new global::System.EventHandler(this.LoadDispositionData);
            this.PrintCheckSwitch.ValueChanged += new global::System.EventHandler(this.SavePrintCheck);
            this.codeValidator.FFLValidated += new global::TelvoLio.Controls.TextBoxFFLValidator.OnFFLValidatedHandler(this.LoadVendorDetails);
            this.ButtonPrint.Click += new global::System.EventHandler(this.CreateQuickBooksInvoice);
            this.activeSwitch.ValueChanged += new global::System.EventHandler(this.OnSwitchChanged);
            this.autoSwitch.ValueChanged += new global::System.EventHandler(this.ResolveSenderTag);
            // Choosing an entry of the status list adds the firearms its search finds to the disposition (RefreshDispositions
            // queries by the list's text and sets the list back afterwards, which raises no SelectionChangeCommitted).
            this.ComboStatus.SelectionChangeCommitted += new global::System.EventHandler(this.RefreshDispositions);
            // The vendor box (read by the load, the vendor choice and the FFL check) keeps an FFL number typed into it in its
            // dashed form (SaveDisposition(object, EventArgs)); the FFL check button resets the vendor id for an empty vendor
            // box and sets the busy state LoadVendorDetails ends (OnRefreshRequested); the refresh timer, which no code
            // starts, reloads the items when more records exist and keeps the date's upper bound at now (HandleItemsChanged).
            this.vendorComboBox.TextChanged += new global::System.EventHandler(this.SaveDisposition);
            this.codeValidator.ButtonCustomClick += new global::System.EventHandler(this.OnRefreshRequested);
            this.refreshTimer.Tick += new global::System.EventHandler(this.HandleItemsChanged);
            this.Load += new global::System.EventHandler(this.HandleLoadLayout);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelpRequest);
            this.Load += new global::System.EventHandler(this.HandleLoad);
            this.recordsGrid.ContextMenuStrip = this.gridContextMenu;
            this.Controls.Add(this.ItemsGrid);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.TextDescription);
            this.Controls.Add(this.DateFrom);
            this.Controls.Add(this.startDateLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.dateFilter);
            this.Controls.Add(this.TextReference);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.amountLabel);
            this.Controls.Add(this.TextAddress);
            this.Controls.Add(this.CustomerCodeBox);
            this.Controls.Add(this.referenceLabel);
            this.Controls.Add(this.vendorLabel);
            this.Controls.Add(this.vendorComboBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.TextTaxId);
            this.Controls.Add(this.TextContact);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.filterOptionFive);
            this.Controls.Add(this.filterOptionFour);
            this.Controls.Add(this.filterOptionThree);
            this.Controls.Add(this.filterOptionTwo);
            this.Controls.Add(this.RadioActive);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.filterLabel);
            this.Controls.Add(this.recordsGrid);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.printLabel);
            this.Controls.Add(this.NotesBox);
            this.Controls.Add(this.ComboStatus);
            this.Controls.Add(this.printerLabel);
            this.Controls.Add(this.mainLayout);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.TextNotes);
            this.Controls.Add(this.searchLabel);
            this.Controls.Add(this.TextTitle);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.activeSwitch);
            this.Controls.Add(this.enableLabel);
            this.Controls.Add(this.codeValidator);
            this.Controls.Add(this.ProgressIndicator);
            this.Controls.Add(this.DueDateInput);
            this.Controls.Add(this.dueDateLabel);
            this.Controls.Add(this.TextCity);
            this.Controls.Add(this.bottomLayout);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.ButtonDelete);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.autoSwitch);
            this.Controls.Add(this.autoLabel);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.quantityInput);
            this.Controls.Add(this.sumLabel);
            this.Controls.Add(this.PrintCheckSwitch);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.uxBtnCheckList);
            // FFLDispose
            this.AutoScroll = true;
            this.Name = "FFLDispose";
            this.Size = new global::System.Drawing.Size(820, 700);
            this.ResumeLayout(false);
        }
    }
}

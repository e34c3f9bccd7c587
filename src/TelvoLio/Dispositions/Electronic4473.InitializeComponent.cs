// Designer part of Electronic4473: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.Dispositions
{
    partial class Electronic4473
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
            this.refreshTimer = new global::System.Windows.Forms.Timer(this.components);
            this.gridContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridMenuShowItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuHideItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ResultsGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.actionPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.submitButton2 = new global::DevComponents.DotNetBar.ButtonX();
            this.ActionButton = new global::DevComponents.DotNetBar.ButtonX();
            this.dateCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.timeCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.firstNameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.middleNameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.lastNameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.addressBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.cityCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.stateCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.zipCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.countyCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.phoneCaptionLabel = new global::DevComponents.DotNetBar.LabelX();
            this.cityBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.nameBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.birthDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.birthPlaceLabel = new global::DevComponents.DotNetBar.LabelX();
            this.firearmsGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.outputBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmsContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.phoneBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.manufacturerBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.emailBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.birthDateBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.printCheckBox = new global::DevComponents.DotNetBar.Controls.CheckBoxX();
            this.certifyLabel = new global::DevComponents.DotNetBar.LabelX();
            this.mainLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.leftPanel = new global::System.Windows.Forms.Panel();
            this.rightPanel = new global::System.Windows.Forms.Panel();
            this.bottomPanel = new global::System.Windows.Forms.Panel();
            this.firstSignatureBox = new global::TelvoLio.Controls.TextBoxBase();
            this.secondFieldBox = new global::TelvoLio.Controls.TextBoxBase();
            this.buyerBox = new global::TelvoLio.Controls.TextBoxBase();
            this.fourthSignatureBox = new global::TelvoLio.Controls.TextBoxBase();
            this.signaturePanel = new global::System.Windows.Forms.Panel();
            this.gridMenuSeparator = new global::System.Windows.Forms.ToolStripSeparator();
            this.attachMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.submitButton = new global::DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.detachMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.gridColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn10 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.gridColumn40 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn41 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn42 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn43 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn44 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn45 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn46 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn47 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn48 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn49 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn50 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn51 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn52 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn53 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn54 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn55 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            this.gridContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.gridMenuShowItem, this.gridMenuHideItem, this.gridMenuSeparator, this.attachMenuItem, this.detachMenuItem });
            this.firearmsContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.deleteMenuItem, this.editMenuItem });
            this.firearmsGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18, this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22, this.gridColumn23, this.gridColumn24, this.gridColumn25, this.gridColumn26, this.gridColumn27, this.gridColumn28, this.gridColumn29, this.gridColumn30, this.gridColumn31, this.gridColumn32, this.gridColumn33, this.gridColumn34, this.gridColumn35, this.gridColumn36, this.gridColumn37, this.gridColumn38, this.gridColumn39, this.gridColumn40, this.gridColumn41, this.gridColumn42, this.gridColumn43, this.gridColumn44, this.gridColumn45, this.gridColumn46, this.gridColumn47, this.gridColumn48, this.gridColumn49, this.gridColumn50, this.gridColumn51, this.gridColumn52, this.gridColumn53, this.gridColumn54, this.gridColumn55 });
            // refreshTimer
            // gridContextMenu
            this.gridContextMenu.Name = "gridContextMenu";
            // gridMenuShowItem
            this.gridMenuShowItem.Name = "gridMenuShowItem";
            this.gridMenuShowItem.Text = "Resend E-mail";
            // gridMenuHideItem
            this.gridMenuHideItem.Name = "gridMenuHideItem";
            this.gridMenuHideItem.Text = "Delete Form";
            // ResultsGrid
            this.ResultsGrid.Name = "ResultsGrid";
            // actionPanel
            this.actionPanel.Name = "actionPanel";
            // submitButton2
            this.submitButton2.Name = "submitButton2";
            this.submitButton2.Text = "Invoice";
            // ActionButton
            this.ActionButton.Name = "ActionButton";
            this.ActionButton.Text = "Clear";
            // dateCaptionLabel
            this.dateCaptionLabel.Name = "dateCaptionLabel";
            this.dateCaptionLabel.Text = "Date Caption";
            // timeCaptionLabel
            this.timeCaptionLabel.Name = "timeCaptionLabel";
            this.timeCaptionLabel.Text = "Time Caption";
            // dateInput
            this.dateInput.Name = "dateInput";
            // firstNameBox
            this.firstNameBox.Name = "firstNameBox";
            // middleNameLabel
            this.middleNameLabel.Name = "middleNameLabel";
            this.middleNameLabel.Text = "Middle Name";
            // lastNameBox
            this.lastNameBox.Name = "lastNameBox";
            // addressBox
            this.addressBox.Name = "addressBox";
            // cityCaptionLabel
            this.cityCaptionLabel.Name = "cityCaptionLabel";
            this.cityCaptionLabel.Text = "City Caption";
            // stateCaptionLabel
            this.stateCaptionLabel.Name = "stateCaptionLabel";
            this.stateCaptionLabel.Text = "State Caption";
            // zipCaptionLabel
            this.zipCaptionLabel.Name = "zipCaptionLabel";
            this.zipCaptionLabel.Text = "Zip Caption";
            // countyCaptionLabel
            this.countyCaptionLabel.Name = "countyCaptionLabel";
            this.countyCaptionLabel.Text = "County Caption";
            // phoneCaptionLabel
            this.phoneCaptionLabel.Name = "phoneCaptionLabel";
            this.phoneCaptionLabel.Text = "Phone Caption";
            // cityBox
            this.cityBox.Name = "cityBox";
            // nameBox
            this.nameBox.Name = "nameBox";
            // birthDateLabel
            this.birthDateLabel.Name = "birthDateLabel";
            this.birthDateLabel.Text = "Birth Date";
            // birthPlaceLabel
            this.birthPlaceLabel.Name = "birthPlaceLabel";
            this.birthPlaceLabel.Text = "Birth Place";
            // firearmsGrid
            this.firearmsGrid.Name = "firearmsGrid";
            // outputBox
            this.outputBox.Name = "outputBox";
            // firearmsContextMenu
            this.firearmsContextMenu.Name = "firearmsContextMenu";
            // deleteMenuItem
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Complete Sale";
            // editMenuItem
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Text = "Add Firearm";
            // phoneBox
            this.phoneBox.Name = "phoneBox";
            // manufacturerBox
            this.manufacturerBox.Name = "manufacturerBox";
            // emailBox
            this.emailBox.Name = "emailBox";
            // birthDateBox
            this.birthDateBox.Name = "birthDateBox";
            // printCheckBox
            this.printCheckBox.Name = "printCheckBox";
            this.printCheckBox.Text = "Print";
            // certifyLabel
            this.certifyLabel.Name = "certifyLabel";
            this.certifyLabel.Text = "Certify";
            // mainLayoutPanel
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            // leftPanel
            this.leftPanel.Name = "leftPanel";
            // rightPanel
            this.rightPanel.Name = "rightPanel";
            // bottomPanel
            this.bottomPanel.Name = "bottomPanel";
            // firstSignatureBox
            this.firstSignatureBox.Name = "firstSignatureBox";
            // secondFieldBox
            this.secondFieldBox.Name = "secondFieldBox";
            // buyerBox
            this.buyerBox.Name = "buyerBox";
            // fourthSignatureBox
            this.fourthSignatureBox.Name = "fourthSignatureBox";
            // signaturePanel
            this.signaturePanel.Name = "signaturePanel";
            // gridMenuSeparator
            this.gridMenuSeparator.Name = "gridMenuSeparator";
            // attachMenuItem
            this.attachMenuItem.Name = "attachMenuItem";
            this.attachMenuItem.Text = "Transfer";
            // submitButton
            this.submitButton.Name = "submitButton";
            this.submitButton.Text = "Submit";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Sales Receipt";
            // detachMenuItem
            this.detachMenuItem.Name = "detachMenuItem";
            this.detachMenuItem.Text = "Return";
            // gridColumn1
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.HeaderText = "Grid Column 1";
            // gridColumn2
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.HeaderText = "Grid Column 2";
            // gridColumn3
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.HeaderText = "Grid Column 3";
            // gridColumn4
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.HeaderText = "Grid Column 4";
            // gridColumn5
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.HeaderText = "Grid Column 5";
            // gridColumn6
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.HeaderText = "Grid Column 6";
            // gridColumn7
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.HeaderText = "Grid Column 7";
            // gridColumn8
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.HeaderText = "Grid Column 8";
            // gridColumn9
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.HeaderText = "Grid Column 9";
            // gridColumn10
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.HeaderText = "Grid Column 10";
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
            // gridColumn40
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.HeaderText = "Grid Column 40";
            // gridColumn41
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.HeaderText = "Grid Column 41";
            // gridColumn42
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.HeaderText = "Grid Column 42";
            // gridColumn43
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.HeaderText = "Grid Column 43";
            // gridColumn44
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.HeaderText = "Grid Column 44";
            // gridColumn45
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.HeaderText = "Grid Column 45";
            // gridColumn46
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.HeaderText = "Grid Column 46";
            // gridColumn47
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.HeaderText = "Grid Column 47";
            // gridColumn48
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.HeaderText = "Grid Column 48";
            // gridColumn49
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.HeaderText = "Grid Column 49";
            // gridColumn50
            this.gridColumn50.Name = "gridColumn50";
            this.gridColumn50.HeaderText = "Grid Column 50";
            // gridColumn51
            this.gridColumn51.Name = "gridColumn51";
            this.gridColumn51.HeaderText = "Grid Column 51";
            // gridColumn52
            this.gridColumn52.Name = "gridColumn52";
            this.gridColumn52.HeaderText = "Grid Column 52";
            // gridColumn53
            this.gridColumn53.Name = "gridColumn53";
            this.gridColumn53.HeaderText = "Grid Column 53";
            // gridColumn54
            this.gridColumn54.Name = "gridColumn54";
            this.gridColumn54.HeaderText = "Grid Column 54";
            // gridColumn55
            this.gridColumn55.Name = "gridColumn55";
            this.gridColumn55.HeaderText = "Grid Column 55";
            this.ResultsGrid.Location = new global::System.Drawing.Point(12, 12);
            this.ResultsGrid.Size = new global::System.Drawing.Size(796, 220);
            this.actionPanel.Location = new global::System.Drawing.Point(12, 238);
            this.actionPanel.Size = new global::System.Drawing.Size(380, 60);
            this.submitButton2.Location = new global::System.Drawing.Point(398, 238);
            this.submitButton2.Size = new global::System.Drawing.Size(110, 28);
            this.ActionButton.Location = new global::System.Drawing.Point(514, 238);
            this.ActionButton.Size = new global::System.Drawing.Size(110, 28);
            this.dateCaptionLabel.Location = new global::System.Drawing.Point(630, 238);
            this.dateCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.timeCaptionLabel.Location = new global::System.Drawing.Point(12, 304);
            this.timeCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.dateInput.Location = new global::System.Drawing.Point(178, 304);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.firstNameBox.Location = new global::System.Drawing.Point(384, 304);
            this.firstNameBox.Size = new global::System.Drawing.Size(200, 23);
            this.middleNameLabel.Location = new global::System.Drawing.Point(590, 304);
            this.middleNameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.lastNameBox.Location = new global::System.Drawing.Point(12, 333);
            this.lastNameBox.Size = new global::System.Drawing.Size(200, 23);
            this.addressBox.Location = new global::System.Drawing.Point(218, 333);
            this.addressBox.Size = new global::System.Drawing.Size(200, 23);
            this.cityCaptionLabel.Location = new global::System.Drawing.Point(424, 333);
            this.cityCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.stateCaptionLabel.Location = new global::System.Drawing.Point(590, 333);
            this.stateCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.zipCaptionLabel.Location = new global::System.Drawing.Point(12, 362);
            this.zipCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.countyCaptionLabel.Location = new global::System.Drawing.Point(178, 362);
            this.countyCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.phoneCaptionLabel.Location = new global::System.Drawing.Point(344, 362);
            this.phoneCaptionLabel.Size = new global::System.Drawing.Size(160, 23);
            this.cityBox.Location = new global::System.Drawing.Point(510, 362);
            this.cityBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameBox.Location = new global::System.Drawing.Point(12, 391);
            this.nameBox.Size = new global::System.Drawing.Size(200, 23);
            this.birthDateLabel.Location = new global::System.Drawing.Point(218, 391);
            this.birthDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.birthPlaceLabel.Location = new global::System.Drawing.Point(384, 391);
            this.birthPlaceLabel.Size = new global::System.Drawing.Size(160, 23);
            this.firearmsGrid.Location = new global::System.Drawing.Point(12, 420);
            this.firearmsGrid.Size = new global::System.Drawing.Size(796, 220);
            this.outputBox.Location = new global::System.Drawing.Point(12, 646);
            this.outputBox.Size = new global::System.Drawing.Size(200, 23);
            this.phoneBox.Location = new global::System.Drawing.Point(218, 646);
            this.phoneBox.Size = new global::System.Drawing.Size(200, 23);
            this.manufacturerBox.Location = new global::System.Drawing.Point(424, 646);
            this.manufacturerBox.Size = new global::System.Drawing.Size(200, 23);
            this.emailBox.Location = new global::System.Drawing.Point(12, 675);
            this.emailBox.Size = new global::System.Drawing.Size(200, 23);
            this.birthDateBox.Location = new global::System.Drawing.Point(218, 675);
            this.birthDateBox.Size = new global::System.Drawing.Size(200, 23);
            this.printCheckBox.Location = new global::System.Drawing.Point(424, 675);
            this.printCheckBox.Size = new global::System.Drawing.Size(110, 28);
            this.certifyLabel.Location = new global::System.Drawing.Point(540, 675);
            this.certifyLabel.Size = new global::System.Drawing.Size(160, 23);
            this.mainLayoutPanel.Location = new global::System.Drawing.Point(12, 709);
            this.mainLayoutPanel.Size = new global::System.Drawing.Size(380, 60);
            this.leftPanel.Location = new global::System.Drawing.Point(398, 709);
            this.leftPanel.Size = new global::System.Drawing.Size(380, 60);
            this.rightPanel.Location = new global::System.Drawing.Point(12, 775);
            this.rightPanel.Size = new global::System.Drawing.Size(380, 60);
            this.bottomPanel.Location = new global::System.Drawing.Point(398, 775);
            this.bottomPanel.Size = new global::System.Drawing.Size(380, 60);
            this.firstSignatureBox.Location = new global::System.Drawing.Point(12, 841);
            this.firstSignatureBox.Size = new global::System.Drawing.Size(200, 23);
            this.secondFieldBox.Location = new global::System.Drawing.Point(218, 841);
            this.secondFieldBox.Size = new global::System.Drawing.Size(200, 23);
            this.buyerBox.Location = new global::System.Drawing.Point(424, 841);
            this.buyerBox.Size = new global::System.Drawing.Size(200, 23);
            this.fourthSignatureBox.Location = new global::System.Drawing.Point(12, 870);
            this.fourthSignatureBox.Size = new global::System.Drawing.Size(200, 23);
            this.signaturePanel.Location = new global::System.Drawing.Point(218, 870);
            this.signaturePanel.Size = new global::System.Drawing.Size(380, 60);
            this.submitButton.Location = new global::System.Drawing.Point(604, 870);
            this.submitButton.Size = new global::System.Drawing.Size(110, 28);
            this.cancelButton.Location = new global::System.Drawing.Point(12, 936);
            this.cancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.firstSignatureBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.firstSignatureBox.ButtonCustom.Visible = true;
            this.secondFieldBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.secondFieldBox.ButtonCustom.Visible = true;
            this.buyerBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.buyerBox.ButtonCustom.Visible = true;
            this.fourthSignatureBox.ButtonCustomClick += new global::System.EventHandler(this.ClearTextBoxOnEvent);
            this.fourthSignatureBox.ButtonCustom.Visible = true;
            this.firstSignatureBox.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.BuildFieldSummary);
            this.secondFieldBox.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.BuildFieldSummary);
            this.buyerBox.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.BuildFieldSummary);
            this.fourthSignatureBox.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.BuildFieldSummary);
            this.submitButton.Click += new global::System.EventHandler(this.SubmitClick);
            this.ResultsGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
            this.ResultsGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown);
            this.firearmsGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
            this.lastNameBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.firstNameBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.nameBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.birthDateBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.cityBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.emailBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.phoneBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.manufacturerBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.addressBox.TextChanged += new global::System.EventHandler(this.HandleFieldTextChanged);
            this.firearmsGrid.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnFirearmGridCellCancel);
            this.firearmsGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.OnFirearmGridCellClick);
            // The record list's menu holds the items HandleGridMouseDown sets on a right press over ResultsGrid (the two
            // enabled on a row, the separator, and the two shown by setting); the firearm list's menu holds the two that
            // GridMouseDown sets over firearmsGrid. The four record commands that follow HandleGridMouseDown act on the row
            // that right press selects, in their order: resend the form's e-mail (SaveForm), delete the form (DeleteForm),
            // mark the transfer (SaveTransfer), mark the transfer returned (SaveReturn).
            this.gridMenuShowItem.Click += new global::System.EventHandler(this.SaveForm);
            this.gridMenuHideItem.Click += new global::System.EventHandler(this.DeleteForm);
            this.attachMenuItem.Click += new global::System.EventHandler(this.SaveTransfer);
            this.detachMenuItem.Click += new global::System.EventHandler(this.SaveReturn);
            // A header click sorts the records, so the loaded record's row (customerId) no longer names it: the form is cleared.
            this.ResultsGrid.ColumnHeaderMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseClick);
            // The firearm list's menu: the second item adds a firearm to the record (the dialog opens by the grid), the
            // first completes the sale of the firearm row selected by the right press (CompleteSale).
            this.editMenuItem.Click += new global::System.EventHandler(this.ShowAddFirearmDialog);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.CompleteSale);
            // The QuickBooks buttons, as in the manual 4473: the one the firearm list's edits enable (ShouldEnablePrint, like
            // Manual4473's CanPrint on its invoice button) makes the invoice; the one SetAddressButtons enables for an unbilled
            // row with firearms and turns off, with submitButton on, once billed (as the receipt handler itself does) makes the
            // sales receipt. The remaining button, focused after a delete, clears the form (HandleRefresh).
            this.submitButton2.Click += new global::System.EventHandler(this.OnSalesInvoiceClick);
            this.cancelButton.Click += new global::System.EventHandler(this.OnSalesReceiptClick);
            this.ActionButton.Click += new global::System.EventHandler(this.HandleRefresh);
            // Not wired: HandleFirearmGridClick loads the chosen record from ResultsGrid as OnGridCellClick does, which
            // ResultsGrid's CellClick already runs; on the grid's MouseClick too it would load the record twice per click.
            this.Load += new global::System.EventHandler(this.LoadStoreData);
            this.refreshTimer.Tick += new global::System.EventHandler(this.SortStatusGrid);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResultsGrid.ContextMenuStrip = this.gridContextMenu;
            this.firearmsGrid.ContextMenuStrip = this.firearmsContextMenu;
            this.Controls.Add(this.ResultsGrid);
            this.Controls.Add(this.actionPanel);
            this.Controls.Add(this.submitButton2);
            this.Controls.Add(this.ActionButton);
            this.Controls.Add(this.dateCaptionLabel);
            this.Controls.Add(this.timeCaptionLabel);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.firstNameBox);
            this.Controls.Add(this.middleNameLabel);
            this.Controls.Add(this.lastNameBox);
            this.Controls.Add(this.addressBox);
            this.Controls.Add(this.cityCaptionLabel);
            this.Controls.Add(this.stateCaptionLabel);
            this.Controls.Add(this.zipCaptionLabel);
            this.Controls.Add(this.countyCaptionLabel);
            this.Controls.Add(this.phoneCaptionLabel);
            this.Controls.Add(this.cityBox);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.birthDateLabel);
            this.Controls.Add(this.birthPlaceLabel);
            this.Controls.Add(this.firearmsGrid);
            this.Controls.Add(this.outputBox);
            this.Controls.Add(this.phoneBox);
            this.Controls.Add(this.manufacturerBox);
            this.Controls.Add(this.emailBox);
            this.Controls.Add(this.birthDateBox);
            this.Controls.Add(this.printCheckBox);
            this.Controls.Add(this.certifyLabel);
            this.Controls.Add(this.mainLayoutPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.firstSignatureBox);
            this.Controls.Add(this.secondFieldBox);
            this.Controls.Add(this.buyerBox);
            this.Controls.Add(this.fourthSignatureBox);
            this.Controls.Add(this.signaturePanel);
            this.Controls.Add(this.submitButton);
            this.Controls.Add(this.cancelButton);
            // Electronic4473
            this.AutoScroll = true;
            this.Name = "Electronic4473";
            this.Size = new global::System.Drawing.Size(820, 700);
            this.ResumeLayout(false);
        }
    }
}

// Designer part of AssemblyDisposition: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.AssemblyDispose
{
    partial class AssemblyDisposition
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.mainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.DisposalGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.disposedLabel = new global::DevComponents.DotNetBar.LabelX();
            this.inputTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.detailsPanel = new global::System.Windows.Forms.Panel();
            this.SerialNumberBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.reasonLabel = new global::DevComponents.DotNetBar.LabelX();
            this.recipientGroup = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.NotesBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.recipientNameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.switchPanel = new global::System.Windows.Forms.Panel();
            this.stickyDateSwitch = new global::DevComponents.DotNetBar.Controls.SwitchButton();
            this.stickyDateLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityLabel = new global::DevComponents.DotNetBar.LabelX();
            this.quantityBox = new global::System.Windows.Forms.NumericUpDown();
            this.firearmsComboBox = new global::TelvoLio.AssemblyAcquire.ComboBoxFirearms();
            this.dispositionTypeBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.modelBox = new global::TelvoLio.Controls.TextBoxBase();
            this.caliberCombo = new global::TelvoLio.Controls.ComboBoxBase();
            this.barrelLengthBox = new global::TelvoLio.Controls.TextBoxBase();
            this.barrelLengthLabel = new global::DevComponents.DotNetBar.LabelX();
            this.notesTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.dateDisposed = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateDisposedLabel = new global::DevComponents.DotNetBar.LabelX();
            this.makeLabel = new global::DevComponents.DotNetBar.LabelX();
            this.modelLabel = new global::DevComponents.DotNetBar.LabelX();
            this.caliberLabel = new global::DevComponents.DotNetBar.LabelX();
            this.serialLabel = new global::DevComponents.DotNetBar.LabelX();
            this.progressPanel = new global::DevComponents.DotNetBar.PanelEx();
            this.progressLabel = new global::DevComponents.DotNetBar.LabelX();
            this.busyIndicator = new global::DevComponents.DotNetBar.Controls.CircularProgress();
            this.dateAcquiredInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateAcquiredLabel = new global::DevComponents.DotNetBar.LabelX();
            this.importerLabel = new global::DevComponents.DotNetBar.LabelX();
            this.importerNameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.importerBox = new global::TelvoLio.Controls.TextBoxBase();
            this.dateAcquired = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateSecondLabel = new global::DevComponents.DotNetBar.LabelX();
            this.validatorLabel = new global::DevComponents.DotNetBar.LabelX();
            this.textBoxFFLValidator = new global::TelvoLio.AssemblyAcquire.TextBoxFFLValidator();
            this.fflLabel = new global::DevComponents.DotNetBar.LabelX();
            this.detailsGroupPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.manufacturerCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.CalibreCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.TypeCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.buttonAddFirearm = new global::DevComponents.DotNetBar.ButtonX();
            this.ModelBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.CaliberBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.DescriptionBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.FirearmIdBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.firearmGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.saveButton2 = new global::DevComponents.DotNetBar.ButtonX();
            this.saveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.gridContextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.inputHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.CategoryCombo = new global::TelvoLio.ManControls.ComboBoxMan();
            this.column1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column9 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column10 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column11 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column12 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column13 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column14 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column15 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column16 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column17 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column18 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column19 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column20 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column21 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column22 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column23 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column24 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column25 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column26 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column27 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column28 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column29 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column30 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column31 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column32 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column33 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column34 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column35 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column36 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column37 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column38 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column39 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column40 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column41 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column42 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column43 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column44 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column45 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.column46 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column47 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column48 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column49 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column50 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column51 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column52 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column53 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column54 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column55 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column56 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column57 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column58 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column59 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column60 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column61 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column62 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column63 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column64 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column65 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column66 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column67 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column68 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column69 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column70 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column71 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column72 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column73 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column74 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column75 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column76 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column77 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column78 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column79 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column80 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column81 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column82 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column83 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column84 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column85 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column86 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column87 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column88 = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column89 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column90 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leftLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.layoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.textBoxOne = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxTwo = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxThree = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxFour = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxFive = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxSix = new global::TelvoLio.Controls.TextBoxBase();
            this.textBoxSeven = new global::TelvoLio.Controls.TextBoxBase();
            this.statusLabel = new global::DevComponents.DotNetBar.LabelX();
            this.switchBox = new global::TelvoLio.Controls.SwitchBoxBase();
            this.SuspendLayout();
            this.gridContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.deleteMenuItem });
            this.firearmGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.column1, this.column2, this.column3, this.column4, this.column5, this.column6, this.column7, this.column8, this.column9, this.column10, this.column11, this.column12, this.column13, this.column14, this.column15, this.column16, this.column17, this.column18, this.column19, this.column20, this.column21, this.column22, this.column23, this.column24, this.column25, this.column26, this.column27, this.column28, this.column29, this.column30, this.column31, this.column32, this.column33, this.column34, this.column35, this.column36, this.column37, this.column38, this.column39, this.column40, this.column41, this.column42, this.column43, this.column44, this.column45, this.column46, this.column47, this.column48, this.column49, this.column50, this.column51, this.column52, this.column53, this.column54, this.column55, this.column56, this.column57, this.column58, this.column59, this.column60, this.column61, this.column62, this.column63, this.column64, this.column65, this.column66, this.column67, this.column68, this.column69, this.column70, this.column71, this.column72, this.column73, this.column74, this.column75, this.column76, this.column77, this.column78, this.column79, this.column80, this.column81, this.column82, this.column83, this.column84, this.column85, this.column86, this.column87, this.column88, this.column89, this.column90 });
            // mainLayout
            this.mainLayout.Name = "mainLayout";
            // DisposalGrid
            this.DisposalGrid.Name = "DisposalGrid";
            // disposedLabel
            this.disposedLabel.Name = "disposedLabel";
            this.disposedLabel.Text = "Disposed";
            // inputTextBox
            this.inputTextBox.Name = "inputTextBox";
            // detailsPanel
            this.detailsPanel.Name = "detailsPanel";
            // SerialNumberBox
            this.SerialNumberBox.Name = "SerialNumberBox";
            // reasonLabel
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Text = "Reason";
            // recipientGroup
            this.recipientGroup.Name = "recipientGroup";
            this.recipientGroup.Text = "Recipient";
            // NotesBox
            this.NotesBox.Name = "NotesBox";
            // recipientNameLabel
            this.recipientNameLabel.Name = "recipientNameLabel";
            this.recipientNameLabel.Text = "Recipient Name";
            // switchPanel
            this.switchPanel.Name = "switchPanel";
            // stickyDateSwitch
            this.stickyDateSwitch.Name = "stickyDateSwitch";
            this.stickyDateSwitch.Text = "Sticky Date Switch";
            // stickyDateLabel
            this.stickyDateLabel.Name = "stickyDateLabel";
            this.stickyDateLabel.Text = "Sticky Date";
            // quantityLabel
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Text = "Quantity";
            // quantityBox
            this.quantityBox.Name = "quantityBox";
            // firearmsComboBox
            this.firearmsComboBox.Name = "firearmsComboBox";
            // dispositionTypeBox
            this.dispositionTypeBox.Name = "dispositionTypeBox";
            // modelBox
            this.modelBox.Name = "modelBox";
            // caliberCombo
            this.caliberCombo.Name = "caliberCombo";
            // barrelLengthBox
            this.barrelLengthBox.Name = "barrelLengthBox";
            // barrelLengthLabel
            this.barrelLengthLabel.Name = "barrelLengthLabel";
            this.barrelLengthLabel.Text = "Barrel Length";
            // notesTextBox
            this.notesTextBox.Name = "notesTextBox";
            // dateDisposed
            this.dateDisposed.Name = "dateDisposed";
            // dateDisposedLabel
            this.dateDisposedLabel.Name = "dateDisposedLabel";
            this.dateDisposedLabel.Text = "Date Disposed";
            // makeLabel
            this.makeLabel.Name = "makeLabel";
            this.makeLabel.Text = "Make";
            // modelLabel
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.Text = "Model";
            // caliberLabel
            this.caliberLabel.Name = "caliberLabel";
            this.caliberLabel.Text = "Caliber";
            // serialLabel
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Text = "Serial";
            // progressPanel
            this.progressPanel.Name = "progressPanel";
            // progressLabel
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Text = "Progress";
            // busyIndicator
            this.busyIndicator.Name = "busyIndicator";
            // dateAcquiredInput
            this.dateAcquiredInput.Name = "dateAcquiredInput";
            // dateAcquiredLabel
            this.dateAcquiredLabel.Name = "dateAcquiredLabel";
            this.dateAcquiredLabel.Text = "Date Acquired";
            // importerLabel
            this.importerLabel.Name = "importerLabel";
            this.importerLabel.Text = "Importer";
            // importerNameLabel
            this.importerNameLabel.Name = "importerNameLabel";
            this.importerNameLabel.Text = "Importer Name";
            // importerBox
            this.importerBox.Name = "importerBox";
            // dateAcquired
            this.dateAcquired.Name = "dateAcquired";
            // dateSecondLabel
            this.dateSecondLabel.Name = "dateSecondLabel";
            this.dateSecondLabel.Text = "Date Second";
            // validatorLabel
            this.validatorLabel.Name = "validatorLabel";
            this.validatorLabel.Text = "Validator";
            // textBoxFFLValidator
            this.textBoxFFLValidator.Name = "textBoxFFLValidator";
            // fflLabel
            this.fflLabel.Name = "fflLabel";
            this.fflLabel.Text = "Ffl";
            // detailsGroupPanel
            this.detailsGroupPanel.Name = "detailsGroupPanel";
            this.detailsGroupPanel.Text = "Details Group";
            // manufacturerCombo
            this.manufacturerCombo.Name = "manufacturerCombo";
            // CalibreCombo
            this.CalibreCombo.Name = "CalibreCombo";
            // TypeCombo
            this.TypeCombo.Name = "TypeCombo";
            // buttonAddFirearm
            this.buttonAddFirearm.Name = "buttonAddFirearm";
            this.buttonAddFirearm.Text = "Add Firearm";
            // ModelBox
            this.ModelBox.Name = "ModelBox";
            // CaliberBox
            this.CaliberBox.Name = "CaliberBox";
            // DescriptionBox
            this.DescriptionBox.Name = "DescriptionBox";
            // FirearmIdBox
            this.FirearmIdBox.Name = "FirearmIdBox";
            // firearmGrid
            this.firearmGrid.Name = "firearmGrid";
            // saveButton2
            this.saveButton2.Name = "saveButton2";
            this.saveButton2.Text = "Apply Filter";
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            // gridContextMenu
            this.gridContextMenu.Name = "gridContextMenu";
            // deleteMenuItem
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Delete";
            // inputHighlighter
            // CategoryCombo
            this.CategoryCombo.Name = "CategoryCombo";
            // column1
            this.column1.Name = "column1";
            this.column1.HeaderText = "Umn 1";
            // column2
            this.column2.Name = "column2";
            this.column2.HeaderText = "Umn 2";
            // column3
            this.column3.Name = "column3";
            this.column3.HeaderText = "Umn 3";
            // column4
            this.column4.Name = "column4";
            this.column4.HeaderText = "Umn 4";
            // column5
            this.column5.Name = "column5";
            this.column5.HeaderText = "Umn 5";
            // column6
            this.column6.Name = "column6";
            this.column6.HeaderText = "Umn 6";
            // column7
            this.column7.Name = "column7";
            this.column7.HeaderText = "Umn 7";
            // column8
            this.column8.Name = "column8";
            this.column8.HeaderText = "Umn 8";
            // column9
            this.column9.Name = "column9";
            this.column9.HeaderText = "Umn 9";
            // column10
            this.column10.Name = "column10";
            this.column10.HeaderText = "Umn 10";
            // column11
            this.column11.Name = "column11";
            this.column11.HeaderText = "Umn 11";
            // column12
            this.column12.Name = "column12";
            this.column12.HeaderText = "Umn 12";
            // column13
            this.column13.Name = "column13";
            this.column13.HeaderText = "Umn 13";
            // column14
            this.column14.Name = "column14";
            this.column14.HeaderText = "Umn 14";
            // column15
            this.column15.Name = "column15";
            this.column15.HeaderText = "Umn 15";
            // column16
            this.column16.Name = "column16";
            this.column16.HeaderText = "Umn 16";
            // column17
            this.column17.Name = "column17";
            this.column17.HeaderText = "Umn 17";
            // column18
            this.column18.Name = "column18";
            this.column18.HeaderText = "Umn 18";
            // column19
            this.column19.Name = "column19";
            this.column19.HeaderText = "Umn 19";
            // column20
            this.column20.Name = "column20";
            this.column20.HeaderText = "Umn 20";
            // column21
            this.column21.Name = "column21";
            this.column21.HeaderText = "Umn 21";
            // column22
            this.column22.Name = "column22";
            this.column22.HeaderText = "Umn 22";
            // column23
            this.column23.Name = "column23";
            this.column23.HeaderText = "Umn 23";
            // column24
            this.column24.Name = "column24";
            this.column24.HeaderText = "Umn 24";
            // column25
            this.column25.Name = "column25";
            this.column25.HeaderText = "Umn 25";
            // column26
            this.column26.Name = "column26";
            this.column26.HeaderText = "Umn 26";
            // column27
            this.column27.Name = "column27";
            this.column27.HeaderText = "Umn 27";
            // column28
            this.column28.Name = "column28";
            this.column28.HeaderText = "Umn 28";
            // column29
            this.column29.Name = "column29";
            this.column29.HeaderText = "Umn 29";
            // column30
            this.column30.Name = "column30";
            this.column30.HeaderText = "Umn 30";
            // column31
            this.column31.Name = "column31";
            this.column31.HeaderText = "Umn 31";
            // column32
            this.column32.Name = "column32";
            this.column32.HeaderText = "Umn 32";
            // column33
            this.column33.Name = "column33";
            this.column33.HeaderText = "Umn 33";
            // column34
            this.column34.Name = "column34";
            this.column34.HeaderText = "Umn 34";
            // column35
            this.column35.Name = "column35";
            this.column35.HeaderText = "Umn 35";
            // column36
            this.column36.Name = "column36";
            this.column36.HeaderText = "Umn 36";
            // column37
            this.column37.Name = "column37";
            this.column37.HeaderText = "Umn 37";
            // column38
            this.column38.Name = "column38";
            this.column38.HeaderText = "Umn 38";
            // column39
            this.column39.Name = "column39";
            this.column39.HeaderText = "Umn 39";
            // column40
            this.column40.Name = "column40";
            this.column40.HeaderText = "Umn 40";
            // column41
            this.column41.Name = "column41";
            this.column41.HeaderText = "Umn 41";
            // column42
            this.column42.Name = "column42";
            this.column42.HeaderText = "Umn 42";
            // column43
            this.column43.Name = "column43";
            this.column43.HeaderText = "Umn 43";
            // column44
            this.column44.Name = "column44";
            this.column44.HeaderText = "Umn 44";
            // column45
            this.column45.Name = "column45";
            this.column45.HeaderText = "Umn 45";
            // gridLayout
            this.gridLayout.Name = "gridLayout";
            // column46
            this.column46.Name = "column46";
            this.column46.HeaderText = "Umn 46";
            // column47
            this.column47.Name = "column47";
            this.column47.HeaderText = "Umn 47";
            // column48
            this.column48.Name = "column48";
            this.column48.HeaderText = "Umn 48";
            // column49
            this.column49.Name = "column49";
            this.column49.HeaderText = "Umn 49";
            // column50
            this.column50.Name = "column50";
            this.column50.HeaderText = "Umn 50";
            // column51
            this.column51.Name = "column51";
            this.column51.HeaderText = "Umn 51";
            // column52
            this.column52.Name = "column52";
            this.column52.HeaderText = "Umn 52";
            // column53
            this.column53.Name = "column53";
            this.column53.HeaderText = "Umn 53";
            // column54
            this.column54.Name = "column54";
            this.column54.HeaderText = "Umn 54";
            // column55
            this.column55.Name = "column55";
            this.column55.HeaderText = "Umn 55";
            // column56
            this.column56.Name = "column56";
            this.column56.HeaderText = "Umn 56";
            // column57
            this.column57.Name = "column57";
            this.column57.HeaderText = "Umn 57";
            // column58
            this.column58.Name = "column58";
            this.column58.HeaderText = "Umn 58";
            // column59
            this.column59.Name = "column59";
            this.column59.HeaderText = "Umn 59";
            // column60
            this.column60.Name = "column60";
            this.column60.HeaderText = "Umn 60";
            // column61
            this.column61.Name = "column61";
            this.column61.HeaderText = "Umn 61";
            // column62
            this.column62.Name = "column62";
            this.column62.HeaderText = "Umn 62";
            // column63
            this.column63.Name = "column63";
            this.column63.HeaderText = "Umn 63";
            // column64
            this.column64.Name = "column64";
            this.column64.HeaderText = "Umn 64";
            // column65
            this.column65.Name = "column65";
            this.column65.HeaderText = "Umn 65";
            // column66
            this.column66.Name = "column66";
            this.column66.HeaderText = "Umn 66";
            // column67
            this.column67.Name = "column67";
            this.column67.HeaderText = "Umn 67";
            // column68
            this.column68.Name = "column68";
            this.column68.HeaderText = "Umn 68";
            // column69
            this.column69.Name = "column69";
            this.column69.HeaderText = "Umn 69";
            // column70
            this.column70.Name = "column70";
            this.column70.HeaderText = "Umn 70";
            // column71
            this.column71.Name = "column71";
            this.column71.HeaderText = "Umn 71";
            // column72
            this.column72.Name = "column72";
            this.column72.HeaderText = "Umn 72";
            // column73
            this.column73.Name = "column73";
            this.column73.HeaderText = "Umn 73";
            // column74
            this.column74.Name = "column74";
            this.column74.HeaderText = "Umn 74";
            // column75
            this.column75.Name = "column75";
            this.column75.HeaderText = "Umn 75";
            // column76
            this.column76.Name = "column76";
            this.column76.HeaderText = "Umn 76";
            // column77
            this.column77.Name = "column77";
            this.column77.HeaderText = "Umn 77";
            // column78
            this.column78.Name = "column78";
            this.column78.HeaderText = "Umn 78";
            // column79
            this.column79.Name = "column79";
            this.column79.HeaderText = "Umn 79";
            // column80
            this.column80.Name = "column80";
            this.column80.HeaderText = "Umn 80";
            // column81
            this.column81.Name = "column81";
            this.column81.HeaderText = "Umn 81";
            // column82
            this.column82.Name = "column82";
            this.column82.HeaderText = "Umn 82";
            // column83
            this.column83.Name = "column83";
            this.column83.HeaderText = "Umn 83";
            // column84
            this.column84.Name = "column84";
            this.column84.HeaderText = "Umn 84";
            // column85
            this.column85.Name = "column85";
            this.column85.HeaderText = "Umn 85";
            // column86
            this.column86.Name = "column86";
            this.column86.HeaderText = "Umn 86";
            // column87
            this.column87.Name = "column87";
            this.column87.HeaderText = "Umn 87";
            // column88
            this.column88.Name = "column88";
            this.column88.HeaderText = "Umn 88";
            // column89
            this.column89.Name = "column89";
            this.column89.HeaderText = "Umn 89";
            // column90
            this.column90.Name = "column90";
            this.column90.HeaderText = "Umn 90";
            // leftLayout
            this.leftLayout.Name = "leftLayout";
            // layoutPanel
            this.layoutPanel.Name = "layoutPanel";
            // textBoxOne
            this.textBoxOne.Name = "textBoxOne";
            // textBoxTwo
            this.textBoxTwo.Name = "textBoxTwo";
            // textBoxThree
            this.textBoxThree.Name = "textBoxThree";
            // textBoxFour
            this.textBoxFour.Name = "textBoxFour";
            // textBoxFive
            this.textBoxFive.Name = "textBoxFive";
            // textBoxSix
            this.textBoxSix.Name = "textBoxSix";
            // textBoxSeven
            this.textBoxSeven.Name = "textBoxSeven";
            // statusLabel
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Status";
            // switchBox
            this.switchBox.Name = "switchBox";
            this.switchBox.Text = "Switch";
            // layoutPanel: holds textBoxOne, textBoxTwo, textBoxThree, textBoxFour, textBoxFive, textBoxSix, textBoxSeven
            this.textBoxOne.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxTwo.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxThree.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxFour.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxFive.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxSix.Size = new global::System.Drawing.Size(200, 23);
            this.textBoxSeven.Size = new global::System.Drawing.Size(200, 23);
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.Controls.Add(this.textBoxOne);
            this.layoutPanel.Controls.Add(this.textBoxTwo);
            this.layoutPanel.Controls.Add(this.textBoxThree);
            this.layoutPanel.Controls.Add(this.textBoxFour);
            this.layoutPanel.Controls.Add(this.textBoxFive);
            this.layoutPanel.Controls.Add(this.textBoxSix);
            this.layoutPanel.Controls.Add(this.textBoxSeven);
            this.mainLayout.Location = new global::System.Drawing.Point(12, 12);
            this.mainLayout.Size = new global::System.Drawing.Size(380, 60);
            this.DisposalGrid.Location = new global::System.Drawing.Point(12, 78);
            this.DisposalGrid.Size = new global::System.Drawing.Size(796, 220);
            this.disposedLabel.Location = new global::System.Drawing.Point(12, 304);
            this.disposedLabel.Size = new global::System.Drawing.Size(160, 23);
            this.inputTextBox.Location = new global::System.Drawing.Point(178, 304);
            this.inputTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.detailsPanel.Location = new global::System.Drawing.Point(384, 304);
            this.detailsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.SerialNumberBox.Location = new global::System.Drawing.Point(12, 370);
            this.SerialNumberBox.Size = new global::System.Drawing.Size(200, 23);
            this.reasonLabel.Location = new global::System.Drawing.Point(218, 370);
            this.reasonLabel.Size = new global::System.Drawing.Size(160, 23);
            this.recipientGroup.Location = new global::System.Drawing.Point(384, 370);
            this.recipientGroup.Size = new global::System.Drawing.Size(380, 60);
            this.NotesBox.Location = new global::System.Drawing.Point(12, 436);
            this.NotesBox.Size = new global::System.Drawing.Size(200, 60);
            this.recipientNameLabel.Location = new global::System.Drawing.Point(218, 436);
            this.recipientNameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.switchPanel.Location = new global::System.Drawing.Point(384, 436);
            this.switchPanel.Size = new global::System.Drawing.Size(380, 60);
            this.stickyDateSwitch.Location = new global::System.Drawing.Point(12, 502);
            this.stickyDateSwitch.Size = new global::System.Drawing.Size(110, 28);
            this.stickyDateLabel.Location = new global::System.Drawing.Point(128, 502);
            this.stickyDateLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityLabel.Location = new global::System.Drawing.Point(294, 502);
            this.quantityLabel.Size = new global::System.Drawing.Size(160, 23);
            this.quantityBox.Location = new global::System.Drawing.Point(12, 536);
            this.quantityBox.Size = new global::System.Drawing.Size(380, 60);
            this.firearmsComboBox.Location = new global::System.Drawing.Point(398, 536);
            this.firearmsComboBox.Size = new global::System.Drawing.Size(200, 23);
            this.dispositionTypeBox.Location = new global::System.Drawing.Point(604, 536);
            this.dispositionTypeBox.Size = new global::System.Drawing.Size(200, 23);
            this.modelBox.Location = new global::System.Drawing.Point(12, 602);
            this.modelBox.Size = new global::System.Drawing.Size(200, 23);
            this.caliberCombo.Location = new global::System.Drawing.Point(218, 602);
            this.caliberCombo.Size = new global::System.Drawing.Size(200, 23);
            this.barrelLengthBox.Location = new global::System.Drawing.Point(424, 602);
            this.barrelLengthBox.Size = new global::System.Drawing.Size(200, 23);
            this.barrelLengthLabel.Location = new global::System.Drawing.Point(630, 602);
            this.barrelLengthLabel.Size = new global::System.Drawing.Size(160, 23);
            this.notesTextBox.Location = new global::System.Drawing.Point(12, 631);
            this.notesTextBox.Size = new global::System.Drawing.Size(200, 60);
            this.dateDisposed.Location = new global::System.Drawing.Point(218, 631);
            this.dateDisposed.Size = new global::System.Drawing.Size(200, 23);
            this.dateDisposedLabel.Location = new global::System.Drawing.Point(424, 631);
            this.dateDisposedLabel.Size = new global::System.Drawing.Size(160, 23);
            this.makeLabel.Location = new global::System.Drawing.Point(590, 631);
            this.makeLabel.Size = new global::System.Drawing.Size(160, 23);
            this.modelLabel.Location = new global::System.Drawing.Point(12, 697);
            this.modelLabel.Size = new global::System.Drawing.Size(160, 23);
            this.caliberLabel.Location = new global::System.Drawing.Point(178, 697);
            this.caliberLabel.Size = new global::System.Drawing.Size(160, 23);
            this.serialLabel.Location = new global::System.Drawing.Point(344, 697);
            this.serialLabel.Size = new global::System.Drawing.Size(160, 23);
            this.progressPanel.Location = new global::System.Drawing.Point(12, 726);
            this.progressPanel.Size = new global::System.Drawing.Size(380, 60);
            this.progressLabel.Location = new global::System.Drawing.Point(398, 726);
            this.progressLabel.Size = new global::System.Drawing.Size(160, 23);
            this.busyIndicator.Location = new global::System.Drawing.Point(564, 726);
            this.busyIndicator.Size = new global::System.Drawing.Size(40, 40);
            this.dateAcquiredInput.Location = new global::System.Drawing.Point(12, 792);
            this.dateAcquiredInput.Size = new global::System.Drawing.Size(200, 23);
            this.dateAcquiredLabel.Location = new global::System.Drawing.Point(218, 792);
            this.dateAcquiredLabel.Size = new global::System.Drawing.Size(160, 23);
            this.importerLabel.Location = new global::System.Drawing.Point(384, 792);
            this.importerLabel.Size = new global::System.Drawing.Size(160, 23);
            this.importerNameLabel.Location = new global::System.Drawing.Point(550, 792);
            this.importerNameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.importerBox.Location = new global::System.Drawing.Point(12, 821);
            this.importerBox.Size = new global::System.Drawing.Size(200, 23);
            this.dateAcquired.Location = new global::System.Drawing.Point(218, 821);
            this.dateAcquired.Size = new global::System.Drawing.Size(200, 23);
            this.dateSecondLabel.Location = new global::System.Drawing.Point(424, 821);
            this.dateSecondLabel.Size = new global::System.Drawing.Size(160, 23);
            this.validatorLabel.Location = new global::System.Drawing.Point(590, 821);
            this.validatorLabel.Size = new global::System.Drawing.Size(160, 23);
            this.textBoxFFLValidator.Location = new global::System.Drawing.Point(12, 850);
            this.textBoxFFLValidator.Size = new global::System.Drawing.Size(200, 23);
            this.fflLabel.Location = new global::System.Drawing.Point(218, 850);
            this.fflLabel.Size = new global::System.Drawing.Size(160, 23);
            this.detailsGroupPanel.Location = new global::System.Drawing.Point(384, 850);
            this.detailsGroupPanel.Size = new global::System.Drawing.Size(380, 60);
            this.manufacturerCombo.Location = new global::System.Drawing.Point(12, 916);
            this.manufacturerCombo.Size = new global::System.Drawing.Size(200, 23);
            this.CalibreCombo.Location = new global::System.Drawing.Point(218, 916);
            this.CalibreCombo.Size = new global::System.Drawing.Size(200, 23);
            this.TypeCombo.Location = new global::System.Drawing.Point(424, 916);
            this.TypeCombo.Size = new global::System.Drawing.Size(200, 23);
            this.buttonAddFirearm.Location = new global::System.Drawing.Point(630, 916);
            this.buttonAddFirearm.Size = new global::System.Drawing.Size(110, 28);
            this.ModelBox.Location = new global::System.Drawing.Point(12, 950);
            this.ModelBox.Size = new global::System.Drawing.Size(200, 23);
            this.CaliberBox.Location = new global::System.Drawing.Point(218, 950);
            this.CaliberBox.Size = new global::System.Drawing.Size(200, 23);
            this.DescriptionBox.Location = new global::System.Drawing.Point(424, 950);
            this.DescriptionBox.Size = new global::System.Drawing.Size(200, 23);
            this.FirearmIdBox.Location = new global::System.Drawing.Point(12, 979);
            this.FirearmIdBox.Size = new global::System.Drawing.Size(200, 23);
            this.firearmGrid.Location = new global::System.Drawing.Point(12, 1008);
            this.firearmGrid.Size = new global::System.Drawing.Size(796, 220);
            this.saveButton2.Location = new global::System.Drawing.Point(12, 1234);
            this.saveButton2.Size = new global::System.Drawing.Size(110, 28);
            this.saveButton.Location = new global::System.Drawing.Point(128, 1234);
            this.saveButton.Size = new global::System.Drawing.Size(110, 28);
            this.CategoryCombo.Location = new global::System.Drawing.Point(244, 1234);
            this.CategoryCombo.Size = new global::System.Drawing.Size(200, 23);
            this.gridLayout.Location = new global::System.Drawing.Point(12, 1268);
            this.gridLayout.Size = new global::System.Drawing.Size(380, 60);
            this.leftLayout.Location = new global::System.Drawing.Point(398, 1268);
            this.leftLayout.Size = new global::System.Drawing.Size(380, 60);
            this.layoutPanel.Location = new global::System.Drawing.Point(12, 1334);
            this.layoutPanel.Size = new global::System.Drawing.Size(796, 134);
            this.statusLabel.Location = new global::System.Drawing.Point(12, 1474);
            this.statusLabel.Size = new global::System.Drawing.Size(160, 23);
            this.switchBox.Location = new global::System.Drawing.Point(178, 1474);
            this.switchBox.Size = new global::System.Drawing.Size(110, 28);
            this.DisposalGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.GridCellClicked);
            this.DisposalGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
            this.textBoxOne.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxTwo.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxThree.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxFour.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxFive.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxSix.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.textBoxSeven.Enter += new global::System.EventHandler(this.OnTextBoxEnter);
            this.firearmGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleDisposalCellClick);
            this.textBoxFFLValidator.FFLValidated += new global::TelvoLio.AssemblyAcquire.TextBoxFFLValidator.OnFFLValidatedHandler(this.HandleFflValidated);
            this.deleteMenuItem.Click += new global::System.EventHandler(this.DeleteSelected);
            this.inputTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleAddFirearmKey);
            // The add button (enabled once a firearm row is chosen, disabled again by ClearDisposalForm) marks that row disposed (SaveDisposition);
            // the save button (enabled by the count of marked rows, DisposalStatus) writes the marked rows (ProcessDispositionRecords);
            // the second button, which no code reads, applies the filter boxes of layoutPanel to the firearms list (OnSaveClick).
            this.buttonAddFirearm.Click += new global::System.EventHandler(this.SaveDisposition);
            this.saveButton.Click += new global::System.EventHandler(this.ProcessDispositionRecords);
            this.saveButton2.Click += new global::System.EventHandler(this.OnSaveClick);
            this.Shown += new global::System.EventHandler(this.HandleFormShown);
            this.Load += new global::System.EventHandler(this.OnFormLoad);
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.DisposalGrid.RowsAdded += new global::System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnRowCountChanged);
            this.DisposalGrid.RowsRemoved += new global::System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnRowCountChanged);
            this.switchBox.ValueChanged += new global::System.EventHandler(this.OnFirearmsCheckedChanged);
            this.textBoxFFLValidator.ButtonCustomClick += new global::System.EventHandler(this.OnUpdateStates);
            // OnGridPositionChanged stays unwired: it unmarks the disposal grid's current row and lowers DisposalStatus, the job GridCellClicked already does on that grid's CellClick, so both would run it twice.
            this.DisposalGrid.ContextMenuStrip = this.gridContextMenu;
            this.Controls.Add(this.mainLayout);
            this.Controls.Add(this.DisposalGrid);
            this.Controls.Add(this.disposedLabel);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.SerialNumberBox);
            this.Controls.Add(this.reasonLabel);
            this.Controls.Add(this.recipientGroup);
            this.Controls.Add(this.NotesBox);
            this.Controls.Add(this.recipientNameLabel);
            this.Controls.Add(this.switchPanel);
            this.Controls.Add(this.stickyDateSwitch);
            this.Controls.Add(this.stickyDateLabel);
            this.Controls.Add(this.quantityLabel);
            this.Controls.Add(this.quantityBox);
            this.Controls.Add(this.firearmsComboBox);
            this.Controls.Add(this.dispositionTypeBox);
            this.Controls.Add(this.modelBox);
            this.Controls.Add(this.caliberCombo);
            this.Controls.Add(this.barrelLengthBox);
            this.Controls.Add(this.barrelLengthLabel);
            this.Controls.Add(this.notesTextBox);
            this.Controls.Add(this.dateDisposed);
            this.Controls.Add(this.dateDisposedLabel);
            this.Controls.Add(this.makeLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.caliberLabel);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.progressPanel);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.busyIndicator);
            this.Controls.Add(this.dateAcquiredInput);
            this.Controls.Add(this.dateAcquiredLabel);
            this.Controls.Add(this.importerLabel);
            this.Controls.Add(this.importerNameLabel);
            this.Controls.Add(this.importerBox);
            this.Controls.Add(this.dateAcquired);
            this.Controls.Add(this.dateSecondLabel);
            this.Controls.Add(this.validatorLabel);
            this.Controls.Add(this.textBoxFFLValidator);
            this.Controls.Add(this.fflLabel);
            this.Controls.Add(this.detailsGroupPanel);
            this.Controls.Add(this.manufacturerCombo);
            this.Controls.Add(this.CalibreCombo);
            this.Controls.Add(this.TypeCombo);
            this.Controls.Add(this.buttonAddFirearm);
            this.Controls.Add(this.ModelBox);
            this.Controls.Add(this.CaliberBox);
            this.Controls.Add(this.DescriptionBox);
            this.Controls.Add(this.FirearmIdBox);
            this.Controls.Add(this.firearmGrid);
            this.Controls.Add(this.saveButton2);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.CategoryCombo);
            this.Controls.Add(this.gridLayout);
            this.Controls.Add(this.leftLayout);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.switchBox);
            // AssemblyDisposition
            this.AutoScroll = true;
            this.Name = "AssemblyDisposition";
            this.ClientSize = new global::System.Drawing.Size(820, 700);
            this.Text = "Assembly Disposition";
            this.ResumeLayout(false);
        }
    }
}

// Designer part of PCDispose: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.Dispositions
{
    partial class PCDispose
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.pagesGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.gridColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.optionsPanel = new global::DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioOption1 = new global::System.Windows.Forms.RadioButton();
            this.radioOption2 = new global::System.Windows.Forms.RadioButton();
            this.radioOption3 = new global::System.Windows.Forms.RadioButton();
            this.radioOption4 = new global::System.Windows.Forms.RadioButton();
            this.radioOption5 = new global::System.Windows.Forms.RadioButton();
            this.noteBox = new global::TelvoLio.Controls.TextBoxBase();
            this.labelFirst = new global::DevComponents.DotNetBar.LabelX();
            this.labelSecond = new global::DevComponents.DotNetBar.LabelX();
            this.countBox = new global::DevComponents.DotNetBar.Controls.TextBoxX();
            this.saveButton = new global::DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new global::DevComponents.DotNetBar.ButtonX();
            this.labelDate = new global::DevComponents.DotNetBar.LabelX();
            this.dateInput = new global::DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelReference = new global::DevComponents.DotNetBar.LabelX();
            this.labelAmount = new global::DevComponents.DotNetBar.LabelX();
            this.titleBox = new global::TelvoLio.Controls.TextBoxBase();
            this.nameBox2 = new global::TelvoLio.Controls.TextBoxBase();
            this.labelCode = new global::DevComponents.DotNetBar.LabelX();
            this.labelName = new global::DevComponents.DotNetBar.LabelX();
            this.labelStatus = new global::DevComponents.DotNetBar.LabelX();
            this.authorBox = new global::TelvoLio.Controls.TextBoxBase();
            this.labelDescription = new global::DevComponents.DotNetBar.LabelX();
            this.pathBox = new global::TelvoLio.Controls.TextBoxBase();
            this.labelRemarks = new global::DevComponents.DotNetBar.LabelX();
            this.labelLocation = new global::DevComponents.DotNetBar.LabelX();
            this.labelDepartment = new global::DevComponents.DotNetBar.LabelX();
            this.nameBox = new global::TelvoLio.Controls.TextBoxBase();
            this.typeCombo = new global::TelvoLio.Controls.ComboBoxBase();
            this.notesBox = new global::TelvoLio.Controls.TextBoxBase();
            this.contextMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.categoryBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.statusBox = new global::TelvoLio.Controls.ComboBoxBase();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.sourceGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.summaryColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.summaryColumn9 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            this.pagesGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9 });
            this.contextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.contextMenuItem });
            this.sourceGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.summaryColumn1, this.summaryColumn2, this.summaryColumn3, this.summaryColumn4, this.summaryColumn5, this.summaryColumn6, this.summaryColumn7, this.summaryColumn8, this.summaryColumn9 });
            // pagesGrid
            this.pagesGrid.Name = "pagesGrid";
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
            // optionsPanel
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Text = "Options";
            // radioOption1
            this.radioOption1.Name = "radioOption1";
            this.radioOption1.Text = "Radio Option 1";
            // radioOption2
            this.radioOption2.Name = "radioOption2";
            this.radioOption2.Text = "Radio Option 2";
            // radioOption3
            this.radioOption3.Name = "radioOption3";
            this.radioOption3.Text = "Radio Option 3";
            // radioOption4
            this.radioOption4.Name = "radioOption4";
            this.radioOption4.Text = "Radio Option 4";
            // radioOption5
            this.radioOption5.Name = "radioOption5";
            this.radioOption5.Text = "Radio Option 5";
            // noteBox
            this.noteBox.Name = "noteBox";
            // labelFirst
            this.labelFirst.Name = "labelFirst";
            this.labelFirst.Text = "First";
            // labelSecond
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Text = "Second";
            // countBox
            this.countBox.Name = "countBox";
            // saveButton
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            // cancelButton
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // labelDate
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date";
            // dateInput
            this.dateInput.Name = "dateInput";
            // labelReference
            this.labelReference.Name = "labelReference";
            this.labelReference.Text = "Reference";
            // labelAmount
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Text = "Amount";
            // titleBox
            this.titleBox.Name = "titleBox";
            // nameBox2
            this.nameBox2.Name = "nameBox2";
            // labelCode
            this.labelCode.Name = "labelCode";
            this.labelCode.Text = "Code";
            // labelName
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            // labelStatus
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Text = "Status";
            // authorBox
            this.authorBox.Name = "authorBox";
            // labelDescription
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description";
            // pathBox
            this.pathBox.Name = "pathBox";
            // labelRemarks
            this.labelRemarks.Name = "labelRemarks";
            this.labelRemarks.Text = "Remarks";
            // labelLocation
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Text = "Location";
            // labelDepartment
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Text = "Department";
            // nameBox
            this.nameBox.Name = "nameBox";
            // typeCombo
            this.typeCombo.Name = "typeCombo";
            // notesBox
            this.notesBox.Name = "notesBox";
            // contextMenu
            this.contextMenu.Name = "contextMenu";
            // contextMenuItem
            this.contextMenuItem.Name = "contextMenuItem";
            this.contextMenuItem.Text = "Context";
            // categoryBox
            this.categoryBox.Name = "categoryBox";
            // statusBox
            this.statusBox.Name = "statusBox";
            // validationHighlighter
            // sourceGrid
            this.sourceGrid.Name = "sourceGrid";
            // summaryColumn1
            this.summaryColumn1.Name = "summaryColumn1";
            this.summaryColumn1.HeaderText = "Summary Column 1";
            // summaryColumn2
            this.summaryColumn2.Name = "summaryColumn2";
            this.summaryColumn2.HeaderText = "Summary Column 2";
            // summaryColumn3
            this.summaryColumn3.Name = "summaryColumn3";
            this.summaryColumn3.HeaderText = "Summary Column 3";
            // summaryColumn4
            this.summaryColumn4.Name = "summaryColumn4";
            this.summaryColumn4.HeaderText = "Summary Column 4";
            // summaryColumn5
            this.summaryColumn5.Name = "summaryColumn5";
            this.summaryColumn5.HeaderText = "Summary Column 5";
            // summaryColumn6
            this.summaryColumn6.Name = "summaryColumn6";
            this.summaryColumn6.HeaderText = "Summary Column 6";
            // summaryColumn7
            this.summaryColumn7.Name = "summaryColumn7";
            this.summaryColumn7.HeaderText = "Summary Column 7";
            // summaryColumn8
            this.summaryColumn8.Name = "summaryColumn8";
            this.summaryColumn8.HeaderText = "Summary Column 8";
            // summaryColumn9
            this.summaryColumn9.Name = "summaryColumn9";
            this.summaryColumn9.HeaderText = "Summary Column 9";
            this.pagesGrid.Location = new global::System.Drawing.Point(12, 12);
            this.pagesGrid.Size = new global::System.Drawing.Size(796, 220);
            this.optionsPanel.Location = new global::System.Drawing.Point(12, 238);
            this.optionsPanel.Size = new global::System.Drawing.Size(380, 60);
            this.radioOption1.Location = new global::System.Drawing.Point(398, 238);
            this.radioOption1.Size = new global::System.Drawing.Size(110, 28);
            this.radioOption2.Location = new global::System.Drawing.Point(514, 238);
            this.radioOption2.Size = new global::System.Drawing.Size(110, 28);
            this.radioOption3.Location = new global::System.Drawing.Point(630, 238);
            this.radioOption3.Size = new global::System.Drawing.Size(110, 28);
            this.radioOption4.Location = new global::System.Drawing.Point(12, 304);
            this.radioOption4.Size = new global::System.Drawing.Size(110, 28);
            this.radioOption5.Location = new global::System.Drawing.Point(128, 304);
            this.radioOption5.Size = new global::System.Drawing.Size(110, 28);
            this.noteBox.Location = new global::System.Drawing.Point(244, 304);
            this.noteBox.Size = new global::System.Drawing.Size(200, 60);
            this.labelFirst.Location = new global::System.Drawing.Point(450, 304);
            this.labelFirst.Size = new global::System.Drawing.Size(160, 23);
            this.labelSecond.Location = new global::System.Drawing.Point(616, 304);
            this.labelSecond.Size = new global::System.Drawing.Size(160, 23);
            this.countBox.Location = new global::System.Drawing.Point(12, 370);
            this.countBox.Size = new global::System.Drawing.Size(200, 23);
            this.saveButton.Location = new global::System.Drawing.Point(218, 370);
            this.saveButton.Size = new global::System.Drawing.Size(110, 28);
            this.cancelButton.Location = new global::System.Drawing.Point(334, 370);
            this.cancelButton.Size = new global::System.Drawing.Size(110, 28);
            this.labelDate.Location = new global::System.Drawing.Point(450, 370);
            this.labelDate.Size = new global::System.Drawing.Size(160, 23);
            this.dateInput.Location = new global::System.Drawing.Point(12, 404);
            this.dateInput.Size = new global::System.Drawing.Size(200, 23);
            this.labelReference.Location = new global::System.Drawing.Point(218, 404);
            this.labelReference.Size = new global::System.Drawing.Size(160, 23);
            this.labelAmount.Location = new global::System.Drawing.Point(384, 404);
            this.labelAmount.Size = new global::System.Drawing.Size(160, 23);
            this.titleBox.Location = new global::System.Drawing.Point(550, 404);
            this.titleBox.Size = new global::System.Drawing.Size(200, 23);
            this.nameBox2.Location = new global::System.Drawing.Point(12, 433);
            this.nameBox2.Size = new global::System.Drawing.Size(200, 23);
            this.labelCode.Location = new global::System.Drawing.Point(218, 433);
            this.labelCode.Size = new global::System.Drawing.Size(160, 23);
            this.labelName.Location = new global::System.Drawing.Point(384, 433);
            this.labelName.Size = new global::System.Drawing.Size(160, 23);
            this.labelStatus.Location = new global::System.Drawing.Point(550, 433);
            this.labelStatus.Size = new global::System.Drawing.Size(160, 23);
            this.authorBox.Location = new global::System.Drawing.Point(12, 462);
            this.authorBox.Size = new global::System.Drawing.Size(200, 23);
            this.labelDescription.Location = new global::System.Drawing.Point(218, 462);
            this.labelDescription.Size = new global::System.Drawing.Size(160, 23);
            this.pathBox.Location = new global::System.Drawing.Point(384, 462);
            this.pathBox.Size = new global::System.Drawing.Size(200, 23);
            this.labelRemarks.Location = new global::System.Drawing.Point(590, 462);
            this.labelRemarks.Size = new global::System.Drawing.Size(160, 23);
            this.labelLocation.Location = new global::System.Drawing.Point(12, 491);
            this.labelLocation.Size = new global::System.Drawing.Size(160, 23);
            this.labelDepartment.Location = new global::System.Drawing.Point(178, 491);
            this.labelDepartment.Size = new global::System.Drawing.Size(160, 23);
            this.nameBox.Location = new global::System.Drawing.Point(344, 491);
            this.nameBox.Size = new global::System.Drawing.Size(200, 23);
            this.typeCombo.Location = new global::System.Drawing.Point(550, 491);
            this.typeCombo.Size = new global::System.Drawing.Size(200, 23);
            this.notesBox.Location = new global::System.Drawing.Point(12, 520);
            this.notesBox.Size = new global::System.Drawing.Size(200, 60);
            this.categoryBox.Location = new global::System.Drawing.Point(218, 520);
            this.categoryBox.Size = new global::System.Drawing.Size(200, 23);
            this.statusBox.Location = new global::System.Drawing.Point(424, 520);
            this.statusBox.Size = new global::System.Drawing.Size(200, 23);
            this.sourceGrid.Location = new global::System.Drawing.Point(12, 586);
            this.sourceGrid.Size = new global::System.Drawing.Size(796, 220);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelp);
            // Choosing another of the options clears the note and its result text (UpdateStatusText builds that text from the
            // checked option): the five like handlers, in order, on the five options. Typing the note builds the result text
            // from it and the checked option (HandleRefreshClick).
            this.radioOption1.CheckedChanged += new global::System.EventHandler(this.OnPageSizeChanged);
            this.radioOption2.CheckedChanged += new global::System.EventHandler(this.OnPageIndexChanged);
            this.radioOption3.CheckedChanged += new global::System.EventHandler(this.OnFilterChanged);
            this.radioOption4.CheckedChanged += new global::System.EventHandler(this.OnSortChanged);
            this.radioOption5.CheckedChanged += new global::System.EventHandler(this.OnGridRefresh);
            this.noteBox.TextChanged += new global::System.EventHandler(this.HandleRefreshClick);
            // The save button (kept enabled only while the grid has rows) updates each listed row's booking (SaveBookingUpdates).
            this.saveButton.Click += new global::System.EventHandler(this.SaveBookingUpdates);
            this.contextMenuItem.Click += new global::System.EventHandler(this.SaveAndNotify);
            this.pagesGrid.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.notesBox.TextChanged += new global::System.EventHandler(this.SyncComboBoxes);
            this.cancelButton.Click += new global::System.EventHandler(this.ConfirmRemoveBooking);
            this.Load += new global::System.EventHandler(this.HandleLoad);
            this.pagesGrid.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.pagesGrid);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.radioOption1);
            this.Controls.Add(this.radioOption2);
            this.Controls.Add(this.radioOption3);
            this.Controls.Add(this.radioOption4);
            this.Controls.Add(this.radioOption5);
            this.Controls.Add(this.noteBox);
            this.Controls.Add(this.labelFirst);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.countBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.dateInput);
            this.Controls.Add(this.labelReference);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.titleBox);
            this.Controls.Add(this.nameBox2);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.authorBox);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.pathBox);
            this.Controls.Add(this.labelRemarks);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.labelDepartment);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.typeCombo);
            this.Controls.Add(this.notesBox);
            this.Controls.Add(this.categoryBox);
            this.Controls.Add(this.statusBox);
            this.Controls.Add(this.sourceGrid);
            // PCDispose
            this.AutoScroll = true;
            this.Name = "PCDispose";
            this.Size = new global::System.Drawing.Size(820, 700);
            this.ResumeLayout(false);
        }
    }
}

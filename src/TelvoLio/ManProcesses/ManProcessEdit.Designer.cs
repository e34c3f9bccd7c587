// Designer part of ManProcessEdit: none was shipped. Written plain from the window's own fields and handlers
// (controls placed in rows; texts from the field names; events wired to the handlers their names and bodies show).
namespace TelvoLio.ManProcesses
{
    partial class ManProcessEdit
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.processGrid = new global::DevComponents.DotNetBar.Controls.DataGridViewX();
            this.validationHighlighter = new global::DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.mainLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.detailsLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.nameTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.pathTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.commandTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.argumentsTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.workingDirTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.descriptionTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.ownerTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.nameColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.endTimeColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.intervalColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.timeoutColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.priorityColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.limitColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.retryColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.valueColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.enabledColumn = new global::DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.buttonPanel = new global::System.Windows.Forms.Panel();
            this.applyButton = new global::DevComponents.DotNetBar.ButtonX();
            this.footerLayout = new global::System.Windows.Forms.TableLayoutPanel();
            this.actionButton = new global::DevComponents.DotNetBar.ButtonX();
            this.nameLabel = new global::DevComponents.DotNetBar.LabelX();
            this.pathLabel = new global::DevComponents.DotNetBar.LabelX();
            this.browseButton = new global::DevComponents.DotNetBar.ButtonX();
            this.firstInputBox = new global::TelvoLio.Controls.TextBoxBase();
            this.filterTextBox = new global::TelvoLio.Controls.TextBoxBase();
            this.progressIndicator = new global::DevComponents.DotNetBar.Controls.CircularProgress();
            this.SuspendLayout();
            this.processGrid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.nameColumn, this.startTimeColumn, this.endTimeColumn, this.intervalColumn, this.timeoutColumn, this.priorityColumn, this.limitColumn, this.retryColumn, this.valueColumn, this.actionColumn, this.enabledColumn });
            // processGrid
            this.processGrid.Name = "processGrid";
            // validationHighlighter
            // mainLayout
            this.mainLayout.Name = "mainLayout";
            // detailsLayout
            this.detailsLayout.Name = "detailsLayout";
            // nameTextBox
            this.nameTextBox.Name = "nameTextBox";
            // pathTextBox
            this.pathTextBox.Name = "pathTextBox";
            // commandTextBox
            this.commandTextBox.Name = "commandTextBox";
            // argumentsTextBox
            this.argumentsTextBox.Name = "argumentsTextBox";
            // workingDirTextBox
            this.workingDirTextBox.Name = "workingDirTextBox";
            // descriptionTextBox
            this.descriptionTextBox.Name = "descriptionTextBox";
            // ownerTextBox
            this.ownerTextBox.Name = "ownerTextBox";
            // nameColumn
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.HeaderText = "Name";
            // startTimeColumn
            this.startTimeColumn.Name = "startTimeColumn";
            this.startTimeColumn.HeaderText = "Start Time";
            // endTimeColumn
            this.endTimeColumn.Name = "endTimeColumn";
            this.endTimeColumn.HeaderText = "End Time";
            // intervalColumn
            this.intervalColumn.Name = "intervalColumn";
            this.intervalColumn.HeaderText = "Interval";
            // timeoutColumn
            this.timeoutColumn.Name = "timeoutColumn";
            this.timeoutColumn.HeaderText = "Timeout";
            // priorityColumn
            this.priorityColumn.Name = "priorityColumn";
            this.priorityColumn.HeaderText = "Priority";
            // limitColumn
            this.limitColumn.Name = "limitColumn";
            this.limitColumn.HeaderText = "Limit";
            // retryColumn
            this.retryColumn.Name = "retryColumn";
            this.retryColumn.HeaderText = "Retry";
            // valueColumn
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.HeaderText = "Value";
            // actionColumn
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.HeaderText = "Action";
            // enabledColumn
            this.enabledColumn.Name = "enabledColumn";
            this.enabledColumn.HeaderText = "Enabled";
            // buttonPanel
            this.buttonPanel.Name = "buttonPanel";
            // applyButton
            this.applyButton.Name = "applyButton";
            this.applyButton.Text = "Apply";
            // footerLayout
            this.footerLayout.Name = "footerLayout";
            // actionButton
            this.actionButton.Name = "actionButton";
            this.actionButton.Text = "Add";
            // nameLabel
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";
            // pathLabel
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Text = "Path";
            // browseButton
            this.browseButton.Name = "browseButton";
            this.browseButton.Text = "Browse";
            // firstInputBox
            this.firstInputBox.Name = "firstInputBox";
            // filterTextBox
            this.filterTextBox.Name = "filterTextBox";
            // progressIndicator
            this.progressIndicator.Name = "progressIndicator";
            // detailsLayout: holds nameTextBox, pathTextBox, commandTextBox, argumentsTextBox, workingDirTextBox, descriptionTextBox, ownerTextBox
            this.nameTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.pathTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.commandTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.argumentsTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.workingDirTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.descriptionTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.ownerTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.detailsLayout.ColumnCount = 2;
            this.detailsLayout.Controls.Add(this.nameTextBox);
            this.detailsLayout.Controls.Add(this.pathTextBox);
            this.detailsLayout.Controls.Add(this.commandTextBox);
            this.detailsLayout.Controls.Add(this.argumentsTextBox);
            this.detailsLayout.Controls.Add(this.workingDirTextBox);
            this.detailsLayout.Controls.Add(this.descriptionTextBox);
            this.detailsLayout.Controls.Add(this.ownerTextBox);
            this.processGrid.Location = new global::System.Drawing.Point(12, 12);
            this.processGrid.Size = new global::System.Drawing.Size(796, 220);
            this.mainLayout.Location = new global::System.Drawing.Point(12, 238);
            this.mainLayout.Size = new global::System.Drawing.Size(380, 60);
            this.detailsLayout.Location = new global::System.Drawing.Point(12, 304);
            this.detailsLayout.Size = new global::System.Drawing.Size(796, 134);
            this.buttonPanel.Location = new global::System.Drawing.Point(12, 444);
            this.buttonPanel.Size = new global::System.Drawing.Size(380, 60);
            this.applyButton.Location = new global::System.Drawing.Point(398, 444);
            this.applyButton.Size = new global::System.Drawing.Size(110, 28);
            this.footerLayout.Location = new global::System.Drawing.Point(12, 510);
            this.footerLayout.Size = new global::System.Drawing.Size(380, 60);
            this.actionButton.Location = new global::System.Drawing.Point(398, 510);
            this.actionButton.Size = new global::System.Drawing.Size(110, 28);
            this.nameLabel.Location = new global::System.Drawing.Point(514, 510);
            this.nameLabel.Size = new global::System.Drawing.Size(160, 23);
            this.pathLabel.Location = new global::System.Drawing.Point(12, 576);
            this.pathLabel.Size = new global::System.Drawing.Size(160, 23);
            this.browseButton.Location = new global::System.Drawing.Point(178, 576);
            this.browseButton.Size = new global::System.Drawing.Size(110, 28);
            this.firstInputBox.Location = new global::System.Drawing.Point(294, 576);
            this.firstInputBox.Size = new global::System.Drawing.Size(200, 23);
            this.filterTextBox.Location = new global::System.Drawing.Point(500, 576);
            this.filterTextBox.Size = new global::System.Drawing.Size(200, 23);
            this.progressIndicator.Location = new global::System.Drawing.Point(706, 576);
            this.progressIndicator.Size = new global::System.Drawing.Size(40, 40);
            this.filterTextBox.TextChanged += new global::System.EventHandler(this.UpdateButtonState);
            this.firstInputBox.TextChanged += new global::System.EventHandler(this.UpdateButtonState);
            this.filterTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.UpdateButtonOnKeyDown);
            this.firstInputBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.UpdateButtonOnKeyDown);
            this.browseButton.Click += new global::System.EventHandler(this.OnManageProcessesClick);
            this.processGrid.DataBindingComplete += new global::System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.HandleGridRowsChanged);
            // The action button, enabled only while both add boxes (filterTextBox, firstInputBox) are filled, adds and checks that process and clears the boxes (OnFormLoad: whatever
            // its name, its body is that job, and on Load it ran before HandleFormLoad had loaded processTable); the apply button applies the filter boxes of detailsLayout to the grid (HandleCopyDetailsClick).
            this.actionButton.Click += new global::System.EventHandler(this.OnFormLoad);
            this.applyButton.Click += new global::System.EventHandler(this.HandleCopyDetailsClick);
            // ClearTextBoxes stays unwired: no button of the window is left for it, and each filter box already clears itself through its own button (HandleClearTextClick).
            this.nameTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.nameTextBox.ButtonCustom.Visible = true;
            this.pathTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.pathTextBox.ButtonCustom.Visible = true;
            this.commandTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.commandTextBox.ButtonCustom.Visible = true;
            this.argumentsTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.argumentsTextBox.ButtonCustom.Visible = true;
            this.workingDirTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.workingDirTextBox.ButtonCustom.Visible = true;
            this.descriptionTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.descriptionTextBox.ButtonCustom.Visible = true;
            this.ownerTextBox.ButtonCustomClick += new global::System.EventHandler(this.HandleClearTextClick);
            this.ownerTextBox.ButtonCustom.Visible = true;
            this.processGrid.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellClick);
            this.processGrid.CellContentClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleButtonCellClick);
            this.processGrid.CurrentCellDirtyStateChanged += new global::System.EventHandler(this.HandleDataErrorCheck);
            this.processGrid.CellValueChanged += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellValueChanged);
            this.processGrid.RowsAdded += new global::System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.HandleRowsAdded);
            this.Load += new global::System.EventHandler(this.HandleFormLoad);
            this.HelpRequested += new global::System.Windows.Forms.HelpEventHandler(this.HandleHelpRequested);
            this.Controls.Add(this.processGrid);
            this.Controls.Add(this.mainLayout);
            this.Controls.Add(this.detailsLayout);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.footerLayout);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.firstInputBox);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.progressIndicator);
            // ManProcessEdit
            this.AutoScroll = true;
            this.Name = "ManProcessEdit";
            this.ClientSize = new global::System.Drawing.Size(820, 628);
            this.Text = "Man Process Edit";
            this.ResumeLayout(false);
        }
    }
}

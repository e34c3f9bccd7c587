using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;

namespace TelvoLio.Acquire
{
    partial class AddSequential
    {
        /// <summary>
        /// Creates the window's controls (the fields the class declares), lays them out plainly and wires
        /// the handlers whose control the class names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superTooltip = new SuperTooltip(this.components);
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.openFileDialog = new OpenFileDialog();
            this.menuItemRemove = new ToolStripMenuItem();
            this.menuItemPaste = new ToolStripMenuItem();
            this.columnSerialNumber = new DataGridViewTextBoxColumn();
            this.columnStatus = new DataGridViewTextBoxColumn();
            this.columnCreated = new DataGridViewTextBoxColumn();
            this.columnNote = new DataGridViewTextBoxColumn();
            this.gridSerials = new DataGridViewX();
            this.labelStart = new LabelX();
            this.labelCount = new LabelX();
            this.labelPrefix = new LabelX();
            this.labelSuffix = new LabelX();
            this.textBoxSuffix = new TelvoLio.Controls.TextBoxBase();
            this.fromSerialBox = new TelvoLio.Controls.TextBoxBase();
            this.textBoxStart = new TelvoLio.Controls.TextBoxBase();
            this.prefixBox = new TelvoLio.Controls.TextBoxBase();
            this.countBox = new TextBoxX();
            this.labelIncrement = new LabelX();
            this.buttonOk = new ButtonX();
            this.addButton = new ButtonX();
            this.inputTextBox = new TelvoLio.Controls.TextBoxBase();
            this.labelPreview = new LabelX();
            this.buttonClear = new ButtonX();
            this.switchUsePrefix = new SwitchButton();
            this.labelAutoNumber = new LabelX();
            this.circularProgress = new CircularProgress();
            this.SuspendLayout();
            // labelStart
            this.labelStart.Name = "labelStart";
            this.labelStart.Location = new System.Drawing.Point(10, 10);
            this.labelStart.Size = new System.Drawing.Size(210, 23);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "";
            // labelCount
            this.labelCount.Name = "labelCount";
            this.labelCount.Location = new System.Drawing.Point(230, 10);
            this.labelCount.Size = new System.Drawing.Size(210, 23);
            this.labelCount.TabIndex = 1;
            this.labelCount.Text = "";
            // labelPrefix
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Location = new System.Drawing.Point(450, 10);
            this.labelPrefix.Size = new System.Drawing.Size(210, 23);
            this.labelPrefix.TabIndex = 2;
            this.labelPrefix.Text = "";
            // labelSuffix
            this.labelSuffix.Name = "labelSuffix";
            this.labelSuffix.Location = new System.Drawing.Point(670, 10);
            this.labelSuffix.Size = new System.Drawing.Size(210, 23);
            this.labelSuffix.TabIndex = 3;
            this.labelSuffix.Text = "";
            // textBoxSuffix
            this.textBoxSuffix.Name = "textBoxSuffix";
            this.textBoxSuffix.Location = new System.Drawing.Point(10, 40);
            this.textBoxSuffix.Size = new System.Drawing.Size(210, 23);
            this.textBoxSuffix.TabIndex = 4;
            // fromSerialBox
            this.fromSerialBox.Name = "fromSerialBox";
            this.fromSerialBox.Location = new System.Drawing.Point(230, 40);
            this.fromSerialBox.Size = new System.Drawing.Size(210, 23);
            this.fromSerialBox.TabIndex = 5;
            // textBoxStart
            this.textBoxStart.Name = "textBoxStart";
            this.textBoxStart.Location = new System.Drawing.Point(450, 40);
            this.textBoxStart.Size = new System.Drawing.Size(210, 23);
            this.textBoxStart.TabIndex = 6;
            // prefixBox
            this.prefixBox.Name = "prefixBox";
            this.prefixBox.Location = new System.Drawing.Point(670, 40);
            this.prefixBox.Size = new System.Drawing.Size(210, 23);
            this.prefixBox.TabIndex = 7;
            // countBox
            this.countBox.Name = "countBox";
            this.countBox.Location = new System.Drawing.Point(10, 70);
            this.countBox.Size = new System.Drawing.Size(210, 23);
            this.countBox.TabIndex = 8;
            // labelIncrement
            this.labelIncrement.Name = "labelIncrement";
            this.labelIncrement.Location = new System.Drawing.Point(230, 70);
            this.labelIncrement.Size = new System.Drawing.Size(210, 23);
            this.labelIncrement.TabIndex = 9;
            this.labelIncrement.Text = "";
            // buttonOk
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Location = new System.Drawing.Point(450, 70);
            this.buttonOk.Size = new System.Drawing.Size(210, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "";
            // addButton
            this.addButton.Name = "addButton";
            this.addButton.Location = new System.Drawing.Point(670, 70);
            this.addButton.Size = new System.Drawing.Size(210, 23);
            this.addButton.TabIndex = 11;
            this.addButton.Text = "";
            // inputTextBox
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.Location = new System.Drawing.Point(10, 100);
            this.inputTextBox.Size = new System.Drawing.Size(210, 23);
            this.inputTextBox.TabIndex = 12;
            // labelPreview
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Location = new System.Drawing.Point(230, 100);
            this.labelPreview.Size = new System.Drawing.Size(210, 23);
            this.labelPreview.TabIndex = 13;
            this.labelPreview.Text = "";
            // buttonClear
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Location = new System.Drawing.Point(450, 100);
            this.buttonClear.Size = new System.Drawing.Size(210, 23);
            this.buttonClear.TabIndex = 14;
            this.buttonClear.Text = "";
            // switchUsePrefix
            this.switchUsePrefix.Name = "switchUsePrefix";
            this.switchUsePrefix.Location = new System.Drawing.Point(670, 100);
            this.switchUsePrefix.Size = new System.Drawing.Size(210, 23);
            this.switchUsePrefix.TabIndex = 15;
            // labelAutoNumber
            this.labelAutoNumber.Name = "labelAutoNumber";
            this.labelAutoNumber.Location = new System.Drawing.Point(10, 130);
            this.labelAutoNumber.Size = new System.Drawing.Size(210, 23);
            this.labelAutoNumber.TabIndex = 16;
            this.labelAutoNumber.Text = "";
            // circularProgress
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.Location = new System.Drawing.Point(230, 130);
            this.circularProgress.Size = new System.Drawing.Size(210, 23);
            this.circularProgress.TabIndex = 17;
            // gridSerials
            this.gridSerials.Name = "gridSerials";
            this.gridSerials.Location = new System.Drawing.Point(10, 160);
            this.gridSerials.Size = new System.Drawing.Size(870, 220);
            this.gridSerials.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridSerials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.columnSerialNumber, this.columnStatus, this.columnCreated, this.columnNote });
            this.gridSerials.ContextMenuStrip = this.gridContextMenu;
            this.columnSerialNumber.Name = "columnSerialNumber";
            this.columnSerialNumber.HeaderText = "columnSerialNumber";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.HeaderText = "columnStatus";
            this.columnCreated.Name = "columnCreated";
            this.columnCreated.HeaderText = "columnCreated";
            this.columnNote.Name = "columnNote";
            this.columnNote.HeaderText = "columnNote";
            this.menuItemRemove.Name = "menuItemRemove";
            this.menuItemPaste.Name = "menuItemPaste";
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuItemRemove, this.menuItemPaste });
            this.gridContextMenu.Name = "gridContextMenu";
            this.Load += new System.EventHandler(this.RestoreWindowBounds);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
            this.addButton.Click += new System.EventHandler(this.OnAddClick);
            this.buttonClear.Click += new System.EventHandler(this.OnCancelClick);
            this.inputTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSerialKeyPress);
            this.gridSerials.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ConfirmRemoveRow);
            this.menuItemPaste.Click += new System.EventHandler(this.OnPasteSerials);
            this.switchUsePrefix.ValueChanged += new System.EventHandler(this.SaveSettings);
            // AddSequential
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.gridSerials);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.labelPrefix);
            this.Controls.Add(this.labelSuffix);
            this.Controls.Add(this.textBoxSuffix);
            this.Controls.Add(this.fromSerialBox);
            this.Controls.Add(this.textBoxStart);
            this.Controls.Add(this.prefixBox);
            this.Controls.Add(this.countBox);
            this.Controls.Add(this.labelIncrement);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.labelPreview);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.switchUsePrefix);
            this.Controls.Add(this.labelAutoNumber);
            this.Controls.Add(this.circularProgress);
            this.Name = "AddSequential";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

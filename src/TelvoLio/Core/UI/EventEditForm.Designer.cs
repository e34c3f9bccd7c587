// Designer part of EventEditForm, written in its plainest working form from the window's own fields (the designer file is not in the tree):
// every control the window declares or uses is made and shown; events go to the handlers the window has.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Core.UI
{
    partial class EventEditForm
    {
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.eventGrid = new DataGridViewX();
            this.detailsPanel = new ExpandablePanel();
            this.panelSplitter = new ExpandableSplitter();
            this.bottomPanel = new ExpandablePanel();
            this.confirmButton = new ButtonX();
            this.closeButton = new ButtonX();
            this.resetButton = new ButtonX();
            this.cmbEventType = new TelvoLio.Controls.ComboBoxBase();
            this.cmbRoom = new TelvoLio.Controls.ComboBoxBase();
            this.notesBox = new TelvoLio.Controls.TextBoxBase();
            this.descriptionTextBox = new TelvoLio.Controls.TextBoxBase();
            this.dateBox = new TelvoLio.Controls.TextBoxBase();
            this.dateTextBox = new TelvoLio.Controls.TextBoxBase();
            this.nameLabel = new LabelX();
            this.dateLabel = new LabelX();
            this.locationLabel = new LabelX();
            this.typeLabel = new LabelX();
            this.statusLabel = new LabelX();
            this.notesLabel = new LabelX();
            this.durationBox = new TelvoLio.Controls.TextBoxBase();
            this.durationLabel = new LabelX();
            this.gridContextMenu = new ContextMenuStrip();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.copyMenuItem = new ToolStripMenuItem();
            this.validationHighlighter = new DevComponents.DotNetBar.Validator.Highlighter(this.components);
            this.hoverTooltip = new SuperTooltip(this.components);
            this.venueLabel = new LabelX();
            this.categoryComboBox = new TelvoLio.Controls.ComboBoxBase();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.dateColumn = new DataGridViewTextBoxColumn();
            this.startColumn = new DataGridViewTextBoxColumn();
            this.endColumn = new DataGridViewTextBoxColumn();
            this.venueColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.statusColumn = new DataGridViewTextBoxColumn();
            this.priceColumn = new DataGridViewTextBoxColumn();
            this.capacityColumn = new DataGridViewTextBoxColumn();
            this.ownerColumn = new DataGridViewTextBoxColumn();
            this.noteColumn = new DataGridViewTextBoxColumn();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.layoutPanel.AutoScroll = true;
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.eventGrid.Name = "eventGrid";
            this.eventGrid.Size = new System.Drawing.Size(760, 220);
            this.layoutPanel.Controls.Add(this.eventGrid);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(380, 200);
            this.layoutPanel.Controls.Add(this.detailsPanel);
            this.panelSplitter.Name = "panelSplitter";
            this.layoutPanel.Controls.Add(this.panelSplitter);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(380, 120);
            this.layoutPanel.Controls.Add(this.bottomPanel);
            this.confirmButton.Name = "confirmButton";
            this.layoutPanel.Controls.Add(this.confirmButton);
            this.closeButton.Name = "closeButton";
            this.layoutPanel.Controls.Add(this.closeButton);
            this.resetButton.Name = "resetButton";
            this.layoutPanel.Controls.Add(this.resetButton);
            this.cmbEventType.Name = "cmbEventType";
            this.layoutPanel.Controls.Add(this.cmbEventType);
            this.cmbRoom.Name = "cmbRoom";
            this.layoutPanel.Controls.Add(this.cmbRoom);
            this.notesBox.Name = "notesBox";
            this.layoutPanel.Controls.Add(this.notesBox);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.layoutPanel.Controls.Add(this.descriptionTextBox);
            this.dateBox.Name = "dateBox";
            this.layoutPanel.Controls.Add(this.dateBox);
            this.dateTextBox.Name = "dateTextBox";
            this.layoutPanel.Controls.Add(this.dateTextBox);
            this.nameLabel.Name = "nameLabel";
            this.layoutPanel.Controls.Add(this.nameLabel);
            this.dateLabel.Name = "dateLabel";
            this.layoutPanel.Controls.Add(this.dateLabel);
            this.locationLabel.Name = "locationLabel";
            this.layoutPanel.Controls.Add(this.locationLabel);
            this.typeLabel.Name = "typeLabel";
            this.layoutPanel.Controls.Add(this.typeLabel);
            this.statusLabel.Name = "statusLabel";
            this.layoutPanel.Controls.Add(this.statusLabel);
            this.notesLabel.Name = "notesLabel";
            this.layoutPanel.Controls.Add(this.notesLabel);
            this.durationBox.Name = "durationBox";
            this.layoutPanel.Controls.Add(this.durationBox);
            this.durationLabel.Name = "durationLabel";
            this.layoutPanel.Controls.Add(this.durationLabel);
            this.venueLabel.Name = "venueLabel";
            this.layoutPanel.Controls.Add(this.venueLabel);
            this.categoryComboBox.Name = "categoryComboBox";
            this.layoutPanel.Controls.Add(this.categoryComboBox);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteMenuItem, this.copyMenuItem });
            this.eventGrid.ContextMenuStrip = this.gridContextMenu;
            this.Load += new System.EventHandler(this.HandleLoad);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ShowHelpForm);
            this.Shown += new System.EventHandler(this.ShowPanels);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplyStyleToForm);
            this.eventGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleGridMouseDown);
            this.eventGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
            this.confirmButton.Click += new System.EventHandler(this.SaveEventClick);
            this.resetButton.Click += new System.EventHandler(this.ResetForm);
            this.closeButton.Click += new System.EventHandler(this.HidePanels);
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteSelectedEvent);
            this.notesBox.TextChanged += new System.EventHandler(this.UpdateComboDefaults);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.layoutPanel);
            this.Name = "EventEditForm";
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

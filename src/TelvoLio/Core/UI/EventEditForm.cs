/*
 * Displays event-log records in a grid inside expandable panels, and lets the user load one record
 * into the input controls or delete the current grid row. ShowPanels expands the panels and
 * reloads the grid, while HidePanels only collapses them. A row-header click fetches that record
 * by id and copies its columns into the inputs, with update_id holding the id. Deleting asks for
 * confirmation, shows a popup with the outcome, then clears the inputs and reloads the grid. The
 * single database connection and the eventTable field are shared by all of these steps.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Core.UI;

public partial class EventEditForm : OfficeForm
{
    /// <summary>
    /// Expanding the panels triggers a grid reload, so the list is requeried every time the panels
    /// are shown.
    /// </summary>
    private void ShowPanels(object sender, EventArgs e)
    {
        detailsPanel.Expanded = true;
        panelSplitter.Expanded = true;
        bottomPanel.Expanded = true;
        LoadEventGrid();
    }

    public bool validated = false;

    /// <summary>
    /// Id of the record last loaded into the inputs; ClearInputs sets it back to 0 before each
    /// load.
    /// </summary>
    public int update_id;

    private DataTable eventTable;
    private readonly DBConnect database;

    public EventEditForm()
    {
        validated = false;
        // One connection, built from the program name, serves every query and the delete on this
        // form.
        database = new DBConnect(Program.ProgramName);
        Mode = "live";
        InitializeComponent();
    }

    /// <summary>
    /// Starts as "live" from the constructor and becomes "fill" on any mouse-down in the grid.
    /// </summary>
    public string Mode;

    private void HidePanels(object sender, EventArgs e)
    {
        detailsPanel.Expanded = false;
        panelSplitter.Expanded = false;
        bottomPanel.Expanded = false;
    }

    private void ClearInputs()
    {
        update_id = 0;
        dateTextBox.Text = string.Empty;
        durationBox.Text = string.Empty;
        dateBox.Text = string.Empty;
        descriptionTextBox.Text = string.Empty;
        cmbRoom.Text = string.Empty;
        categoryComboBox.Text = string.Empty;
        cmbEventType.Text = string.Empty;
        notesBox.Text = string.Empty;
    }

    private void LoadEventGrid()
    {
        // The ordering "event_logid desc" puts the highest ids at the top of the grid.
        eventTable = DataHelpers.GetDataTableFromQueryOrTable(database, "event_log_table", null, null, "desc", "", "event_logid desc", "", "", false);
        eventGrid.DataSource = eventTable;
    }

    private void GridMouseDown(object sender, MouseEventArgs e)
    {
        // Set before the try, so Mode changes even when the click loads nothing.
        Mode = "fill";
        try
        {
            DataGridView.HitTestInfo hitTestInfo = eventGrid.HitTest(e.X, e.Y);
            int num = -1;
            // Only a row-header hit gives a row index; any other click leaves num at -1, the
            // Rows[-1] lookup throws, and the catch ends the handler.
            if (hitTestInfo.Type == DataGridViewHitTestType.RowHeader)
            {
                num = hitTestInfo.RowIndex;
            }

            // Inputs are cleared before the lookup, so a click that fails afterwards leaves them
            // blank.
            ClearInputs();
            update_id = Convert.ToInt32(eventGrid.Rows[num].Cells["event_logID"].Value);
            // Reassigning eventTable does not rebind the grid, which stays bound to the table
            // instance set in LoadEventGrid.
            eventTable = DataHelpers.GetDataTableFromQueryOrTable(database, "event_log_table", "WHERE event_logid = @update_id", new List<object[]>
            {
                new object[]
                {
                    "int", update_id
                }
            });
            // Only the first row is read; if the id matches nothing, Rows[0] throws and the catch
            // leaves the inputs cleared.
            dateTextBox.Text = eventTable.Rows[0]["subject"].ToString();
            durationBox.Text = eventTable.Rows[0]["description"].ToString();
            dateBox.Text = eventTable.Rows[0]["date_needed"].ToString();
            descriptionTextBox.Text = eventTable.Rows[0]["time_needed"].ToString();
            cmbRoom.Text = eventTable.Rows[0]["record_type"].ToString();
            categoryComboBox.Text = eventTable.Rows[0]["federal_firearms_licensee"].ToString();
            cmbEventType.Text = eventTable.Rows[0]["priority"].ToString();
            notesBox.Text = eventTable.Rows[0]["status"].ToString();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Incremented before each delete popup and passed into its settings, so the first popup gets
    /// 1, the next 2.
    /// </summary>
    private long accumulatedTicks;

    private IContainer components;
    private DataGridViewX eventGrid;
    private ExpandablePanel detailsPanel;
    private ExpandableSplitter panelSplitter;
    private ExpandablePanel bottomPanel;
    private ButtonX confirmButton;
    private ButtonX closeButton;
    private ButtonX resetButton;
    private TelvoLio.Controls.ComboBoxBase cmbEventType;
    private TelvoLio.Controls.ComboBoxBase cmbRoom;
    private TelvoLio.Controls.TextBoxBase notesBox;
    private TelvoLio.Controls.TextBoxBase descriptionTextBox;
    private TelvoLio.Controls.TextBoxBase dateBox;
    private TelvoLio.Controls.TextBoxBase dateTextBox;
    private LabelX nameLabel;
    private LabelX dateLabel;
    private LabelX locationLabel;
    private LabelX typeLabel;
    private LabelX statusLabel;
    private LabelX notesLabel;
    private TelvoLio.Controls.TextBoxBase durationBox;
    private LabelX durationLabel;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem copyMenuItem;
    private DevComponents.DotNetBar.Validator.Highlighter validationHighlighter;
    private SuperTooltip hoverTooltip;
    private LabelX venueLabel;
    private TelvoLio.Controls.ComboBoxBase categoryComboBox;
    private DataGridViewTextBoxColumn idColumn;
    private DataGridViewTextBoxColumn dateColumn;
    private DataGridViewTextBoxColumn startColumn;
    private DataGridViewTextBoxColumn endColumn;
    private DataGridViewTextBoxColumn venueColumn;
    private DataGridViewTextBoxColumn typeColumn;
    private DataGridViewTextBoxColumn statusColumn;
    private DataGridViewTextBoxColumn priceColumn;
    private DataGridViewTextBoxColumn capacityColumn;
    private DataGridViewTextBoxColumn ownerColumn;
    private DataGridViewTextBoxColumn noteColumn;

    private void DeleteSelectedEvent(object sender, EventArgs e)
    {
        int num = Convert.ToInt32(eventGrid.CurrentRow.Cells["event_logID"].Value);
        string eventName = string.Empty;
        try
        {
            // A null subject makes ToString throw, and the method returns without asking or
            // deleting.
            eventName = eventGrid.CurrentRow.Cells["subject"].Value.ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (MessageBox.Show("Are you sure you want to delete " + eventName + "?", "Conform Deletion", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            // DeleteRecord gets only the id, and its result chooses which popup text is shown.
            if (DataHelpers.DeleteRecord(database, num))
            {
                accumulatedTicks++;
                Msg.Show(new Msg.MsgPopupSettings("Update:" + eventName + " Records Deleted.", accumulatedTicks, 0, 0, eDesktopAlertColor.White, eAlertPosition.BottomLeft));
            }
            else
            {
                accumulatedTicks++;
                Msg.Show(new Msg.MsgPopupSettings("Update:" + eventName + " Record NOT Deleted.", accumulatedTicks, 0, 0, eDesktopAlertColor.White, eAlertPosition.BottomLeft));
            }

            // Runs after either delete outcome; answering No skips the clear and the reload.
            ClearInputs();
            LoadEventGrid();
        }
    }
}

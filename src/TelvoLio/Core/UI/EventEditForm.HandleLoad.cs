/*
 * Fills the edit inputs from the event behind the grid's first selected cell. On a right-click in
 * the grid, it selects the row under the pointer and shows the delete and copy menu items only
 * when a cell was hit.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Utility;

namespace TelvoLio.Core.UI
{
    public partial class EventEditForm : OfficeForm
    {
        private void HandleLoad(object sender, EventArgs e)
        {
            Mode = "Add";
            try
            {
                // The ID comes from the first column of the row holding the first selected cell.
                // With no selection the index throws, and the empty catch leaves the inputs
                // untouched.
                int eventID = Convert.ToInt32(eventGrid.Rows[eventGrid.SelectedCells[0].RowIndex].Cells[0].Value);
                ClearInputs();
                // Only the first returned row is read. If none comes back, Rows[0] throws after
                // ClearInputs has run.
                eventTable = database.GetEventByID(eventID);
                dateTextBox.Text = eventTable.Rows[0]["Qty"].ToString();
                durationBox.Text = eventTable.Rows[0]["Cost"].ToString();
                dateBox.Text = eventTable.Rows[0]["Note"].ToString();
                descriptionTextBox.Text = eventTable.Rows[0]["Bin"].ToString();
                cmbRoom.Text = eventTable.Rows[0]["Price"].ToString();
                categoryComboBox.Text = eventTable.Rows[0]["CustomerID"].ToString();
                cmbEventType.Text = eventTable.Rows[0]["ManufacturerID"].ToString();
                notesBox.Text = eventTable.Rows[0]["UID"].ToString();
                bool t = dateTextBox.Focus();
            }
            catch
            { }
        }

        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = eventGrid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    // Clearing first leaves only the clicked row selected, so SelectedCells[0]
                    // points into it.
                    eventGrid.ClearSelection();
                    eventGrid.Rows[hit.RowIndex].Selected = true;
                    deleteMenuItem.Visible = true;
                    copyMenuItem.Visible = true;
                }
                else
                {
                    // Clicks on headers or empty space hide both items and keep the existing
                    // selection.
                    deleteMenuItem.Visible = false;
                    copyMenuItem.Visible = false;
                }
            }
        }
    }
}

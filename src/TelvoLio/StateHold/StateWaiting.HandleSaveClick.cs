/*
 * Handles two button actions on a grid form: returning the selected transfer to the Waiting state,
 * and removing it from State Hold. Both handlers read the transfer ID from the row of the first
 * selected cell and call dataAccess. Each increments the alertCount field before showing a desktop
 * alert, then calls RefreshStatuses. The save handler branches on Core.F4473Enabled and on whether
 * the loaded record has a status. Only the branch where the record has a status saves the record
 * and exports a row before the override call.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.StateHold
{
    public partial class StateWaiting : OfficeForm
    {
        private void HandleSaveClick(object sender, EventArgs e)
        {
            // Needs at least one selected cell; Convert.ToInt32 turns a null cell value into 0 and
            // throws on non-numeric text.
            int id = Convert.ToInt32(grid.Rows[grid.SelectedCells[0].RowIndex].Cells["Transfer ID"].Value);
            if (Core.F4473Enabled())
            {
                // currentRecord is a form field, so the loaded record stays on the form after this
                // handler returns.
                currentRecord = dataAccess.GetF4473(id);
                if (!string.IsNullOrEmpty(currentRecord.Status))
                {
                    MessageBox.Show(string.Format("Maintaining the 4473 with ID: {0}.", id));
                    // Shown after the information box, so the user sees two dialogs in a row on
                    // this path.
                    DialogResult flag = MessageBox.Show(grid.Rows[grid.SelectedCells[0].RowIndex].Cells[1].Value + " - Are you sure you want to maintain this 4473?", "Maintain 4473", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    if (flag == DialogResult.Yes)
                    {
                        // The duplicates table is queried before the status change is saved on the
                        // next lines.
                        DataTable dtRow = dataAccess.StateDuplicates("TransferID", id, 1, "", "", "", true);
                        currentRecord.Status = "Waiting";
                        dataAccess.SaveF4473(currentRecord);
                        gridBinder.ExportTable(id, dtRow, false);
                        // The alert text depends only on the override result; SaveF4473 and
                        // ExportTable have already run either way.
                        if (dataAccess.StateCanceledTransOverride(id))
                        {
                            // alertCount goes up before each alert, so successive alerts get
                            // numbers 1, 2, 3 and so on.
                            alertCount += 1;
                            new TelvoLio.Alert("Changed 4473 State to Waiting for " + id.ToString() + ".", alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                        }
                        else
                        {
                            alertCount += 1;
                            new TelvoLio.Alert("State of 4473 " + id.ToString() + " could not be changed.", alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                        }
                        RefreshStatuses();
                        return;
                    }
                }
                else if (MessageBox.Show(grid.Rows[grid.SelectedCells[0].RowIndex].Cells["Name"].Value + " - Are you sure you want to maintain this 4473?", "Maintain 4473", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Reached when the record's status is null or empty: nothing is saved here,
                    // and only the override call runs.
                    if (dataAccess.StateCanceledTransOverride(id))
                    {
                        alertCount += 1;
                        new TelvoLio.Alert(string.Format("4473 with ID: {0} was set to Waiting.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                    }
                    else
                    {
                        alertCount += 1;
                        new TelvoLio.Alert(string.Format("4473 with ID: {0} was not found.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                    }
                    RefreshStatuses();
                    return;
                }
            }
            else if (MessageBox.Show(grid.Rows[grid.SelectedCells[0].RowIndex].Cells["Name"].Value + " - Are you sure you want to maintain this 4473?", "Maintain 4473", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // With the feature disabled, no record is loaded; a Yes answer runs only the
                // override call.
                if (dataAccess.StateCanceledTransOverride(id))
                {
                    alertCount += 1;
                    new TelvoLio.Alert(string.Format("4473 with ID: {0} was set to Waiting.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                }
                else
                {
                    alertCount += 1;
                    new TelvoLio.Alert(string.Format("4473 with ID: {0} was not found.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
                }
                RefreshStatuses();
            }
        }

        /// <summary>
        /// Deletes without a confirmation prompt, passing 0, an empty string and the current user
        /// to StateHoldDelete.
        /// </summary>
        private void HandleDeleteClick(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(grid.Rows[grid.SelectedCells[0].RowIndex].Cells["Transfer ID"].Value);
            if (dataAccess.StateHoldDelete(id, 0, "", Core.CurrentUser()))
            {
                alertCount += 1;
                new TelvoLio.Alert(string.Format("Removed 4473 with ID: {0} from State Hold.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
            }
            else
            {
                alertCount += 1;
                new TelvoLio.Alert(string.Format("4473 with ID: {0} could not be removed from State Hold.", id), alertCount, 15, 0, eDesktopAlertColor.Yellow, eAlertPosition.BottomLeft).Show();
            }
            // Refreshes after both success and failure, so the grid reloads whatever the outcome
            // of the delete.
            RefreshStatuses();
        }
    }
}

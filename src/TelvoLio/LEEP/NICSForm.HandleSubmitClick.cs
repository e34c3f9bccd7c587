/*
 * Handles a submit click for the form record picked in the detail grid. It reads the record id
 * from the selected row, loads the record into currentForm and stops with an alert if ValidateNtn
 * fails. When IsDeniedTransferred is false, a confirmation only leads to one of two alerts and
 * nothing is saved. When it is true and the user confirms, the record's NICS fields are changed,
 * saved and printed, and an alert reports the outcome. Each alert first increments the shared
 * alertCount, which is then passed to the notification.
 */
using TelvoLio.Models;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// The grid whose first selected row supplies both the record id and the text shown in the
        /// confirmation prompts.
        /// </summary>
        private DataGridViewX detailGrid;

        private void HandleSubmitClick(object sender, System.EventArgs e)
        {
            // Indexes SelectedRows directly, so a row must be selected before this handler runs.
            int id = Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(30004)].Index].Cells[ResourceBlob.ReadInt32(30008)].Value);
            // Reloads the record from the data layer on every click, so later checks and edits
            // work on stored values rather than on the grid's copy.
            currentForm = f4473Repo.GetForm(dataAccess, id);
            // A failed check returns here, so nothing is saved and the grids are not refreshed.
            if (!ValidateNtn())
            {
                alertCount += ResourceBlob.ReadInt32(30012);
                new Notification(Strings.Input.NICSFillError + id.ToString() + Strings.Input.NICSPrompt, alertCount, ResourceBlob.ReadInt32(30016), ResourceBlob.ReadInt32(30020), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                return;
            }
            if (!IsDeniedTransferred())
            {
                // Button2 (Cancel) is the default button, so pressing Enter does not confirm.
                if ((MessageBox.Show(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(30032)].Index].Cells[ResourceBlob.ReadInt32(30036)].Value.ToString() + Strings.Input.NICSChanged, Strings.Input.NICSErrorTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2)) == DialogResult.OK)
                {
                    // Re-queries the stored transfer state and uses it only to choose which alert
                    // text appears.
                    if (f4473Repo.IsTransferred(dataAccess, id))
                    {
                        alertCount += ResourceBlob.ReadInt32(30056);
                        new Notification(Strings.Input.NICSAttempt + id.ToString() + Strings.Input.NICSNEEPChanged, alertCount, ResourceBlob.ReadInt32(30060), ResourceBlob.ReadInt32(30064),
                                eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCount += ResourceBlob.ReadInt32(30076);
                        new Notification(Strings.Input.NICSERROR4 + id.ToString() + Strings.Input.NICSERROR5, alertCount, ResourceBlob.ReadInt32(30080), ResourceBlob.ReadInt32(30084),
                                            eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if ((MessageBox.Show(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(30096)].Index].Cells[Strings.Input.NICSResultColumn].Value.ToString() + Strings.Input.NICSChanged, Strings.Input.NICSErrorTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2)) == DialogResult.OK)
            {
                DateTime nicsDate = currentForm.NICSDate;
                DateTime today = DateTime.Now;
                // nicsDate keeps its time of day but is compared with today at midnight, so a NICS
                // date of today at 10:00 already counts as later than today.
                if (nicsDate > today.Date && currentForm.NICSResult == 0)
                {
                    currentForm.NICSResult = ResourceBlob.ReadInt32(30116);
                }
                else
                {
                    // This path replaces the status and requires a proceed date from the dialog
                    // before anything is saved.
                    currentForm.NICSStatus = ResourceBlob.ReadInt32(30120);
                    using (var form = new ProceedDate(Strings.Input.ProceedDateTitle))
                    {
                        // Cancelling or closing the dialog stops the check before anything is
                        // saved or printed.
                        if (form.ShowDialog() == DialogResult.Cancel)
                        {
                            // Refreshes here because this return skips the refresh at the end of
                            // the method.
                            RefreshStatusGrids();
                            return;
                        }
                        currentForm.NICS20DayProceed = form.dateTimeInputProceed.Value;
                    }
                }
                // Saves the changed record before the form is printed.
                bool isTransferred = f4473Repo.Update(dataAccess, currentForm);
                PrintTransferForm();
                // Asks the data layer again after the save, so the alert reflects the stored
                // transfer state rather than the local flag.
                if (f4473Repo.IsTransferred(dataAccess, id))
                {
                    alertCount += ResourceBlob.ReadInt32(30124);
                    new Notification(Strings.Input.NICSAttempt + id.ToString() + Strings.Input.NICSNEEPChanged, alertCount, ResourceBlob.ReadInt32(30128), ResourceBlob.ReadInt32(30132),
                                eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(30144);
                    new Notification(Strings.Input.NICSERROR4 + id.ToString() + Strings.Input.NICSERROR5, alertCount, ResourceBlob.ReadInt32(30148), ResourceBlob.ReadInt32(30152),
                                            eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }
            // Runs after both confirmation branches, including when the user chose Cancel.
            RefreshStatusGrids();
        }
    }
}

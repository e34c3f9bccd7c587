/*
 * Clears the transaction status of the NICS record selected in the grid, or deletes that record,
 * and reports each outcome in a desktop popup before refreshing the status grids. Both handlers
 * read the record id from the first cell of the first selected row, so a row must be selected when
 * they run. The shared alertCount field goes up by one for each popup and is passed to it.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
#pragma warning disable 1591
namespace TelvoLio.LEEP
{
    public partial class NICSForm
    {
        /// <summary>
        /// With the NICS lock on, the record is reloaded first. If it already has a status, the
        /// user is told, and on Yes the status is cleared and saved, the transfer form is printed
        /// and the unlock alert shown. If it has no status, a Yes only shows the alert and saves
        /// nothing. With the lock off, a Yes clears and saves the status without printing.
        /// </summary>
        private void SaveRecord(object sender, EventArgs e)
        {
                int id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
                if (Global.NicsLockEnabled)
                {
                    currentForm = dataAccess.GetF4473(id);
                    if (!string.IsNullOrEmpty(currentForm.NICSTransactionStatus))
                    {
                        MessageBox.Show(string.Format("The NICS Record #{0} already has a transaction status.", id));
                        if (ConfirmClearStatus())
                        {
                            currentForm.NICSTransactionStatus = string.Empty;
                            dataAccess.SaveF4473(currentForm);
                            PrintTransferForm();

                            ShowUnlockAlert(id);
                        }
                    }
                    else if (ConfirmClearStatus())
                    {
                        ShowUnlockAlert(id);
                    }
                }
                else if (ConfirmClearStatus())
                {
                    currentForm = dataAccess.GetF4473(id);
                    currentForm.NICSTransactionStatus = string.Empty;
                    dataAccess.SaveF4473(currentForm);
                    ShowUnlockAlert(id);
                }
        }

        private bool ConfirmClearStatus()
        {
            // Only a Yes returns true, and No is the default button, so pressing Enter declines;
            // the second cell's value is joined directly in front of the question text.
            return MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[1].Value + "Are you sure you want to proceed clearing the status of the NICS Record #", "NICS", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        private void ShowUnlockAlert(int id)
        {
                        // The record counts as unlocked either way; only the wording depends on
                        // whether its lock hours have elapsed.
                        if (dataAccess.IsLockNicsHoursElapsed(id))
                        {
                            alertCount += 1;
                            new PopupNotification(
                            "The NICS Record #" + id.ToString() + " has been unlocked.",
                            alertCount, 700, 5000, eDesktopAlertColor.Red, eAlertPosition.TopRight).Show();
                        }
                        else
                        {
                            alertCount += 1;
                            new PopupNotification(
                            "The NICS Record #" + id.ToString() + " has been unlocked before its lock period elapsed.",
                            alertCount, 700, 5000, eDesktopAlertColor.Red, eAlertPosition.TopRight).Show();
                        }

                        RefreshStatusGrids();
        }


        private void DeleteRecord(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
            // The boolean result of DeleteNICS alone picks the green or red popup, and the grids
            // are refreshed in both cases.
            if (dataAccess.DeleteNICS(id, 0, "", DateTime.Now))
            {
                alertCount += 1;
                new PopupNotification("The NICS Record #" + id.ToString() + " has been deleted.",
                    alertCount, 700, 5000, eDesktopAlertColor.Green, eAlertPosition.TopRight).Show();
            }
            else
            {
                alertCount += 1;
                new PopupNotification("The NICS Record #" + id.ToString() + " could not be deleted.",
                    alertCount, 700, 5000, eDesktopAlertColor.Red, eAlertPosition.TopRight).Show();
            }
            RefreshStatusGrids();
        }
    }
}
#pragma warning restore 1591

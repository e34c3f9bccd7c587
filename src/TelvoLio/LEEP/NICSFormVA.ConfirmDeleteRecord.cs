/*
 * Deletes a transfer, or marks its NICS check, for the transfer selected in secondaryGrid. Both
 * handlers read the F4473ID of the first selected row, call dataAccess, show a desktop
 * notification numbered by the shared alertCode counter, and refresh the grids. When
 * Globals.ArchiveBeforeDelete() is true and the stored record already has a NICSStatusCode, the
 * delete path first sets the record's status to "Deleted", passes it to dataAccess.LoadF4473 and
 * calls GeneratePdf before deleting it. Every delete waits for a Yes answer to a warning box whose
 * default button is No.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using AuthorizeNet.Api.Controllers.Bases;
using AuthorizeNet;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Contracts.V1;
using System.Media;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
        /// <summary>
        /// Takes one of three routes: archive setting on with a NICS status, archive setting on
        /// without one, and archive setting off; the last two just confirm and delete.
        /// </summary>
        private void ConfirmDeleteRecord(object sender, EventArgs e)
        {
            // Needs at least one selected row, since indexing SelectedRows[0] on an empty
            // selection throws; Convert.ToInt32 also throws if the cell does not hold a number.
            int f4473ID = Convert.ToInt32(secondaryGrid.SelectedRows[0].Cells["F4473ID"].Value);

            if (Globals.ArchiveBeforeDelete())
            {
                // Loads the stored record into the shared currentRecord field so its NICS status
                // can be checked and, if the delete goes ahead, updated.
                currentRecord = dataAccess.GetF4473(f4473ID);
                // A blank or whitespace status code counts as no response yet and takes the plain
                // confirm path below.
                if (!string.IsNullOrWhiteSpace(currentRecord.NICSStatusCode))
                {
                    // This box only informs; its result is ignored and the real choice is asked
                    // next.
                    ModernMessageBox.Show(string.Concat("You have already received a response from FBI-NICS for this transfer. Transfer: ", f4473ID));
                    DialogResult result = ModernMessageBox.Show(string.Concat(secondaryGrid.SelectedRows[0].Cells["F4473ID"].Value.ToString(), " - Are you sure you want to delete this transfer?"), "Transfer Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    // Answering No leaves the record untouched and ends the method without a
                    // refresh.
                    if (result == DialogResult.Yes)
                    {
                        // The status change is written through LoadF4473, and GeneratePdf is
                        // called, before DeleteF4473, so both run while the record still exists.
                        currentRecord.Status = "Deleted";
                        dataAccess.LoadF4473(currentRecord);
                        GeneratePdf();
                        if (dataAccess.DeleteF4473(f4473ID))
                        {
                            // Incrementing first gives each notification a fresh number, for
                            // example 4 becomes 5.
                            alertCode = alertCode + 1;
                            new DesktopNotification(string.Concat("Transfer Deleted | Transfer: ", f4473ID.ToString(), " | Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                        }
                        else
                        {
                            alertCode = alertCode + 1;
                            new DesktopNotification(string.Concat("Delete Failed | Transfer: ", f4473ID.ToString(), " | Not Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                        }
                        // The grids refresh whether the delete succeeded or failed.
                        RefreshGrids();
                        return;
                    }
                }
                else if (ModernMessageBox.Show(string.Concat(secondaryGrid.SelectedRows[0].Cells["F4473ID"].Value.ToString(), " - Are you sure you want to delete this transfer?"), "Transfer Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (dataAccess.DeleteF4473(f4473ID))
                    {
                        alertCode = alertCode + 1;
                        new DesktopNotification(string.Concat("Transfer Deleted | Transfer: ", f4473ID.ToString(), " | Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                    }
                    else
                    {
                        alertCode = alertCode + 1;
                        new DesktopNotification(string.Concat("Delete Failed | Transfer: ", f4473ID.ToString(), " | Not Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                    }
                    RefreshGrids();
                    return;
                }
            }
            else if (ModernMessageBox.Show(string.Concat(secondaryGrid.SelectedRows[0].Cells["F4473ID"].Value.ToString(), " - Are you sure you want to delete this transfer?"), "Transfer Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Reached only when the archive setting is off and the user answered Yes.
                if (dataAccess.DeleteF4473(f4473ID))
                {
                    alertCode = alertCode + 1;
                    new DesktopNotification(string.Concat("Transfer Deleted | Transfer: ", f4473ID.ToString(), " | Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                }
                else
                {
                    alertCode = alertCode + 1;
                    new DesktopNotification(string.Concat("Delete Failed | Transfer: ", f4473ID.ToString(), " | Not Removed"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
                }
                RefreshGrids();
            }
        }

        /// <summary>
        /// Marks the selected transfer's NICS check by calling UpdateNICSStatus with 1, an empty
        /// string and the current local time, then reports whether the update returned true.
        /// </summary>
        private void SaveRecordClick(object sender, EventArgs e)
        {
            int f4473ID = Convert.ToInt32(secondaryGrid.SelectedRows[0].Cells["F4473ID"].Value);

            if (dataAccess.UpdateNICSStatus(f4473ID, 1, "", DateTime.Now))
            {
                alertCode = alertCode + 1;
                new DesktopNotification(string.Concat("NICS Checked | Transfer: ", f4473ID.ToString(), " | Saved"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
            }
            else
            {
                alertCode = alertCode + 1;
                new DesktopNotification(string.Concat("NICS Response Pending | Transfer: ", f4473ID.ToString(), " | Not Saved"), alertCode, 0, 0, eDesktopAlertColor.Blue, eAlertPosition.BottomCenter).Show();
            }
            // The grids refresh after either outcome so the row shows what was saved.
            RefreshGrids();
        }
    }
}

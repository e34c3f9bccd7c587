/*
 * Event handlers on a NICS form that change a selected record's NICS status through dataAccess,
 * show a desktop alert for each outcome and redraw both grids. The reset and proceed handlers read
 * the record id from the first cell of the selected row, stop with an alert when ValidateAndSave
 * returns false, and then call UpdateNICSStatus with status 0 or 1. After validation passes, the
 * proceed path may adjust the F4473 record's fields and saves it back with today's date. Closing
 * the form is blocked while the primary grid has no selected row.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
        private void OnFormLoad2(object sender, EventArgs e)
        {
            // The value is the record id held in the first cell of the selected row, not a row
            // position; with no selection, indexing SelectedRows[0] throws before any check runs.
            int selectedRowIndex = Convert.ToInt32(secondaryGrid.Rows[secondaryGrid.SelectedRows[0].Index].Cells[0].Value);

            if (ValidateAndSave() == false)
            {
                // Each alert adds its own amount to alertCode before passing it to the Alert
                // constructor, so the value keeps growing over the form's lifetime.
                alertCode += 22;
                new TelvoLio.Alert(string.Concat("TelvoLio: NICS Administrator Access Only. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.TopLeft).Show();
                return;
            }

            // Status 0 is written on reset, where the proceed handler writes 1, with the same text
            // and the current time.
            if (dataAccess.UpdateNICSStatus(selectedRowIndex, 0, "REQ \"OK\" TO PROCEED - RETURNED", DateTime.Now))
            {
                alertCode += 8;
                new TelvoLio.Alert(string.Concat("TelvoLio: NICS Reset Successful. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkGreen, eAlertPosition.TopLeft).Show();
            }
            else
            {
                alertCode += 17;
                new TelvoLio.Alert(string.Concat("TelvoLio: NICS Reset Failed. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.TopLeft).Show();
            }
            RefreshGrids();
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            if (primaryGrid.SelectedRows.Count == 0)
            {
                alertCode += 8;
                new TelvoLio.Alert("TelvoLio: Please select a row", alertCode, 5, 0, eDesktopAlertColor.DarkGreen, eAlertPosition.TopLeft).Show();
                // Cancelling keeps the form open until a primary row is chosen, and the timer is
                // stopped only when closing goes ahead.
                e.Cancel = true;
                return;
            }
            alertTimer.Stop();
        }

        private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Restarts the alert timer whenever a drop-down closes, the counterpart of the stop on
            // form close.
            alertTimer.Start();
        }

        private void OnProceedClicked(object sender, EventArgs e)
        {
            int selectedRowIndex = Convert.ToInt32(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells[0].Value);
            // Loaded before validation, so the final save writes this object unless a successful
            // status update reloads it below.
            currentRecord = dataAccess.GetF4473(selectedRowIndex);

            if (ValidateAndSave() == false)
            {
                alertCode += 22;
                new TelvoLio.Alert(string.Concat("TelvoLio: NICS Administrator Access Only. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.TopLeft).Show();
                return;
            }

            // If signatures are not captured, the status stays unchanged, but the record is still
            // stamped and saved below.
            if (CaptureSignatures())
            {
                if (dataAccess.UpdateNICSStatus(selectedRowIndex, 1, "REQ \"OK\" TO PROCEED - RETURNED", DateTime.Now))
                {
                    alertCode += 32;
                    new TelvoLio.Alert(string.Concat("TelvoLio: NICS Status Update Successful. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkGreen, eAlertPosition.TopLeft).Show();
                    currentRecord = dataAccess.GetF4473(selectedRowIndex);
                    // A record fetched on or before today with no exemption number gets the fixed
                    // number. Otherwise a type 1 record becomes type 2 and asks for a proceed
                    // date.
                    if (currentRecord.Form4473FetchedDate <= DateTime.Now.Date && currentRecord.Form4473ExemptionNumber == 0)
                    {
                        currentRecord.Form4473ExemptionNumber = 4511982;
                    }
                    else if (currentRecord.Form4473RecordType == 1)
                    {
                        currentRecord.Form4473RecordType = 2;
                        using (ProceedDate nicsProceedDateMDialog = new ProceedDate("NICS Proceed Date"))
                        {
                            DialogResult theDialogResult = nicsProceedDateMDialog.ShowDialog();
                            // Cancelling the dialog keeps the type change but leaves the
                            // identifier as it was.
                            if (theDialogResult == DialogResult.OK)
                                currentRecord.Form4473RecordIdentifier = nicsProceedDateMDialog.dateTimeInputProceed.Value;
                        }
                    }
                }
                else
                {
                    alertCode += 17;
                    new TelvoLio.Alert(string.Concat("TelvoLio: NICS Status Update Failed. Record ", selectedRowIndex.ToString(), "."), alertCode, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.TopLeft).Show();
                }
            }

            F4473 selectedForm = currentRecord;
            selectedForm.Form4473FetchedDate = DateTime.Now.Date;
            bool theResult = dataAccess.UpdateF4473(currentRecord);
            // Both grids are redrawn on every path that gets past validation.
            RefreshGrids();
        }
    }
}

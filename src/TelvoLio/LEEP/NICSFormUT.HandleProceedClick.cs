/*
 * Handles a proceed action for the selected grid row: it reads the row's id, loads that record
 * into currentRecord, runs RunNicsCheck, then asks the user to confirm the sale. With
 * UseProceedDate off, a Yes only deletes the record. With it on, a Yes sets NFF_DAYS, may ask for
 * a proceed date, saves the record, calls ExportPdf and then deletes it. Each outcome shows a
 * desktop alert after errorCount is incremented.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        private void HandleProceedClick(object sender, EventArgs e)
        {
            // A row must be selected, or SelectedRows[0] throws; the id taken here is used for the
            // load, every alert and the delete.
            int id = Convert.ToInt32(recordGrid.Rows[recordGrid.SelectedRows[0].Index].Cells["F4473Id"].Value);

            currentRecord = Mapper.Get<F4473>(dataAccess, id);

            // A failed check returns at once, before LoadStatusGrids, and leaves the record in
            // place.
            if (!RunNicsCheck())
            {
                errorCount += 1;
                new DesktopAlertMessage(string.Concat("Record ", id.ToString(), " - No response at this time.  Will retry again shortly...!"), errorCount, 3000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                return;
            }

            // In this branch the prompt shows the F4473Id cell, and Yes deletes without saving or
            // exporting; No changes nothing.
            if (!SystemSettings.UseProceedDate)
            {
                if (MessageBox.Show(string.Concat(recordGrid.Rows[recordGrid.SelectedRows[0].Index].Cells["F4473Id"].Value, "\r\nThe response on this firearm returned a proceed for an NFF - CJ.\r\n\r\n" +
                    "This is an NSTS response... Do you wish to proceed with the sale?"), "LEEP", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The bool from Delete picks the alert, and a failed delete shows the same
                    // text as a failed check.
                    if (Mapper.Delete<F4473>(dataAccess, id))
                    {
                        errorCount += 1;
                        new DesktopAlertMessage(string.Concat("Record ", id.ToString(), " was processed."), errorCount, 3000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        errorCount += 1;
                        new DesktopAlertMessage(string.Concat("Record ", id.ToString(), " - No response at this time.  Will retry again shortly...!"), errorCount, 3000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if (MessageBox.Show(string.Concat(recordGrid.Rows[recordGrid.SelectedRows[0].Index].Cells["SerialNumber"].Value, "\r\nThe response on this firearm returned a proceed for an NFF - CJ.\r\n\r\n" +
                "This is an NSTS response... Do you wish to proceed with the sale?"), "LEEP", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                var myleepDate = currentRecord.GUN_NSTS;
                var currentDate = DateTime.Now;

                // GUN_NSTS is compared with today at midnight: a date of yesterday with NFF_DAYS 0
                // skips the date dialog, while a date of today, or a nonzero NFF_DAYS, opens it.
                if (myleepDate < currentDate.Date && currentRecord.NFF_DAYS == 0)
                {
                    currentRecord.NFF_DAYS = 3;
                }
                else
                {
                    currentRecord.NFF_DAYS = 3;

                    using (ProceedDate proceedDate = new ProceedDate("Proceed Date"))
                    {
                        if (proceedDate.ShowDialog() == DialogResult.Cancel)
                        {
                            // Cancel returns before Update, so the NFF_DAYS change exists only on
                            // the in-memory record.
                            LoadStatusGrids();
                            return;
                        }
                        // Read the picker inside the using block, while the dialog is not yet
                        // disposed.
                        currentRecord.PROCEED_DATE = proceedDate.dateTimeInputProceed.Value;
                    }
                }

                // The record is saved before ExportPdf runs and before it is deleted, and the
                // result of Update is not checked.
                var updateF4473 = Mapper.Update<F4473>(dataAccess, currentRecord);
                ExportPdf();

                if (Mapper.Delete<F4473>(dataAccess, id))
                {
                    errorCount += 1;
                    new DesktopAlertMessage(string.Concat("Record ", id.ToString(), " was processed."), errorCount, 3000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    errorCount += 1;
                    new DesktopAlertMessage(string.Concat("Record ", id.ToString(), " - No response at this time.  Will retry again shortly...!"), errorCount, 3000, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
                }
            }

            // Reached after either branch, including when the user answers No.
            LoadStatusGrids();
        }
    }
}

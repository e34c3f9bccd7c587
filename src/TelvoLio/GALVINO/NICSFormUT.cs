/*
 * Drives a form with two grids: each handler takes an id from the selected row, runs RunNicsCheck,
 * saves through dataAccess and reports the outcome with a red desktop alert before reloading the
 * grids with LoadStatusGrids. HandleFormLoad works from dataGrid, while HandleRecordAction works
 * from recordGrid and also captures signatures, adjusts the record's status fields, may ask for a
 * proceed date and writes the record back. errorCount, currentRecord and alertTimer are shared
 * between handlers; alertTimer is started on closing and stopped when a drop-down closes.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormUT : OfficeForm
    {
        private void HandleFormLoad(object sender, EventArgs e)
        {
            // With no selected row, SelectedRows[0] throws; a null cell gives an id of zero, and a
            // non-numeric value makes Convert.ToInt32 throw.
            int id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);

            // A failed check shows its alert and returns before any save, so the grids are not
            // reloaded on this path.
            if (!RunNicsCheck())
            {
                errorCount += 11;
                new OutreachAlert("MISSING_ID UT-" + id.ToString(),
                    errorCount,
                    10,
                    0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
                return;
            }
            // Both results of the save raise a red alert: errorCount grows by 2 when it returns
            // true and by 13 when it returns false, and the grids reload either way.
            if (dataAccess.SaveParseF73rmSELRES(id, 1, "SELRes", DateTime.Now))
            {
                errorCount += 2;
                new OutreachAlert("TRANSFER_HALTED UT-" + id.ToString(),
                    errorCount,
                    10,
                    0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
            }
            else
            {
                errorCount += 13;
                new OutreachAlert("MISSING_NICS UT-" + id.ToString(),
                    errorCount,
                    10,
                    0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
            }
            LoadStatusGrids();
        }

        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            // The event is cancelled while recordGrid has no selection; otherwise it goes ahead
            // and alertTimer starts.
            if (recordGrid.SelectedRows.Count == 0)
            {
                errorCount += 0;
                new OutreachAlert("",
                    errorCount,
                    10,
                    0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
                e.Cancel = true;
                return;
            }
            alertTimer.Start();
        }

        private void HandleDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Stops alertTimer, which HandleFormClosing starts.
            alertTimer.Stop();
        }

        private void HandleRecordAction(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(recordGrid.Rows[recordGrid.SelectedRows[0].Index].Cells[0].Value);
            // The record is loaded before the check, so the update at the end still has a record
            // when signature capture fails.
            currentRecord = dataAccess.GetF4473F73rm(id);
            if (!RunNicsCheck())
            {
                errorCount += 11;
                new OutreachAlert("MISSING_ID MD-" + id.ToString(),
                    errorCount,
                    10,
                    0,
                    eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight).Show();
                return;
            }
            if (CaptureSignatures())
            {
                if (dataAccess.SaveParseF73rmSELRES(id, 1, "SELRes", DateTime.Now))
                {
                    errorCount += 2;
                    new OutreachAlert("TRANSFER_HALTED MD-" + id.ToString(),
                        errorCount,
                        10,
                        0,
                        eDesktopAlertColor.Red,
                        eAlertPosition.BottomRight).Show();
                    // The record is read again after the save, so status changes apply to the
                    // stored state and not to the instance read before saving.
                    currentRecord = dataAccess.GetF4473F73rm(id);
                    DateTime transferDate = currentRecord.DateOfTransfer;
                    // For example, a transfer dated yesterday with RecordStatus 0 moves to status
                    // 1 and skips the NICS branch; a NICSStatus of 2 becomes 3 only when this
                    // first test fails.
                    if (transferDate < DateTime.Now.Date && currentRecord.RecordStatus == 0)
                    {
                        currentRecord.RecordStatus = 1;
                    }
                    else if (currentRecord.NICSStatus == 2)
                    {
                        currentRecord.NICSStatus = 3;
                        using (var frm = new ProceedDate("Proceed Date"))
                        {
                            DialogResult ret = frm.ShowDialog();
                            // Cancelling the date dialog returns before the update, so the
                            // NICSStatus of 3 set on the in-memory record is not saved.
                            if (ret == DialogResult.Cancel)
                            {
                                LoadStatusGrids();
                                return;
                            }
                            currentRecord.ProceedDate = frm.dateTimeInputProceed.Value;
                        }
                    }
                }
                else
                {
                    errorCount += 13;
                    new OutreachAlert("MISSING_NICS MD-" + id.ToString(),
                        errorCount,
                        10,
                        0,
                        eDesktopAlertColor.Red,
                        eAlertPosition.BottomRight).Show();
                }
            }
            // Reached on every path that did not return above, including when signature capture
            // fails. CreateDate takes today's date with the time part zeroed, and then the record
            // is written back.
            DateTime now = DateTime.Now;
            currentRecord.CreateDate = now.Date;
            var good = dataAccess.UpdateF4473F73rm(currentRecord);
            LoadStatusGrids();
        }
    }
}

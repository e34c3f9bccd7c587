/*
 * Handles two button clicks on a grid of stored transaction records, each starting from the
 * transaction number in the selected row. Both load that record into the shared currentRecord
 * field, stop at RunNicsCheck if it fails, and report each outcome through DesktopAlert after
 * raising the shared errorCount. Saving writes the number through NICSCommons and, on success,
 * saves a changed TransferStatus. Deleting asks for confirmation and, when
 * NICSCommons.IsDateCheckRequired returns true, first updates, saves, rereads and exports the
 * record. Most paths end with LoadStatusGrids; a failed RunNicsCheck returns before it.
 */
using DevComponents.DotNetBar;
using TelvoLio.Models;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : DevComponents.DotNetBar.OfficeForm
    {
        #region UT Transaction Number Step
        /// <summary>
        /// Reads the selected row's number, loads its record and stops with an alert if
        /// RunNicsCheck fails; otherwise the result of NICSCommons.TransactionNumberWrite decides
        /// which alert shows and whether the record is saved again.
        /// </summary>
        private void HandleSaveClick(object sender, EventArgs e)
        {
            // The cell text must parse as an integer, or Convert.ToInt32 throws FormatException
            // and nothing below runs.
            int transactionNumber = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42172)].RowIndex].Cells[ResourceBlob.ReadInt32(42176)].Value.ToString());
            // The record is loaded into the shared field before the check, so currentRecord
            // already holds this transaction when RunNicsCheck runs.
            currentRecord = dataAccess.GetF4473(transactionNumber);
            if (!RunNicsCheck())
            {
                errorCount += ResourceBlob.ReadInt32(42180);
                DesktopAlert.ShowAlert(StringTable.Get(38834) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42184), ResourceBlob.ReadInt32(42188), (eDesktopAlertColor)ResourceBlob.ReadInt32(42192), (eAlertPosition)ResourceBlob.ReadInt32(42196));
                // Returning here skips LoadStatusGrids, so the grids keep their previous contents
                // after a failed check.
                return;
            }
            // The write gets the data access object, the number, a stored value, a table string
            // and the current local time.
            if (NICSCommons.TransactionNumberWrite(dataAccess, transactionNumber, ResourceBlob.ReadInt32(42200), StringTable.Get(38720), DateTime.Now))
            {
                errorCount += ResourceBlob.ReadInt32(42204);
                DesktopAlert.ShowAlert(StringTable.Get(38957) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42208), ResourceBlob.ReadInt32(42212), (eDesktopAlertColor)ResourceBlob.ReadInt32(42216), (eAlertPosition)ResourceBlob.ReadInt32(42220));
                // Only a successful write changes TransferStatus, and SaveF4473 persists that
                // change; a failed write leaves the stored record as it was.
                currentRecord.TransferStatus = ResourceBlob.ReadInt32(42224);
                dataAccess.SaveF4473(currentRecord);
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(42228);
                DesktopAlert.ShowAlert(StringTable.Get(39028) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42232), ResourceBlob.ReadInt32(42236), (eDesktopAlertColor)ResourceBlob.ReadInt32(42240), (eAlertPosition)ResourceBlob.ReadInt32(42244));
            }
            // Runs after either write outcome.
            LoadStatusGrids();
        }
        #endregion UT Transaction Number Step

        #region UT Delete Step
        /// <summary>
        /// Deletes the selected transaction after confirmation; when a date check is required, the
        /// record's response or proceed fields are first updated, saved and exported.
        /// </summary>
        private void HandleDeleteClick(object sender, EventArgs e)
        {
            int transactionNumber = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42248)].RowIndex].Cells[ResourceBlob.ReadInt32(42252)].Value.ToString());
            currentRecord = dataAccess.GetF4473(transactionNumber);
            if (!RunNicsCheck())
            {
                errorCount += ResourceBlob.ReadInt32(42256);
                DesktopAlert.ShowAlert(StringTable.Get(31430) + transactionNumber.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(42260), ResourceBlob.ReadInt32(42264), (eDesktopAlertColor)ResourceBlob.ReadInt32(42268), (eAlertPosition)ResourceBlob.ReadInt32(42272));
                return;
            }
            // When no date check is required, confirmation leads straight to DeleteF4473 with no
            // save or export.
            if (!NICSCommons.IsDateCheckRequired())
            {
                // The prompt is a cell from the selected row followed by a table string.
                string text = dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42276)].RowIndex].Cells[ResourceBlob.ReadInt32(42280)].Value.ToString() + StringTable.Get(31551);
                DialogResult result = MessageBox.Show(text, StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42284), (MessageBoxIcon)ResourceBlob.ReadInt32(42288), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42292));
                // The dialog result is compared as an integer, so the match depends on the numeric
                // values of the DialogResult enum.
                if ((int)result == ResourceBlob.ReadInt32(42296))
                {
                    // The boolean from DeleteF4473 picks between the two alerts.
                    if (dataAccess.DeleteF4473(transactionNumber))
                    {
                        errorCount += ResourceBlob.ReadInt32(42300);
                        DesktopAlert.ShowAlert(StringTable.Get(31768) + transactionNumber.ToString() + StringTable.Get(31809), errorCount, ResourceBlob.ReadInt32(42304), ResourceBlob.ReadInt32(42308), (eDesktopAlertColor)ResourceBlob.ReadInt32(42312), (eAlertPosition)ResourceBlob.ReadInt32(42316));
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(42320);
                        DesktopAlert.ShowAlert(StringTable.Get(31922) + transactionNumber.ToString() + StringTable.Get(32033), errorCount, ResourceBlob.ReadInt32(42324), ResourceBlob.ReadInt32(42328), (eDesktopAlertColor)ResourceBlob.ReadInt32(42332), (eAlertPosition)ResourceBlob.ReadInt32(42336));
                    }
                }
            }
            else
            {
                string text = dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42340)].RowIndex].Cells[ResourceBlob.ReadInt32(42344)].Value.ToString() + StringTable.Get(31551);
                DialogResult result = MessageBox.Show(text, StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42348), (MessageBoxIcon)ResourceBlob.ReadInt32(42352), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42356));
                if ((int)result == ResourceBlob.ReadInt32(42360))
                {
                    // Rereading the record replaces the copy loaded at the start, so the changes
                    // below start from the stored state.
                    currentRecord = dataAccess.GetF4473(Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(42364)].RowIndex].Cells[ResourceBlob.ReadInt32(42368)].Value.ToString()));
                    DateTime transactionDate = currentRecord.TransactionDate;
                    DateTime now = DateTime.Now;
                    // DateTime equality compares the full value, so this matches only when
                    // TransactionDate has no time part; a value at midnight today matches, one at
                    // 14:30 today does not.
                    if (transactionDate == now.Date && currentRecord.TransferStatus == 0)
                    {
                        // Only Response changes in this case; DateProceed and ProceedStatus keep
                        // their stored values.
                        currentRecord.Response = ResourceBlob.ReadInt32(42372);
                    }
                    else
                    {
                        DateTime proceedDate = default(DateTime);
                        using (ProceedDate proceedDateForm = new ProceedDate(StringTable.Get(14835)))
                        {
                            // Any result other than OK refreshes the grids and returns before any
                            // save, export or delete.
                            if (proceedDateForm.ShowDialog() != DialogResult.OK)
                            {
                                LoadStatusGrids();
                                return;
                            }
                            proceedDate = proceedDateForm.dateTimeInputProceed.Value;
                        }
                        // The dialog's value is read only when it was accepted; a cancelled or
                        // closed dialog leaves the record untouched.
                        if (currentRecord.TransactionDate == proceedDate.Date && currentRecord.ProceedStatus == 0)
                        {
                            // A proceed date equal to the transaction date with ProceedStatus zero
                            // sets only Response, as in the same-day branch above.
                            currentRecord.Response = ResourceBlob.ReadInt32(42376);
                        }
                        else
                        {
                            // Otherwise the picked value, including any time part, is stored
                            // together with new ProceedStatus and TransferStatus values.
                            currentRecord.DateProceed = proceedDate;
                            currentRecord.ProceedStatus = ResourceBlob.ReadInt32(42380);
                            currentRecord.TransferStatus = ResourceBlob.ReadInt32(42384);
                        }
                    }
                    // Saving and then rereading by number means currentRecord holds the stored
                    // version when ExportPdf runs, and the export happens before the delete.
                    dataAccess.SaveF4473(currentRecord);
                    currentRecord = dataAccess.GetF4473(transactionNumber);
                    ExportPdf();
                    // The delete comes after the save, so a failed delete still leaves the changes
                    // saved above in place.
                    if (dataAccess.DeleteF4473(transactionNumber))
                    {
                        errorCount += ResourceBlob.ReadInt32(42388);
                        DesktopAlert.ShowAlert(StringTable.Get(31768) + transactionNumber.ToString() + StringTable.Get(31809), errorCount, ResourceBlob.ReadInt32(42392), ResourceBlob.ReadInt32(42396), (eDesktopAlertColor)ResourceBlob.ReadInt32(42400), (eAlertPosition)ResourceBlob.ReadInt32(42404));
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(42408);
                        DesktopAlert.ShowAlert(StringTable.Get(31922) + transactionNumber.ToString() + StringTable.Get(32033), errorCount, ResourceBlob.ReadInt32(42412), ResourceBlob.ReadInt32(42416), (eDesktopAlertColor)ResourceBlob.ReadInt32(42420), (eAlertPosition)ResourceBlob.ReadInt32(42424));
                    }
                }
            }
            // Also reached after a declined confirmation, so the grids refresh even when nothing
            // was deleted.
            LoadStatusGrids();
        }
        #endregion UT Delete Step
    }
}

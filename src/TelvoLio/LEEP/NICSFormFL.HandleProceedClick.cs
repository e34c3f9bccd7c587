/*
 * Handles a proceed click for the record selected in dataGrid2. It loads that record through
 * dataAccess.F4473 and stops with a red alert if CanSubmitForm returns false. Depending on
 * noRowsInForm and a confirmation box, it either only reports whether a stamp exists for the id,
 * or it sets the record's status, may ask for a proceed date, saves, generates a PDF and then
 * reports. Each alert shown increments alertCounter.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : DevComponents.DotNetBar.OfficeForm
    {
        private void HandleProceedClick(object sender, EventArgs e)
        {
            // The id comes from the first cell of the first selected row, so at least one row must
            // be selected or SelectedRows[0] throws.
            int selectedId = Convert.ToInt32(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[0].Value);
            currentRecord = dataAccess.F4473(selectedId);
            // currentRecord is replaced before this check, so it holds the newly loaded record
            // even when the handler returns early without calling RefreshGrids.
            if (!CanSubmitForm())
            {
                alertCounter++;
                DesktopAlert.Show("No results yet for record " + selectedId + ", keep trying.", eDesktopAlertColor.Red, eAlertPosition.BottomLeft);
                return;
            }

            // On this branch a Yes answer does nothing further and falls through to RefreshGrids.
            // Only No reports the stamp check, and nothing is saved.
            if (!noRowsInForm())
            {
                if (MessageBox.Show(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells[0].Value.ToString() + "You have more than 100 forms pending in the grid.\r\nAre you sure you want to evaluate them all?", "Evaluating more than 100 records...",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    if (dataAccess.apdateStampExists(selectedId))
                    {
                        alertCounter++;
                        DesktopAlert.Show("Records Returned From LEEP for record " + selectedId + "!", eDesktopAlertColor.Red,
                            eAlertPosition.BottomLeft);
                    }
                    else
                    {
                        alertCounter++;
                        DesktopAlert.Show("No Records Returned From LEEP for record " + selectedId + ".", eDesktopAlertColor.Red,
                            eAlertPosition.BottomLeft);
                    }
                }
            }
            else if (MessageBox.Show(dataGrid2.Rows[dataGrid2.SelectedRows[0].Index].Cells["Column1"].Value.ToString() + "You have more than 100 forms pending in the grid.\r\nAre you sure you want to evaluate them all?", "Evaluating more than 100 records...", MessageBoxButtons.OKCancel,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                DateTime dateStamp = currentRecord.opCheckDateStamp;
                DateTime now = DateTime.Now;
                // now.Date is today at midnight, so any stamp later today takes the else branch. A
                // stamp of yesterday at 15:00 with status 0 gives status 1, while a stamp of today
                // at 09:00 gives status 2.
                if ((dateStamp <= now.Date) && currentRecord.status == 0)
                {
                    currentRecord.status = 1;
                }
                else
                {
                    // Status 2 is set before the dialog, so a cancel leaves this change in memory
                    // only.
                    currentRecord.status = 2;
                    var frm = new ProceedDate("Proceed Date");
                    try
                    {
                        var result = frm.ShowDialog();
                        // Cancelling the dialog leaves the record unsaved; otherwise the picker's
                        // value is stored.
                        if (result == DialogResult.Cancel)
                        {
                            RefreshGrids();
                            return;
                        }
                        currentRecord.opCheckDate = frm.dateTimeInputProceed.Value;
                    }
                    finally
                    {
                        if (frm != null)
                        {
                            frm.Dispose();
                        }
                    }
                }

                // The save and the PDF both happen before the stamp lookup, so the alert reflects
                // state after the update.
                bool resultover = dataAccess.updateF4473(currentRecord);
                GeneratePdf();
                if (dataAccess.apdateStampExists(selectedId))
                {
                    alertCounter++;
                    DesktopAlert.Show("Records Returned From LEEP for record " + selectedId + "!", eDesktopAlertColor.Red, eAlertPosition.BottomLeft);
                }
                else
                {
                    alertCounter++;
                    DesktopAlert.Show("No Records Returned From LEEP for record " + selectedId + ".", eDesktopAlertColor.Red, eAlertPosition.BottomLeft);
                }
            }
            RefreshGrids();
        }
    }
}

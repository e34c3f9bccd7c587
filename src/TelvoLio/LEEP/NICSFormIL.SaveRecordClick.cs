/*
 * Two click handlers act on the record selected in dataGridView. Each reads the import ID from the
 * first cell of the selected row, loads that record into the shared currentRecord field, and stops
 * with a red retry alert when RunNtnCheck returns false. The save handler asks LookUpNICS for a
 * result and, on success, clears the delayed flag and saves the record. The proceed-date handler
 * confirms with the user, then either calls BypassNICS directly or first updates the bypass
 * fields, saves, reloads and prints the record before calling it. Both refresh the grids, except
 * on their early returns.
 */
namespace TelvoLio.LEEP
{
    using System;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    using TelvoLio.Core;
    using TelvoLio.Models;


    /// <summary>
    /// NICS for existing records
    /// </summary>
    public partial class NICSFormIL : OfficeForm
    {
        #region Methods

        private void SaveRecordClick(object sender, EventArgs e)
        {
            // At least one row must be selected, or SelectedRows[0] throws; cell 0 holds the
            // import ID.
            int importID = Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[0].Value);
            // The later UpdateF4473 call writes back this same instance.
            currentRecord = dataAccess.GetF4473(importID);

            // This early return skips RefreshGrids, so the grid keeps its current state.
            if (!RunNtnCheck())
            {
                errorCount++;
                Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} retry in progress...", errorCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));

                return;
            }

            // Only a true result changes stored data; on false the record is left as loaded.
            if (dataAccess.LookUpNICS(importID, false, string.Empty, DateTime.Now))
            {
                errorCount++;
                Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} passed...yay!", errorCount, 2, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight));
                currentRecord.dd_IsDelayed = false;
                dataAccess.UpdateF4473(currentRecord);
            }
            else
            {
                errorCount++;
                Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} FAIL!  Resubmit check", errorCount, 2, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));
            }

            RefreshGrids();
        }

        private void ProceedDateClick(object sender, EventArgs e)
        {
            int importID = Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[0].Value);
            currentRecord = dataAccess.GetF4473(importID);

            if (!RunNtnCheck())
            {
                errorCount++;
                Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} retry in progress...", errorCount, 5, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));

                return;
            }

            // On this branch the bypass goes through BypassNICS alone, with no change to
            // currentRecord and no print.
            if (!Utility.PromptForProceedDate())
            {
                // Button2 is the default, so pressing Enter answers No and nothing is bypassed.
                if (MessageBoxEx.Show(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[1].Value + "  Do you want to bypass NICS checks?", "NICS Checks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (dataAccess.BypassNICS(importID))
                    {
                        errorCount++;
                        Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} passed...yay!", errorCount, 2, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight));
                    }
                    else
                    {
                        errorCount++;
                        Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} FAIL!  Resubmit check", errorCount, 2, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));
                    }
                }
            }
            else if (MessageBoxEx.Show(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[1].Value + "  Do you want to bypass NICS checks?", "NICS Checks", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // This reloads the record from the selected row, discarding any changes held in
                // memory.
                currentRecord = dataAccess.GetF4473(Convert.ToInt32(dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells[0].Value));

                // With a proceed date of yesterday and BypassReason 0, only BypassReason becomes
                // 1, and no date dialog appears.
                if (currentRecord.dd_ProceedDate < DateTime.Now.Date && currentRecord.BypassReason == 0)
                {
                    currentRecord.BypassReason = 1;
                }
                else
                {
                    DateTime nicsbypassedDate;

                    using (ProceedDate f = new ProceedDate("Proceed Date"))
                    {
                        // The chosen date is read only when the dialog is confirmed.
                        if (f.ShowDialog() != DialogResult.OK)
                        {
                            // Cancelling leaves before any save, print or grid refresh.
                            return;
                        }

                        nicsbypassedDate = f.dateTimeInputProceed.Value;
                    }

                    // With a stored proceed date of 3 March, a chosen date of 5 March and
                    // BypassReason 0, only BypassReason is set. Otherwise the chosen date becomes
                    // the bypass proceed date and the record is flagged as bypassed and not
                    // delayed.
                    if (currentRecord.dd_ProceedDate < nicsbypassedDate.Date && currentRecord.BypassReason == 0)
                    {
                        currentRecord.BypassReason = 1;
                    }
                    else
                    {
                        currentRecord.BypassProceedDate = nicsbypassedDate;
                        currentRecord.IsNICSBypassed = true;
                        currentRecord.dd_IsDelayed = false;
                    }
                }

                dataAccess.UpdateF4473(currentRecord);
                // Reloading after the save gives currentRecord the stored values before
                // PrintForm4473 runs.
                currentRecord = dataAccess.GetF4473(importID);
                PrintForm4473();

                // This runs after printing, and its result only chooses the alert shown.
                if (dataAccess.BypassNICS(importID))
                {
                    errorCount++;
                    Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} passed...yay!", errorCount, 2, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight));
                }
                else
                {
                    errorCount++;
                    Utility.ShowDisplayAlert(Utility.CreateDisplayAlert($"NICS checks for {importID} FAIL!  Resubmit check", errorCount, 2, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight));
                }
            }

            // Every path that does not return early ends here.
            RefreshGrids();
        }

        #endregion
    }
}

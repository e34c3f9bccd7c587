/*
 * Two grid-driven handlers act on the transfer selected in detailGrid. Each reads its
 * TransferNumber cell, reloads that F4473 record into the shared currentRecord field, acts on it,
 * and ends by calling LoadStatusList. ValidateRecordAndAlert validates and signs the record, asks
 * for confirmation and runs the NICS check; in one branch it first sets the transaction result and
 * proceed date, saves the record and exports the PDF. RefreshRecordDate counts business days
 * forward from the purchase date to decide whether a local-only sale may go ahead, then stamps
 * today as the purchase date and saves. Before every alert errorCount is raised, and the alert
 * title uses it as a sequence number.
 */
using System;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;


namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : OfficeForm
    {
        /// <summary>
        /// If ValidateAndSign fails, this stops with a red alert and skips the list refresh. The
        /// confirm prompts default to No, and answering No goes straight to the final
        /// LoadStatusList.
        /// </summary>
        private void ValidateRecordAndAlert(Object source, EventArgs e)
        {
            // The cell value is parsed through its string form, so an empty cell or a missing
            // current cell throws here before anything is loaded.
            var purchaserTransferNum = Convert.ToInt32(detailGrid.CurrentCell.OwningRow.Cells["TransferNumber"].Value.ToString());
            currentRecord = F44Utilities.getF4473(dataAccess, purchaserTransferNum);


            if (!ValidateAndSign())
            {
                errorCount++;
                DesktopAlert.Show("Transfer not ready for a NICS check: " + purchaserTransferNum + ".", errorCount + ": NICS Status", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Red, eAlertPosition.TopRight);
                return;
            }
            if (!F44Utilities.isNJFFLSale())
            {
                if (MessageBox.Show(string.Format("{0}{1}", Strings.NICS_ASKCONTINUE, purchaserTransferNum), Strings.NICS_ASKCONTINUE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (NationalInstantCriminalBackgroundCheckSystem.NICS(dataAccess, purchaserTransferNum))
                    {
                        errorCount++;
                        DesktopAlert.Show("NICS Status: Transfer " + purchaserTransferNum + " may proceed.", errorCount + ": " + "NICS Status", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Lime, eAlertPosition.TopRight);
                    }
                    else
                    {
                        errorCount++;
                        DesktopAlert.Show("NICS Status: Transfer " + purchaserTransferNum + " was not approved.", errorCount + ": " + "NICS Status", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Red, eAlertPosition.TopRight);
                    }
                }
            }
            else if (MessageBox.Show(string.Format("{0}{1}", Strings.NICS_ASKCONTINUE, purchaserTransferNum), Strings.NICS_ASKCONTINUE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A record is marked SALE PROCEED only when it was purchased today and has no
                // returns. Any other case is marked DENIED and needs a proceed date from the user.
                if ((currentRecord.purchaseDate == DateTime.Now.Date) && (currentRecord.NumberOfReturns == 0))
                {
                    currentRecord.NICSTransaction = "SALE PROCEED";
                }
                else
                {
                    currentRecord.NICSTransaction = "DENIED";
                    // The dialog is created with "9:30am" and disposed by the using block. Its
                    // chosen date is copied to proceedDate only after OK.
                    using (ProceedDate proceedDate = new ProceedDate("9:30am"))
                    {
                        DialogResult resultProceedDialog = proceedDate.ShowDialog();
                        // A dialog that is not confirmed stops the step before anything is saved
                        // or exported.
                        if (resultProceedDialog != DialogResult.OK)
                        {
                            LoadStatusList();
                            return;
                        }
                        currentRecord.proceedDate = proceedDate.dateTimeInputProceed.Value;
                    }
                }
                // Saving comes before the export and the NICS call, so the DENIED or SALE PROCEED
                // value and any proceed date are stored first.
                bool success = F44Utilities.savePurchaserF4473(dataAccess, currentRecord);
                ExportForm4473Pdf();
                if (NationalInstantCriminalBackgroundCheckSystem.NICS(dataAccess, purchaserTransferNum))
                {
                    errorCount++;
                    DesktopAlert.Show("NICS Status: Transfer " + purchaserTransferNum + " may proceed.", errorCount + ": " + "NICS Status", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Lime, eAlertPosition.TopRight);
                }
                else
                {
                    errorCount++;
                    DesktopAlert.Show("NICS Status: Transfer " + purchaserTransferNum + " was not approved.", errorCount + ": " + "NICS Status", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Red, eAlertPosition.TopRight);
                }
            }

            LoadStatusList();
        }
        private void RefreshRecordDate(Object source, EventArgs e)
        {
            int purchaserTransferNum = Convert.ToInt32(detailGrid.CurrentCell.OwningRow.Cells["TransferNumber"].Value.ToString());
            currentRecord = F44Utilities.getF4473(dataAccess, purchaserTransferNum);
            DataTable fireamsTable = BuildWeeklyScheduleTable();
            // The walk starts from the stored purchase date with its time of day, and that time
            // carries through to the comparison with DateTime.Now below.
            DateTime previousDate = currentRecord.purchaseDate;
            // Eleven passes each move one day forward. The first ten skip Saturday and Sunday and
            // step past a date found in the weekly schedule table; the last adds a plain day. With
            // no matching rows, a Monday purchase ends on the Tuesday fifteen days later: ten
            // business days reach the second Monday after, and the final pass adds one.
            for (int i = 10; i >= 0; i--)
            {
                previousDate = previousDate.AddDays(1);
                if (i != 0)
                {
                    if (previousDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        previousDate = previousDate.AddDays(2);
                    }
                    if (previousDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        previousDate = previousDate.AddDays(1);
                    }
                    // A match moves one day further and skips a weekend again, but the new day is
                    // not checked against the table a second time.
                    if (fireamsTable.Select(string.Format("purchaseDate = '{0}'", previousDate.ToString())).Length > 0)
                    {
                        previousDate = previousDate.AddDays(1);
                        if (previousDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            previousDate = previousDate.AddDays(2);
                        }
                        if (previousDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            previousDate = previousDate.AddDays(1);
                        }
                    }
                }
            }

            // A future date only reports when the sale may proceed. Nothing is signed or saved,
            // and the purchase date stays unchanged.
            if (previousDate > DateTime.Now)
            {
                errorCount++;
                DesktopAlert.Show(string.Format("Sale Can NOT Proceed until {0}.", previousDate.ToString()), errorCount + ": NICS Status: LOCAL ONLY", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Lime, eAlertPosition.TopRight);
            }
            else
            {
                // The purchase date is reset to today and saved below whether or not the
                // signatures were captured or the status was stored.
                if (CaptureSignatures())
                {
                    // This stores status 1 with LOCAL ONLY and the current time. Only on success
                    // are NICSTransaction and the last-checked date set on the record before the
                    // save below.
                    if (F44Utilities.saveNICSStatus(dataAccess, purchaserTransferNum, 1, "LOCAL ONLY", DateTime.Now))
                    {
                        errorCount++;
                        DesktopAlert.Show("Sale May Proceed at this Time. Transfer " + purchaserTransferNum + ".", errorCount + ": " + "NICS Status: LOCAL ONLY", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Lime, eAlertPosition.TopRight);
                        currentRecord.NICSTransaction = "SALE PROCEED";
                        currentRecord.DTNICSLastCheckedDate = DateTime.Now;
                    }
                    else
                    {
                        errorCount++;
                        DesktopAlert.Show("Sale status was not recorded. Transfer " + purchaserTransferNum + ".", errorCount + ": " + "NICS Status: LOCAL ONLY", "", Properties.Resources.mainicon, 3, eDesktopAlertColor.Red, eAlertPosition.TopRight);
                    }
                }

                currentRecord.purchaseDate = DateTime.Now.Date;
                bool success = F44Utilities.savePurchaserF4473(dataAccess, currentRecord);
            }
            LoadStatusList();
        }
    }
}

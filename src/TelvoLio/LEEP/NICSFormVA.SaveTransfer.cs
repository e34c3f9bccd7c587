/*
 * Handles two grid actions on the selected transfer form: marking its background check as done,
 * and cancelling the check when the waiting period has not yet passed. Both read the transfer
 * number from the grid's selected row, reload that form into the shared currentRecord field, write
 * changes through dataAccess, report the outcome with a desktop alert and end by calling
 * RefreshGrids. Marking a check first calls ValidateAndSave and stops if it fails. When
 * Settings.ProceedVirginiaCheck is on, marking a check also updates the stored form and calls
 * GeneratePdf before setting the instant check flag.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Models;
using TelvoLio.Core;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
        /// <summary>
        /// Marks the selected form as checked after a Yes/No confirmation; answering No skips every
        /// update but still refreshes the grids.
        /// </summary>
        private void SaveTransfer(object sender, EventArgs e)
        {
            // Takes the transfer number from the first cell of the first selected row, so a row
            // must be selected or the indexer throws.
            var toCheckTransferNumber = Convert.ToInt32(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells[0].Value);
            // Reloads the stored form into the shared currentRecord field, which ValidateAndSave,
            // GeneratePdf and the update below then work on.
            currentRecord = dataAccess.GetFormByTransferNumber(toCheckTransferNumber);
            if (!ValidateAndSave())
            {
                // alertCode is raised before every alert, so each alert is given a different value
                // from the one before it.
                alertCode += 2000;
                new TelvoLio.Alert("Cannot run the check while the form is still being verified: #" + toCheckTransferNumber.ToString() + ".", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                return;
            }
            // With the setting off, only the instant check flag is written; the form record and
            // its PDF are left untouched.
            if (!Settings.ProceedVirginiaCheck)
            {
                if (MessageBox.Show(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells[0].Value.ToString() + " - Are you sure you want to mark this application as checked?", "Verify Check",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (dataAccess.UpdateInstantCheck1(toCheckTransferNumber))
                    {
                        alertCode += 2000;
                        new TelvoLio.Alert("Instant Check value to form " + toCheckTransferNumber.ToString() + " is 'Yes' now.", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCode += 2000;
                        new TelvoLio.Alert("Something wrong happened when trying to update the Instant Check flag of " + toCheckTransferNumber.ToString() + ".", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if (MessageBox.Show(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells[0].Value.ToString() + " - Are you sure you want to mark this application as checked?", "Verify Check",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only a form that arrived today, comparing dates without time, and has status 0
                // gets the instant check; any other case is recorded as proceed approval and needs
                // a date.
                if (currentRecord.ArrivalDate == DateTime.Now.Date && currentRecord.TransferStatus == 0)
                {
                    currentRecord.InstantCheck = 1;
                }
                else
                {
                    currentRecord.ProceedApproval = 1;
                    // The dialog's picked date becomes ProceedApprovalDate, and the finally block
                    // disposes the dialog on every path, including the early return.
                    ProceedDate proceed = new ProceedDate("Proceed Approval Date");
                    try
                    {
                        // A dialog that is not confirmed stops the step before anything is saved.
                        var result = proceed.ShowDialog();
                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            RefreshGrids();
                            return;
                        }
                        currentRecord.ProceedApprovalDate = proceed.dateTimeInputProceed.Value;
                    }
                    finally
                    {
                        proceed.Dispose();
                    }
                }

                // The record is saved before GeneratePdf runs, and the instant check flag is set
                // last; its result alone chooses which alert is shown.
                bool changes = dataAccess.UpdateF4473(currentRecord);
                GeneratePdf();
                if (dataAccess.UpdateInstantCheck1(toCheckTransferNumber))
                {
                    alertCode += 2000;
                    new TelvoLio.Alert("Instant Check value to form " + toCheckTransferNumber.ToString() + " is 'Yes' now.", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCode += 2000;
                    new TelvoLio.Alert("Something wrong happened when trying to update the Instant Check flag of " + toCheckTransferNumber.ToString() + ".", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
            }

            RefreshGrids();
        }

        /// <summary>
        /// Cancels the check on the selected form, but only while the computed check date has not
        /// yet passed and CaptureSignatures returns true.
        /// </summary>
        private void RecalculateDueDates(object sender, EventArgs e)
        {
            var toCheckTransferNumber = Convert.ToInt32(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells[0].Value);
            currentRecord = dataAccess.GetFormByTransferNumber(toCheckTransferNumber);
            // The table from BuildScheduleTable lists the dates that count as taken; a step that
            // lands on one of them is moved on.
            DataTable forms = BuildScheduleTable();
            var nextDay = currentRecord.ArrivalDate;
            // Eleven steps of one day each; the first ten skip weekends and taken dates, the last
            // does not. With nothing taken, a Monday arrival goes Tue, Wed, Thu, Fri, Mon, Tue,
            // Wed, Thu, Fri, Mon, then Tue, fifteen days later.
            for (int i = 10; i >= 0; i--)
            {
                nextDay = nextDay.AddDays(1);
                if (i != 0)
                {
                    // A Saturday is moved to Sunday, and the Sunday test then moves it on to
                    // Monday.
                    if (nextDay.DayOfWeek == DayOfWeek.Saturday)
                        nextDay = nextDay.AddDays(1);
                    if (nextDay.DayOfWeek == DayOfWeek.Sunday)
                        nextDay = nextDay.AddDays(1);
                    // The row filter matches on the short date text of nextDay. A match moves the
                    // date one more day, skipping the weekend again, but that new day is not
                    // checked against the table.
                    if (forms.Select($"ArrivalDate = '{nextDay.ToShortDateString()}'").Length > 0)
                    {
                        nextDay = nextDay.AddDays(1);
                        if (nextDay.DayOfWeek == DayOfWeek.Saturday)
                            nextDay = nextDay.AddDays(1);
                        if (nextDay.DayOfWeek == DayOfWeek.Sunday)
                            nextDay = nextDay.AddDays(1);
                    }
                }
            }
            // nextDay is compared with the current time, so when it carries no time of day, the
            // computed date itself already counts as passed.
            if (nextDay < DateTime.Now)
            {
                alertCode += 2000;
                new TelvoLio.Alert($"Form has already been over 10 days since check date ({nextDay.ToShortDateString()}) so go ahead and use the check button.", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
            }
            else if (CaptureSignatures())
            {
                // The local record is set to status 2 and saved again only when the status update
                // succeeds.
                if (dataAccess.UpdateNICSStatus(toCheckTransferNumber, 2, "Cancelled", DateTime.Now))
                {
                    alertCode += 2000;
                    new TelvoLio.Alert("Check cancelled for form " + toCheckTransferNumber.ToString() + ".", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    currentRecord.CheckStatus = 2;
                    currentRecord.CheckDate = DateTime.Now;
                    bool changes = dataAccess.UpdateF4473(currentRecord);
                }
                else
                {
                    alertCode += 2000;
                    new TelvoLio.Alert("Unable to cancel the check for form " + toCheckTransferNumber.ToString() + ".", alertCode, 0, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
            }
            // Runs on every path, whether cancelled, refused or too late.
            RefreshGrids();
        }
    }
}

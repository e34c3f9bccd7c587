/*
 * Two grid event handlers on the same form. Each one reads the record id from the selected grid
 * row, loads that record into the shared currentRecord, and shows a desktop alert for each
 * outcome, incrementing errorCount before every alert. ProcessSubmit confirms with the user, may
 * ask for a proceed date, and then saves the record and exports a PDF. ScanDueDates works out a
 * date from ExpectedCompletionDate and only proceeds, captures signatures and saves once that date
 * has passed.
 */
using DevComponents.DotNetBar;
using TelvoLio.Models;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormUT : OfficeForm
    {
        private void ProcessSubmit(object sender, EventArgs e)
        {
            // At least one cell must be selected. The id comes from the first cell of the row that
            // holds the first selected cell.
            int recordId = Convert.ToInt32(this.recordGrid.Rows[this.recordGrid.SelectedCells[0].RowIndex].Cells[0].Value);
            this.currentRecord = this.dataAccess.F4473FindById(recordId);
            // This early return leaves UpdateRowCounts uncalled, unlike the other exits.
            if (!this.RunNicsCheck())
            {
                errorCount++;
                new TelvoLioAlert("No work needed on Form " + recordId.ToString() + ".", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkBlue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                return;
            }

            if (!CheckTransferApprovalDate())
            {
                // Button2 makes No the default. On Yes this branch only reports the data-access
                // answer, and the record is neither changed nor saved.
                if (MessageBox.Show(Convert.ToString(this.recordGrid.Rows[this.recordGrid.SelectedCells[0].RowIndex].Cells[2].Value) + " : Do you want to update, all with the same customer?", "AZ/AL Transfer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (this.dataAccess.F4473RequiresTransferApproval(recordId))
                    {
                        errorCount++;
                        new TelvoLioAlert("Form " + recordId.ToString() + " : requires Transfer Approval Date", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        errorCount++;
                        new TelvoLioAlert("Form " + recordId.ToString() + " : does NOT require Transfer Approval Date", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkGreen, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if (MessageBox.Show(Convert.ToString(this.recordGrid.Rows[this.recordGrid.SelectedCells[0].RowIndex].Cells[2].Value) + " : Do you want to update, all with the same customer?", "AZ/AL Transfer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DateTime dateTime = this.currentRecord.ExpectedCompletionDate;
                DateTime today = DateTime.Now;

                // Take a record due tomorrow with the flag unset: it only gets
                // TransferDateApprovalRequired set. A past date, or a flag already set, leads to
                // the proceed-date dialog instead.
                if (dateTime >= today.Date && this.currentRecord.TransferDateApprovalRequired == false)
                {
                    this.currentRecord.TransferDateApprovalRequired = true;
                }
                else
                {
                    this.currentRecord.NextApprovalDateRequired = true;

                    ProceedDate proceedDate = new ProceedDate("Proceed Date");

                    try
                    {
                        // Cancel refreshes the counts and leaves before anything is saved. The
                        // finally block still disposes the dialog on that return.
                        var dialogResult = proceedDate.ShowDialog();
                        if (dialogResult == DialogResult.Cancel)
                        {
                            this.UpdateRowCounts();
                            return;
                        }
                        // The picker value is read after the dialog closes, unless it was cancelled.
                        this.currentRecord.NextApprovalDateTimeEst = proceedDate.dateTimeInputProceed.Value;
                    }
                    finally
                    {
                        if (proceedDate != null)
                        {
                            proceedDate.Dispose();
                        }
                    }
                }

                // Both the flag branch and the dialog branch reach this point, so the record is
                // saved before the PDF is exported.
                this.dataAccess.F4473Update(this.currentRecord);
                this.ExportPdf();

                // The approval requirement is queried again after the save, so the alert reflects
                // the stored state.
                if (this.dataAccess.F4473RequiresTransferApproval(recordId))
                {
                    errorCount++;
                    new TelvoLioAlert("Form " + recordId.ToString() + " : requires Transfer Approval Date", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
                else
                {
                    errorCount++;
                    new TelvoLioAlert("Form " + recordId.ToString() + " : does NOT require Transfer Approval Date", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkGreen, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
            }
            this.UpdateRowCounts();
        }

        private void ScanDueDates(object sender, EventArgs e)
        {
            int recordId = Convert.ToInt32(this.recordGrid.Rows[this.recordGrid.SelectedCells[0].RowIndex].Cells[0].Value);
            this.currentRecord = this.dataAccess.F4473FindById(recordId);
            DataTable calendar = this.BuildCalendarTable();
            DateTime dueDate = this.currentRecord.ExpectedCompletionDate;

            // The loop runs four steps of one day each. Only the first three skip weekends and
            // calendar matches. For example, Thursday gives Friday, then Saturday moved to Monday,
            // then Tuesday, and the last step lands on Wednesday.
            for (int day = 3; day >= 0; day -= 1)
            {
                dueDate = dueDate.AddDays(1);
                if (day != 0)
                {
                    if (dueDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        dueDate = dueDate.AddDays(2);
                    }
                    if (dueDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        dueDate = dueDate.AddDays(1);
                    }
                    // A matching calendar row moves the date on one day and past a weekend. That
                    // new day is not checked against the table again.
                    if (calendar.Select(string.Format("Date = '{0}'", dueDate.ToShortDateString())).Length != 0)
                    {
                        dueDate = dueDate.AddDays(1);
                        if (dueDate.DayOfWeek == DayOfWeek.Saturday)
                        {
                            dueDate = dueDate.AddDays(2);
                        }
                        if (dueDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            dueDate = dueDate.AddDays(1);
                        }
                    }
                }
            }

            // dueDate keeps the time of day from ExpectedCompletionDate, so it is compared against
            // the current moment, not just the date.
            if (dueDate > DateTime.Now)
            {
                errorCount++;
                new TelvoLioAlert(string.Format("Cannot proceed before {0}", dueDate.ToShortDateString()), errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
            }
            else
            {
                // NICSStatus and ProceedDate are set only when the status row is inserted. A
                // failed insert or no signatures still falls through to the save below.
                if (this.CaptureSignatures())
                {
                    if (this.dataAccess.NICSStatusInsert(recordId, 1, "Proceed", DateTime.Now))
                    {
                        errorCount++;
                        new TelvoLioAlert("Proceed date recorded for Form " + recordId.ToString() + ".", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkGreen, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                        this.currentRecord.NICSStatus = 1;
                        this.currentRecord.ProceedDate = DateTime.Now;
                    }
                    else
                    {
                        errorCount++;
                        new TelvoLioAlert("Proceed date could not be recorded for Form " + recordId.ToString() + ".", errorCount, 5, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    }
                }

                // The record is saved with today's date whether or not signatures were captured.
                this.currentRecord.LastCheckedDate = DateTime.Now.Date;
                this.dataAccess.F4473Update(this.currentRecord);
            }
            this.UpdateRowCounts();
        }
    }
}

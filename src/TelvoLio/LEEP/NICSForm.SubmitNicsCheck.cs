/*
 * Handles double-clicks on detail grid rows, either to start a background check or to record a
 * review for the selected form. Both handlers read the record id from the first cell of the
 * selected row and load that form into the shared currentForm field through dataAccess. Submission
 * validates the form, checks for files through FileTransfer, asks the user to confirm, then saves,
 * prints and creates the request file. Review waits until a computed deferment date has passed,
 * then logs the review and saves. Apart from their early returns, both handlers end by calling
 * RefreshStatusGrids.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        /// <summary>
        /// Double-click a row - Start a background check
        /// </summary>
        private void SubmitNicsCheck(object sender, EventArgs e)
        {
            // A row must be selected, because SelectedRows[0] is read directly. Cell 0 holds the
            // record id, and cell 1 holds the label shown in the dialogs below.
            var id = Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[0].Value);
            // Replaces the shared currentForm, which the steps below change and save.
            currentForm = dataAccess.GetF4473(id);

            // When this check fails, only a "not submitted" alert is shown, and the method returns before
            // the status grids are refreshed.
            if (!ValidateNtn())
            {
                alertCount += 1;
                new AlertNotification("NICS request #" + id + " not submitted: the NICS transaction number is not valid.", alertCount, 1500, 0,
                    DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red,
                    DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();

                return;
            }

            // When OpenFF returns false and the user answers Yes, the request file is created
            // without saving or printing the form. Answering No goes straight to the refresh.
            if (!FileTransfer.OpenFF())
            {
                if (MessageBox.Show(Convert.ToString(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[1].Value) + " - "
                                                                  + "FFL Files not detected." + Environment.NewLine + Environment.NewLine
                                                                  + "Continue anyway to troubleshoot?" + Environment.NewLine + Environment.NewLine
                                                                  + "Otherwise choose 'No' and click the 'Copy F4473' button later.", "TOOLS FFL",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // A true result is reported as started. A false result is reported as queued,
                    // not as an error.
                    if (dataAccess.LeepFileCreate(id))
                    {
                        alertCount += 1;
                        new AlertNotification("NICS request #" + id + " started", alertCount, 1500, 0,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                    }
                    else
                    {
                        alertCount += 1;
                        new AlertNotification("NICS request #" + id + " queued for submission...", alertCount, 1500, 0,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                    }
                }
            }
            else if (MessageBox.Show(Convert.ToString(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[1].Value) + " - "
                                                              + "FFL Files detected." + Environment.NewLine + Environment.NewLine
                                                              + "Start the NICS background check now?", "TOOLS FFL",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // If form date is today, we're good
                if (DateTime.Compare(currentForm.HandgunDealDate, DateTime.Now.Date) == 0 &&
                    currentForm.DelayReason == 0)
                {
                    // DateTime.Compare returns 0 only for an exact match with today's midnight. A
                    // deal date of today at 00:00 with DelayReason 0 takes this branch. Today at
                    // 14:30, or any other day, takes the delay branch.
                    currentForm.F4473_PurchasedCurrent = 0;
                }
                else
                {
                    // Every other case is marked as delayed and needs a proceed date from the
                    // user.
                    currentForm.DelayReason = 1;

                    var pd = new ProceedDate("Proceed Date");
                    try
                    {
                        // Cancelling refreshes and returns, so the delay flag set above stays only
                        // in memory and nothing is saved, printed or filed.
                        if (pd.ShowDialog() == DialogResult.Cancel)
                        {
                            RefreshStatusGrids();
                            return;
                        }
                        // The proceed date is read only when the dialog is not cancelled.
                        currentForm.ProceedDate = pd.dateTimeInputProceed.Value;
                    }
                    finally
                    {
                        // Runs on both the cancel return and the normal path, so the dialog is
                        // released either way.
                        if (pd != null) pd.Dispose();
                    }
                }

                // Saving, printing and file creation happen only after a confirmed Yes and, on the
                // delay path, a chosen proceed date.
                dataAccess.SaveF4473(currentForm);
                PrintTransferForm();

                if (dataAccess.LeepFileCreate(id))
                {
                    alertCount += 1;
                    new AlertNotification("NICS request #" + id + " started", alertCount, 1500, 0,
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                        DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                }
                else
                {
                    alertCount += 1;
                    new AlertNotification("NICS request #" + id + " queued for submission...", alertCount, 1500, 0,
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                        DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                }
            }

            // Reached on every path except the two early returns. The cancelled-dialog return runs
            // its own refresh first.
            RefreshStatusGrids();
        }

        /// <summary>
        /// Double-click on grid row - Review a deferred check once its waiting date has passed
        /// </summary>
        private void ReviewDateCheck(object sender, EventArgs e)
        {
            var id = Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[0].Value);
            currentForm = dataAccess.GetF4473(id);

            // The deferment date is derived from the initial check date with an argument of 3. The
            // form can be reviewed only once that date is no later than now.
            var dt = F4473DelayDateGet(currentForm.InitialCheckDate, 3);
            if (dt > DateTime.Now)
            {
                alertCount += 1;
                // In the waiting case only this alert with the date is shown, and nothing is
                // saved.
                new AlertNotification(string.Format("Deferment is {0}.  Please wait to query the NICS Call Center", dt.ToString()), alertCount, 1500, 0,
                    DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                    DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
            }
            else
            {
                // When signature capture returns false, no log entry is written, but the review
                // date below is still set and saved.
                if (CaptureSignatures())
                {
                    if (dataAccess.TransactionLogAdd(id, 1, "Review", DateTime.Now))
                    {
                        alertCount += 1;
                        new AlertNotification("Review recorded for request #" + id + ".", alertCount, 1500, 0,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                        // ReviewStatus is set only after the log entry succeeds.
                        currentForm.ReviewStatus = 1;
                    }
                    else
                    {
                        alertCount += 1;
                        new AlertNotification("Review could not be recorded for request #" + id + ".", alertCount, 1500, 0,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                    }
                }

                // Stored as today's date without a time, then persisted along with any
                // ReviewStatus change.
                currentForm.ReviewDate = DateTime.Now.Date;
                dataAccess.SaveF4473(currentForm);
            }

            RefreshStatusGrids();
        }
    }
}

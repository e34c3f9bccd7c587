/*
 * Handlers on the dispose screen that save booking updates, confirm a booking's removal and build
 * a status line from a note. Saving first checks each row of pageTable and stops with a blue alert
 * at the first row the database rejects. Only when every row passes does it write each pagesGrid
 * row, log history and disposition codes, and show a summary alert. It then removes the booking
 * held in lastSavedId, resets the form and refreshes any open inquiry and reference report
 * windows. lastSavedId and alertCounter are shared with the remove handler and the alerts.
 */
using TelvoLio.Core;
using TelvoLio.Inquire;
using TelvoLio.Utility;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    public partial class PCDispose : UserControl
    {
        /// <summary>
        /// Runs in two phases so that nothing is written while any page row still fails the date
        /// check.
        /// </summary>
        private void SaveBookingUpdates(object sender, System.EventArgs e)
        {
            foreach (DataRow row in pageTable.Rows)
            {
                DBConnect db = connection;
                int importKey = Convert.ToInt32(row["importkey"]);
                DateTime date = dateInput.Value;
                // A "0" result ends the whole handler at this row, so later rows are not checked
                // and the grid is not saved.
                if (db.UpdateBookingStatusIfOlderThanToday(importKey, date.Date) == "0")
                {
                    // alertCounter grows by 2000 on each alert shown from this screen and is
                    // passed to every alert.
                    alertCounter += 2000;
                    string prefix = "#";
                    object customerNumber = row["customernumber"];
                    string customer;
                    // With customer set to null, the concatenation adds nothing, so the alert
                    // reads just "# - ".
                    if (customerNumber == null)
                    {
                        customer = null;
                    }
                    else
                    {
                        customer = customerNumber.ToString();
                    }
                    DesktopAlertFactory.Create(prefix + customer + " - ", alertCounter, 5000, 10, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft).Show();
                    return;
                }
            }
            // An empty grid skips saving, removal and the reset, leaving the form as it was.
            if (pagesGrid.RowCount > 0)
            {
                string pattern;
                // The type text is added as a final ", or" term only when one is chosen.
                if (string.IsNullOrEmpty(typeCombo.Text))
                {
                    pattern = string.Concat(new string[]
                    {
                        pathBox.Text,
                        "%, ",
                        authorBox.Text,
                        "%, ",
                        nameBox.Text
                    });
                }
                else
                {
                    pattern = string.Concat(new string[]
                    {
                        pathBox.Text,
                        "%, ",
                        authorBox.Text,
                        "%, ",
                        nameBox.Text,
                        "%, or ",
                        typeCombo.Text
                    });
                }
                string text = pattern;
                string prefix;
                // The prefix is "p" for one grid row and "ps" for more.
                if (pagesGrid.RowCount <= 1)
                {
                    prefix = "p";
                }
                else
                {
                    prefix = "ps";
                }
                string text2 = prefix;
                for (int i = 0; i < pagesGrid.RowCount; i++)
                {
                    DBConnect dBConnect = connection;
                    DateTime date = dateInput.Value;
                    // Each grid row is written on its own, and a false result skips its logging
                    // but still lists its key in the alert.
                    if (dBConnect.UpdateBookingStatusIfOlderThanToday(date.Date, text, Convert.ToInt32(pagesGrid.Rows[i].Cells["importkey"].Value), titleBox.Text, nameBox2.Text, categoryBox.Text, statusBox.Text, notesBox.Text, userLevel))
                    {
                        // Every successful grid row logs every pageTable row, so two successes
                        // over three page rows give six history entries.
                        for (int j = 0; j < pageTable.Rows.Count; j++)
                        {
                            // Each write sits in its own empty catch, so a failed history entry
                            // neither stops the disposition code nor the rest of the loop.
                            try
                            {
                                connection.AddBookingHistory("Booking Updated - Dispose Screen", false, 0, 0, Convert.ToString(pageTable.Rows[j]["customernumber"]), "", 0);
                            }
                            catch
                            {
                            }
                            try
                            {
                                connection.RecordDispositionCode("UPDATE", Convert.ToInt32(pageTable.Rows[j]["importkey"]), "", false);
                            }
                            catch
                            {
                            }
                        }
                    }
                    text2 = text2 + pagesGrid.Rows[i].Cells["importkey"].Value.ToString() + ",";
                }
                // The grid has at least one row here, so a trailing comma is always there to drop:
                // keys 5 and 9 give "ps5,9," and then "ps5,9".
                text2 = text2.Substring(0, text2.Length - 1);
                text2 = text2 + " saved to the booking: " + text;
                // lastSavedId is passed without the nonzero check that ConfirmRemoveBooking
                // applies.
                bool removed = connection.RemoveBooking(lastSavedId);
                ResetForm();
                alertCounter += 2000;
                DesktopAlertFactory.Create(text2, alertCounter, 4000, 10, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomCenter).Show();
                RefreshOpenForms();
            }
        }

        /// <summary>
        /// Each form is matched by its exact type, so subclasses of Inquiry or ReferenceReport are
        /// skipped. The search settings are reset once per matching window before it matches again.
        /// </summary>
        private static void RefreshOpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(Inquiry))
                {
                    SearchSettings.Reset(SearchSettings.Defaults, SearchSettings.StartDate, SearchSettings.EndDate);
                    (form as Inquiry).MatchBookings(true);
                }
            }
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(VendorReport.ReferenceReport))
                {
                    SearchSettings.ResetVendor(SearchSettings.StartDate, SearchSettings.EndDate, SearchSettings.VendorDefaults);
                    (form as VendorReport.ReferenceReport).MatchBookings(true);
                }
            }
        }

        private void ConfirmRemoveBooking(object sender, System.EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter leaves the booking alone.
            if (MessageBox.Show("Are you sure you want to remove booking #", "Remove Booking", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A zero id skips the database call, but the form is still reset.
                if (lastSavedId != 0)
                {
                    bool removed = connection.RemoveBooking(lastSavedId);
                }
                ResetForm();
            }
        }
        private void HandleRefreshClick(object sender, System.EventArgs e)
        {
            UpdateStatusText();
        }

        /// <summary>
        /// The first checked option from radioOption5 down to radioOption1 sets the prefix. If none
        /// is checked, countBox keeps its old text.
        /// </summary>
        private void UpdateStatusText()
        {
            if (noteBox.Text == string.Empty)
            {
                countBox.Text = string.Empty;
                return;
            }
            if (radioOption5.Checked)
            {
                countBox.Text = "(" + noteBox.Text;
                return;
            }
            if (radioOption4.Checked)
            {
                countBox.Text = "Bag: " + noteBox.Text;
                return;
            }
            if (radioOption3.Checked)
            {
                countBox.Text = "Returned - " + noteBox.Text;
                return;
            }
            if (radioOption2.Checked)
            {
                countBox.Text = "Canceled - " + noteBox.Text;
                return;
            }
            if (radioOption1.Checked)
            {
                countBox.Text = "Form 3310.-4473 - " + noteBox.Text;
            }
        }
        private void ResetStatus()
        {
            noteBox.Text = string.Empty;
            countBox.Text = string.Empty;
        }
    }
}

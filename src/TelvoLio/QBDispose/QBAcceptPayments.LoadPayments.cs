/*
 * Collects payment amounts in a grid, totals them against an amount due, turns each grid row into
 * a payment record and saves the records on a background worker before closing the form. Cell
 * clicks and edits call CalculateTotals, which refreshes the shared currentPayments field and the
 * amount, payment and balance labels. BuildPaymentRows must fill paymentTable before
 * StartBackgroundLoad runs, because the worker saves only rows already in that table. When the
 * worker finishes, TotalPaymentsReceived is set from previousPayments plus currentPayments, or
 * from previousPayments alone on error.
 */
using Singletons;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;


namespace TelvoLio.QBDispose
{
    public partial class QBAcceptPayments : DevComponents.DotNetBar.OfficeForm

    {
        #region ====================   CellClick/Grid Edit   ====================
        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Removing the handler here means later clicks no longer reach this method through
            // this subscription.
            paymentGrid.CellClick -= new DataGridViewCellEventHandler(HandleCellClick);

            if (e.RowIndex >= 0 && e.ColumnIndex == IntConstants.GetIndex(19212))
            {
                // Only a value different from the compared constant is passed through ParseAmount;
                // the totals are recalculated either way.
                if (Convert.ToDouble(paymentGrid.Rows[e.RowIndex].Cells[StringResources.GetString(54177)].Value) != IntConstants.GetDouble(19216))
                {
                    ParseAmount(Convert.ToString(paymentGrid.Rows[e.RowIndex].Cells[StringResources.GetString(54177)].Value));
                }

                CalculateTotals();
            }
        }

        private void ConfigureGridErrors(object sender, EventArgs e)
        {
            try
            {
                // Committing a dirty cell at once lets the new value count before the cell loses
                // focus; any exception from the commit is discarded.
                if (paymentGrid.IsCurrentCellDirty)
                {
                    paymentGrid.CommitEdit((DataGridViewDataErrorContexts)IntConstants.GetIndex(19224));
                }
            }
            catch { }
        }

        private void CommitGridEdit(object sender, DataGridViewCellEventArgs e)
        {
            paymentGrid.ClearSelection();
        }
        #endregion ====================   CellClick/Grid Edit   ====================

        #region ====================   Apply/Update Balances   ====================

        private double ParseAmount(string text)
        {
            // This default is returned when the cleaned text cannot be parsed.
            double amount = IntConstants.GetDouble(19228);
            amountBox.Text = text;
            int caret = IntConstants.GetIndex(19236);
            // The loop walks this unchanged copy, so removing characters from the box does not
            // shift the index being read.
            string original = amountBox.Text;
            int index = IntConstants.GetIndex(19240);

            while (index < original.Length)
            {
                char current = original[index];
                // A character whose lookup in the resource string matches the constant is removed
                // everywhere in the box text, not just at this position.
                if (StringResources.GetString(54618).IndexOf(current) == IntConstants.GetIndex(19244))
                {
                    amountBox.Text = amountBox.Text.Replace(current.ToString(), "");
                    if (caret == amountBox.Text.Length)
                        amountBox.SelectionStart = caret + IntConstants.GetIndex(19248);
                    else
                        amountBox.SelectionStart = caret;
                }
                caret += IntConstants.GetIndex(19252);
                index += IntConstants.GetIndex(19256);
            }

            try
            {
                // Parsing uses the invariant culture, so the cleaned text must use that culture's
                // number format; on any failure the default above is kept.
                amount = Convert.ToDouble(decimal.Parse(amountBox.Text, CultureInfo.InvariantCulture).ToString());
            }
            catch { }

            return amount;
        }

        private void CalculateTotals()
        {
            double rowAmount = IntConstants.GetDouble(19260);
            // currentPayments is reset before the sum, so every call recounts all grid rows
            // instead of adding to an earlier total.
            currentPayments = IntConstants.GetDouble(19268);
            double balance = IntConstants.GetDouble(19276);

            try
            {
                foreach (DataGridViewRow row in paymentGrid.Rows)
                {
                    try
                    {
                        // A cell that cannot be converted is skipped, and the rows before and
                        // after it still count; a null cell converts to zero.
                        rowAmount = Convert.ToDouble(row.Cells[StringResources.GetString(54177)].Value);
                        currentPayments += rowAmount;
                    }
                    catch { }
                }

                try
                {
                    // For example, amountDue 100, previousPayments 30 and currentPayments 50 give
                    // a balance of 20.
                    balance = amountDue - (previousPayments + currentPayments);
                    labelAmountDue.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), amountDue);
                    labelCurrentPayments.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), currentPayments);
                    labelBalance.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), balance);
                    // The grid's Enabled state changes only when the balance reaches this
                    // threshold; otherwise it is left as it was.
                    if (balance <= IntConstants.GetDouble(19284))
                        paymentGrid.Enabled = IntConstants.GetIndex(19292) != 0;
                }
                catch { }
            }
            catch { }
        }

        private void BuildPaymentRows()
        {
            int paymentNumber = IntConstants.GetIndex(19296);
            bool numberChecks = IntConstants.GetIndex(19300) != 0;

            // Whether check numbers get a per-row suffix depends only on how many rows the grid
            // holds.
            if (paymentGrid.Rows.Count > IntConstants.GetIndex(19304))
            {
                numberChecks = IntConstants.GetIndex(19308) != 0;
            }

            foreach (DataGridViewRow gridRow in paymentGrid.Rows)
            {
                DataRow row = paymentTable.NewRow();
                // An empty check number box gives an empty field; otherwise the number is used as
                // typed or formatted together with paymentNumber.
                row[StringResources.GetString(54406)] = !string.IsNullOrEmpty(checkNumberBox.Text) ? (numberChecks ? string.Format(StringResources.GetString(54653), checkNumberBox.Text, paymentNumber) : checkNumberBox.Text) : string.Empty;
                row[StringResources.GetString(54437)] = dateInput.Value;
                row[StringResources.GetString(54446)] = Convert.ToDouble(gridRow.Cells[StringResources.GetString(54177)].Value);
                row[StringResources.GetString(54459)] = paymentDescription;
                row[StringResources.GetString(54480)] = Convert.ToString(gridRow.Cells[StringResources.GetString(54599)].Value);
                row[StringResources.GetString(54511)] = notesBox.Text;
                row[StringResources.GetString(54520)] = StringResources.GetString(54668);
                row[StringResources.GetString(54539)] = string.Format(StringResources.GetString(54681), displayFormat, gridRow.Cells[StringResources.GetString(54177)].Value, Environment.UserName);
                // Inserting at Rows.Count appends the row, and AcceptChanges marks the table's
                // rows as unchanged after each insert.
                paymentTable.Rows.InsertAt(row, paymentTable.Rows.Count);
                paymentTable.AcceptChanges();
                // paymentNumber moves by a fixed step for each grid row, so each row's check
                // number suffix differs from the one before.
                paymentNumber += IntConstants.GetIndex(19312);
            }
        }
        #endregion ====================   Apply/Update Balances   ====================

        #region ====================   Background Worker   ====================
        private void StartBackgroundLoad()

        {
            paymentTable.TableName = StringResources.GetString(54999);
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy.
            loadWorker.RunWorkerAsync();

        }

        private void LoadPaymentsInBackground(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Cancellation is checked once, before any row is saved; a later request does not stop
            // the loop.
            if (worker.CancellationPending)
            {
                e.Cancel = IntConstants.GetIndex(19316) != 0;
                return;
            }

            worker.ReportProgress(IntConstants.GetIndex(19320));

            foreach (DataRow row in paymentTable.Rows)
            {
                // Each row reports its amount as the progress message before SaveRow is called for
                // it on the worker thread.
                worker.ReportProgress(IntConstants.GetIndex(19324), Convert.ToString(row[StringResources.GetString(54446)]));
                rowNameFormatter.SaveRow(row);
            }
        }

        private void OnLoadProgressChanged(object sender, ProgressChangedEventArgs e)

        {
            string message = (string)e.UserState;
            int progress = e.ProgressPercentage;

            // BackgroundWorker raises this event on the form's thread, so the controls can be
            // changed here; the first progress code sets the spinner's state, the second updates
            // the status label, and any other code is ignored.
            if (progress == IntConstants.GetIndex(19328))
            {
                progressSpinner.IsRunning = IntConstants.GetIndex(19336) != 0;
                progressSpinner.Visible = IntConstants.GetIndex(19340) != 0;
                progressSpinner.Enabled = IntConstants.GetIndex(19344) != 0;
                return;
            }

            if (progress != IntConstants.GetIndex(19332))
                return;

            statusLabel.Text = string.Format(StringResources.GetString(55030), StringResources.GetString(55057), message, StringResources.GetString(55102));
            statusLabel.Visible = IntConstants.GetIndex(19348) != 0;
        }

        private void OnLoadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // A failed save reports only the payments recorded before this screen, as OK does.
                MessageBox.Show(this, e.Error.Message);
                TotalPaymentsReceived = previousPayments;
                Close();
                return;
            }

            // For example, previousPayments 30 and currentPayments 50 report 80.
            TotalPaymentsReceived = previousPayments + currentPayments;
            Close();
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == IntConstants.GetIndex(19352))
            {
                // Setting SuppressKeyPress stops this key from reaching the focused control.
                e.SuppressKeyPress = IntConstants.GetIndex(19356) != 0;
            }
        }
        #endregion ====================   Background Worker   ====================

    }
}

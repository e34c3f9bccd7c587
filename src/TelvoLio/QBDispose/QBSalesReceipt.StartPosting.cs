/*
 * Backs the sales receipt form: it cleans pasted amounts, totals the item grid, and posts the
 * receipt in the background. StartPosting copies the form's selections and text into fields and
 * builds the item text, then starts exportWorker. OnPostDoWork passes those fields to
 * ReceiptBuilder.UpdateRecord off the UI thread and stores the outcome in qbSuccess.
 * OnPostProgressChanged shows the connecting indicator, and OnPostCompleted closes the form. The
 * grid's right-click handler keeps SelectedIndex and the copy menu item in step with the clicked
 * row.
 */
using DevComponents.DotNetBar;
using StringConstants = TelvoLio.Utility.StringConstants;
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using Singletons;
using TelvoLio.Utility;

namespace TelvoLio.QBDispose
{

    public partial class QBSalesReceipt : OfficeForm
    {

        /// <summary>
        /// Answers the form's help request by opening the sales receipt info page.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs e)
        {
            Utilities.OpenWebPage(APIConstants.InfoLinks.SalesRecieptInfo);
        }
        
        /// <summary>
        /// Strips the characters that are not allowed from the pasted text and reads the amount
        /// </summary>
        /// <param name="pastedText">Pasted text</param>
        /// <returns>Double</returns>
        private double ParsePastedAmounts(string pastedText)
        {
            double balanceDue = 0;
            memoBox2.Text = pastedText;
            int idx = 0;
            string edit = memoBox2.Text;
                #region Regex
           // Each character of the pasted text that is missing from the allowed set is stripped.
           // Replace removes every occurrence of it at once. The caret is then moved to the
           // current scan position, or one past it when that position equals the new text length.
           for (int i = 0; i < edit.Length; i++)
           {
               char c = edit[i];
               if (StringResources.GetString(54618).IndexOf(c) == -1)
               {
                   memoBox2.Text = memoBox2.Text.Replace(c.ToString(), "");
                   if (idx == memoBox2.Text.Length)
                   {
                       memoBox2.SelectionStart = idx + 1;
                   }
                   else
                   {
                       memoBox2.SelectionStart = idx;
                   }

               }
               idx++;

           }
           // If the cleaned text cannot be converted, the exception is swallowed and balanceDue
           // stays 0. Empty or fully stripped text therefore yields 0.
           try
           {
               balanceDue = Convert.ToDouble(memoBox2.Text.Trim(), CultureInfo.InvariantCulture);
           }
           catch
           {
           }
            #endregion
           return balanceDue;
        }

        /// <summary>
        /// Calculates the column values and the fields at the buttom of the window
        /// </summary>
        private void ComputeTotals()
        {
            double amountCalculation = 0;
            double priceCalculation = 0;
            double SumAmounts = 0;
            double SumPrices = 0;
            double grandTotal = 0;
            try
            {
                // A row whose cells fail to convert is skipped by the inner catch, so the other
                // rows still add to the sums.
                foreach (DataGridViewRow dr in this.itemGrid.Rows)
                {
                    try
                    {
                        amountCalculation = Convert.ToDouble(dr.Cells[StringResources.GetString(60052)].Value);
                        // When the checked cell holds exactly the string "0", the price is scaled
                        // from the row amount by TotalAmount over a constant. Otherwise a fixed
                        // constant is used for every such row.
                        if ((dr.Cells[StringResources.GetString(60010)].Value != null) && string.Equals(dr.Cells[StringResources.GetString(60010)].Value.ToString(), "0"))
                        {
                            priceCalculation = amountCalculation * (TotalAmount / IntConstants.GetDouble(31332));//figure out the original qty 
                        }
                        else
                        {
                            priceCalculation = IntConstants.GetDouble(31324);
                        }
                        SumAmounts += amountCalculation;
                        SumPrices += priceCalculation;
                    }
                    catch { }
                }

                try
                {
                    // The grand total is the two running sums added, for example amounts of 30 and
                    // prices of 5 give 35. Both labels use the same format string in the current
                    // culture.
                    grandTotal = SumAmounts + SumPrices;
                    taxLabel.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), SumPrices);
                    grandTotalLabel.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), grandTotal);
                }
                catch { }

            }
            catch { }
        }

        //This function is the heart and soul of the sales reciept.  It does all the heavy lifting for both QB and for the UI
        private void OnPostDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it only reads fields StartPosting already filled and
            // touches no controls directly. Cancellation is checked once, before posting begins.
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // Reporting 100 makes OnPostProgressChanged show the progress indicator on the UI
            // thread before the UpdateRecord call starts.
            worker.ReportProgress(100);
            qbSuccess = ReceiptBuilder.UpdateRecord(ZipCode, BirthDate, Gender, CustomerPhone, Street, State, Race, ReceiptDate, City, AccountNumber);
        }

        private void OnPostProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                this.progressIndicator.IsRunning = true;
                this.progressIndicator.Visible = true;
                ownerLabel.Text = StringConstants.mCONNECTING_TO_QUICKBOOKS;
                ownerLabel.Visible = true;
            }
        }

        /// <summary>
        /// Closes the form once the worker finishes, whatever qbSuccess holds and whether the work
        /// was cancelled or failed.
        /// </summary>
        private void OnPostCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// All control values are copied into fields here on the UI thread, because OnPostDoWork
        /// reads them from the worker thread. Each combo with no selection contributes an empty
        /// string. RunWorkerAsync throws if the worker is already busy.
        /// </summary>
        private void StartPosting(object sender, EventArgs e)
        {
            this.itemGrid.ReadOnly = false;
            AccountNumber = BuildSelectedItemsText();
            CustomerPhone = paymentCombo.SelectedItem != null ? paymentCombo.SelectedItem.ToString() : string.Empty;
            Street = accountCombo.SelectedItem != null ? accountCombo.SelectedItem.ToString() : string.Empty;
            City = dueDateCombo.SelectedItem != null ? dueDateCombo.SelectedItem.ToString() : string.Empty;
            State = classCombo.SelectedItem != null ? classCombo.SelectedItem.ToString() : string.Empty;
            ZipCode = comboBoxExCustomer.SelectedItem != null ? comboBoxExCustomer.SelectedItem.ToString() : string.Empty;
            BirthDate = dateInput.Text;
            Gender = referenceBox.Text;
            Race = memoBox.Text;
            exportWorker.RunWorkerAsync();
        }

        private string BuildSelectedItemsText()
        {
            // Builds the text as a header, then one formatted line per qualifying row, then a
            // footer. StartPosting stores the result in AccountNumber.
            string itemsText = string.Concat(StringResources.GetString(64224), Environment.NewLine);
            foreach (DataGridViewRow dr in this.itemGrid.Rows)
            {
                // A row with no value in the extra cell uses the first cell's text alone.
                // Otherwise both texts are joined by the format string with a newline.
                string description = dr.Cells[StringResources.GetString(57763)].Value == null
                    ? dr.Cells[StringResources.GetString(57845)].Value.ToString()
                    : string.Format(StringResources.GetString(57796), dr.Cells[StringResources.GetString(57845)].Value.ToString(), Environment.NewLine, dr.Cells[StringResources.GetString(57763)].Value.ToString());
                // Rows whose checked cell is empty add no line, though their description was still
                // computed.
                if (!string.IsNullOrEmpty(dr.Cells[StringResources.GetString(57696)].Value.ToString()))
                {
                    itemsText = string.Concat(itemsText, string.Format(StringResources.GetString(57876), new object[]
                    {
                        dr.Cells[StringResources.GetString(58134)].Value.ToString(),
                        dr.Cells[StringResources.GetString(58147)].Value,
                        dr.Cells[StringResources.GetString(58172)].Value,
                        description,
                        Environment.NewLine
                    }));
                }
            }
            itemsText = string.Concat(itemsText, StringResources.GetString(64271));
            return itemsText;
        }

        /// <summary>
        /// A right-click on a cell selects only that row, records its index in SelectedIndex and
        /// enables copying. A right-click anywhere else disables copying, and left clicks change
        /// nothing.
        /// </summary>
        private void OnItemsGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = itemGrid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    itemGrid.ClearSelection();
                    itemGrid.Rows[hit.RowIndex].Selected = true;
                    SelectedIndex = hit.RowIndex;
                    copyMenuItem.Enabled = true;
                    return;
                }
                copyMenuItem.Enabled = false;
            }
        }
    }
}

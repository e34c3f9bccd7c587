/*
 * Sums the invoice grid's outstanding amounts plus a percentage-based extra on rows whose payable
 * cell matches a resource string, then shows the extra (as tax), the total, the paid amount and
 * the balance in labels. RecalculateTotals writes the shared totalAmount field and reads the
 * balance and paidAmount fields set elsewhere in the form. ReadAmount works through textBoxAmount,
 * so it also changes that box's text and caret. The other helpers shorten an array, insert a first
 * row into a table and release form components.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.CData.QuickBooks;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : DevComponents.DotNetBar.OfficeForm
    {
        private int[] RemoveAt(int[] intAnyList, int intIndex)
        {
            // intIndex must be a valid index, or the copy loop overruns tmpList; an empty input
            // array fails when the new array is allocated.
            int[] tmpList = new int[intAnyList.Length - 1];
            for (int i = 0, j = 0; i < intAnyList.Length; i++)
            {
                if (i != intIndex)
                {
                    tmpList[j++] = intAnyList[i];
                }
            }
            return tmpList;
        }

        private double ReadAmount(string strAmount)
        {
            double intAmount = 0;
            textBoxAmount.Text = strAmount;
            int intDecimalPosition = 0;
            string strTmpAmount = textBoxAmount.Text;

            // The loop walks the original snapshot while Replace strips every copy of a rejected
            // character, so "1,234.5" becomes "1234.5".
            for (int i = 0; i < strTmpAmount.Length; i++)
            {
                char c = strTmpAmount[i];

                if ("-0123456789.".IndexOf(c) == -1)
                {
                    textBoxAmount.Text = textBoxAmount.Text.Replace(c.ToString(), "");

                    if (intDecimalPosition == textBoxAmount.Text.Length)
                    {
                        textBoxAmount.SelectionStart = intDecimalPosition + 1;
                    }
                    else
                    {
                        textBoxAmount.SelectionStart = intDecimalPosition;
                    }
                }
                intDecimalPosition++;
            }
            try //prevent crashes
            {
                // The invariant culture makes '.' the decimal separator; text such as "1.2.3", "-"
                // or "" fails to parse and leaves the result 0.
                intAmount = Convert.ToDouble(textBoxAmount.Text.Trim(), CultureInfo.InvariantCulture);
            }
            catch { }
            return intAmount;
        }

        private void RecalculateTotals()
        {
            double dblAmount = 0;
            double dblNewAmount = 0;
            double dblTotalApplied = 0;
            double dblTotalTax = 0;
            double dblBalanceDue = 0;

            try
            {
                foreach (DataGridViewRow dr in this.invoiceGrid.Rows)
                {
                    // A row whose cells cannot be converted is skipped without adding to either
                    // sum.
                    try
                    {
                        dblAmount = Convert.ToDouble(dr.Cells["colOutstanding"].Value);

                        if (dr.Cells["colPayable"].Value != null && dr.Cells["colPayable"].Value.ToString() == Singletons.StringResources.GetString(22780))
                        {
                            // The balance field is used as a percentage, so an outstanding 200
                            // with balance 5 adds 10.
                            dblNewAmount = dblAmount * (balance / 100);
                        }
                        else
                        {
                            dblNewAmount = 0;
                        }
                        dblTotalApplied += dblAmount;
                        dblTotalTax += dblNewAmount;
                    }
                    catch
                    {
                    }
                }

                totalAmount = dblTotalApplied + dblTotalTax;
                // With 200 applied, 10 tax and 50 paid, the total is 210 and the balance due is
                // 160.
                dblBalanceDue = totalAmount - paidAmount;

                labelTaxTotal.Text = string.Format(CultureInfo.CurrentCulture, Singletons.StringResources.GetString(54164), dblTotalTax);
                labelTotal.Text = string.Format(CultureInfo.CurrentCulture, Singletons.StringResources.GetString(54164), totalAmount);
                labelPaid.Text = string.Format(CultureInfo.CurrentCulture, Singletons.StringResources.GetString(54164), paidAmount);
                labelBalance.Text = string.Format(CultureInfo.CurrentCulture, Singletons.StringResources.GetString(54164), dblBalanceDue);

                // The pay button is only disabled here; nothing in this method enables it again.
                if (dblBalanceDue <= 0)
                {
                    this.buttonPay.Enabled = false;
                }
            }
            catch
            {
            }
        }

        private void AddInvoiceRow(DataTable tmpAppliedTxns)
        {
            DataRow tmpRow = tmpAppliedTxns.NewRow();
            tmpAppliedTxns.Rows.InsertAt(tmpRow, 0);
            // AcceptChanges marks the inserted row as Unchanged, so it does not count as an added
            // row.
            tmpAppliedTxns.AcceptChanges();
        }

        private void UpdateInvoiceRow(DataTable tmpAppliedTxns)
        {
            DataRow tmpRow = tmpAppliedTxns.NewRow();
            // The table name decides whether the first two columns or only the first get the
            // placeholder text.
            if (tmpAppliedTxns.TableName == Singletons.StringResources.GetString(59416))
            {
                tmpRow[0] = Singletons.StringResources.GetString(47161);
                tmpRow[1] = Singletons.StringResources.GetString(47161);
            }
            else
            {
                tmpRow[0] = Singletons.StringResources.GetString(47161);
            }
            tmpAppliedTxns.Rows.InsertAt(tmpRow, 0);
            tmpAppliedTxns.AcceptChanges();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.SetDefaultControl();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

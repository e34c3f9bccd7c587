/*
 * Supports editing the invoice grid and keeping its totals current. A right-click on a cell
 * selects that row and stores its index in lineCount. OnLoadInvoice later removes the row at that
 * index and writes one integer column back so each remaining row keeps its own value. It then
 * calls CalculateTotals, which sums the line amounts and taxes into the labels. The smaller
 * helpers parse typed numbers and put blank rows at the top of DataTables.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Data.CData.QuickBooks;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using NCalc;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        /// <summary>
        /// Only right-clicks act. A hit on a cell selects that single row and records its index for
        /// the delete handler, and a hit anywhere else hides the delete item.
        /// </summary>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = invoiceGrid.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.Cell)
                {
                    invoiceGrid.ClearSelection();
                    invoiceGrid.Rows[info.RowIndex].Selected = true;
                    lineCount = info.RowIndex;
                    deleteMenuItem.Visible = true;
                }
                else
                {
                    deleteMenuItem.Visible = false;
                }
            }
        }
        #region DataGridView Functions
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GlobalFunctions.GetHelp(this).Show();
        }
        private void OnLoadInvoice(object sender, EventArgs e)
        {
            // Both handlers are detached so that removing the row and rewriting cells below does
            // not fire the grid's edit logic partway through.
            invoiceGrid.CellEndEdit -= OnGridCellEdited;
            invoiceGrid.CellClick -= HandleGridCellClick;
            try
            {
                // The column is copied out in row order before the removal. For example, values
                // [5,7,9] with lineCount 1 become [5,9], so row 0 gets 5 and row 1 gets 9.
                int[] tAmount = new int[invoiceGrid.Rows.Count];
                int z = 0;
                foreach (DataGridViewRow row in invoiceGrid.Rows)
                {
                    tAmount[z] = Convert.ToInt32(row.Cells[StringResources.GetString(58147)].Value);
                    z++;
                }
                invoiceGrid.Rows.RemoveAt(lineCount);
                invoiceGrid.Refresh();
                tAmount = WithoutIndex(tAmount, lineCount);
                z = 0;
                foreach (DataGridViewRow row in invoiceGrid.Rows)
                {
                    invoiceGrid.Rows[z].Cells[StringResources.GetString(58147)].Value = tAmount[z];
                    z++;
                }
                // Totals are recomputed once the row is gone, and currentRowId drops by one
                // because there is one row fewer.
                CalculateTotals();
                currentRowId -= 1;
            }
            catch (Exception ex)
            {
                // An out-of-range lineCount or a cell value Convert.ToInt32 rejects lands here,
                // and the edit handler is still re-attached afterwards.
                GlobalFunctions.ShowError(StringResources.GetString(57689), ex);
            }
            invoiceGrid.CellEndEdit += OnGridCellEdited;
        }
        /// <summary>
        /// Copies every element except the one at index, so [4,6,8] with index 0 gives [6,8]. An
        /// empty array throws when the length -1 array is created. An index outside the array
        /// throws once k passes the end of result.
        /// </summary>
        private int[] WithoutIndex(int[] arr, int index)
        {
            int[] result = new int[arr.Length - 1];
            int i = 0;
            int k = 0;
            while (i < arr.Length)
            {
                if (i != index)
                {
                    result[k] = arr[i];
                    k += 1;
                }
                i += 1;
            }
            return result;
        }
        /// <summary>
        /// The text goes through searchTextBox, which loses every character not found in the
        /// allowed-set resource, and the rest is evaluated as an NCalc expression. Any parse,
        /// evaluation or conversion failure returns 0.
        /// </summary>
        private double ParseNumericInput(string xSalesTax)
        {
            double returnTax = 0d;
            searchTextBox.Text = xSalesTax;
            int index = 0;
            string xText = searchTextBox.Text;
            // The loop walks the original string, but Replace strips every occurrence of a
            // rejected character from the box at once. The caret is then moved near where that
            // character sat.
            for (int i = 0; i < xText.Length; i++)
            {
                char c = xText[i];
                if (StringResources.GetString(54618).IndexOf(c) == -1)
                {
                    searchTextBox.Text = searchTextBox.Text.Replace(c.ToString(), "");
                    if (index == searchTextBox.Text.Length)
                    {
                        searchTextBox.SelectionStart = index + 1;
                    }
                    else
                    {
                        searchTextBox.SelectionStart = index;
                    }
                }
                index += 1;
            }
            try
            {
                returnTax = Convert.ToDouble(new Expression(searchTextBox.Text).Evaluate());
            }
            catch
            {
            }
            return returnTax;
        }
        private void CalculateTotals()
        {
            double amount = 0d;
            double calcTax = 0d;
            double subTotal = 0d;
            double tax = 0d;
            double balance = 0d;
            try
            {
                // Tax applies only to rows whose taxable cell matches the resource string, at
                // totalAmount percent, so an amount of 200 at 8 gives 16. A row that fails
                // conversion is skipped by the inner catch, and the remaining rows are still
                // summed.
                foreach (DataGridViewRow row in invoiceGrid.Rows)
                {
                    try
                    {
                        amount = Convert.ToDouble(row.Cells[StringResources.GetString(60052)].Value);
                        object taxable = row.Cells[StringResources.GetString(60010)].Value;
                        if (taxable != null && string.Equals(taxable.ToString(), StringResources.GetString(22780)))
                        {
                            calcTax = amount * (totalAmount / 100d);
                        }
                        else
                        {
                            calcTax = 0d;
                        }
                        subTotal += amount;
                        tax += calcTax;
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // discountAmount holds the full total of subtotal plus tax, and balance
                    // subtracts amountPaid from it. For example, 200 plus 16 with 50 paid gives
                    // 216 and 166.
                    discountAmount = subTotal + tax;
                    balance = discountAmount - amountPaid;
                    changeLabel.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), tax);
                    balanceLabel.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), discountAmount);
                    depositLabel.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), amountPaid);
                    balanceLabel2.Text = string.Format(CultureInfo.CurrentCulture, StringResources.GetString(54164), balance);
                    // The print button is only ever disabled here and is never re-enabled by this
                    // method.
                    if ((balance <= 0d))
                    {
                        printButton.Enabled = false;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The new empty row goes in at position 0, and AcceptChanges marks it unchanged rather
        /// than added.
        /// </summary>
        private void AppendDataRow(DataTable table)
        {
            DataRow row = table.NewRow();
            table.Rows.InsertAt(row, 0);
            table.AcceptChanges();
        }
        /// <summary>
        /// Works like AppendDataRow but fills column 0 with a resource string, and also column 1
        /// for one named table. The table therefore needs those columns.
        /// </summary>
        private void AppendAdjustedRow(DataTable table)
        {
            DataRow row = table.NewRow();
            if (string.Equals(table.TableName, StringResources.GetString(59416)))
            {
                row[0] = StringResources.GetString(47161);
                row[1] = StringResources.GetString(47161);
            }
            else
            {
                row[0] = StringResources.GetString(47161);
            }
            table.Rows.InsertAt(row, 0);
            table.AcceptChanges();
        }
        #endregion
        /// <summary>
        /// The container's components are disposed only when called with disposing true, and then
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

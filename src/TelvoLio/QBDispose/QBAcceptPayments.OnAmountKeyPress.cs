/*
 * Filters keystrokes in a text box, selects a cell on right-click in one grid column, removes a
 * remembered row and recalculates totals, shows help and releases components. A right-click on a
 * data cell in the dateOutIndex column stores that row in lastRowIndex, which OnFormLoad reads as
 * the row to remove from paymentGrid.
 */
using TelvoLio.Core;
using System;
using System.Data.CData.QuickBooks;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.QBDispose
{
    public partial class QBAcceptPayments : OfficeForm
    {
        /// <summary>
        /// Compared with the hit-test column on right-click; as an int field it is 0 until
        /// assigned.
        /// </summary>
        int dateOutIndex;

        void OnAmountKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txbSearchNames = (TextBox)sender;
            // Once the trimmed text reaches 50 characters, this blocks everything except digits
            // and backspace.
            if (txbSearchNames.Text.Trim().Length >= 50 && !char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            // Backspace gets Handled false, and any other key that is not a letter, digit or space
            // is suppressed here. For example '.' gets Handled true, so the punctuation return
            // below still leaves it blocked.
            if ((!char.IsLetterOrDigit(e.KeyChar)  && e.KeyChar != Convert.ToChar(32))|| e.KeyChar == Convert.ToChar(8))
            {
                e.Handled = (e.KeyChar != Convert.ToChar(8));
            }
            if (char.IsPunctuation(e.KeyChar) || e.KeyChar == Convert.ToChar(32))
                return;
            if (char.IsLetterOrDigit(e.KeyChar))
                return;
            if (e.KeyChar == Convert.ToChar(8))
                return;
            // Only letters, digits, space and backspace reach an early return, so every other key
            // is dropped here.
            e.Handled = true;

            return;
        }



        void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = paymentGrid.HitTest(e.X, e.Y);
                // A right-click on the header row gives RowIndex -1, so it falls to the else
                // branch and hides the delete item, as does any click outside this column.
                if (info.ColumnIndex == dateOutIndex && info.RowIndex >= 0)
                {
                    paymentGrid.ClearSelection();
                    paymentGrid.Rows[info.RowIndex].Cells[dateOutIndex].Selected = true;
                    paymentGrid.CurrentCell = paymentGrid.Rows[info.RowIndex].Cells[info.ColumnIndex];
                    paymentGrid.Rows[info.RowIndex].Cells[dateOutIndex].Selected = true;
                    // OnFormLoad uses this index as the row to remove.
                    lastRowIndex = info.RowIndex;
                    paymentGrid.Focus();
                }
                else
                {
                    deleteRowMenuItem.Visible = false;
                }
            }
        }

        void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // If lastRowIndex is outside the rows, RemoveAt throws and the empty catch
                // swallows it, so CalculateTotals does not run.
                paymentGrid.Rows.RemoveAt(lastRowIndex);
                paymentGrid.Refresh();
                CalculateTotals();
            }
            catch
            {
            }
        }

        void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shows help with this form as the parent and txbGetPayments as the help location.
            Help.ShowHelp(this, this.txbGetPayments);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer,
            // while the base call runs in both cases.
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

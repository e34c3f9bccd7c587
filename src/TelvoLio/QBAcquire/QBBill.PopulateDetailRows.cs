/*
 * Fills and recalculates the line rows of a bill grid from a data table, and keeps the rate,
 * quantity and amount cells in step as the user edits. A combo selection records the current
 * billGrid row in RemainingRows and copies one row of the matching billTable selection into that
 * grid row; RecalculateRow does the same from a DataRow it is given. Both set the isInitialized
 * field around their cell writes, and OnDetailCellEdited checks that field before it recomputes
 * amount as rate times quantity. Row-added and summary-grid handlers flag the row after a recorded
 * index, re-parse summary amounts and call UpdateTotals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.QBAcquire
{
    public partial class QBBill : OfficeForm
    {
        /// <summary>
        /// Handles a combo selection on billGrid: it remembers which grid row was being edited,
        /// then fills that row from the data table using the chosen text.
        /// </summary>
        private void OnComboSelectionChanged(object sender, EventArgs e)
        {
            string text = Singletons.InstanceHolder0802.GetText((ComboBoxEx)sender);
            // When the helper returns null text, nothing changes, and RemainingRows keeps its
            // earlier value for OnDetailRowsAdded.
            if (text != null)
            {
                RemainingRows = Singletons.InstanceHolder0483.GetRowIndex(Singletons.InstanceHolder0352.GetCurrentCell(billGrid));
                PopulateDetailRows(RemainingRows, text);
            }
        }

        /// <summary>
        /// Writes five cells of the grid row at rowIndex from a billTable row whose key column
        /// matches valueChanged. It also sets itemRowCount, which RecalculateRow later reuses
        /// without setting.
        /// </summary>
        private void PopulateDetailRows(int rowIndex, string valueChanged)
        {
            try
            {
                // OnDetailCellEdited returns at once while isInitialized is true, so the value
                // stored here decides whether that handler reacts to the cell writes below.
                isInitialized = Singletons.IntConstants.GetIndex(43348) != 0;
                itemRowCount = Singletons.IntConstants.GetIndex(43352);
                // The filter expression comes from a resource format filled with the key column
                // name from SingletonHolder31 and the selected text. That same key column is the
                // one RecalculateRow copies into the grid.
                DataRow[] array = Singletons.InstanceHolder0522.Select2(billTable, Singletons.InstanceHolder0112.Format(Singletons.StringResources.GetString(54576), Singletons.SingletonHolder31.GetKey(), valueChanged));
                int num = Singletons.IntConstants.GetIndex(43356);
                // The body ends in an unconditional break, so at most one row of the selection is
                // written: the one at the starting index. If the selection holds no row at that
                // index, no cell is touched and the flag keeps the value set above.
                while (num < array.Length)
                {
                    DataRow row = array[num];
                    // An empty price value falls back to a fixed default instead of being parsed,
                    // so blank table cells do not throw here.
                    double num2 = (!Singletons.SlotHolder013.IsEmpty(Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(49337)))) ? Singletons.SlotHolder087.Parse(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(49337))) : Singletons.IntConstants.GetDouble(43360));
                    Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(57845)), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(49362))));
                    Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(58147)), itemRowCount);
                    Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(75311)), num2);
                    // The amount cell holds rate times the quantity just written; for example, a
                    // rate of 12.5 with a quantity of 4 stores 50.
                    Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(60052)), num2 * itemRowCount);
                    Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(58134)), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(row, Singletons.StringResources.GetString(8811))));
                    // If a cell write throws, this reset is skipped and the catch below resets the
                    // flag instead.
                    isInitialized = Singletons.IntConstants.GetIndex(43368) != 0;
                    break;
                }
            }
            catch
            {
                // Any failure is swallowed after the flag is reset, and cells written before the
                // failure keep their new values.
                isInitialized = Singletons.IntConstants.GetIndex(43368) != 0;
            }
        }

        /// <summary>
        /// Copies one DataRow into the grid row at rowIndex. It writes the key column plus the same
        /// five cells that PopulateDetailRows writes. Quantity comes from the itemRowCount field as
        /// it was last stored, so the result depends on what ran before.
        /// </summary>
        private void RecalculateRow(int rowIndex, DataRow dr)
        {
            try
            {
                isInitialized = Singletons.IntConstants.GetIndex(43372) != 0;
                int num = Singletons.SingletonHolder42.GetCount(Singletons.SingletonHolder1292.GetRows(billGrid));
                double num2;
                // As in PopulateDetailRows, an empty price uses a fixed default rather than a
                // parse.
                if (Singletons.SlotHolder013.IsEmpty(Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(dr, Singletons.StringResources.GetString(49337)))))
                {
                    num2 = Singletons.IntConstants.GetDouble(43376);
                }
                else
                {
                    num2 = Singletons.SlotHolder087.Parse(Singletons.SingletonHolder100.GetValue(dr, Singletons.StringResources.GetString(49337)));
                }
                double num3 = num2;
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(57696)), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(dr, Singletons.SingletonHolder31.GetKey())));
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(57845)), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(dr, Singletons.StringResources.GetString(49362))));
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(58147)), itemRowCount);
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(75311)), num3);
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(60052)), num3 * itemRowCount);
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), rowIndex)), Singletons.StringResources.GetString(58134)), Singletons.SlotHolder122.ToText(Singletons.SingletonHolder100.GetValue(dr, Singletons.StringResources.GetString(8811))));
                isInitialized = Singletons.IntConstants.GetIndex(43384) != 0;
            }
            catch
            {
                // The catch applies the same flag value as the normal path, so the flag ends the
                // same way whether or not a write fails.
                isInitialized = Singletons.IntConstants.GetIndex(43384) != 0;
            }
        }

        /// <summary>
        /// Flags the grid row at RemainingRows plus a fixed offset, then refreshes the totals. The
        /// row chosen therefore depends on the last combo selection in OnComboSelectionChanged.
        /// </summary>
        private void OnDetailRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Singletons.SingletonHolder1022.SetFlag(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), RemainingRows + Singletons.IntConstants.GetIndex(43388)), Singletons.IntConstants.GetIndex(43392) != 0);
            UpdateTotals();
        }

        /// <summary>
        /// Recomputes amount as rate times quantity when one of two columns is edited, unless
        /// isInitialized shows that the code itself is writing cells.
        /// </summary>
        private void OnDetailCellEdited(object sender, DataGridViewCellEventArgs e)
        {
            if (isInitialized)
            {
                return;
            }
            // These starting values are always replaced inside the try before they are used.
            double num = Singletons.IntConstants.GetDouble(43396);
            int num2 = Singletons.IntConstants.GetIndex(43404);
            if (Singletons.InstanceHolder0973.GetColumnIndex(e) != Singletons.IntConstants.GetIndex(43408) && Singletons.InstanceHolder0973.GetColumnIndex(e) != Singletons.IntConstants.GetIndex(43412))
            {
                return;
            }
            try
            {
                // The rate is run through ParseAmount first, so pasted text is cleaned before it is
                // converted; a rate equal to the compared value is replaced by a fixed default.
                double num3 = ParseAmount(Singletons.SlotHolder122.ToText(Singletons.SingletonHolder068.GetCellValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(75311)))));
                if (num3 == Singletons.IntConstants.GetDouble(43416))
                {
                    num3 = Singletons.IntConstants.GetDouble(43424);
                }
                num = num3;
                // Quantity is converted to an int before it is multiplied, so the product uses the
                // whole-number result of that conversion.
                num2 = Singletons.InstanceHolder0052.ToInt(Singletons.SingletonHolder068.GetCellValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(58147))));
                // The cleaned rate is written back into its own cell, so text that ParseAmount
                // normalized is shown as a number.
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(75311)), num);
                // Worked case: a rate of 7.5 and a quantity of 3 store 22.5 in the amount cell.
                Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(billGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(60052)), num * num2);
                UpdateTotals();
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the helper reports billGrid as dirty, the pending edit is committed at once, so
        /// cell values that other handlers read include the user's latest entry.
        /// </summary>
        private void CommitDetailEdits(object sender, EventArgs e)
        {
            if (Singletons.InstanceHolder106.IsDirty(billGrid))
            {
                Singletons.InstanceHolder1142.CommitEdit(billGrid, (DataGridViewDataErrorContexts)Singletons.IntConstants.GetIndex(43432));
            }
        }

        /// <summary>
        /// Runs when a grid shows an editing control. Only ComboBoxEx editors get the header
        /// handler, and other editor types pass through untouched.
        /// </summary>
        private void AttachComboHandlers(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBoxEx comboBoxEx = Singletons.SlotHolder038.GetControl(e) as ComboBoxEx;
            if (comboBoxEx != null)
            {
                // Each time an editor is shown the handler is attached again, so the copies a
                // reused combo box holds from an earlier showing are removed first.
                comboBoxEx.SelectedIndexChanged -= OnHeaderComboChanged;
                comboBoxEx.SelectedIndexChanged -= OnHeaderComboChanged;
                Singletons.InstanceHolder1392.Bind(comboBoxEx, OnHeaderComboChanged);
                Singletons.InstanceHolder006.Register(comboBoxEx, OnHeaderComboChanged);
            }
        }

        /// <summary>
        /// Records the current summaryGrid row in selectedComboIndex, which OnSummaryRowsAdded uses
        /// to choose the row it flags.
        /// </summary>
        private void OnHeaderComboChanged(object sender, EventArgs e)
        {
            if (Singletons.InstanceHolder0802.GetText((ComboBoxEx)sender) != null)
            {
                selectedComboIndex = Singletons.InstanceHolder0483.GetRowIndex(Singletons.InstanceHolder0352.GetCurrentCell(summaryGrid));
            }
        }

        /// <summary>
        /// The summary-grid counterpart of OnDetailRowsAdded, keyed on selectedComboIndex instead
        /// of RemainingRows.
        /// </summary>
        private void OnSummaryRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Singletons.SingletonHolder1022.SetFlag(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(summaryGrid), selectedComboIndex + Singletons.IntConstants.GetIndex(43436)), Singletons.IntConstants.GetIndex(43440) != 0);
            UpdateTotals();
        }

        /// <summary>
        /// For one column only, reads the clicked summary cell, passes its text through ParseAmount
        /// and stores the resulting double back in the same cell before the totals are refreshed.
        /// </summary>
        private void OnSummaryCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Singletons.InstanceHolder0973.GetColumnIndex(e) != Singletons.IntConstants.GetIndex(43444))
            {
                return;
            }
            double num = ParseAmount(Singletons.SlotHolder122.ToText(Singletons.SingletonHolder068.GetCellValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(summaryGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(75213)))));
            Singletons.InstanceHolder014.SetValue(Singletons.SingletonHolder13.GetItem(Singletons.SingletonHolder018.GetCells(Singletons.SingletonHolder24.GetRow(Singletons.SingletonHolder1292.GetRows(summaryGrid), Singletons.SingletonHolder003.GetRowIndex(e))), Singletons.StringResources.GetString(75213)), num);
            UpdateTotals();
        }
    }
}

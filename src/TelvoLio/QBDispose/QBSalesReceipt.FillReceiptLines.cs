/*
 * Fills and updates the item lines of a receipt grid from two DataTables. FillReceiptLines looks
 * up an item by name in LineItemTable and writes its values, with a derived amount, into an
 * existing grid row. PostReceiptRow appends a row and fills it the same way from a given DataRow,
 * plus a code. Both read one further value from ReceiptTable by key. FillReceiptLines sets the
 * ItemCount field that PostReceiptRow later multiplies by, so call order matters; the grid
 * handlers lock rows, recompute amounts on clicks, commit edits and refresh totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesReceipt : OfficeForm
    {
        private void FillReceiptLines(int Parent, string ItemName)
        {
            DataRow[] dr;
            int i;

            // Any failure, including a Parent index out of range, is swallowed. Cells written
            // before the exception keep their new values, and the caller gets no signal.
            try
            {
                // ItemCount is a field, not a local, and is set before any lookup. So even when
                // nothing matches, a later PostReceiptRow multiplies by this value.
                ItemCount = IntConstants.GetIndex(31172);
                dr = LineItemTable.Select(string.Format(StringResources.GetString(54576), SingletonHolder31.GetText(), EscapeFilterValue(ItemName)));

                i = IntConstants.GetIndex(31176);
                // With no matching row, nothing in the grid row changes.
                if (i < dr.Length)
                {
                    DataRow row = dr[i];
                    var ItemRate = !string.IsNullOrEmpty(Convert.ToString(row[StringResources.GetString(49236)])) ?
                        Convert.ToDouble(row[StringResources.GetString(49236)]) : IntConstants.GetDouble(31180);

                    itemGrid.Rows[Parent].Cells[StringResources.GetString(57845)].Value = Convert.ToString(row[StringResources.GetString(45812)]);
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(58147)].Value = ItemCount;
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(58172)].Value = ItemRate;
                    // Amount is derived: for example, rate 12.5 times count 4 gives 50.
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(60052)].Value = ItemRate * ItemCount;
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(57711)].Value = Convert.ToString(row[StringResources.GetString(49247)]);
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(58134)].Value = Convert.ToString(row[StringResources.GetString(8811)]);

                    DataRow[] dr1 = ReceiptTable.Select(string.Format(StringResources.GetString(59985), EscapeFilterValue(Convert.ToString(row[StringResources.GetString(49247)]))));
                    // Only one ReceiptTable match is read. With none, that cell keeps its previous
                    // value.
                    if (dr1.Length != 0)
                    {
                        itemGrid.Rows[Parent].Cells[StringResources.GetString(60010)].Value =
                            Convert.ToString(dr1[IntConstants.GetIndex(31188)][StringResources.GetString(60033)]);
                    }
                }
            }
            catch
            {
            }
        }

        private void PostReceiptRow(int Parent, DataRow dr, string Code)
        {
            try
            {
                DataRow[] dr1;

                // Rows.Add raises the grid's RowsAdded event before the cells below are filled, so
                // a handler there sees an empty row. Parent must index an existing row, normally
                // the new one, or an earlier row is overwritten.
                itemGrid.Rows.Add();
                var ItemRate = !string.IsNullOrEmpty(Convert.ToString(dr[StringResources.GetString(49236)])) ?
                    Convert.ToDouble(dr[StringResources.GetString(49236)]) : IntConstants.GetDouble(31192);

                itemGrid.Rows[Parent].Cells[StringResources.GetString(57696)].Value = Convert.ToString(dr[SingletonHolder31.GetText()]);
                itemGrid.Rows[Parent].Cells[StringResources.GetString(57845)].Value = Convert.ToString(dr[StringResources.GetString(45812)]);
                // The count is taken from ItemCount, as last set by FillReceiptLines, not from dr.
                itemGrid.Rows[Parent].Cells[StringResources.GetString(58147)].Value = ItemCount;
                itemGrid.Rows[Parent].Cells[StringResources.GetString(58172)].Value = ItemRate;
                itemGrid.Rows[Parent].Cells[StringResources.GetString(60052)].Value = ItemRate * ItemCount;
                itemGrid.Rows[Parent].Cells[StringResources.GetString(57711)].Value = Convert.ToString(dr[StringResources.GetString(49247)]);
                itemGrid.Rows[Parent].Cells[StringResources.GetString(58134)].Value = Convert.ToString(dr[StringResources.GetString(8811)]);

                dr1 = ReceiptTable.Select(string.Format(StringResources.GetString(59985), EscapeFilterValue(Convert.ToString(dr[StringResources.GetString(49247)]))));
                if (dr1.Length != 0)
                {
                    itemGrid.Rows[Parent].Cells[StringResources.GetString(60010)].Value =
                        Convert.ToString(dr1[IntConstants.GetIndex(31200)][StringResources.GetString(60033)]);
                }

                itemGrid.Rows[Parent].Cells[StringResources.GetString(57763)].Value = Code;
            }
            catch
            {
            }
        }

        private void OnGridRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The row is chosen from RowOffset, not from e.RowIndex, so which row gets locked
            // depends on RowOffset being current.
            itemGrid.Rows[RowOffset + IntConstants.GetIndex(31204)].ReadOnly = IntConstants.GetIndex(31208) != 0;
            ComputeTotals();
        }

        private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            double dblAmt = IntConstants.GetDouble(31212);
            int intPos = IntConstants.GetIndex(31220);
            // Only two columns trigger recalculation. A click with RowIndex -1 throws in Rows[]
            // and is swallowed.
            if ((e.ColumnIndex == IntConstants.GetIndex(31224)) || (e.ColumnIndex == IntConstants.GetIndex(31228)))
            {
                try
                {
                    double parsedRate = ParsePastedAmounts(Convert.ToString(itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value));
                    // A parsed value equal to the first constant is replaced by the second, so
                    // that value never reaches the rate cell.
                    dblAmt = parsedRate == IntConstants.GetDouble(31232) ?
                        IntConstants.GetDouble(31240) : parsedRate;
                    // Convert.ToInt32 gives 0 for a null count, which makes the amount 0.
                    // Non-numeric text throws and skips the whole update.
                    intPos = Convert.ToInt32(itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58147)].Value);
                    itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value = dblAmt;
                    itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(60052)].Value = dblAmt * intPos;

                    ComputeTotals();
                }
                catch
                {
                }
            }
        }

        private void OnGridDataErrorCheck(object sender, EventArgs e)
        {
            try
            {
                // Committing as soon as the cell turns dirty pushes the edit into the cell value
                // at once, instead of when the user leaves the cell.
                if (itemGrid.IsCurrentCellDirty)
                {
                    itemGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }
    }
}

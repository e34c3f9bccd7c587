/*
 * Keeps rows of the invoice grid in step with item data held in DataTables. A click on column 0
 * stores that row's quantity cell in the shared multiplier field. A combo selection then fills the
 * current row through RecalculateLines, which reads that multiplier. So the multiplier of
 * whichever row was clicked last is the one applied. A second combo handler copies one value from
 * ColumnSourceTable into the row and then recalculates totals. A click on another configured
 * column, when it names an item that is not yet in LineItemsTable, hands a new row to
 * UpdateItemRow.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : DevComponents.DotNetBar.OfficeForm
    {
        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            invoiceGrid.CellValueChanged -= new DataGridViewCellEventHandler(OnGridCellClick);
            // When isLicenseChecked is set, it swallows exactly one call and clears itself, so the
            // next call is handled normally.
            if (isLicenseChecked)
            {
                isLicenseChecked = false;
                return;
            }
            if (e.ColumnIndex == 0)
            {
                // A negative row index means the header row was clicked, which has no cells to
                // read.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // The value stored here is what RecalculateLines later multiplies by the unit
                // price.
                multiplier = Convert.ToInt32(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58147)].Value);
                return;
            }
            if (e.ColumnIndex == IntConstants.GetIndex(22104))
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                object cellValue = invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(57696)].Value;
                if (cellValue != null)
                {
                    string itemName = cellValue.ToString();
                    // Single quotes are doubled so the name is a valid DataTable.Select literal,
                    // for example Bob's becomes Bob''s.
                    string filter = string.Format(CultureInfo.InvariantCulture, StringResources.GetString(54576), itemName.Replace("'", "''"));
                    // Only an item name with no match in LineItemsTable is passed on.
                    if (LineItemsTable.Select(filter).Length == 0)
                    {
                        currentRowIndex = invoiceGrid.CurrentCell.RowIndex;
                        // The new row is built on a copy, so invoiceTable itself gains no row. It
                        // goes in at index 0, and AcceptChanges marks it Unchanged before
                        // UpdateItemRow receives it.
                        DataTable itemTable = invoiceTable.Copy();
                        DataRow newRow = itemTable.NewRow();
                        newRow[StringResources.GetString(41975)] = itemName;
                        itemTable.Rows.InsertAt(newRow, 0);
                        itemTable.AcceptChanges();
                        UpdateItemRow(itemTable.Rows[0]);
                    }
                }
            }
        }

        private void OnComboSelectionChanged(object sender, EventArgs e)
        {
            // The as-cast yields null when nothing is selected or the item is not a string, and
            // that case is ignored.
            string itemName = ((DataGridViewComboBoxExEditingControl)sender).SelectedItem as string;
            if (itemName != null)
            {
                currentRowIndex = invoiceGrid.CurrentCell.RowIndex;
                RecalculateLines(currentRowIndex, itemName);
            }
        }

        private void LoadDetailsFromCombo(object sender, EventArgs e)
        {
            string selected = ((DataGridViewComboBoxExEditingControl)sender).SelectedItem as string;
            if (selected != null)
            {
                // Only the first matching source row is used. Unlike the other lookups, this
                // format call uses the current culture.
                DataRow[] sourceRows = ColumnSourceTable.Select(string.Format(StringResources.GetString(59985), selected.Replace("'", "''")));
                if (sourceRows.Length != 0)
                {
                    invoiceGrid.Rows[invoiceGrid.CurrentCell.RowIndex].Cells[StringResources.GetString(60010)].Value = sourceRows[0][StringResources.GetString(60033)].ToString();
                    RecalculateTotals();
                }
            }
        }

        private void RecalculateLines(int rowIndex, string itemName)
        {
            // Any exception is swallowed, so cells already written before the failure stay in the
            // row.
            try
            {
                DataRow[] itemRows = LineItemsTable.Select(string.Format(CultureInfo.InvariantCulture, StringResources.GetString(54576), itemName.Replace("'", "''")));
                if (itemRows.Length > 0)
                {
                    DataRow itemRow = itemRows[0];
                    double price;
                    // A blank price is read as 0, so the line total is also 0 rather than a
                    // conversion error.
                    if (string.IsNullOrEmpty(itemRow[StringResources.GetString(49236)].ToString()))
                    {
                        price = 0.0;
                    }
                    else
                    {
                        price = Convert.ToDouble(itemRow[StringResources.GetString(49236)]);
                    }
                    DataGridViewRow gridRow = invoiceGrid.Rows[rowIndex];
                    gridRow.Cells[StringResources.GetString(57845)].Value = itemRow[StringResources.GetString(45812)].ToString();
                    gridRow.Cells[StringResources.GetString(58147)].Value = multiplier;
                    gridRow.Cells[StringResources.GetString(58172)].Value = price;
                    // The line total is the unit price times the stored multiplier; for example,
                    // 2.5 × 4 gives 10.
                    gridRow.Cells[StringResources.GetString(60052)].Value = price * multiplier;
                    gridRow.Cells[StringResources.GetString(57711)].Value = itemRow[StringResources.GetString(49247)].ToString();
                    gridRow.Cells[StringResources.GetString(58134)].Value = itemRow[StringResources.GetString(8811)].ToString();
                    // A second lookup is keyed on the item's other field. It fills the extra cell
                    // only when a match exists, otherwise that cell keeps its old value.
                    DataRow[] sourceRows = ColumnSourceTable.Select(string.Format(StringResources.GetString(59985), itemRow[StringResources.GetString(49247)].ToString().Replace("'", "''")));
                    if (sourceRows.Length != 0)
                    {
                        gridRow.Cells[StringResources.GetString(60010)].Value = sourceRows[0][StringResources.GetString(60033)].ToString();
                    }
                }
            }
            catch
            {
            }
        }
    }
}

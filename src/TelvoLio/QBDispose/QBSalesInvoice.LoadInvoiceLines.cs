/*
 * Fills rows of invoiceGrid from source data rows and keeps each row's product cell and the form
 * totals in step with edits. LoadInvoiceLines and UpdateLineAmounts write the same cells from a
 * DataRow: they take a number from the row and currentInvoiceRow, store both and their product,
 * and copy a field from a matching itemTable2 row. The grid event handlers recompute that product
 * after an edit and call CalculateTotals. Every method except OnGridRowsAdded swallows exceptions,
 * so a failed step leaves the cells it had not yet written unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose
{
	public partial class QBSalesInvoice : OfficeForm
	{
		private void LoadInvoiceLines(int rowindex, string lineKey)
		{
			try
			{
				// Picks the invoiceLineTable rows whose key column matches lineKey; with no match
				// the loop does not run and the grid is untouched.
				DataRow[] array = invoiceLineTable.Select(string.Format(StringResources.GetString(54576), SingletonHolder31.GetKeyColumn(), lineKey));
				// The body ends in return, so only the row at the starting index is copied.
				for (int i = IntConstants.GetIndex(26808); i < array.Length; i++)
				{
					DataRow val = array[i];
					double num = !SlotHolder013.IsEmpty(val[StringResources.GetString(49236)].ToString()) ? Convert.ToDouble(val[StringResources.GetString(49236)]) : IntConstants.GetDouble(26812);
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57845)].Value = val[StringResources.GetString(45812)].ToString();
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58147)].Value = currentInvoiceRow;
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58172)].Value = num;
					// Product of the two previous values, e.g. 2.5 and 4 give 10.
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(60052)].Value = num * currentInvoiceRow;
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57711)].Value = val[StringResources.GetString(49247)].ToString();
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58134)].Value = val[StringResources.GetString(8811)].ToString();
					DataRow[] array2 = itemTable2.Select(InstanceHolder0082.Create(StringResources.GetString(59985), val[StringResources.GetString(49247)].ToString()));
					// With no itemTable2 match this cell keeps whatever value it already had.
					if (array2.Length != 0)
					{
						invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(60010)].Value = array2[IntConstants.GetIndex(26820)][StringResources.GetString(60033)].ToString();
					}
					return;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same cell writes as LoadInvoiceLines, driven by a given row, plus the key column cell
		/// and the lineText cell.
		/// </summary>
		private void UpdateLineAmounts(int rowindex, DataRow itemRow, string lineText)
		{
			try
			{
				SingletonHolder42.Invoke(invoiceGrid.Rows);
				double num = SlotHolder013.IsEmpty(itemRow[StringResources.GetString(49236)].ToString()) ? IntConstants.GetDouble(26824) : Convert.ToDouble(itemRow[StringResources.GetString(49236)]);
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57696)].Value = itemRow[SingletonHolder31.GetKeyColumn()].ToString();
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57845)].Value = itemRow[StringResources.GetString(45812)].ToString();
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58147)].Value = currentInvoiceRow;
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58172)].Value = num;
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(60052)].Value = num * currentInvoiceRow;
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57711)].Value = itemRow[StringResources.GetString(49247)].ToString();
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(58134)].Value = itemRow[StringResources.GetString(8811)].ToString();
				DataRow[] array = itemTable2.Select(InstanceHolder0082.Create(StringResources.GetString(59985), itemRow[StringResources.GetString(49247)].ToString()));
				if (array.Length != 0)
				{
					invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(60010)].Value = array[IntConstants.GetIndex(26832)][StringResources.GetString(60033)].ToString();
				}
				// Written last, so any earlier exception leaves this cell unset.
				invoiceGrid.Rows[rowindex].Cells[StringResources.GetString(57763)].Value = lineText;
			}
			catch
			{
			}
		}

		private void OnGridRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Targets the row at currentRowId plus a constant offset, not necessarily the row the
			// event reports.
			SingletonHolder1022.Invoke(invoiceGrid.Rows[currentRowId + IntConstants.GetIndex(26836)], IntConstants.GetIndex(26840) != 0);
			CalculateTotals();
		}

		private void OnGridCellEdited(object sender, DataGridViewCellEventArgs e)
		{
			double num = IntConstants.GetDouble(26844);
			int num2 = IntConstants.GetIndex(26852);
			// Only edits in these two columns trigger recalculation.
			if (e.ColumnIndex == 0 || e.ColumnIndex == IntConstants.GetIndex(26856))
			{
				try
				{
					// A null cell Value throws in ToString here, and the catch skips all updates.
					double parsedRate = ParseNumericInput(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value.ToString());
					// One specific parsed value is replaced by a constant before it is stored.
					num = parsedRate == IntConstants.GetDouble(26860) ? IntConstants.GetDouble(26868) : parsedRate;
					num2 = InstanceHolder0052.ToInt(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58147)].Value);
					invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58172)].Value = num;
					invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(60052)].Value = num * num2;
					CalculateTotals();
				}
				catch
				{
				}
			}
		}

		private void OnGridErrorCheck(object sender, EventArgs e)
		{
			try
			{
				if (InstanceHolder106.Invoke(invoiceGrid))
				{
					InstanceHolder1142.Invoke(invoiceGrid, (DataGridViewDataErrorContexts)IntConstants.GetIndex(26876));
				}
			}
			catch
			{
			}
		}
	}
}

/*
 * Groups the firearm rows into one table per ItemTraceability value for the invoice report, and
 * wires the invoice grid's editing events. BuildInvoiceDataSet fills tableCache, keyed by group
 * index as a string, and adds each group table to the DataSet from CreateReportFile. Entering grid
 * column 0 or 1 attaches a one-shot CellValueChanged handler. Each combo editor gets either the
 * handler that reloads invoice lines or the one that copies an item value and recalculates totals.
 * currentRowId and currentInvoiceRow record the row these handlers act on.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
	public partial class QBSalesInvoice : OfficeForm
	{
		private DataSet BuildInvoiceDataSet()
		{
			DataSet dataSet = invoiceReportClass.CreateReportFile();
			// num counts the groups made so far and is also the key of the next group table.
			int num = 0;
			foreach (DataRow row in firearmsTable.Rows)
			{
				if (num == 0)
				{
					// Clone copies the columns but no rows, so each group starts as an empty table
					// with firearmsTable's schema.
					tableCache[num.ToString()] = firearmsTable.Clone();
					tableCache[num.ToString()].ImportRow(row);
					tableCache[num.ToString()].AcceptChanges();
					DataTable dataTable = tableCache[num.ToString()];
					dataSet.Tables.Add(dataTable);
					dataSet.AcceptChanges();
					num += 1;
				}
				else
				{
					bool flag = false;
					// Scans every existing group for a row with the same ItemTraceability text;
					// for example, values A, B, A give group 0 holding both A rows and group 1
					// holding B.
					for (int i = 0; i < num; i += 1)
					{
						bool flag2 = false;
						// An exception while scanning a group leaves flag2 false, so that group
						// counts as no match.
						try
						{
							foreach (DataRow item in tableCache[i.ToString()].Rows)
							{
								if (row[QBULinkSetting.ItemTraceability].ToString() == item[QBULinkSetting.ItemTraceability].ToString())
								{
									flag2 = true;
									break;
								}
							}
						}
						catch
						{
						}
						if (flag2)
						{
							tableCache[i.ToString()].ImportRow(row);
							// The group's first row gathers the value from each added row, joined
							// to its existing text through the resource format string.
							tableCache[i.ToString()].Rows[0][StringResources.GetString(59815)] = string.Format(StringResources.GetString(59959), tableCache[i.ToString()].Rows[0][StringResources.GetString(59815)].ToString(), row[StringResources.GetString(59815)].ToString());
							tableCache[i.ToString()].AcceptChanges();
							flag = true;
						}
					}
					// No group matched, so the row starts a new group at index num.
					if (!flag)
					{
						tableCache[num.ToString()] = firearmsTable.Clone();
						tableCache[num.ToString()].ImportRow(row);
						tableCache[num.ToString()].AcceptChanges();
						DataTable dataTable = tableCache[num.ToString()];
						dataSet.Tables.Add(dataTable);
						dataSet.AcceptChanges();
						num += 1;
					}
				}
			}
			return dataSet;
		}

		private void HandleEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control is DataGridViewComboBoxExEditingControl dataGridViewComboBoxExEditingControl)
			{
				// Removing all four handlers first stops a reused editing control from gaining
				// duplicate subscriptions each time it is shown.
				dataGridViewComboBoxExEditingControl.SelectedIndexChanged -= HandleEditorTextChanged;
				dataGridViewComboBoxExEditingControl.TextChanged -= HandleEditorTextChanged;
				dataGridViewComboBoxExEditingControl.SelectedIndexChanged -= HandleEditorItemCommitted;
				dataGridViewComboBoxExEditingControl.TextChanged -= HandleEditorItemCommitted;
				// The control's name picks the handler pair: the service-date editor reloads
				// invoice lines, and any other editor looks up the item.
				if (dataGridViewComboBoxExEditingControl.Name == QBSettingDataCollect.Constant_ItemServiceDate)
				{
					dataGridViewComboBoxExEditingControl.SelectedIndexChanged += HandleEditorTextChanged;
					dataGridViewComboBoxExEditingControl.TextChanged += HandleEditorTextChanged;
					return;
				}
				dataGridViewComboBoxExEditingControl.SelectedIndexChanged += HandleEditorItemCommitted;
				dataGridViewComboBoxExEditingControl.TextChanged += HandleEditorItemCommitted;
			}
		}

		private void HandleGridCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != 0 && e.ColumnIndex != 1)
			{
				return;
			}
			// Removing before adding leaves exactly one subscription, however often the cell is
			// entered.
			invoiceGrid.CellValueChanged -= HandleGridCellClick;
			invoiceGrid.CellValueChanged += HandleGridCellClick;
			if (invoiceGrid.EditingControl is DataGridViewComboBoxExEditingControl dataGridViewComboBoxExEditingControl)
			{
				dataGridViewComboBoxExEditingControl.AutoCompleteMode = AutoCompleteMode.Suggest;
				dataGridViewComboBoxExEditingControl.AutoCompleteSource = AutoCompleteSource.ListItems;
				dataGridViewComboBoxExEditingControl.IntegralHeight = true;
			}
		}

		private void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Detaches itself, so it handles one value change per cell entry until
			// HandleGridCellEnter attaches it again.
			invoiceGrid.CellValueChanged -= HandleGridCellClick;
			// When isQuickBooksEnabled is set, this change is skipped and the flag is cleared.
			if (isQuickBooksEnabled)
			{
				isQuickBooksEnabled = false;
				return;
			}
			if (e.ColumnIndex == 0)
			{
				currentInvoiceRow = Convert.ToInt32(invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(58147)].Value);
				return;
			}
			if (e.ColumnIndex == 1)
			{
				if (invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(57696)].Value != null)
				{
					string text = invoiceGrid.Rows[e.RowIndex].Cells[StringResources.GetString(57696)].Value.ToString();
					// Only when invoiceLineTable has no row matching the entered traceability text
					// is a one-row table built and passed to FillControlData.
					if (invoiceLineTable.Select(string.Format(StringResources.GetString(54576), QBULinkSetting.TraceabilityColumn, text)).Length == 0)
					{
						currentRowId = invoiceGrid.CurrentCell.RowIndex;
						DataTable dataTable = firearmsTable.Clone();
						DataRow dataRow = dataTable.NewRow();
						dataRow[QBULinkSetting.ItemTraceability] = text;
						dataTable.Rows.InsertAt(dataRow, 0);
						dataTable.AcceptChanges();
						FillControlData(dataTable.Rows[0]);
					}
				}
			}
		}

		private void HandleEditorTextChanged(object sender, EventArgs e)
		{
			string text = ((DataGridViewComboBoxExEditingControl)sender).Text;
			if (text != null)
			{
				// Records the edited row before loading its invoice lines for the typed text.
				currentRowId = invoiceGrid.CurrentCell.RowIndex;
				LoadInvoiceLines(currentRowId, text);
			}
		}

		private void HandleEditorItemCommitted(object sender, EventArgs e)
		{
			string itemName = ((DataGridViewComboBoxExEditingControl)sender).Text;
			if (itemName != null)
			{
				DataRow[] array = itemTable2.Select(ItemInformation.Constant_Name.ContactEqually(itemName));
				// If several items match, only the first one's value is copied into the grid
				// before totals are recomputed; no match changes nothing.
				if (array.Length != 0)
				{
					invoiceGrid.Rows[invoiceGrid.CurrentCell.RowIndex].Cells[StringResources.GetString(60010)].Value = array[0][StringResources.GetString(60033)].ToString();
					CalculateTotals();
				}
			}
		}
	}
}

/*
 * Handles receipt line items on this form. The item dialog adds or maps an item, and rows from
 * FirearmsTable are grouped into per-key tables inside a DataSet. Clicking the first grid column
 * attaches a one-shot CellValueChanged handler. An item name missing from LineItemTable becomes a
 * one-row table that SaveReceiptItem passes to the dialog, and the grid row is then filled.
 * RowOffset is the shared target row: callers set it before PostReceiptRow or FillReceiptLines
 * run.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
	public partial class QBSalesReceipt : OfficeForm
	{
		/// <summary>
		/// Shows the item dialog for one source row. It either closes the form, posts a matching
		/// existing line item, or posts the dialog's own row, carrying over the source row's
		/// resource-named column text.
		/// </summary>
		private void AddReceiptItem(DataRow dataRow)
		{
			QBItem.AddQBItem addQBItem = new QBItem.AddQBItem(dataRow);
			try
			{
				addQBItem.ShowDialog();
				// A quit ends the whole form; the early return ensures nothing is posted.
				if (addQBItem.quit)
				{
					genSaleReceipt = IntConstants.GetIndex(31080) != 0;
					Close();
					return;
				}
				else if (addQBItem.Mapped)
				{
					// A mapped item is resolved back to its LineItemTable row through a formatted
					// filter on qbItemID.
					DataRow[] array = LineItemTable.Select(string.Format(StringResources.GetString(58353), addQBItem.qbItemID));
					PostReceiptRow(RowOffset, array[IntConstants.GetIndex(31084)], dataRow[StringResources.GetString(59815)].ToString());
				}
				else
				{
					PostReceiptRow(RowOffset, addQBItem.ItemDR, dataRow[StringResources.GetString(59815)].ToString());
				}
			}
			finally
			{
				// Runs on every exit path, including the early return after Close.
				if (addQBItem != null)
				{
					((IDisposable)addQBItem).Dispose();
				}
			}
		}

		/// <summary>
		/// Expects RowOffset to be set already, since FillReceiptLines writes to that row.
		/// </summary>
		private void SaveReceiptItem(DataRow dataRow)
		{
			QBItem.AddQBItem addQBItem = new QBItem.AddQBItem(dataRow);
			try
			{
				addQBItem.ShowDialog();
				// LineItemTable is reloaded from SecondaryDb after the dialog, so an item created
				// there is found by later lookups.
				LineItemTable.Dispose();
				LineItemTable = InstanceHolder0723.Invoke(SecondaryDb, string.Format(StringResources.GetString(57192), SingletonHolder31.Invoke()), IntConstants.GetIndex(31088), IntConstants.GetIndex(31092), "", "", "", IntConstants.GetIndex(31096) != 0);
				FillReceiptLines(RowOffset, addQBItem.qbItemSku);
			}
			finally
			{
				if (addQBItem != null)
				{
					((IDisposable)addQBItem).Dispose();
				}
			}
		}

		/// <summary>
		/// Groups FirearmsTable rows by the value of one resource-named column, with one
		/// schema-cloned table per group. Tables are stored in TableCache under num.ToString(), and
		/// num counts the groups created so far.
		/// </summary>
		private DataSet BuildReceiptDataSet()
		{
			DataSet dataSet = new DataSet();
			int num = IntConstants.GetIndex(31100);
			foreach (DataRow row in FirearmsTable.Rows)
			{
				if (num == 0)
				{
					TableCache[num.ToString()] = new DataTable();
					// The stored table is a row-less clone with FirearmsTable's columns, so
					// ImportRow can copy the row in.
					TableCache[num.ToString()] = FirearmsTable.Clone();
					TableCache[num.ToString()].ImportRow(row);
					TableCache[num.ToString()].AcceptChanges();
					dataSet.Tables.Add(TableCache[num.ToString()]);
					dataSet.AcceptChanges();
					num += IntConstants.GetIndex(31104);
					continue;
				}
				bool flag = IntConstants.GetIndex(31108) != 0;
				// The loop does not stop at a match, so a row is imported into every earlier group
				// whose table holds the same key.
				for (int i = IntConstants.GetIndex(31112); i < num; i += IntConstants.GetIndex(31136))
				{
					bool flag2 = IntConstants.GetIndex(31116) != 0;
					// An exception while scanning a cached table is swallowed, leaving flag2 at
					// its initial value for that table.
					try
					{
						foreach (DataRow row2 in TableCache[i.ToString()].Rows)
						{
							if (row[StringResources.GetString(41975)].ToString() == row2[StringResources.GetString(41975)].ToString())
							{
								flag2 = IntConstants.GetIndex(31120) != 0;
								break;
							}
						}
					}
					catch
					{
					}
					if (flag2)
					{
						TableCache[i.ToString()].ImportRow(row);
						// Merges the new row's resource-named column text into the group's row
						// through a format string.
						TableCache[i.ToString()].Rows[IntConstants.GetIndex(31124)][StringResources.GetString(59815)] = string.Format(StringResources.GetString(59959), TableCache[i.ToString()].Rows[IntConstants.GetIndex(31128)][StringResources.GetString(59815)].ToString(), row[StringResources.GetString(59815)].ToString());
						TableCache[i.ToString()].AcceptChanges();
						flag = IntConstants.GetIndex(31132) != 0;
					}
				}
				// No group took the row, so it starts a new group, built exactly as in the num ==
				// 0 branch.
				if (!flag)
				{
					TableCache[num.ToString()] = new DataTable();
					TableCache[num.ToString()] = FirearmsTable.Clone();
					TableCache[num.ToString()].ImportRow(row);
					TableCache[num.ToString()].AcceptChanges();
					dataSet.Tables.Add(TableCache[num.ToString()]);
					dataSet.AcceptChanges();
					num += IntConstants.GetIndex(31140);
				}
			}
			return dataSet;
		}

		private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Only ComboBoxEx editors are wired; the editor's Name selects which handler pair is
			// attached.
			if (!(e.Control is DataGridViewComboBoxExEditingControl dataGridViewComboBoxExEditingControl))
			{
				return;
			}
			if (dataGridViewComboBoxExEditingControl.Name == StringResources.GetString(59976))
			{
				dataGridViewComboBoxExEditingControl.SelectedIndexChanged += OnItemComboSelected;
				dataGridViewComboBoxExEditingControl.TextChanged += OnItemComboSelected;
			}
			else
			{
				dataGridViewComboBoxExEditingControl.SelectedIndexChanged += OnItemComboTextChanged;
				dataGridViewComboBoxExEditingControl.TextChanged += OnItemComboTextChanged;
			}
		}

		private void OnItemCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != 0)
			{
				return;
			}
			// Removing before adding keeps exactly one subscription, however often the cell is
			// clicked.
			itemGrid.CellValueChanged -= OnItemCellValueChanged;
			itemGrid.CellValueChanged += OnItemCellValueChanged;
			DataGridViewComboBoxExEditingControl dataGridViewComboBoxExEditingControl = itemGrid.EditingControl as DataGridViewComboBoxExEditingControl;
			if (dataGridViewComboBoxExEditingControl != null)
			{
				dataGridViewComboBoxExEditingControl.AutoCompleteMode = (AutoCompleteMode)IntConstants.GetIndex(31144);
				dataGridViewComboBoxExEditingControl.AutoCompleteSource = (AutoCompleteSource)IntConstants.GetIndex(31148);
				dataGridViewComboBoxExEditingControl.DroppedDown = IntConstants.GetIndex(31152) != 0;
			}
		}

		private void OnItemCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Detaches itself, so each click arms only one change.
			itemGrid.CellValueChanged -= OnItemCellValueChanged;
			// IsQbEnabled works as a one-shot skip: it is reset and this change is ignored.
			if (IsQbEnabled)
			{
				IsQbEnabled = IntConstants.GetIndex(31156) != 0;
				return;
			}
			if (e.ColumnIndex != 0 || itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(57696)].Value == null)
			{
				return;
			}
			string itemName = itemGrid.Rows[e.RowIndex].Cells[StringResources.GetString(57696)].Value.ToString();
			// Only names with no LineItemTable match open the add dialog.
			if (LineItemTable.Select(string.Format(StringResources.GetString(54576), SingletonHolder31.Invoke(), itemName)).Length == 0)
			{
				RowOffset = itemGrid.CurrentRow.Index;
				DataTable dataTable = new DataTable();
				dataTable = FirearmsTable.Clone();
				// Only the key column is set; the rest of the schema comes from FirearmsTable.
				DataRow dataRow = dataTable.NewRow();
				dataRow[StringResources.GetString(41975)] = itemName;
				dataTable.Rows.InsertAt(dataRow, IntConstants.GetIndex(31160));
				dataTable.AcceptChanges();
				SaveReceiptItem(dataTable.Rows[IntConstants.GetIndex(31164)]);
			}
		}

		private void OnItemComboSelected(object sender, EventArgs e)
		{
			string itemName = ((DataGridViewComboBoxExEditingControl)sender).Text;
			if (itemName != null)
			{
				// Records the current row so FillReceiptLines fills the row being edited.
				RowOffset = itemGrid.CurrentRow.Index;
				FillReceiptLines(RowOffset, itemName);
			}
		}

		private void OnItemComboTextChanged(object sender, EventArgs e)
		{
			string itemName = ((DataGridViewComboBoxExEditingControl)sender).Text;
			if (itemName != null)
			{
				// With no ReceiptTable match, the cell and totals stay unchanged.
				DataRow[] array = ReceiptTable.Select(string.Format(StringResources.GetString(59985), itemName));
				if (array.Length != 0)
				{
					itemGrid.Rows[itemGrid.CurrentRow.Index].Cells[StringResources.GetString(60010)].Value = array[IntConstants.GetIndex(31168)][StringResources.GetString(60033)].ToString();
					ComputeTotals();
				}
			}
		}
	}
}

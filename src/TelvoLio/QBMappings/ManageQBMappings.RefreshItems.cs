/*
 * Drives the item-mapping grid on the mappings form. Clicking a row copies its cells into the
 * items editor control. Refreshing reloads the table from the database, re-sorts it from the
 * filled text boxes in the layout panel, and sets the first column's width from the grid's scroll
 * bar. The manufacturers grid is reloaded in the same way from its own query.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBMappings
{
	public partial class ManageQBMappings : OfficeForm
	{
		private void OnItemsGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A click on the column header row reports RowIndex -1 and has no item to load.
			if (e.RowIndex == -1)
			{
				return;
			}
			// The clicked row is stored so qbComboBoxItem_SelectedIndexChanged can scroll back to
			// it after the grid reloads.
			customerIndex = e.RowIndex;
			itemsControl.qbComboBoxItem.Enabled = true;
			itemsControl.textBoxSku.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtName.Index].Value.ToString();
			itemsControl.textBoxManufacturer.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtManufacturer.Index].Value.ToString();
			itemsControl.textBoxModel.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtModel.Index].Value.ToString();
			itemsControl.textBoxCaliberGauge.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtCaliberGauge.Index].Value.ToString();
			itemsControl.textBoxType.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtItemType.Index].Value.ToString();
			itemsControl.importer = itemsGrid.Rows[e.RowIndex].Cells[dgvCbxImport.Index].Value.ToString();
			itemsControl.description = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtDescription.Index].Value.ToString();
			// A non-empty QB id means the row already has a mapping, so its QB item and xref id
			// are loaded; otherwise the combo box is reset to show no selection.
			if (!string.IsNullOrEmpty(itemsGrid.Rows[e.RowIndex].Cells[dgvTxtQBid.Index].Value.ToString()))
			{
				itemsControl.qbComboBoxItem.Text = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtQBid.Index].Value.ToString();
				itemsControl.qbItem_Id = itemsGrid.Rows[e.RowIndex].Cells[dgvTxtQBitemId.Index].Value.ToString();
				itemsControl.xrefid = Convert.ToInt32(itemsGrid.Rows[e.RowIndex].Cells[dgvTxtXrefid.Index].Value);
			}
			else
			{
				itemsControl.qbComboBoxItem.SelectedIndex = -1;
				itemsControl.qbComboBoxItem.Text = string.Empty;
			}
			itemsControl.qbComboBoxItem.Visible = true;
			itemsControl.qbComboBoxItem.Enabled = true;
		}

		private void RefreshItems(bool resize)
		{
			itemsControl.qbComboBoxItem.Enabled = false;
			// The previous table is disposed before the new query result replaces it as the grid's
			// data source.
			customerTable.Dispose();
			customerTable = dbConnection.Select(GetItemMappingQry(), 0, 0, "", "", "", false);
			itemsGrid.DataSource = customerTable;
			if (customerTable.Rows.Count > 50)
			{
				itemsGrid.ClearSelection();
			}
			if (resize)
			{
				ClearTextBoxes();
			}
			BuildItemDescription();
			AdjustColumnWidths();
		}

		protected void qbComboBoxItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When the editor's refeshGrid flag is false, a change in the combo box selection
			// leaves the grid as it is.
			if (!itemsControl.refeshGrid)
			{
				return;
			}
			RefreshItems(false);
			// The reloaded grid may have fewer rows, and FirstDisplayedScrollingRowIndex throws
			// for an index past the last row.
			if (customerIndex < itemsGrid.Rows.Count)
			{
				itemsGrid.FirstDisplayedScrollingRowIndex = customerIndex;
			}
		}

		private void AdjustColumnWidths()
		{
			TableLayoutColumnStyleCollection columnStyles = customerLayoutPanel.ColumnStyles;
			int column = 0;
			// The first column gets 49 percent while the vertical scroll bar is shown and 50
			// percent otherwise.
			ColumnStyle mode = (!itemsGrid.Controls.OfType<VScrollBar>().First().Visible)
				? new ColumnStyle(SizeType.Percent, 50f)
				: new ColumnStyle(SizeType.Percent, 49f);
			columnStyles[column] = mode;
		}

		private void BuildItemDescription()
		{
			int num = 0;
			StringBuilder stringBuilder = new StringBuilder();
			foreach (Control control in customerLayoutPanel.Controls)
			{
				// Only text boxes with text add to the sort, each using its Tag and its Text.
				if (control is TextBoxBase && !string.IsNullOrEmpty(control.Text))
				{
					// The first match uses one resource format and every later one uses the
					// second. For example, two filled boxes produce one string of each kind, in
					// the panel's control order.
					if (num == 0)
					{
						stringBuilder.Append(string.Format(TelvoLio.QuickBooks.Properties.Resources.Mappings_SQL_orderby, control.Tag, control.Text));
						num += 1;
					}
					else
					{
						stringBuilder.Append(string.Format(TelvoLio.QuickBooks.Properties.Resources.Mappings_SQL_orderby_2, control.Tag, control.Text));
						num += 1;
					}
				}
			}
			customerFilter = stringBuilder.ToString();
			// The result is kept in customerFilter and also applied as the sort of the table's
			// default view.
			customerTable.DefaultView.Sort = customerFilter;
			AdjustColumnWidths();
		}

		private void OnItemsRefreshRequested(object sender, EventArgs e)
		{
			RefreshItems(false);
			BuildItemDescription();
		}

		private void OnClearRequested(object sender, EventArgs e)
		{
			ClearTextBoxes();
			AdjustColumnWidths();
		}

		private void ClearTextBoxes()
		{
			foreach (Control control in customerLayoutPanel.Controls)
			{
				if (control is TextBoxBase)
				{
					control.Text = string.Empty;
				}
			}
		}

		private void OnDescriptionRefreshRequested(object sender, EventArgs e)
		{
			BuildItemDescription();
		}

		private void OnManufacturersToggled(object sender, EventArgs e)
		{
			LoadManufacturers(false);
		}

		private void LoadManufacturers(bool resize)
		{
			// The same steps as in RefreshItems, applied to the manufacturers table and grid.
			accountTable.Dispose();
			accountTable = dbConnection.GetDataTable(TelvoLio.QuickBooks.Properties.Resources.ManageMappings_SQL_manufacturers);
			accountsGridView.DataSource = accountTable;
			if (accountTable.Rows.Count > 50)
			{
				accountsGridView.ClearSelection();
			}
			if (resize)
			{
				ClearTextBoxes2();
			}
			AdjustLayout();
		}
	}
}

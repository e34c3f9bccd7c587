/*
 * Event handlers for the interactive inventory form: they remove the active grid row after
 * confirmation, ask before closing, reload the grid data while keeping a retail mark, copy a row's
 * cells into the label's named objects, and switch editing on or off. All of them work on the
 * shared gridControl, gridData and label fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Cursor = System.Windows.Forms.Cursor;

namespace TelvoLio.ManInventory
{
	public partial class ManInteractiveInventory : OfficeForm
	{
		private void HandleShown(object sender, EventArgs e)
		{
			if (gridControl.PrimaryGrid.ActiveRow == null)
				return;
			// The index is read before the dialog so that the same row is removed after the user
			// answers; the default button is No.
			var rowIndex = gridControl.PrimaryGrid.ActiveRow.Index;

			if (
				MessageBox.Show("Remove the entry " + Convert.ToString(gridControl.PrimaryGrid.GetCell(rowIndex, 1)?.Value) + " from the list?",
					"Warning In Interactive Inventory!",
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				gridControl.PrimaryGrid.Rows.RemoveAt(rowIndex);

			searchTextBox.Text = string.Empty;
			searchTextBox.Focus();
		}

		/// <summary>
		/// The wait cursor is set first. On No, e.Cancel is left as it was; on Yes it is set to
		/// false.
		/// </summary>
		private void HandleFormClosing(object sender, CancelEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			if (
				MessageBox.Show("Are you sure you want to Save and Exit?", "Warning In Interactive Inventory!",
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				return;

			e.Cancel = false;
		}

		private void RefreshSelection(object sender, EventArgs e)
		{
			// The old table is copied before it is cleared, so its ManRef values can still be
			// matched after the reload.
			var page = gridData.Copy();

			gridData.Clear();
			gridData = dataSource.LoadAllRows();
			var dataColumn = new DataColumn("isRetail", typeof(bool));

			gridData.Columns.Add(dataColumn);

			// A reloaded row gets isRetail = true only when exactly one old row has the same
			// ManRef. Any other row keeps DBNull. Quotes are doubled for the filter, so O'Neil
			// becomes 'O''Neil'.
			foreach (DataRow row in gridData.Rows)
				if (page.Select($"ManRef = '{row["ManRef"].ToString().Replace("'", "''")}'").Length == 1)
				{
					row["isRetail"] = true;
				}

			// Accepting the changes makes the isRetail marks count as loaded data rather than
			// pending edits.
			gridData.AcceptChanges();
			gridControl.PrimaryGrid.DataSource = gridData;

			searchTextBox.Focus();
		}

		private void FillLabelFromRow(GridRow o)
		{
			if (label is null)
				return;

			// Names that are empty or unmatched are skipped. Several objects share a cell; for
			// example, OBJECT_01 and OBJECT_04 both get ManRef.
			foreach (var keyVal in label.ObjectNames)
				if (!string.IsNullOrEmpty(keyVal))
				{
					switch (keyVal)
					{
						case "OBJECT_01":
							label.SetObjectText(keyVal, o.Cells["ManRef"].Value.ToString());
							break;

						case "OBJECT_02":
							label.SetObjectText(keyVal, o.Cells["COLUMN_2"].Value.ToString());
							break;

						case "OBJECT_03":
							label.SetObjectText(keyVal, o.Cells["COLUMN_3"].Value.ToString());
							break;

						case "OBJECT_04":
							label.SetObjectText(keyVal, o.Cells["ManRef"].Value.ToString());
							break;

						case "OBJECT_05":
							label.SetObjectText(keyVal, o.Cells["COLUMN_2"].Value.ToString());
							break;

						case "OBJECT_06":
							label.SetObjectText(keyVal, o.Cells["COLUMN_3"].Value.ToString());
							break;

						case "OBJECT_07":
							label.SetObjectText(keyVal, o.Cells["COLUMN_4"].Value.ToString());
							break;

						case "OBJECT_08":
							label.SetObjectText(keyVal, o.Cells["COLUMN_4"].Value.ToString());
							break;

						case "OBJECT_09":
							label.SetObjectText(keyVal, o.Cells["COLUMN_5"].Value.ToString());
							break;

						case "OBJECT_10":
							label.SetObjectText(keyVal, o.Cells["COLUMN_5"].Value.ToString());
							break;

						case "OBJECT_11":
							label.SetObjectText(keyVal, o.Cells["COLUMN_6"].Value.ToString());
							break;
					}
				}
		}

		private void UpdateButtonState(object sender, EventArgs e)
		{
			try
			{
				var gridElement = gridControl.PrimaryGrid;

				var element = 0;

				// With "Editing On", each first cell becomes 1 and is counted, so 3 rows pass 3.
				// Otherwise the cells become 0 and 0 is passed.
				foreach (GridRow row in gridElement.Rows)
					if (actionButton.Text == "Editing On")
					{
						row.Cells[0].Value = 1;

						element = element + 1;
					}
					else
						row.Cells[0].Value = 0;


				if (actionButton.Text == "Editing On")
				{
					actionButton.Text = "Editing Off";
					actionButton.BackColor = Color.FromArgb(89, 0, 2);
				}
				else
				{
					actionButton.Text = "Editing On";
					actionButton.BackColor = Color.FromArgb(10, 98, 44);
				}

				UpdateButtonState(element);
			}
			catch
			{
			}
		}
	}
}

/*
 * Collects the control's inputs into a one-row DataTable and handles the text-box, grid and delete
 * events. Column names, format strings, indexes and flags all come from DefaultValues.GetString
 * and ConstantResolver.ReadInt32 lookups, so a column must be added and written with the same key.
 * The two refresh handlers share the hasChanges field and the row filter on pagesTable's default
 * view. The delete handler reads the grid selection, which the mouse-down handler can set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Payments.Receipts;

namespace TelvoLio.Dispositions
{
	public partial class Form3Dispose : UserControl
	{
		/// <summary>
		/// Adds fourteen string columns but fills only seven, so the other cells of the single
		/// returned row stay DBNull.
		/// </summary>
		private DataTable BuildDetailTable()
		{
			var dataTable = new DataTable();
			dataTable.Columns.Add(DefaultValues.GetString(25862), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(25796), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26093), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(25965), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26019), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26034), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26051), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26131), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26173), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26221), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26237), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26281), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26343), typeof(string));
			dataTable.Columns.Add(DefaultValues.GetString(26413), typeof(string));
			var dataRow = dataTable.NewRow();
			var time = dateInput.Value;
			// Reuses the key that created the column, so the column name and this lookup must
			// change together.
			dataRow[DefaultValues.GetString(25862)] = time.ToString(DefaultValues.GetString(76174));
			dataRow[DefaultValues.GetString(25796)] = amountTextBox2.Text;
			// Throws if sourceTable has no row at the resolved index. Convert.ToString turns a
			// DBNull cell into an empty string.
			dataRow[DefaultValues.GetString(26093)] = Convert.ToString(sourceTable.Rows[ConstantResolver.ReadInt32(33208)][DefaultValues.GetString(82351)]);
			dataRow[DefaultValues.GetString(25965)] = descriptionTextBox.Text;
			dataRow[DefaultValues.GetString(26019)] = codeBox.Text;
			dataRow[DefaultValues.GetString(26034)] = amountTextBox.Text;
			dataRow[DefaultValues.GetString(26051)] = noteTextBox.Text;
			dataTable.Rows.Add(dataRow);
			return dataTable;
		}

		/// <summary>
		/// The sender must be a TextBoxBase, because the as cast yields null for any other control.
		/// </summary>
		private void ClearTextBox(object sender, EventArgs e)
		{
			(sender as System.Windows.Forms.TextBoxBase).Text = string.Empty;
		}

		private void RefreshSaveState(object sender, EventArgs e)
		{
			// Any nonzero resolved value makes hasChanges true.
			var state = string.IsNullOrEmpty(toBox.Text) && string.IsNullOrEmpty(fromBox.Text)
				? ConstantResolver.ReadInt32(33212)
				: ConstantResolver.ReadInt32(33216);
			hasChanges = state != 0;
			// With fromBox empty the filter uses only toBox; otherwise a two-value template takes
			// both. Both values are quote-escaped before formatting.
			pagesTable.DefaultView.RowFilter = string.IsNullOrEmpty(fromBox.Text)
				? string.Format(DefaultValues.GetString(82492), EscapeFilterValue(toBox.Text))
				: string.Format(DefaultValues.GetString(82395), EscapeFilterValue(toBox.Text), EscapeFilterValue(fromBox.Text));
		}

		private void RefreshEditState(object sender, EventArgs e)
		{
			var state = string.IsNullOrEmpty(toBox.Text) && string.IsNullOrEmpty(fromBox.Text)
				? ConstantResolver.ReadInt32(33220)
				: ConstantResolver.ReadInt32(33224);
			hasChanges = state != 0;
			// This mirrors RefreshSaveState, but here the one-value filter is picked when toBox is
			// empty and it uses fromBox.
			pagesTable.DefaultView.RowFilter = string.IsNullOrEmpty(toBox.Text)
				? string.Format(DefaultValues.GetString(82535), EscapeFilterValue(fromBox.Text))
				: string.Format(DefaultValues.GetString(82395), EscapeFilterValue(toBox.Text), EscapeFilterValue(fromBox.Text));
		}

		/// <summary>
		/// Doubles single quotes so text fits inside a quoted DataView filter literal, so it's
		/// becomes it''s. A null value passes through, and string.Format renders it as empty.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		private void ConfirmAndDelete(object sender, EventArgs e)
		{
			// Throws when the selected-rows collection has no entry at the resolved position.
			var rowIndex = entryGrid.SelectedRows[ConstantResolver.ReadInt32(33228)].Index;
			var id = Convert.ToInt32(entryGrid.Rows[rowIndex].Cells[ConstantResolver.ReadInt32(33232)].Value);
			var message = string.Format(DefaultValues.GetString(82580),
				Convert.ToString(entryGrid.Rows[rowIndex].Cells[DefaultValues.GetString(20949)].Value));
			var result = MessageBox.Show(message, DefaultValues.GetString(82685),
				(MessageBoxButtons)ConstantResolver.ReadInt32(33236),
				(MessageBoxIcon)ConstantResolver.ReadInt32(33240),
				(MessageBoxDefaultButton)ConstantResolver.ReadInt32(33244));
			// Only the matching DialogResult runs the delete command and clears the inputs.
			// hasChanges is reset afterwards whichever button was pressed.
			if ((int)result == ConstantResolver.ReadInt32(33248))
			{
				connection.ExecuteNonQuery(DefaultValues.GetString(82736), ConstantResolver.ReadInt32(33252) != 0, id,
					ConstantResolver.ReadInt32(33256), "", "", ConstantResolver.ReadInt32(33260));
				ClearInputs();
			}

			hasChanges = ConstantResolver.ReadInt32(33264) != 0;
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			// Acts only for the mouse button matching the resolved constant. The hit-test type
			// then decides whether a row is under the pointer.
			if ((int)e.Button == ConstantResolver.ReadInt32(33268))
			{
				var item = entryGrid.HitTest(e.X, e.Y);
				if ((int)item.Type == ConstantResolver.ReadInt32(33272))
				{
					// Clearing first means at most the clicked row ends up selected for
					// ConfirmAndDelete.
					entryGrid.ClearSelection();
					entryGrid.Rows[item.RowIndex].Selected = ConstantResolver.ReadInt32(33276) != 0;
					deleteMenuItem.Visible = ConstantResolver.ReadInt32(33280) != 0;
					hasChanges = ConstantResolver.ReadInt32(33284) != 0;
					return;
				}

				// Any other hit-test type only sets the menu item's visibility and leaves the
				// selection and hasChanges as they were.
				deleteMenuItem.Visible = ConstantResolver.ReadInt32(33288) != 0;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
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

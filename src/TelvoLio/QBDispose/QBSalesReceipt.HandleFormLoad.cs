/*
 * Deletes the grid row at SelectedIndex while keeping each remaining row's integer value in one
 * column. The values are read into an array first, and WithoutIndex drops the removed row's entry.
 * The rest are written back in order, then totals are recomputed and RowOffset is decremented.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.QBDispose
{
	public partial class QBSalesReceipt : OfficeForm
	{
		private void HandleFormLoad(object sender, EventArgs e)
		{
			// Handlers are detached so that the row removal and the value rewrites below do not
			// trigger them.
			itemGrid.CellContentClick -= new DataGridViewCellEventHandler(OnGridCellContentClick);
			itemGrid.CellValueChanged -= new DataGridViewCellEventHandler(OnItemCellValueChanged);
			try
			{
				int[] array = new int[checked(itemGrid.Rows.Count - 1 + 1)];
				int num = 0;
				var enumerator = ((System.Collections.IEnumerable)itemGrid.Rows).GetEnumerator();
				while (enumerator.MoveNext())
				{
					var dataGridViewRow = (DataGridViewRow)enumerator.Current;
					array[num] = Convert.ToInt32(dataGridViewRow.Cells[StringResources.GetString(58147)].Value);
					checked { num += 1; }
				}
				itemGrid.Rows.RemoveAt(SelectedIndex);
				itemGrid.ClearSelection();
				// Keeps the array aligned with the remaining rows; for example, {10,20,30} with
				// index 1 becomes {10,30}.
				array = WithoutIndex(array, SelectedIndex);
				num = 0;
				var enumerator2 = ((System.Collections.IEnumerable)itemGrid.Rows).GetEnumerator();
				while (enumerator2.MoveNext())
				{
					var dataGridViewRow2 = (DataGridViewRow)enumerator2.Current;
					dataGridViewRow2.Cells[StringResources.GetString(58147)].Value = array[num];
					checked { num += 1; }
				}
				ComputeTotals();
				RowOffset -= 1;
			}
			catch (Exception ex)
			{
				ErrorUtilities.SetFatalError(StringResources.GetString(57689), ex);
			}
			itemGrid.CellContentClick += new DataGridViewCellEventHandler(OnGridCellContentClick);
		}

		private int[] WithoutIndex(int[] values, int index)
		{
			// The result is one element shorter, and every element other than index keeps its
			// order.
			int[] array = new int[checked(values.Length - 1)];
			int num = 0;
			int num2 = 0;
			int num3 = checked(values.Length - 1);
			for (int i = num; i <= num3; i = checked(i + 1))
			{
				if (i != index)
				{
					array[num2] = values[i];
					num2 = checked(num2 + 1);
				}
			}
			return array;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit dispose, before the base
			// form cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

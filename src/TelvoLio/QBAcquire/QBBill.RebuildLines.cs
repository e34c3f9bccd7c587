/*
 * Handles row removal, amount parsing and bill submission for the bill form. A right-click on a
 * cell in either grid selects that row, stores its index in SelectedRowIndex and shows the
 * matching remove menu item. The remove handlers read that stored index, delete the row and call
 * UpdateTotals. CollectBillFields copies form text into shared fields and then starts loadWorker.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.QBAcquire
{
	public partial class QBBill : OfficeForm
	{
		private void OnGridDataError(object sender, EventArgs e)
		{
			// Any exception from committing the edit is swallowed.
			try
			{
				if (summaryGrid.IsCurrentCellDirty)
				{
					summaryGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch
			{
			}
		}

		private double ParseAmount(string whatTaxes)
		{
			double num = 0.0;
			amountTextBox.Text = whatTaxes;
			int num2 = 0;
			string text = amountTextBox.Text;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				// Allowed characters are the dollar sign, comma, digits and dot; each other
				// character is stripped from the box.
				if (!("$,0123456789.".IndexOf(c) != -1))
				{
					// Replace removes every occurrence at once, so a later repeat of the same
					// character finds nothing left to remove.
					amountTextBox.Text = amountTextBox.Text.Replace(c.ToString(), "");
					if (num2 == amountTextBox.Text.Length)
					{
						amountTextBox.SelectionStart = num2 + 1;
					}
					else
					{
						amountTextBox.SelectionStart = num2;
					}
				}
				// num2 counts positions in the original text, so after earlier removals it can be
				// past the shortened text's end.
				num2++;
			}
			try
			{
				// Example: "$1a2" becomes "$12" and then 12. Empty or malformed text such as
				// "1.2.3" throws, and 0 is returned.
				num = Convert.ToDouble(Convert.ToDecimal(amountTextBox.Text.Replace("$", "")));
			}
			catch
			{
			}
			return num;
		}

		private void OnLinesGridMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hitTestInfo = billGrid.HitTest(e.X, e.Y);
				if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
				{
					billGrid.ClearSelection();
					billGrid.Rows[hitTestInfo.RowIndex].Selected = true;
					SelectedRowIndex = hitTestInfo.RowIndex;
					removeRowMenuItem.Visible = true;
				}
				else
				{
					removeRowMenuItem.Visible = false;
				}
			}
		}

		private void RebuildLines(object sender, EventArgs e)
		{
			// Detaching these handlers keeps the row removal and rewrites from firing cell edit
			// logic. They are reattached at the end even when an error is caught.
			billGrid.CellEndEdit -= OnDetailCellEdited;
			billGrid.CellValueChanged -= OnBillGridCellValueChanged;
			try
			{
				int[] array = new int[billGrid.Rows.Count];
				int num = 0;
				foreach (DataGridViewRow row in billGrid.Rows)
				{
					array[num] = Convert.ToInt32(row.Cells[StringResources.GetString(58147)].Value);
					num++;
				}
				billGrid.Rows.RemoveAt(SelectedRowIndex);
				billGrid.Refresh();
				// Drops the removed row's value so the array lines up with the remaining rows.
				// Example: values [5,7,9] with row 1 removed leave [5,9] for rows 0 and 1.
				array = RemoveIndex(array, SelectedRowIndex);
				num = 0;
				foreach (DataGridViewRow row2 in billGrid.Rows)
				{
					_ = row2;
					billGrid.Rows[num].Cells[StringResources.GetString(58147)].Value = array[num];
					num++;
				}
				UpdateTotals();
				// Each removed line reduces RemainingRows by ten.
				RemainingRows -= 10;
			}
			catch (Exception ex)
			{
				QBFC.TelvoLio_printError("", ex);
			}
			billGrid.CellEndEdit += OnDetailCellEdited;
			billGrid.CellValueChanged += OnBillGridCellValueChanged;
		}

		/// <summary>
		/// Returns a copy one element shorter that skips position index. The array must be
		/// non-empty and index must be within it.
		/// </summary>
		private int[] RemoveIndex(int[] array, int index)
		{
			int[] array2 = new int[array.Length - 1];
			int num = 0;
			int num2 = 0;
			while (num < array.Length)
			{
				if (num != index)
				{
					array2[num2] = array[num];
					num2++;
				}
				num++;
			}
			return array2;
		}

		private void OnItemsGridMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hitTestInfo = summaryGrid.HitTest(e.X, e.Y);
				if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
				{
					summaryGrid.ClearSelection();
					summaryGrid.Rows[hitTestInfo.RowIndex].Selected = true;
					SelectedRowIndex = hitTestInfo.RowIndex;
					removeItemMenuItem.Visible = true;
				}
				else
				{
					removeItemMenuItem.Visible = false;
				}
			}
		}

		private void RefreshItems(object sender, EventArgs e)
		{
			try
			{
				// Uses the index recorded by the last right-click on this grid. Failures are
				// silently ignored.
				summaryGrid.Rows.RemoveAt(SelectedRowIndex);
				summaryGrid.Refresh();
				UpdateTotals();
			}
			catch
			{
			}
		}

		private void CollectBillFields(object sender, EventArgs e)
		{
			billGrid.Enabled = false;
			summaryGrid.Enabled = false;
			errorMessage = BuildLinesSummary();
			footerText = BuildBillSummary();
			DevComponents.Editors.DateTimeAdv.DateTimeInput obj = BillDateInput;
			string text;
			// An empty bill date falls back to the due date's text.
			if (!string.IsNullOrEmpty(BillDateInput.Text))
			{
				text = BillDateInput.Text;
			}
			else
			{
				text = DueDateInput.Text;
			}
			obj.Text = text;
			companyFilePath = textBoxXVendor.Text;
			qbAccountName = refNumberTextBox.Text;
			password = DueDateInput.Text;
			appName = BillDateInput.Text;
			appId = TermsCombo.Text;
			connectionMode = memoTextBox.Text;
			// All the fields are set before the worker starts, so it reads the values captured
			// here.
			loadWorker.RunWorkerAsync();
		}

		private void ConfirmGenerateBill(object sender, EventArgs e)
		{
			if (MessageBox.Show(StringResources.GetString(75328), StringResources.GetString(49807), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				genBill = true;
				Close();
			}
		}

		private string BuildLinesSummary()
		{
			string text = string.Concat(StringResources.GetString(75644), Environment.NewLine);
			foreach (DataGridViewRow row in billGrid.Rows)
			{
				// Only rows with a non-empty value in this column are listed. Each listed row
				// contributes three cell values and a newline to the format string.
				if (!string.IsNullOrEmpty(row.Cells[StringResources.GetString(57696)].Value.ToString()))
				{
					object[] obj = new object[4];
					obj[0] = row.Cells[StringResources.GetString(58134)].Value.ToString();
					obj[1] = row.Cells[StringResources.GetString(58147)].Value;
					obj[2] = row.Cells[StringResources.GetString(75311)].Value;
					obj[3] = Environment.NewLine;
					text = string.Concat(text, string.Format(StringResources.GetString(75675), obj));
				}
			}
			text = string.Concat(text, StringResources.GetString(75857));
			return text;
		}
	}
}

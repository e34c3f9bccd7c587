/*
 * Filters the disposition grid's table by a chosen column, removes selected disposition records,
 * and keeps the buttons, row count and alerts in step with the grid. ApplySearchFilter escapes the
 * typed text with EscapeFilterValue and builds a DataView LIKE expression for whichever radio
 * option is checked. ResetInputs clears both the text and the filter. Removal reads the selected
 * row's cells, asks dbConnection to remove the record, drops the matching row from reportTable,
 * then reloads detail data. Right-clicking a cell selects its row and enables the context menu
 * item.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Text;
using System.Windows.Forms;
using TelvoLio.Core;

namespace TelvoLio.Dispositions
{
	public partial class FFLDispose : UserControl
	{
		/// <summary>
		/// Calls Show(true) on each open Inquiry form and each open ReferenceReport form, matching
		/// the exact type only, not subclasses.
		/// </summary>
		private static void RefreshOpenReports()
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.GetType() == typeof(Inquire.Inquiry))
				{
					Inquire.Inquiry inquiry = new Inquire.Inquiry(Global.NFAFolder, Global.Database, Global.DataConnection);
					((Inquire.Inquiry)form).Show(true);
				}
			}
			foreach (Form form2 in Application.OpenForms)
			{
				if (form2.GetType() == typeof(VendorReport.ReferenceReport))
				{
					VendorReport.ReferenceReport report = new VendorReport.ReferenceReport(Global.Database, Global.DataConnection, Global.FFLNumber);
					((VendorReport.ReferenceReport)form2).Show(true);
				}
			}
		}

		private void ConfirmAndApply(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this record?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// An id of zero skips the database delete, but the vendor is still reloaded.
				if (currentId != 0)
				{
					dbConnection.DeleteDisposition(currentId);
				}
				ReloadVendor();
			}
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			ApplySearchFilter();
		}

		private void ApplySearchFilter()
		{
			// Empty text removes any filter instead of building a pattern of just '%%'.
			if (filterTextBox.Text == string.Empty)
			{
				resultTable.DefaultView.RowFilter = string.Empty;
				return;
			}
			string search = EscapeFilterValue(filterTextBox.Text);
			// Options are tested in order and the first checked one wins; if none is checked, the
			// previous filter stays as it was.
			if (RadioActive.Checked)
			{
				resultTable.DefaultView.RowFilter = "D_RECIPIENT_LICENSE Like '%" + search + "%'";
				return;
			}
			if (filterOptionTwo.Checked)
			{
				resultTable.DefaultView.RowFilter = "D_RECIPIENT_Name Like '%" + search + "%'";
				return;
			}
			if (filterOptionThree.Checked)
			{
				resultTable.DefaultView.RowFilter = "D_RECIPIENT_CITY Like '%" + search + "%'";
				return;
			}
			if (filterOptionFour.Checked)
			{
				resultTable.DefaultView.RowFilter = "D_Show_DATE Like '%" + search + "%'";
				return;
			}
			if (filterOptionFive.Checked)
			{
				resultTable.DefaultView.RowFilter = "D_NFA_INTSTATE Like '%" + search + "%'";
			}
		}

		/// <summary>
		/// Wraps the DataView wildcard and bracket characters in brackets so they match literally,
		/// and doubles a single quote so it stays inside the quoted literal. For example, "50%"
		/// becomes "50[%]" and "O'Neil" becomes "O''Neil". Null gives an empty string.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			StringBuilder builder = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
				{
					builder.Append('[').Append(c).Append(']');
				}
				else if (c == '\'')
				{
					builder.Append("''");
				}
				else
				{
					builder.Append(c);
				}
			}
			return builder.ToString();
		}

		private void ResetInputs()
		{
			filterTextBox.Text = string.Empty;
			resultTable.DefaultView.RowFilter = string.Empty;
		}

		private void OnSearchBoxChanged(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void OnFilterOneChanged(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void OnFilterTwoChanged(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void OnFilterThreeChanged(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void OnFilterFourChanged(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			try
			{
				// Throws when no row is selected; the catch shows the message, and the refresh
				// steps below still run.
				int rowIndex = recordsGrid.SelectedRows[0].Index;
				string text = recordsGrid.Rows[rowIndex].Cells[3].Value.ToString();
				// A non-empty sixth cell decides whether the record is removed through
				// dbConnection; otherwise only the selection is cleared and an alert is shown.
				if (!string.IsNullOrEmpty(recordsGrid.Rows[rowIndex].Cells[5].Value.ToString()))
				{
					if (dbConnection.RemoveDisposition(Convert.ToInt32(recordsGrid.Rows[rowIndex].Cells[0].Value)))
					{
						// The grid's row index is used as the reportTable index, so both must list
						// rows in the same order.
						reportTable.Rows.RemoveAt(rowIndex);
						reportTable.AcceptChanges();
						recordsGrid.ClearSelection();
						TelvoLio.Controls.TextBoxBase textBoxBase = descriptionBox;
						int number = reportTable.Rows.Count;
						// descriptionBox shows how many rows remain after the removal.
						textBoxBase.Text = number.ToString();
						// alertCounter gives each alert a distinct id.
						alertCounter++;
						new AlertNotification(Global.Spacing + text + Global.Bullet, alertCounter, 3000, 1, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
					}
				}
				else
				{
					recordsGrid.ClearSelection();
					alertCounter++;
					new AlertNotification("Deleted Unapproved Disposition", alertCounter, 3000, 1, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			LoadDetailData();
			addButton.Enabled = recordsGrid.Rows.Count > 0;
			deleteButton.Enabled = recordsGrid.Rows.Count > 0;
			ResetInputs();
			// The vendor can be changed only while the grid is empty.
			vendorComboBox.Enabled = !(recordsGrid.Rows.Count > 0);
		}

		private void OnGridMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hitTestInfo = recordsGrid.HitTest(e.X, e.Y);
				// A click outside any cell leaves the current selection as it is and disables the
				// menu item.
				if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
				{
					recordsGrid.ClearSelection();
					recordsGrid.Rows[hitTestInfo.RowIndex].Selected = true;
					contextMenuItem.Enabled = true;
					return;
				}
				contextMenuItem.Enabled = false;
			}
		}
	}
}

/*
 * Saves the grid's selected identification row after a Yes/No prompt, loads the binding source's
 * current type into the edit fields, and handles right-click row selection for the context menu.
 * Loading sets RowClickFlag and SelectedTypeId. Saving alerts, resets the fields and writes the
 * identificationtype table through the adapter.
 */
using TelvoLio.UI.IDDataSourceTableAdapters;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
	/// <summary>
	/// Dialog for editing identification types
	/// </summary>
	public partial class EditIDForm : DevComponents.DotNetBar.OfficeForm
	{
		/// <summary>
		/// Confirms the selected ID and saves the identification types
		/// </summary>
		private void SaveIdentification(object sender, EventArgs e)
		{
			// Nothing is saved when no row is selected.
			if (IdGrid.SelectedRows.Count == 0)
			{
				return;
			}
			// Column 0 holds the numeric ID that is checked for existence; column 1 holds the text
			// shown in the prompt and alerts.
			int id = Convert.ToInt32(IdGrid.Rows[IdGrid.SelectedRows[0].Index].Cells[0].Value);
			string empty = string.Empty;
			try
			{
				empty = Convert.ToString(IdGrid.Rows[IdGrid.SelectedRows[0].Index].Cells[1].Value);
			}
			catch (Exception)
			{
				// A failed conversion ends the save before any prompt is shown.
				return;
			}
			if (MessageBox.Show(string.Format("Below is ID Number {0}. Would you like to keep this number?\n\nClick 'Yes' to keep it or click 'No' to edit it.", empty), "Editing ID Number", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				if (EllavanUtils.DoesIDExist(Database, id))
				{
					// The counter is raised before each alert and passed to CreateInfo, so each
					// alert gets a new value.
					UnusedTicks += 1L;
					TelvoLio.Utility.Utilities.ShowDesktopAlert(TelvoLio.Utility.Utilities.CreateInfo(string.Format("ID [{0}] already exists.", empty), UnusedTicks, 3, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Orange, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight));
				}
				else
				{
					UnusedTicks += 1L;
					TelvoLio.Utility.Utilities.ShowDesktopAlert(TelvoLio.Utility.Utilities.CreateInfo(string.Format("ID [{0}] has been saved.", empty), UnusedTicks, 3, 0, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight));
				}
				// Both branches reach here, so the fields are reset and pending identificationtype
				// changes are written even when the ID already exists.
				ResetFields();
				IdentificationTypeAdapter.Update(IdDataSource.identificationtype);
				ExpiryTextBox.Focus();
			}
		}

		/// <summary>
		/// Loads the selected identification type into the fields
		/// </summary>
		private void LoadIdentificationData(object sender, EventArgs e)
		{
			// Cleared on entry and set once the type is loaded, so the save updates it; it stays
			// false when loading fails below.
			RowClickFlag = false;
			try
			{
				ResetFields();
				// Column 0 of the current bound row is the type key. Any failure here or below is
				// swallowed by the empty catch.
				SelectedTypeId = Convert.ToInt32(((DataRowView)IdBindingSource.Current).Row.ItemArray[0]);
				IdentificationTable = Database.GetIDFullDataById(SelectedTypeId);
				ExpiryTextBox.Text = IdentificationTable.Rows[0][2].ToString();
				IssuerTextBox.Text = IdentificationTable.Rows[0][1].ToString();
				// An empty LowerCaseOnly value puts "A" into CodeTextBox, otherwise into
				// NumberTextBox. The next check does the same with DescriptionTextBox and
				// RemarkTextBox.
				if (Convert.ToString(IdentificationTable.Rows[0]["LowerCaseOnly"]) == string.Empty)
				{
					CodeTextBox.Text = "A";
				}
				else
				{
					NumberTextBox.Text = "A";
				}
				if (Convert.ToString(IdentificationTable.Rows[0]["AddPrefixOrPostfix"]) == string.Empty)
				{
					DescriptionTextBox.Text = "A";
				}
				else
				{
					RemarkTextBox.Text = "A";
				}
				ExpiryTextBox.Focus();
				RowClickFlag = true;
			}
			catch
			{
			}
		}

		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			// A right-click on a cell selects only that row and enables Copy and Paste. A
			// right-click anywhere else disables both.
			DataGridView.HitTestInfo hitTestInfo = IdGrid.HitTest(e.X, e.Y);
			if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
			{
				IdGrid.ClearSelection();
				IdGrid.Rows[hitTestInfo.RowIndex].Selected = true;
				CopyMenuItem.Enabled = true;
				PasteMenuItem.Enabled = true;
				return;
			}
			CopyMenuItem.Enabled = false;
			PasteMenuItem.Enabled = false;
		}
	}
}

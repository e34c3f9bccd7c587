/*
 * Saves one identification record from the form's text boxes once ValidateInputs passes. When
 * RowClickFlag is set, the values are written into the current IdentificationTable and sent with
 * Database.update; otherwise a table is loaded through Database.pgtbl, a row is added and filled,
 * and it is sent with Database.save. A green or red desktop alert reports whether the call
 * returned true. In both cases the form is then reset, the identification type adapter is refilled
 * and focus returns to ExpiryTextBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelvoLio.Controls;
using TelvoLio.UI;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditIDForm : DevComponents.DotNetBar.OfficeForm
    {
	private void OnSaveClicked(object sender, EventArgs e) {
			if ((ValidateInputs() == true))
			{
				if (RowClickFlag)
				{
					// All fields below are written to Rows[0]; a row is added only when the
					// table holds no rows before this call.
					if (IdentificationTable.Rows.Count == 0)
					{
						IdentificationTable.Rows.Add(StringResources.GetString(302917));
					}
					// The update path stores SelectedTypeId here, while the insert path stores a
					// fixed flag value in the same column.
					IdentificationTable.Rows[0][StringResources.GetString(11045)] = SelectedTypeId;
					IdentificationTable.Rows[0][StringResources.GetString(61901)] = ((ExpiryTextBox.Text));
					IdentificationTable.Rows[0][StringResources.GetString(36615)] = ((IssuerTextBox.Text));
					// The stored value is not the code text itself but one of two resource
					// strings, chosen by whether CodeTextBox matches another resource string.
					IdentificationTable.Rows[0][StringResources.GetString(151337)] = ((CodeTextBox.Text == StringResources.GetString(111611)) ? StringResources.GetString(4756) : StringResources.GetString(9563));
					IdentificationTable.Rows[0][StringResources.GetString(88285)] = IntConstants.GetFlag(80316);
					IdentificationTable.Rows[0][StringResources.GetString(61943)] = ((DescriptionTextBox.Text == StringResources.GetString(111611)) ? StringResources.GetString(4756) : StringResources.GetString(9563));
					// An empty combo text stores a flag constant; otherwise SelectedValue goes
					// through Convert.ToInt32, which turns a null value into 0.
					IdentificationTable.Rows[0][StringResources.GetString(61970)] = (string.IsNullOrEmpty(TypeComboBox.Text) ? IntConstants.GetFlag(80328) : Convert.ToInt32(TypeComboBox.SelectedValue));
					// The second argument is a bool, true when the flag value is non-zero.
					if (Database.update(IdentificationTable, IntConstants.GetFlag(80332) != 0))
					{
						// UnusedTicks is added to on every save and passed as the alert's second
						// argument, so that value grows with each save made while the form stays
						// open.
						UnusedTicks += IntConstants.GetFlag(80336);
						Alert.CreateDesktopAlert(string.Concat(StringResources.GetString(302786), ExpiryTextBox.Text, StringResources.GetString(302962)), UnusedTicks, IntConstants.GetFlag(80340), IntConstants.GetFlag(80344), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
					}
					else
					{
						UnusedTicks += IntConstants.GetFlag(80356);
						Alert.CreateDesktopAlert(string.Concat(StringResources.GetString(302786), ExpiryTextBox.Text, StringResources.GetString(303025)), UnusedTicks, IntConstants.GetFlag(80360), IntConstants.GetFlag(80364), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
					}
				}
				else
				{
					{
                        // The insert path assigns a fresh table from Database.pgtbl, so the rows
                        // held before this call are no longer reachable through
                        // IdentificationTable.
                        IdentificationTable = Database.pgtbl(IntConstants.GetFlag(80376));
                    }
					IdentificationTable.Rows.Add(StringResources.GetString(302917));
					IdentificationTable.Rows[0][StringResources.GetString(11045)] = IntConstants.GetFlag(80384);
					IdentificationTable.Rows[0][StringResources.GetString(61901)] = ((ExpiryTextBox.Text));
					IdentificationTable.Rows[0][StringResources.GetString(36615)] = ((IssuerTextBox.Text));
					IdentificationTable.Rows[0][StringResources.GetString(151337)] = ((CodeTextBox.Text == StringResources.GetString(111611)) ? StringResources.GetString(4756) : StringResources.GetString(9563));
					IdentificationTable.Rows[0][StringResources.GetString(88285)] = IntConstants.GetFlag(80404);
					IdentificationTable.Rows[0][StringResources.GetString(61943)] = ((DescriptionTextBox.Text == StringResources.GetString(111611)) ? StringResources.GetString(4756) : StringResources.GetString(9563));
					IdentificationTable.Rows[0][StringResources.GetString(61970)] = (string.IsNullOrEmpty(TypeComboBox.Text) ? IntConstants.GetFlag(80416) : Convert.ToInt32(TypeComboBox.SelectedValue));
                    if (Database.save(IdentificationTable, IntConstants.GetFlag(80420) != 0))
					{
						UnusedTicks += IntConstants.GetFlag(80424);
						Alert.CreateDesktopAlert(string.Concat(StringResources.GetString(302786), ExpiryTextBox.Text, StringResources.GetString(303086)), UnusedTicks, IntConstants.GetFlag(80428), IntConstants.GetFlag(80432), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
					}
					else
					{
						UnusedTicks += IntConstants.GetFlag(80444);
						Alert.CreateDesktopAlert(string.Concat(StringResources.GetString(302786), ExpiryTextBox.Text, StringResources.GetString(303151)), UnusedTicks, IntConstants.GetFlag(80448), IntConstants.GetFlag(80452), DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
					}
				}
				// Clearing the flag makes the next save take the insert path until RowClickFlag is
				// set true again.
				RowClickFlag = false;
				ResetFields();
				// The identification types are refilled into the data set table after each save,
				// whether it succeeded or failed.
				int k = IdentificationTypeAdapter.Fill(IdDataSource.identificationtype);
				ExpiryTextBox.Focus();
			}
		}

		/// <summary>
		/// Does the same reset as after a save but makes no database call, so the next save
		/// inserts.
		/// </summary>
		private void OnNewClicked(object sender, EventArgs e) {
			ResetFields();
			RowClickFlag = false;
			ExpiryTextBox.Focus();
		}

		private void OnFormClosing(object sender, EventArgs e)
		{
			UtilityHelper.CloseForm(this);
		}

		/// <summary>
		/// Returns false and shows one message box listing every problem found. Code and Number are
		/// alternatives, so a message is added only when both are empty; for example, Code empty
		/// with Number "5" passes. Description and Remark work the same way.
		/// </summary>
		private bool ValidateInputs()
		{
			System.Collections.Generic.List<string> g = APP.invalidEntryCollector();

			if ((ExpiryTextBox.Text == string.Empty))
			{
				g.Add(StringResources.GetString(303214));
			}
			if ((IssuerTextBox.Text == string.Empty))
			{
				g.Add(StringResources.GetString(303277));
			}

            if ((CodeTextBox.Text == string.Empty))
            {
                if ((NumberTextBox.Text == string.Empty))
                {
                    g.Add(StringResources.GetString(303330));
                }
            }

            if ((DescriptionTextBox.Text == string.Empty))
            {
                if ((RemarkTextBox.Text == string.Empty))
                {
                    g.Add(StringResources.GetString(303399));
                }
            }

            if ((g.Count > 0))
			{
				// Each entry is added after the prefix and followed by a separator, so entries a
				// and b give prefix, a, separator, b, separator.
				string s = StringResources.GetString(200863);
				int e = 0;
				while ((e < g.Count))
				{
					s = string.Concat(s, g[e], StringResources.GetString(63259));
					e += 1;
				}
				MessageBox.Show(s, StringResources.GetString(303470));
				// A false result makes OnSaveClicked skip both the database call and the reset, so
				// the typed values stay in the boxes.
				return false;
			}
			return true;
		}
	}
}

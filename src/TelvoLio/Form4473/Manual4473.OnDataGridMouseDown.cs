/*
 * Handles mouse and keyboard events on the manual form entry screen. A right-click on the items
 * grid first checks ShowComplianceAlerts. If it returns true, the delete-row menu item is enabled
 * for an already-saved form; otherwise the form is saved through SaveManual4473 and the returned
 * id is kept in formId, so later right-clicks skip the save. The handler then selects the clicked
 * row and toggles the clear-row item. A background worker fills a combo box on the UI thread and
 * hands it to a completion handler that resets and enables lotComboBox, while key-press and
 * validating handlers upper-case letters and require exact item matches.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
	public partial class Manual4473 : OfficeForm
	{
		private void OnDataGridMouseDown(object sender, MouseEventArgs e)
		{
			// Only right-clicks proceed; any other button leaves both menu items as they were.
			if (e.Button != MouseButtons.Right)
				return;

			// Reset first so the delete item stays disabled whenever ShowComplianceAlerts returns
			// false.
			deleteRowMenuItem.Enabled = false;
			// A nonzero formId means a save already happened, so the save below runs only while
			// formId is still 0.
			if (formId != 0 && ShowComplianceAlerts())
			{
				deleteRowMenuItem.Enabled = true;
			}
			else if (ShowComplianceAlerts())
			{
				string fflNo = string.Empty;
				string dealerName = string.Empty;
				int dealerId = 0;
				if (!string.IsNullOrEmpty(formComboBox.Text) && formComboBox.SelectedIndex >= 0)
				{
					// This reads the row at SelectedIndex when the text is non-empty and a list
					// item is selected. Typed text with no selection is treated as no dealer.
					DataRow row = formComboBox.ComboDataDT.Rows[formComboBox.SelectedIndex];
					fflNo = row["FFLNo"].ToString();
					dealerName = string.Concat(row["FirstName"].ToString(), " ", row["LastName"].ToString());
					// Convert.ToInt32 throws if the ID column holds DBNull or non-numeric text.
					dealerId = Convert.ToInt32(row["ID"]);
				}

				// The argument order must match SaveManual4473 exactly, since nearly all arguments
				// are strings and a swap still compiles. A picker with no selection passes an
				// empty string.
				formId = dbConnection.SaveManual4473(
					stateTextBox.Text,
					lastNameTextBox.Text,
					firstNameTextBox.Text,
					idTypeComboBox.Text,
					checkedTextBox.Text,
					zipTextBox.Text,
					lastComboBox.Text.ToUpper(),
					lotTypeComboBox.Text.ToUpper(),
					Convert.ToString(manufacturerComboBox.SelectedValue),
					addressTextBox.Text,
					lotComboBox.Text.ToUpper(),
					transferComboBox.Text.ToUpper(),
					idCombo.Text,
					dateCombo.Text,
					saleCodeComboBox.Text,
					keepOpenCheckBox.Checked.ToString(),
					useSecondaryCheckBox.Checked.ToString(),
					saleNoteTextBox.Text,
					noteTextBox.Text,
					codeTextBox.Text,
					amountTextBox.Text,
					weightTextBox.Text,
					optionCheckBox4.Checked.ToString(),
					optionCheckBox3.Checked.ToString(),
					optionCheckBox2.Checked.ToString(),
					optionCheckBox1.Checked.ToString(),
					optionCheckBox7.Checked.ToString(),
					optionCheckBox6.Checked.ToString(),
					optionCheckBox5.Checked.ToString(),
					Convert.ToString(itemComboBox.SelectedValue),
					isHispanicCheckBox.Checked.ToString(),
					isOtherCheckBox.Checked.ToString(),
					formLinesComboBox.Text,
					notesBox.Text.Trim().ToUpper(),
					fflNo,
					dealerName,
					dealerId,
					Convert.ToString(categoryCombo.SelectedValue),
					Convert.ToString(countryComboBox.SelectedValue),
					noteTextBox2.Text.ToUpper(),
					codeCombo.Text,
					dateCombo2.Text,
					hairColorComboBox.Text,
					progressTextBox.Text,
					isLotCheckBox.Checked.ToString(),
					isSerialCheckBox.Checked.ToString(),
					DateTime.Now);
				deleteRowMenuItem.Enabled = true;
			}

			// A cell hit selects only that row, so the context menu acts on the row under the
			// cursor; headers or empty grid area disable the clear item instead.
			DataGridView.HitTestInfo hit = itemsGrid.HitTest(e.X, e.Y);
			if (hit.Type == DataGridViewHitTestType.Cell)
			{
				itemsGrid.ClearSelection();
				itemsGrid.Rows[hit.RowIndex].Selected = true;
				clearRowMenuItem.Enabled = true;
				return;
			}
			clearRowMenuItem.Enabled = false;
		}

		private void OnComboDataDoWork(object sender, DoWorkEventArgs e)
		{
			var filler = new ComboFiller();
			filler.Owner = this;
			filler.ComboBox = e.Argument as ComboBoxEx;
			// Invoke blocks the worker until FillComboBox finishes on the UI thread, so the box is
			// filled before it becomes the result.
			Invoke(new MethodInvoker(filler.FillComboBox));
			e.Result = filler.ComboBox;
		}

		private void OnComboDataCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The result is the ComboBoxEx passed as the worker argument and replaces the
			// lotComboBox field; a non-ComboBoxEx argument yields null here and the next line
			// throws.
			lotComboBox = e.Result as ComboBoxEx;
			// The filled list starts with nothing chosen until the user picks an item.
			lotComboBox.SelectedIndex = -1;
			lotComboBox.Enabled = true;
		}

		private void OnNumericKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only 'a' to 'z' change, e.g. 'q' becomes 'Q'; digits, accented letters and control
			// keys pass unchanged. Current-culture upper-casing turns 'i' into 'İ' under Turkish
			// culture.
			if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
				e.KeyChar = char.Parse(e.KeyChar.ToString(CultureInfo.CurrentCulture).ToUpper());
		}


		private void OnComboValidating(object sender, EventArgs e)
		{
			var cmbTransferSale = sender as ComboBoxEx;
			string fflNo = cmbTransferSale.Text.Trim();
			// Empty or whitespace-only text passes with no message, and focus moves to
			// transferComboBox.
			if (string.IsNullOrEmpty(fflNo))
			{
				transferComboBox.Focus();
				return;
			}

			// FindStringExact needs a whole item text, ignoring case, so "12345" fails against a
			// list holding only "123456".
			if (cmbTransferSale.FindStringExact(fflNo) == -1)
			{
				var res = MessageBox.Show($@"{LANG.GetString(Languages.NoDealerMatch)} {fflNo}",
					LANG.GetString(Languages.Error),
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				// Focus returns to the combo so the user can correct the entry.
				cmbTransferSale.Focus();
				return;
			}
			// On a match, transferComboBox's selection is cleared and focus moves on to idCombo.
			transferComboBox.SelectedIndex = -1;
			idCombo.Focus();
		}

		private void OnAlphaKeyPress(object sender, KeyPressEventArgs e)
		{
			// Same ASCII-only, current-culture upper-casing as OnNumericKeyPress.
			if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
				e.KeyChar = char.Parse(e.KeyChar.ToString(CultureInfo.CurrentCulture).ToUpper());
		}

		/// <summary>
		/// Mirrors OnComboValidating, but lotComboBox is both the empty-text focus target and the
		/// combo cleared after a match.
		/// </summary>
		private void OnSecondComboValidating(object sender, EventArgs e)
		{
			var cmbTransferSale = sender as ComboBoxEx;
			string fflNo = cmbTransferSale.Text.Trim();
			if (string.IsNullOrEmpty(fflNo))
			{
				lotComboBox.Focus();
				return;
			}

			if (cmbTransferSale.FindStringExact(fflNo) == -1)
			{
				MessageBox.Show($@"{LANG.GetString(Languages.NoDealerMatch)} {fflNo}",
					LANG.GetString(Languages.Error),
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				cmbTransferSale.Focus();
				return;
			}
			lotComboBox.SelectedIndex = -1;
			idCombo.Focus();
		}
	}
}

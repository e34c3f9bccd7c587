/*
 * Event handlers and checks for the vendor edit form. They look up an FFL# and copy the returned
 * vendor details into the inputs, block a duplicate FFL# when adding a new vendor, open help,
 * filter a list view, and check required fields. Problems are reported through desktop alerts that
 * are numbered from the shared alertCount field, or through a message box when a lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar.Controls;
using TelvoLio;


namespace TelvoLio.Vendors
{
	public partial class VendorEditForm : OfficeForm
	{
		private void OnLookupFflClicked(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(fflNumberBox.Text))
			{
				string text = fflNumberBox.Text;
				char[] separator = new char[1] { '-' };
				// Only an FFL# whose text before the first hyphen is exactly one character goes on
				// to a lookup. Any other entry only gets the green alert.
				if (text.Split(separator)[0].Length != 1)
				{
					alertCount += 4L;
					Alert.Create("Validating FFL#... please wait", alertCount, 0, 0, eDesktopAlertColor.Green, eAlertPosition.BottomRight).Show();
				}
				else
				{
					try
					{
						// Any exception from creating or validating the checker, or from reading
						// its results, lands in the catch below. Fields filled before the failure
						// keep their new values.
						using (EZCheck val = new EZCheck(FFLValidForm.EnhancedFFLChecks))
						{
							val.PrintReport = false;
							val.FFLNumber = fflNumberBox.Text;
							val.Validate();
							DateTime expDate = val.ExpDate;
							expirationDateInput.Value = expDate;
							// An expiration date before today turns the FFL# text red.
							if (expDate < DateTime.Today)
							{
								fflNumberBox.ForeColor = Color.Red;
							}
							effectiveDateInput.Value = DateTime.Today;
							// The trade name is used when present. Otherwise the vendor name is
							// used, trimmed and upper-cased.
							contactBox.Text = (string.IsNullOrWhiteSpace(val.TradeName) ? val.VendorName.Trim().ToUpper() : val.TradeName.Trim().ToUpper());
							contactTextBox.Text = val.VendorStreetAddress.Trim().ToUpper();
							codeTextBox.Text = val.VendorZipCode;
							cityBox.Text = val.VendorCity;
							categoryComboBox.Text = val.VendorState;
							fflNumberBox.Text = val.FFLNumber;
						}
					}
					catch
					{
						MessageBox.Show("The FFL# could not be looked up.", "FFL Lookup", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
			}
			else
			{
				alertCount += 4L;
				Alert.Create("No FFL# was entered.", alertCount, 0, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
			}
		}

		private void UpdateDaysRemaining(object sender, EventArgs e)
		{
			// Compare returning less than 1 means the expiration is at or before the current
			// Eastern time, so the label shows only once the FFL has expired.
			daysRemainingLabel.Visible = DateTime.Compare(expirationDateInput.Value, DateAndTimeTools.EasternCurrentDateTime()) < 1;
		}

		private void RecordRenewal(object sender, EventArgs e)
		{
			// The duplicate check runs only in "NEW FFL VENDOR" mode. A match count above zero
			// clears every input, so the user must start over.
			if (Mode != "NEW FFL VENDOR" || dbConnection.GetNumberExists(fflNumberBox.Text, includeInactive) <= 0)
			{
				return;
			}
			alertCount += 4L;
			Alert.Create("A vendor of the same FFL# already exists. Please research", alertCount, 0, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
			ClearInputs();
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (includeInactive)
			{
				new TelvoLio.WebHelp.HelpForm("Vendor").Show();
				return;
			}
			// An open form whose Text is "WebHelpForm" is reused. A new help form is shown only
			// when none is found.
			TelvoLio.WebHelp.HelpForm helpForm = new TelvoLio.WebHelp.HelpForm();
			foreach (Form form in Application.OpenForms)
			{
				if (form.Text == "WebHelpForm")
				{
					helpForm = form as TelvoLio.WebHelp.HelpForm;
					break;
				}
			}
			helpForm.Tag = "Vendor";
			helpForm.SetHelpSearch();
			helpForm.WindowState = FormWindowState.Normal;
			helpForm.Show();
			helpForm.Focus();
			helpForm.BringToFront();
		}

		private void ClearFilter(object sender, EventArgs e)
		{
			textBoxFilter.Text = string.Empty;
			filterView.RowFilter = string.Empty;
			textBoxFilter.Focus();
		}

		private void ApplyFilterOption(object sender, EventArgs e)
		{
			if (textBoxFilter.Text == string.Empty)
			{
				filterView.RowFilter = string.Empty;
				return;
			}
			// Single quotes are doubled for the RowFilter expression, so O'Neil becomes O''Neil.
			// This keeps the quote from ending the string literal.
			string filterText = textBoxFilter.Text.Replace("'", "''");
			if (allRadio.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
			else if (expiredRadio.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
			else if (radioVendorNameFilter.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
			else if (pendingRadio.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
			else if (inactiveRadio.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
			else if (activeRadio.Checked)
			{
				filterView.RowFilter = string.Format("SchedType='{0}' OR SchedType Like '%{0}%'", filterText);
			}
		}

		private bool ValidateRequiredFields()
		{
			bool result = true;
			List<string> msgs = new List<string>();
			if (contactBox.Text == string.Empty)
			{
				msgs.Add("Missing FFL Trade Name");
			}
			if (contactTextBox.Text == string.Empty)
			{
				msgs.Add("Missing FFL Street");
			}
			if (cityBox.Text == string.Empty)
			{
				msgs.Add("Missing City");
			}
			if (categoryComboBox.Text == string.Empty)
			{
				msgs.Add("Missing State");
			}
			if (codeTextBox.Text == string.Empty)
			{
				msgs.Add("Missing ZipCode");
			}
			if (fflNumberBox.Text == string.Empty)
			{
				msgs.Add("Missing FFL#");
			}
			// The do-while always reads msgs[0], which is safe only inside this Count > 0 check.
			// With two items missing, the text is "\nMissing City.\nMissing State.\n".
			if (msgs.Count > 0)
			{
				string text = "\n";
				int num = 0;
				do
				{
					text = text + msgs[num] + ".\n";
					num++;
				}
				while (num < msgs.Count);
				alertCount += 4L;
				Alert.Create("Please complete the following:" + text, alertCount, 0, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
				result = false;
			}
			return result;
		}

		private bool IsFflNumberValid(string fflKey)
		{
			// The whole key must match six hyphen-separated groups of 1, 2, 3, 2 and 2 characters,
			// then 5 digits. The fifth group allows digits or upper-case letters, and every other
			// group allows only digits.
			return new Regex(@"^\d-\d{2}-\d{3}-\d{2}-[0-9A-Z]{2}-\d{5}$").Match(fflKey).Success;
		}
	}
}

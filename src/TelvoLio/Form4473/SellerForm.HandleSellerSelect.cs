/*
 * Handles events on a seller form: picking a seller entry (prompting for a new ID when none is
 * chosen) loads its data, and a resubmit flag decides whether three boxes are enabled. The field
 * selectedKey records whether the loaded row's GEO state is "Indiana". UpdateStateText and
 * BuildSummaryText refill text boxes from it. alertShown, set by BindSellerData, decides whether
 * ValidateLicense checks the entered year or clears it.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
	public partial class SellerForm : OfficeForm
	{
		private void HandleSellerSelect(object sender, EventArgs e)
		{
			// A missing selection or text that is only whitespace opens the ID dialog before the
			// lookup runs.
			if (this.baseComboBox.SelectedItem == null || string.Concat(this.baseComboBox.SelectedItem.ToString().Trim()) == "")
			{
				// Keeps the combo's top-left screen point so the dialog can be placed beside it.
				this.dialogPoint = this.baseComboBox.PointToScreen(Point.Empty);
				IDTypeDialog iDTypeDialog = new IDTypeDialog();
				try
				{
					iDTypeDialog.FormPoint = this.dialogPoint;
					iDTypeDialog.myParent = "Seller";
					DialogResult dialogResult = iDTypeDialog.ShowDialog();
					this.baseComboBox.Enabled = true;
					this.baseComboBox.Focus();
					this.baseComboBox.Enabled = true;
					this.baseComboBox.Text = iDTypeDialog.newID;
				}
				finally
				{
					if (iDTypeDialog != null)
					{
						iDTypeDialog.Dispose();
					}
				}
			}
			try
			{
				// If SelectedItem is still null, ToString throws here and the catch skips all
				// binding, but the three combos at the end are still cleared.
				DataTable dataTable = Utility.GetFFLDataFromStateOrTypeID(this.database, this.baseComboBox.SelectedItem.ToString());
				this.BindSellerData(dataTable);
				// BindSellerData returns early on an empty table, but Rows[0] here then throws
				// into the catch, so no field below is set.
				this.expiryBox.Text = dataTable.Rows[0].Field<string>(Utility.TelvoLio_TSYS_Utility_FFL._Col._RevocationKey);
				if (dataTable.Rows[0].Field<string>(Utility.TelvoLio_TSYS_Utility_FFL._Col._GEOState) == "Indiana")
				{
					this.selectedKey = "Indiana";
					this.buyerNameBox.Text = Helpers.StringResources.GetString(11538);
					this.buyerBirthDateTextBox.Text = string.Concat(this.buyerIdTypeComboBox.Text, Helpers.StringResources.GetString(1269), dataTable.Rows[0].Field<string>(Utility.TelvoLio_TSYS_Utility_FFL._Col._RevocationKey));
					if (this.addressBox2.Text != string.Empty)
					{
						this.buyerEmailTextBox.Text = this.addressBox2.Text;
					}
					if (this.birthMonthBox.Text != string.Empty)
					{
						// Joins month, day and state with one separator; BuildSummaryText builds
						// the same string when those boxes change later.
						this.addressBox.Text = string.Concat(new string[] { this.birthMonthBox.Text, Helpers.StringResources.GetString(25100), this.birthDayBox.Text, Helpers.StringResources.GetString(25100), this.stateCombo.Text });
					}
					this.addressBox2.Focus();
				}
				else
				{
					// Any state other than "Indiana" stores a resource string as the key and
					// blanks the fields the Indiana path fills.
					this.selectedKey = Helpers.StringResources.GetString(17553);
					this.buyerNameBox.Text = string.Empty;
					this.buyerBirthDateTextBox.Text = string.Empty;
					this.buyerEmailTextBox.Text = string.Empty;
					this.addressBox.Text = string.Empty;
					this.addressBox2.Focus();
				}
			}
			catch (Exception exception)
			{
			}
			this.commentCombo.Text = "";
			this.firearmBarrelComboBox.Text = "";
			this.citizenshipCombo.Text = "";
		}

		private void BindSellerData(DataTable driversLicenseInfo)
		{
			if (driversLicenseInfo.Rows.Count == 0)
			{
				return;
			}
			// A null column value is treated as "FEE", giving false. Only an exact "RESUBMIT"
			// gives true, and every other value gives false.
			this.alertShown = (!((object)driversLicenseInfo.Rows[0].Field<string>(Utility._Col._Allow_Resubmit) ?? "FEE").Equals("FEE") ? "RESUBMIT" == driversLicenseInfo.Rows[0].Field<string>(Utility._Col._Allow_Resubmit) : false);
			this.birthMonthBox.Enabled = this.alertShown;
			this.birthDayBox.Enabled = this.alertShown;
			this.stateCombo.Enabled = this.alertShown;
			// The subtitle shows only while the three boxes are disabled.
			this.SubtitleLabel.Visible = (this.alertShown ? false : true);
		}

		private void UpdateStateText(object sender, EventArgs e)
		{
			// Mirrors addressBox2 only under the Indiana key, matching what HandleSellerSelect
			// copies.
			this.buyerEmailTextBox.Text = (this.selectedKey == "Indiana" ? this.addressBox2.Text : string.Empty);
		}

		private void BuildSummaryText(object sender, EventArgs e)
		{
			string summary = string.Empty;
			if (this.selectedKey == "Indiana")
			{
				string separator = Helpers.StringResources.GetString(25100);
				summary = string.Concat(new string[] { this.birthMonthBox.Text, separator, this.birthDayBox.Text, separator, this.stateCombo.Text });
			}
			this.addressBox.Text = summary;
		}

		private void ValidateLicense(object sender, EventArgs e)
		{
			// A null result from the shared DOB check stops validation without touching the boxes.
			if (MainForm.Check4473DOB(this) == null)
			{
				return;
			}
			if (this.alertShown)
			{
				this.birthDayBox.Focus();
			}
			else
			{
				// Without the resubmit flag the year box is only cleared and focus moves on.
				this.birthMonthBox.SelectedIndex = -1;
				this.buyerIdIssuerTextBox.Focus();
				return;
			}
			try
			{
				string text = this.birthMonthBox.Text;
				// An entry is accepted only if it exactly matches an item in the list.
				if (this.birthMonthBox.FindStringExact(text) == -1)
				{
					// Two-digit values under 50 get a "20" prefix, e.g. "07" becomes "2007" and is
					// kept if the list has it. "75" goes straight to the message.
					if (int.Parse(this.birthMonthBox.Text) < 50)
					{
						this.birthMonthBox.Text = string.Concat("20", this.birthMonthBox.Text);
						text = this.birthMonthBox.Text;
						if (this.birthMonthBox.FindStringExact(text) == -1)
						{
							MessageBox.Show(string.Concat("Please confirm the military year.\n ", text, "\n Only two digits is not enough to determine which year you mean to write (i.e. 4/20/02)"), "Invalid Military Date Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							this.birthMonthBox.Focus();
							this.birthMonthBox.SelectedIndex = -1;
							this.birthMonthBox.Text = "";
						}
					}
					else
					{
						MessageBox.Show(string.Concat("Please confirm the military year.\n ", text, "\n Only two digits is not enough to determine which year you mean to write (i.e. 4/20/02)"), "Invalid Military Date Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						this.birthMonthBox.SelectedIndex = -1;
						this.birthMonthBox.Text = "";
						this.birthMonthBox.Focus();
					}
				}
			}
			catch
			{
				// Non-numeric text makes int.Parse throw, and the box is cleared silently.
				this.birthMonthBox.SelectedIndex = -1;
				this.birthMonthBox.Text = "";
				this.birthMonthBox.Focus();
			}
		}
	}
}

/*
 * Turns customer data from customerTable into display strings, shows them on the form when it
 * loads, and records the user's combo and address choices. FillCustomerFields or ReadCustomerRow
 * set customerName, customerCompany, customerPhone, customerFullName and lastDisplayName.
 * OnFormLoad2 reads those fields, so they need to be set before it runs for the boxes to show
 * them. SaveCustomer then updates the matched customer record, writes a ship-to row when none
 * exists yet, and closes the form.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TelvoLio.QBCustomer
{
	public partial class AddQBInvCustomer : OfficeForm
	{
		private void FillCustomerFields()
		{
			// If the table has too few rows, every field keeps its previous value.
			if (customerTable.Rows.Count > IntConstants.GetIndex(37672))
			{
				// The text is lowercased before ToTitleCase because ToTitleCase leaves all-caps
				// words alone, so "ACME CORP" becomes "Acme Corp".
				customerCompany = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37676)][StringResources.GetString(69432)]).ToLower());
				// A phone value equal to the sentinel string becomes empty. Any other value is cut
				// to the start and length taken from IntConstants, keeping only what is present
				// when it is shorter.
				customerPhone = Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37680)][StringResources.GetString(69459)]) == StringResources.GetString(62246) ? string.Empty : ClipText(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37684)][StringResources.GetString(69459)]), IntConstants.GetIndex(37688), IntConstants.GetIndex(37692));
				// When the second name column is non-empty, a two-argument format joins the
				// title-cased first column with the raw second column; otherwise a one-argument
				// format uses only the first column.
				customerFullName = !string.IsNullOrEmpty(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37696)][StringResources.GetString(69488)])) ? string.Format(StringResources.GetString(58951), CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37704)][StringResources.GetString(57664)]).ToLower()), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37708)][StringResources.GetString(69488)])) : string.Format(StringResources.GetString(57689), CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37700)][StringResources.GetString(57664)]).ToLower()));
				customerName = string.Format(StringResources.GetString(62253), customerCompany, customerPhone, customerFullName);
				// Makes the same choice as customerFullName, but keeps the raw case of the name.
				string text = !string.IsNullOrEmpty(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37712)][StringResources.GetString(69488)])) ? string.Format(StringResources.GetString(58951), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37720)][StringResources.GetString(57664)]), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37724)][StringResources.GetString(69488)])) : string.Format(StringResources.GetString(57689), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37716)][StringResources.GetString(57664)]));
				// Unlike customerName, this uses the raw company and phone values, so the phone is
				// neither checked against the sentinel nor clipped.
				lastDisplayName = string.Format(StringResources.GetString(62253), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37728)][StringResources.GetString(69432)]), Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37732)][StringResources.GetString(69459)]), text);
			}
		}

		/// <summary>
		/// Returns an empty string when start is at or past the end, and otherwise at most length
		/// characters; for "abcdef" with start 3 and length 4 it returns "def". A null value throws
		/// when Length is read.
		/// </summary>
		private static string ClipText(string value, int start, int length)
		{
			if (value.Length <= start)
			{
				return string.Empty;
			}
			return value.Substring(start, Math.Min(length, value.Length - start));
		}

		/// <summary>
		/// Sets only the name fields, all from one column, and does not check the row count, so an
		/// empty table throws here.
		/// </summary>
		private void ReadCustomerRow()
		{
			customerFullName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37736)][StringResources.GetString(57664)]).ToLower());
			customerName = customerFullName;
			lastDisplayName = Convert.ToString(customerTable.Rows[IntConstants.GetIndex(37740)][StringResources.GetString(57664)]);
		}

		/// <summary>
		/// Convert.ToString turns a null selection into an empty string.
		/// </summary>
		private void OnTaxCodeChanged(object sender, EventArgs e)
		{
			selectedTaxCode = Convert.ToString(qbComboTaxCode.SelectedItem);
		}

		private void OnPaymentTermsChanged(object sender, EventArgs e)
		{
			selectedPaymentTerms = Convert.ToString(qbComboPaymentTerms.SelectedItem);
		}

		private void OnTaxItemChanged(object sender, EventArgs e)
		{
			selectedTaxItem = Convert.ToString(qbComboTaxItem.SelectedItem);
		}

		/// <summary>
		/// An empty editor leaves both values unchanged, and addressBackup is the text SaveCustomer
		/// later splits into address lines.
		/// </summary>
		private void OnAddressLeave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(richTextBoxExAddress.Text))
			{
				addressBox.Text = richTextBoxExAddress.Text;
				addressBackup = addressBox.Text;
			}
		}

		private void OnShipToSelectionChanged(object sender, EventArgs e)
		{
			if (shipToCombo.SelectedItem != null)
			{
				copyAddressButton.Enabled = IntConstants.GetIndex(37744) != 0;
				return;
			}
			copyAddressButton.Enabled = IntConstants.GetIndex(37748) != 0;
		}

		private void SaveCustomer(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The record update runs only when qbCustomerID matches a row in qbCustomersDT.
			DataRow[] array = qbCustomersDT.Select(string.Format(StringResources.GetString(58353), qbCustomerID));
			if (array.Length != 0)
			{
				SingletonHolder073.Invoke(customerConnection, Convert.ToString(array[IntConstants.GetIndex(37752)][StringResources.GetString(58966)]), qbCustomerID, lastDisplayName);
			}
			newqbCustomer = IntConstants.GetIndex(37756) != 0;
			qbCustomerAdded = IntConstants.GetIndex(37760) != 0;
			AppendInvoiceDetails();
			string text = string.Format(StringResources.GetString(69503), LookUpCustomer());
			// The ship-to row is written only while no ship-to ID exists; storing the returned ID
			// means a later save skips this block.
			if (string.IsNullOrEmpty(qbShipToAddressID))
			{
				string text2 = addressBackup;
				char[] separator = new char[IntConstants.GetIndex(37764)];
				separator[IntConstants.GetIndex(37768)] = (char)IntConstants.GetIndex(37772);
				// addressBackup is split on a single separator character, and the pieces are
				// combined with the lookup text.
				string text3 = BuildCustomerAddress(text2.Split(separator), text);
				// InsertRow has to come before SaveRow, and the ID that SaveRow returns is written
				// into the row before the row goes to the adapter.
				recordIdReader.InsertRow(qbCustomerID, customerRow2);
				customerRow2[StringResources.GetString(54459)] = qbCustomerID;
				shipToTable.TableName = StringResources.GetString(59416);
				qbShipToAddressID = recordIdReader.SaveRow(customerRow2);
				customerRow2[StringResources.GetString(8811)] = qbShipToAddressID;
				InstanceHolder067.Invoke(customerDataAdapter, customerRow2);
			}
			Close();
		}

		private void OnFormLoad2(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			billingPanel.Visible = IntConstants.GetIndex(37776) != 0;
			panelShipTo.Visible = IntConstants.GetIndex(37780) != 0;
			Size = new Size(IntConstants.GetIndex(37784), IntConstants.GetIndex(37788));
			addressLayoutPanel.Visible = IntConstants.GetIndex(37792) != 0;
			qbTextBoxCustomerName.Text = customerName;
			// In this branch the name box and address boxes are filled from BuildAddressText, and
			// the company, phone and contact boxes stay untouched.
			if (skipCustomerSave)
			{
				customerNameTextBox.Text = customerName;
				BuildAddressText();
				addressBox.Text = richTextBoxExAddress.Text;
				addressBackup = richTextBoxExAddress.Text;
				return;
			}
			companyTextBox.Text = customerCompany;
			phoneTextBox.Text = customerPhone;
			contactTextBox.Text = customerFullName;
			AppendInvoiceDetails();
		}
	}
}

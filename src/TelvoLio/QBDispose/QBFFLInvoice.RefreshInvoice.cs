/*
 * Fills the invoice form from the customerTable row whose Name equals customerId. It shows that
 * row's billing address, terms and ship-to fields. It also shows a discount read from the
 * ProductTable row named after the terms. Then it calls LoadInvoice and resets the date combo. The
 * stored ship-to id is applied last, after the handlers are reattached.
 */
using System;
using System.Data;
using System.Text;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.QBDispose;

public partial class QBFFLInvoice : OfficeForm
{
	#region Fields

	/// <summary>
	/// Discount read from the terms row; it keeps its old value if that lookup fails.
	/// </summary>
	private double balance;

	private DataTable ProductTable;

	private DataTable customerTable;

	public ComboBoxEx comboBoxCustomer;

	private RichTextBoxEx reportTextBox;

	private ComboBoxEx ClassCombo;

	private ComboBoxEx ViewCombo;

	private ComboBoxEx dateComboBox;

	private ComboBoxEx ProductCombo;

	private LabelX balanceLabel;

	private string customerId;
	private string qbShipToAddressId;

	#endregion

	#region Methods

	#region Private Methods

	private void RefreshInvoice(bool reloadCustomers = false)
	{
		// Detached so the updates below don't run the handlers; all three are reattached whether
		// or not the customer is found.
		ProductCombo.SelectedIndexChanged -= OnInvoiceSelected;
		dateComboBox.SelectedIndexChanged -= OnShipToChanged;
		comboBoxCustomer.SelectedIndexChanged -= OnCustomerChanged;
		if (reloadCustomers)
		{
			// Clearing DataSource first makes the combo rebind to customerTable.
			comboBoxCustomer.DataSource = null;
			comboBoxCustomer.DataSource = customerTable;
			comboBoxCustomer.ValueMember = "Id";
			comboBoxCustomer.DisplayMember = "CompanyName";
		}
		// Single quotes are doubled for the Select filter, so O'Hara becomes 'O''Hara'. With no
		// match, no field is changed.
		DataRow[] array = customerTable.Select($"Name = '{ customerId?.Replace("'", "''") }'");
		if (array.Length != 0)
		{
			comboBoxCustomer.Text = customerId;
			// Each non-empty part starts a new line, and state and postal code stay on the city
			// line: "1 Elm", "Troy", "NY", "12180" give "\n1 Elm\nTroy NY 12180".
			StringBuilder stringBuilder = new();
			if (Convert.ToString(array[0]["BillAddress_Addr1"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_Addr1"]);
			}
			if (Convert.ToString(array[0]["BillAddress_Addr2"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_Addr2"] + ( string.Empty ));
			}
			if (Convert.ToString(array[0]["BillAddress_Addr3"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_Addr3"] + ( string.Empty ));
			}
			if (Convert.ToString(array[0]["BillAddress_Addr4"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_Addr4"] + ( string.Empty ));
			}
			if (Convert.ToString(array[0]["BillAddress_Addr5"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_Addr5"] + ( string.Empty ));
			}
			if (Convert.ToString(array[0]["BillAddress_City"]) != "")
			{
				stringBuilder.Append("\n" + array[0]["BillAddress_City"]);
			}
			if (Convert.ToString(array[0]["BillAddress_State"]) != "")
			{
				stringBuilder.Append(( " " + array[0]["BillAddress_State"] ));
			}
			if (Convert.ToString(array[0]["BillAddress_PostalCode"]) != "")
			{
				stringBuilder.Append(( " " + array[0]["BillAddress_PostalCode"] + string.Empty ));
			}
			reportTextBox.Text = stringBuilder.ToString();
			try
			{
				ProductCombo.Text = Convert.ToString(array[0]["Terms_RefName"]);
				// If no terms row exists, array2[0] throws. The catch then clears the terms
				// selection, and ViewCombo keeps its old text.
				DataRow[] array2 =
					ProductTable.Select($"Name = '{ Convert.ToString(array[0]["Terms_RefName"]).Replace("'", "''") }'");
				balance = Convert.ToDouble(array2[0]["StdDiscountPct"]);
				balanceLabel.Text = $"Discount: {balance}";
				ViewCombo.Text = Convert.ToString(array[0]["ShipAddress_Addr1"]);
			}
			catch
			{
				ProductCombo.SelectedIndex = -1;
			}
			if (Convert.ToString(array[0]["BillAddress_Addr1"]) != "")
			{
				ClassCombo.Text = Convert.ToString(array[0]["BillAddress_Addr1"]);
			}
			LoadInvoice();
			dateComboBox.SelectedIndex = 0;
		}
		ProductCombo.SelectedIndexChanged += OnInvoiceSelected;
		dateComboBox.SelectedIndexChanged += OnShipToChanged;
		comboBoxCustomer.SelectedIndexChanged += OnCustomerChanged;
		// Set after reattachment, so this change can reach OnShipToChanged.
		if (!string.IsNullOrEmpty(qbShipToAddressId))
		{
			dateComboBox.Text = qbShipToAddressId;
		}
	}

	#endregion

	#endregion
}

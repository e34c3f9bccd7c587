/*
 * Collects a customer's details from the form into a new row of qbCustomersDT, then calls the
 * parameterless SaveCustomer overload and reports the outcome with a desktop alert. The click
 * handler writes numbered address-line fields and parsed city, state and zip from the main address
 * box. When the billing text yields enough pieces, it builds a second row in shipToAddressTable
 * through AddSecondaryCustomer, which fills the shared addressRow field and returns a text block
 * stored on the customer row. ShowSaveAlert reads qbCustomerAdded, so it runs after the save call.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;

namespace TelvoLio.QBCustomer
{
    public partial class AddQBCustomer : OfficeForm
    {
		/// <summary>
		/// The order of steps matters here: the table is loaded before the customer row is created,
		/// AddSecondaryCustomer runs before addressRow is written, and the save call comes before
		/// ShowSaveAlert.
		/// </summary>
		private void SaveCustomer(object sender, EventArgs e)
		{
			InstanceHolder1002.Apply(SlotHolder115.Get());
			SingletonHolder032.SetVisible(this.statusLabel, IntConstants.GetIndex(34812) != 0);
			// Both address boxes are split with a separator array whose size, slot and character
			// all come from constant lookups, and the two results drive the line handling below.
			string text = InstanceHolder0802.GetText(this.richTextBoxExAddress);
			char[] separator = new char[IntConstants.GetIndex(34816)];
			separator[IntConstants.GetIndex(34820)] = (char)IntConstants.GetIndex(34824);
			string[] array = SlotHolder101.Split(text, separator);
			string text2 = InstanceHolder0802.GetText(this.billingAddressBox);
			char[] separator2 = new char[IntConstants.GetIndex(34828)];
			separator2[IntConstants.GetIndex(34832)] = (char)IntConstants.GetIndex(34836);
			string[] array2 = SlotHolder101.Split(text2, separator2);
			// The main address text goes through two resource-defined replacements before parsing;
			// the result may be null, and each city, state and zip write checks for that and falls
			// back to an empty string.
			AddressParseResult addressParseResult = SingletonHolder87.Parse(InstanceHolder047.Instance(), InstanceHolder0733.Replace(InstanceHolder0733.Replace(InstanceHolder0802.GetText(this.richTextBoxExAddress), StringResources.GetString(17108), StringResources.GetString(17111)), StringResources.GetString(1602), StringResources.GetString(1196)));
			this.newqbCustomer = (IntConstants.GetIndex(34840) != 0);
			// Loading runs before NewRow, so the customer row is built from the table in its
			// loaded state.
			InstanceHolder127.Load(this.qbCustomersDT, StringResources.GetString(66511));
			this.customerRow = SlotHolder133.NewRow(this.qbCustomersDT);
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(16791), this.customerName);
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17114), InstanceHolder0802.GetText(this.streetTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17135), InstanceHolder0802.GetText(this.cityTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17154), InstanceHolder0802.GetText(this.customerFaxTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17181), InstanceHolder0802.GetText(this.countryTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17213), InstanceHolder0802.GetText(this.taxIdTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17198), InstanceHolder0802.GetText(this.stateTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17289), InstanceHolder0802.GetText(this.zipTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17307), InstanceHolder0802.GetText(this.contactTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17300), InstanceHolder0802.GetText(this.websiteTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17336), InstanceHolder0802.GetText(this.faxTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17347), InstanceHolder0802.GetText(this.phoneTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(66546), InstanceHolder0802.GetText(this.emailTextBox));
			// Address lines and parsed parts are written only when the chosen element of the split
			// main address is non-empty.
			if (!SlotHolder013.IsEmpty(array[IntConstants.GetIndex(34844)]))
			{
				int num = IntConstants.GetIndex(34848);
				// The bounds and step come from constants, the inner check caps which indexes are
				// written, and num advances only on a written line. Each column name is a resource
				// format filled with num, so if num started at 1 and grew by 1, three written
				// lines would land in the columns for 1, 2 and 3.
				for (int i = IntConstants.GetIndex(34852); i < array.Length - IntConstants.GetIndex(34868); i += IntConstants.GetIndex(34864))
				{
					if (i <= IntConstants.GetIndex(34856))
					{
						SingletonHolder23.SetField(this.customerRow, InstanceHolder0082.Create(StringResources.GetString(66589), (object)num), array[i]);
						num += IntConstants.GetIndex(34860);
					}
				}
				SingletonHolder23.SetField(this.customerRow, StringResources.GetString(58499), (addressParseResult != null) ? InstanceHolder1102.GetCity(addressParseResult) : string.Empty);
				SingletonHolder23.SetField(this.customerRow, StringResources.GetString(58522), (addressParseResult != null) ? SingletonHolder090.GetState(addressParseResult) : string.Empty);
				SingletonHolder23.SetField(this.customerRow, StringResources.GetString(58547), (addressParseResult != null) ? InstanceHolder0163.GetZip(addressParseResult) : string.Empty);
			}
			// Only a billing split longer than the threshold creates the ship-to row; otherwise
			// addressRow and hasSecondaryAddress are left as they were.
			if (array2.Length > IntConstants.GetIndex(34872))
			{
				// AddSecondaryCustomer assigns addressRow, so it must run before the next line
				// writes the customer name into that row.
				SingletonHolder23.SetField(this.customerRow, StringResources.GetString(66618), this.AddSecondaryCustomer(array2));
				SingletonHolder23.SetField(this.addressRow, StringResources.GetString(16791), this.customerName);
				this.hasSecondaryAddress = (IntConstants.GetIndex(34876) != 0);
			}
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(66653), InstanceHolder0802.GetText(this.noteTextBox));
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(58618), this.customerFax2);
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(59160), this.customerEmail);
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(59113), this.customerPhone);
			SingletonHolder23.SetField(this.customerRow, StringResources.GetString(17717), IntConstants.GetIndex(34880) != 0);
			// ShowSaveAlert then branches on qbCustomerAdded, which this handler never sets
			// itself.
			this.SaveCustomer();
			this.ShowSaveAlert();
		}

		/// <summary>
		/// Fills addressRow and builds the returned text in parallel, so both carry the same
		/// numbered lines and the same parsed city, state and zip. The billing box is parsed on its
		/// own, with the same two replacements used for the main address.
		/// </summary>
		private string AddSecondaryCustomer(string[] addressLines)
		{
			this.addressRow = SlotHolder133.NewRow(this.shipToAddressTable);
			string text = InstanceHolder0082.Create(StringResources.GetString(66678), InstanceHolder0583.Get());
			SingletonHolder23.SetField(this.addressRow, StringResources.GetString(59395), StringResources.GetString(66830));
			AddressParseResult addressParseResult = SingletonHolder87.Parse(InstanceHolder047.Instance(), InstanceHolder0733.Replace(InstanceHolder0733.Replace(InstanceHolder0802.GetText(this.billingAddressBox), StringResources.GetString(17108), StringResources.GetString(17111)), StringResources.GetString(1602), StringResources.GetString(1196)));
			// Each pass appends a prefixed, numbered line to the text and writes the same line
			// into a column named from num.
			if (addressLines.Length > IntConstants.GetIndex(34884))
			{
				int num = IntConstants.GetIndex(34888);
				for (int i = IntConstants.GetIndex(34892); i < addressLines.Length - IntConstants.GetIndex(34904); i += IntConstants.GetIndex(34900))
				{
					text = InstanceHolder1113.Concat(text, SlotHolder079.Concat(StringResources.GetString(66849), num, addressLines[i], InstanceHolder0583.Get()));
					SingletonHolder23.SetField(this.addressRow, InstanceHolder0082.Create(StringResources.GetString(66924), (object)num), addressLines[i]);
					num += IntConstants.GetIndex(34896);
				}
			}
			// Slots chosen by constant lookups hold the InstanceHolder0583 value, the parsed city,
			// state and zip (empty when parsing returned null) and a constant, and they are
			// formatted into one appended segment.
			object[] formatArgs = new object[IntConstants.GetIndex(34908)];
			formatArgs[IntConstants.GetIndex(34912)] = InstanceHolder0583.Get();
			formatArgs[IntConstants.GetIndex(34916)] = (addressParseResult != null) ? InstanceHolder1102.GetCity(addressParseResult) : string.Empty;
			formatArgs[IntConstants.GetIndex(34920)] = (addressParseResult != null) ? SingletonHolder090.GetState(addressParseResult) : string.Empty;
			formatArgs[IntConstants.GetIndex(34924)] = (addressParseResult != null) ? InstanceHolder0163.GetZip(addressParseResult) : string.Empty;
			formatArgs[IntConstants.GetIndex(34928)] = IntConstants.GetIndex(34932);
			text = InstanceHolder1113.Concat(text, SingletonHolder78.Format(StringResources.GetString(66951), formatArgs));
			text = InstanceHolder1113.Concat(text, InstanceHolder0082.Create(StringResources.GetString(67265), InstanceHolder0583.Get()));
			SingletonHolder23.SetField(this.addressRow, StringResources.GetString(59738), (addressParseResult != null) ? InstanceHolder1102.GetCity(addressParseResult) : string.Empty);
			SingletonHolder23.SetField(this.addressRow, StringResources.GetString(59759), (addressParseResult != null) ? SingletonHolder090.GetState(addressParseResult) : string.Empty);
			SingletonHolder23.SetField(this.addressRow, StringResources.GetString(59782), (addressParseResult != null) ? InstanceHolder0163.GetZip(addressParseResult) : string.Empty);
			SingletonHolder23.SetField(this.addressRow, StringResources.GetString(67340), IntConstants.GetIndex(34936) != 0);
			return text;
		}

		/// <summary>
		/// Inserts a fresh row at a constant position in the row collection rather than appending
		/// it, then accepts the table's changes so the insertion is not left pending.
		/// </summary>
		private void AddCustomerRow(DataTable table)
		{
			DataRow dataRow = SlotHolder133.NewRow(table);
			SingletonHolder056.InsertAt(InstanceHolder113.GetRows(table), dataRow, IntConstants.GetIndex(34940));
			SingletonHolder1032.AcceptChanges(table);
		}

		private void ShowSaveAlert()
		{
			// On success an alert naming the customer is shown and the form closes; the early
			// return keeps the failure branch from running as well.
			if (this.qbCustomerAdded)
			{
				string text = InstanceHolder0112.Format(StringResources.GetString(67379), this.customerName, InstanceHolder0583.Get());
				// alertCounter grows with every alert in either branch, and the new value is
				// passed to each alert.
				this.alertCounter += IntConstants.GetIndex(34944);
				InstanceHolder0563.Show(InstanceHolder0453.CreateAlert(text, this.alertCounter, IntConstants.GetIndex(34948), IntConstants.GetIndex(34952), (eDesktopAlertColor)IntConstants.GetIndex(34956), (eAlertPosition)IntConstants.GetIndex(34960)));
				SlotHolder074.Close(this);
				return;
			}
			// On failure the status label's visibility is set from a constant, the form stays
			// open, and a different message naming the customer is shown.
			SingletonHolder032.SetVisible(this.statusLabel, IntConstants.GetIndex(34964) != 0);
			string text2 = InstanceHolder0112.Format(StringResources.GetString(67490), this.customerName, InstanceHolder0583.Get());
			this.alertCounter += IntConstants.GetIndex(34968);
			InstanceHolder0563.Show(InstanceHolder0453.CreateAlert(text2, this.alertCounter, IntConstants.GetIndex(34972), IntConstants.GetIndex(34976), (eDesktopAlertColor)IntConstants.GetIndex(34980), (eAlertPosition)IntConstants.GetIndex(34984)));
		}
	}
}

/*
 * Builds a customer display name from the contact, street and city boxes when the form loads, and
 * saves the chosen customer when the save handler runs. On save, the selected customer id and two
 * flags are read and invoice details are appended; if no ship-to address id is held yet, an
 * address row is built, saved through recordIdReader, and the returned id is written back into
 * customerRow2. Both handlers finish by calling AppendInvoiceDetails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.QBCustomer
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class AddQBInvCustomer : DevComponents.DotNetBar.OfficeForm
    {
        private void SaveCustomer2(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Convert.ToString turns a null SelectedValue into an empty string, so qbCustomerID is
            // never null here.
            qbCustomerID = System.Convert.ToString(comboCustomer.SelectedValue);
            newqbCustomer = IntConstants.GetIndex(38328) != 0;
            qbCustomerAdded = IntConstants.GetIndex(38332) != 0;
            AppendInvoiceDetails();
            var updateShipTo = InstanceHolder0082.Create(StringResources.GetString(69503), LookUpCustomer());
            // The address block runs only when no ship-to id is held, so a second save with an id
            // already set skips it.
            if (SlotHolder013.IsEmpty(qbShipToAddressID))
            {
                char[] separators = new char[IntConstants.GetIndex(38336)];
                // addressBackup is split on the single separator character stored in this one-slot
                // array.
                separators[IntConstants.GetIndex(38340)] = (char)IntConstants.GetIndex(38344);
                var pasteTextBoxShipName = BuildCustomerAddress(this.addressBackup.Split(separators), updateShipTo);
                this.recordIdReader.InsertRow(this.qbCustomerID, this.customerRow2);
                SlotHolder125.Invoke(this.customerDataAdapter, this.qbCustomerID, this.customerRow2);
                SingletonHolder23.Invoke(this.customerRow2, StringResources.GetString(54459), this.qbCustomerID);
                InstanceHolder127.Invoke(this.shipToTable, StringResources.GetString(59416));
                // The id returned by SaveRow is copied into customerRow2 on the next line, so the
                // row must be saved before that copy.
                this.qbShipToAddressID = this.recordIdReader.SaveRow(this.customerRow2);
                SingletonHolder23.Invoke(this.customerRow2, StringResources.GetString(8811), this.qbShipToAddressID);
                InstanceHolder067.Invoke(this.customerDataAdapter, this.customerRow2);
            }
            SlotHolder074.Invoke(this);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string nameFormat = StringResources.GetString(62253);
            string contact;
            if (SlotHolder013.IsEmpty(textBoxContact.Text))
            {
                contact = string.Empty;
            }
            else
            {
                // Lowercasing first matters because ToTitleCase leaves all-uppercase words
                // unchanged, e.g. "JOHN SMITH" becomes "john smith" and then "John Smith".
                contact = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textBoxContact.Text.ToLower());
            }
            string street = !SlotHolder013.IsEmpty(textBoxStreet.Text)
                ? CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textBoxStreet.Text.ToLower())
                : string.Empty;
            string city = !SlotHolder013.IsEmpty(textBoxCity.Text)
                ? CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textBoxCity.Text.ToLower())
                : string.Empty;
            // Any blank field contributes an empty string, so the format still gets all three
            // arguments.
            this.customerName = string.Format(nameFormat, contact, street, city);
            this.lastDisplayName = this.customerName;
            InstanceHolder1073.Invoke(this, new Size(IntConstants.GetIndex(38348), IntConstants.GetIndex(38352)));
            SingletonHolder032.Invoke(this.panelShipTo, IntConstants.GetIndex(38356) != 0);
            SingletonHolder032.Invoke(this.addressLayoutPanel, IntConstants.GetIndex(38360) != 0);
            InstanceHolder0543.SetRtf(this.qbTextBoxCustomerName, this.customerName);
            InstanceHolder0543.SetRtf(this.companyTextBox, contact);
            InstanceHolder0543.SetRtf(this.phoneTextBox, street);
            InstanceHolder0543.SetRtf(this.contactTextBox, city);
            AppendInvoiceDetails();
        }

        private void UpdateSaveButtonState(object sender, EventArgs e)
        {
            // Emptiness becomes 1 or 0 and is compared with a constant, so the save button's state
            // follows whether the contact box is empty.
            InstanceHolder1393.Invoke(buttonSave, (SlotHolder013.IsEmpty(textBoxContact.Text) ? 1 : 0) == IntConstants.GetIndex(38364));
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; the finalizer path
            // passes false and skips them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

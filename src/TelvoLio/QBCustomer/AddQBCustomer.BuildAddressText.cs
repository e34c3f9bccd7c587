/*
 * Event handlers for a customer dialog. Key-up capitalizes the typed name into customerName.
 * Layout setup sizes and centres the form, sets two panels' visibility and copies the stored name,
 * address, fax and contact values into text boxes before building a multi-line address preview.
 * The preview draws on customerName and four fields read from customer. The address box handlers
 * share alertCounter: key-press raises it, and text-change shows it unchanged. The load handler
 * updates a stored customer from a matching row in qbCustomersDT, sets two flags and closes the
 * form.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.QBCustomer
{
    public partial class AddQBCustomer : OfficeForm
    {
        private void OnCustomerNameKeyUp(object sender, KeyEventArgs e)
        {
            // customerName is refreshed on every key release, so later reads by InitializeLayout
            // and BuildAddressText see the latest capitalized text.
            customerName = InstanceHolder0802.Capitalize(qbTextBoxCustomerName);
        }

        private void OnPaymentTermsLoad(object sender, EventArgs e)
        {
            SlotHolder010.SetStatus(qbComboPaymentTerms, IntConstants.GetIndex(34688));
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            InstanceHolder1002.Apply(SlotHolder115.Current());
            qbCustomerID = SlotHolder122.ToText(SlotHolder111.GetSelected(customerComboBox));
            // The filter combines a resource column expression with qbCustomerID. With no match
            // the update is skipped, but the flags are still set and the form still closes.
            DataRow[] array = InstanceHolder0522.Select2(qbCustomersDT, InstanceHolder0082.Create(StringResources.GetString(58353), qbCustomerID));
            if (array.Length != 0)
            {
                // The row is picked by a constant index into the matches. Its resource-named
                // column is converted to text and passed with the id and customerMemo.
                SingletonHolder073.UpdateCustomer(dbConnection, SlotHolder122.ToText(SingletonHolder100.GetValue(array[IntConstants.GetIndex(34692)], StringResources.GetString(58966))), qbCustomerID, customerMemo);
            }
            // Both flags come from constants, not from whether the update ran, so every pass
            // leaves them with the same values.
            newqbCustomer = IntConstants.GetIndex(34696) != 0;
            qbCustomerAdded = IntConstants.GetIndex(34700) != 0;
            SlotHolder074.CloseForm(this);
        }

        private void InitializeLayout(object sender, EventArgs e)
        {
            InstanceHolder1002.Apply(SlotHolder115.Current());
            InstanceHolder1073.CenterToParent(this, new Size(IntConstants.GetIndex(34704), IntConstants.GetIndex(34708)));
            SingletonHolder032.SetVisible(detailsPanel, IntConstants.GetIndex(34712) != 0);
            SingletonHolder032.SetVisible(layoutPanel, IntConstants.GetIndex(34716) != 0);
            InstanceHolder0543.SetRtf(qbTextBoxCustomerName, customerName);
            InstanceHolder0543.SetRtf(cityTextBox, billingAddress);
            InstanceHolder0543.SetRtf(customerFaxTextBox, customerFax);
            InstanceHolder0543.SetRtf(countryTextBox, contactName);
            // The preview is built last and reads the fields directly, not the text boxes just
            // filled.
            BuildAddressText();
        }

        private void BuildAddressText()
        {
            StringBuilder stringBuilder = SlotHolder008.Create();
            if (!SlotHolder013.IsEmpty(customerName))
            {
                InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), customerName, InstanceHolder0583.Get()));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder024.Read(customer)))
            {
                // Values are lower-cased before title-casing because TextInfo.ToTitleCase leaves
                // all-upper-case words unchanged. An all-caps name would otherwise stay all caps.
                InstanceHolder0492.Append(stringBuilder, InstanceHolder0112.Format(StringResources.GetString(59080), InstanceHolder1062.ToTitleCase(InstanceHolder053.GetTextInfo(CurrencyFormatter.GetCulture()), SingletonHolder39.ToLower(SlotHolder024.Read(customer))), InstanceHolder0583.Get()));
            }
            if (!SlotHolder013.IsEmpty(SlotHolder123.Read(customer)))
            {
                InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59093), InstanceHolder1062.ToTitleCase(InstanceHolder053.GetTextInfo(CurrencyFormatter.GetCulture()), SingletonHolder39.ToLower(SlotHolder123.Read(customer)))));
            }
            if (!SlotHolder013.IsEmpty(InstanceHolder0393.Read(customer)))
            {
                InstanceHolder0492.Append(stringBuilder, InstanceHolder0082.Create(StringResources.GetString(59104), InstanceHolder0393.Read(customer)));
            }
            if (!SlotHolder013.IsEmpty(SingletonHolder074.Read(customer)))
            {
                // Values no longer than the first threshold skip reshaping and are appended
                // unchanged in the else branch.
                if (InstanceHolder111.GetLength(SingletonHolder074.Read(customer)) > IntConstants.GetIndex(34720))
                {
                    string postalCode = string.Empty;
                    // Below the upper threshold only a substring is kept. At or above it, the
                    // value is split into a head and tail joined by a resource format when the
                    // tested slice lacks a resource string, and kept whole when the slice contains
                    // it.
                    if (InstanceHolder111.GetLength(SingletonHolder074.Read(customer)) < IntConstants.GetIndex(34724))
                    {
                        postalCode = SingletonHolder057.Substring(SingletonHolder074.Read(customer), IntConstants.GetIndex(34728), IntConstants.GetIndex(34732));
                    }
                    else if (!SingletonHolder54.Contains(SingletonHolder057.Substring(SingletonHolder074.Read(customer), IntConstants.GetIndex(34736), IntConstants.GetIndex(34740)), StringResources.GetString(17111)))
                    {
                        postalCode = InstanceHolder0112.Format(StringResources.GetString(54653), SingletonHolder057.Substring(SingletonHolder074.Read(customer), IntConstants.GetIndex(34744), IntConstants.GetIndex(34748)), SlotHolder045.Substring(SingletonHolder074.Read(customer), IntConstants.GetIndex(34752)));
                    }
                    else
                    {
                        postalCode = SingletonHolder074.Read(customer);
                    }
                    InstanceHolder0492.Append(stringBuilder, postalCode);
                }
                else
                {
                    InstanceHolder0492.Append(stringBuilder, SingletonHolder074.Read(customer));
                }
            }
            // Every present field appends to the same builder. With all fields empty, the box
            // receives the empty builder's text.
            InstanceHolder0543.SetRtf(richTextBoxExAddress, SlotHolder122.ToText(stringBuilder));
        }

        private void OnAddressKeyPress(object sender, KeyPressEventArgs e)
        {
            var returnaddress = sender as RichTextBoxEx;
            // Input is blocked only when the length has reached the limit and the key matches the
            // constant character. Other keys pass even at the limit.
            if (InstanceHolder0932.GetText(returnaddress).Length >= IntConstants.GetIndex(34756) && KeyCharReader.GetKeyChar(e) == IntConstants.GetIndex(34760))
            {
                SingletonHolder89.SetHandled(e, IntConstants.GetIndex(34764) != 0);
                if (InstanceHolder0932.GetText(returnaddress).Length > IntConstants.GetIndex(34768))
                {
                    // alertCounter only grows here. OnAddressTextChanged shows its current value
                    // without changing it.
                    alertCounter += IntConstants.GetIndex(34772);
                    InstanceHolder0563.Show(InstanceHolder0453.Create(StringResources.GetString(66448), alertCounter, IntConstants.GetIndex(34776), IntConstants.GetIndex(34780), (eDesktopAlertColor)IntConstants.GetIndex(34784), (eAlertPosition)IntConstants.GetIndex(34788)));
                }
            }
        }

        private void OnAddressTextChanged(object sender, EventArgs e)
        {
            var richTextBoxEx = sender as RichTextBoxEx;
            if (InstanceHolder0932.GetText(richTextBoxEx).Length > IntConstants.GetIndex(34792))
            {
                // The overlong change is undone and the undo buffer cleared, so it cannot be redone.
                InstanceHolder0342.WrapText(richTextBoxEx);
                // Line limiting runs after the wrap step. The alert that follows reuses the
                // counter kept by OnAddressKeyPress.
                InstanceHolder079.LimitLines(richTextBoxEx);
                InstanceHolder0563.Show(InstanceHolder0453.Create(StringResources.GetString(66448), alertCounter, IntConstants.GetIndex(34796), IntConstants.GetIndex(34800), (eDesktopAlertColor)IntConstants.GetIndex(34804), (eAlertPosition)IntConstants.GetIndex(34808)));
            }
        }
    }
}

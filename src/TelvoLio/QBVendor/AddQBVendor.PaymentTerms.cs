/*
 * Handles the payment-terms events of the vendor form. One handler saves the selected terms item
 * as the vendor's ID through QBClass.UpdateQBVendorList, sets both added flags and closes the
 * form. The others toggle the browse button, copy the address into a preview, remember the terms
 * text and open help.
 */
using DevComponents.DotNetBar;
using System;
using System.Reflection;
using System.Windows.Forms;

#nullable disable
namespace TelvoLio.QBVendor;

public partial class AddQBVendor : OfficeForm
{
    private void OnFormLoad(object sender, EventArgs e)
    {
        Common.updateUserLastUsedDate(Convert.ToString(Global._user_id));
        qbVendorID = termsComboBox.SelectedItem.ToString();
        QBClass.UpdateQBVendorList(ref database, vendorId, qbVendorID, termsComboBox.Text);
        this.newqbVendor = true;
        this.qbVendorAdded = true;
        this.Close();
    }

    private void UpdateSaveButtonState(object sender, EventArgs e)
    {
        this.browseButton.Enabled = this.termsComboBox.SelectedItem != null;
    }

    private void InitializePaymentTerms(object sender, EventArgs e)
    {
        // Setting the index before subscribing means the initial selection does not write
        // lastSearch.
        qbComboPaymentTerms.SelectedIndex = 0;
        qbComboPaymentTerms.SelectedIndexChanged += new EventHandler(OnPaymentTermsChanged);
    }

    private void CopyAddressPreview(object sender, EventArgs e)
    {
        // An empty address leaves the earlier preview text unchanged.
        if (Common.IsEmptyString(richTextBoxExAddress.Text))
            return;
        addressPreview.Text = richTextBoxExAddress.Text;
    }

    private void OnPaymentTermsChanged(object sender, EventArgs e)
    {
        lastSearch = qbComboPaymentTerms.Text;
    }

    private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
        // The help topic is keyed by the declaring type's name, AddQBVendor.
        Help.ShowHelp(this, Common.GetHelpURL(MethodBase.GetCurrentMethod().DeclaringType.Name));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }
}

/*
 * Works out which customer a sales invoice belongs to and loads that customer's invoice. It also
 * finishes the form when a background worker completes. LoadCustomerInvoice tries three sources in
 * order: the id returned by DBFactory.GetDBConnect, then a match in customerTable by document
 * number and buyer name, then the AddQBCustomer dialog. A result equal to
 * ValueDefault.DefaultCusStr closes the form with OK, and any other id calls LoadInvoice(false).
 * Choosing a customer in the combo box also sets customerId and reloads the invoice.
 */
using DevComponents.DotNetBar;
using TelvoLio.Models;
using TelvoLio.QBCustomer;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.QBDispose
{
    public partial class QBSalesInvoice : OfficeForm
    {
        private void OnCustomerSelectionChanged(object sender, EventArgs e)
        {
            // A cleared combo box has no selected item, so the current customer and invoice stay
            // as they are.
            if (this.comboBoxCustomer.SelectedItem == null)
                return;
            this.customerId =StringValue.StringNullToEmpty(this.comboBoxCustomer.SelectedValue);
            this.addressTextBox.Text = string.Empty;
            this.LoadInvoice(false);
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // In silent mode the form closes with OK at once, so the progress indicator is not
            // hidden and ApplyPayments does not run.
            if (isSilent)
            {
                DialogResult =  DialogResult.OK;
                return;
            }
               
            this.progressIndicator.IsRunning = false;
            this.progressIndicator.Visible = false;
            this.addressLabel.Visible = false;
            this.ApplyPayments();
        }
        /// <summary>
        /// Get Customer
        /// </summary>
        private void LoadCustomerInvoice()
        {
            this.customerId = DBFactory.GetDBConnect(this.dbConnection,this.configKey);
            if (!ValueDefault.ValueStringIsNull(this.customerId))
            {
                // The default customer string means the form closes with OK without loading an
                // invoice.
                if (this.customerId.Equals(ValueDefault.DefaultCusStr))
                {
                    this.genInvoice = (false);
                    DialogResult =  DialogResult.OK;
                    return;
                }
                this.genInvoice = (false);
                this.LoadInvoice(false);
                return;
            }
            // No stored id came back, so the customer table is searched before the user is asked.
            if (this.TryUseExistingInvoice())
            {
                this.genInvoice =( false);
                this.LoadInvoice(false);
                return;
            }
            // Last resort: the user picks or creates the customer in a dialog, and its chosen id
            // is used from then on.
            AddQBCustomer addQBCustomer = new AddQBCustomer(this.customerTable,this.customer,this.documentNumber,this.itemTable2,this.itemTable);
            try
            {
                DialogResult  dialogResult = addQBCustomer.ShowDialog();
                this.customerId = addQBCustomer.qbCustomerID;
                this.invoiceDate = addQBCustomer.qbShipToAddressID;
                // When the dialog created a new customer, the method returns here without loading
                // an invoice.
                if (addQBCustomer.newqbCustomer)
                    return;
                if (this.customerId == ValueDefault.DefaultCusStr)
                {
                    this.genInvoice = (false);
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    this.genInvoice = (false);
                    this.LoadInvoice(false);
                }
            }
            finally
            {
                // The dialog is disposed even if ShowDialog or the code after it throws.
                addQBCustomer?.Dispose();
            }
        }
        /// <summary>
        /// Check customer exist
        /// </summary>
        private bool TryUseExistingInvoice()
        {
            bool flag = false;
            // Select filters then compare strings without regard to case.
            this.customerTable.CaseSensitive = false;
            string[] strArray;
            if (ValueDefault.ValueStringIsNull(this.customer.BuyerName))
            {
                strArray = new string[2];
            }
            else
            {
                string customerName0 = this.customer.BuyerName;
                char[] chArray = new char[1] { ' ' };
                // Only the first two space-separated words are used, so "Ann Lee Park" is matched
                // as "Ann" and "Lee".
                strArray = customerName0.Split(chArray);
            }
            // Quotes in the document number and the formatted name are escaped before they go into
            // the Select filter expression.
            string[] strArray2 = strArray;
            // Both name parts are read; a one-word name (Split gives one element) leaves the second
            // part null, and an empty name yields two null parts.
            DataRow[] dataRowArray = this.customerTable.Select(string.Format((CNames.CustomerFilter), this.documentNumber.Replace(CNames.Quote, CNames.EscapedQuote), string.Format((CNames.CustomerNameFormat), strArray2[0], strArray2.Length > 1 ? strArray2[1] : null).Replace(CNames.Quote, CNames.EscapedQuote)));
            // When several rows match, the first row is used, and its id and full name are passed
            // to SetDBConnect.
            if (dataRowArray.Length != 0)
            {
                this.customerId = StringValue.StringNullToEmpty(dataRowArray[0][(CNames.CustomerIdColumn)]);
                DBFactory.SetDBConnect(this.dbConnection,StringValue.StringNullToEmpty(dataRowArray[0][(CNames.FullNameColumn)]),this.customerId,this.configKey);
                flag = true;
            }
            return flag;
        }
    }
}

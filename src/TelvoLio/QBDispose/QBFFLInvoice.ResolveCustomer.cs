/*
 * Works out which QuickBooks customer an invoice form should bill, then either refreshes the
 * invoice or closes the form. ResolveCustomer tries three sources in turn: a customer ID already
 * stored for companyCode, then a match in customerTable built from invoice and order-code keys,
 * then the AddQBInvCustomer dialog. The customerId, qbShipToAddressId and genInvoice fields are
 * shared across these steps. The worker-completion and combo-box handlers also feed into
 * RefreshInvoice or the payment dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.QBCustomer;
using Singletons;

namespace TelvoLio.QBDispose
{
    public partial class QBFFLInvoice : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// When closeOnComplete is set, the form closes and nothing else runs. Otherwise the
        /// progress indicator and status label are reset and the payment dialog opens.
        /// </summary>
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (closeOnComplete)
            {
                this.Close();
                return;
            }
            progressIndicator.IsRunning = IntConstants.GetIndex(21444) != 0;
            progressIndicator.Visible = IntConstants.GetIndex(21448) != 0;
            statusLabel.Visible = IntConstants.GetIndex(21452) != 0;
            ShowPaymentDialog();
        }

        private void OnCustomerChanged(object sender, EventArgs e)
        {
            // With no selected value, customerId and the message box are left untouched.
            if (comboBoxCustomer.SelectedValue == null)
                return;
            customerId = comboBoxCustomer.SelectedValue.ToString();
            messageBox.Rtf = string.Empty;
            RefreshInvoice(IntConstants.GetIndex(21456) != 0);
        }

        private void ResolveCustomer()
        {
            customerId = CommonFuncs.GetQBCustomerID(dbConnection, companyCode);
            if (CommonValid.IsValidString(customerId))
            {
                // An ID equal to resource string 16767 closes the form instead of refreshing it.
                // genInvoice is set before Close, so it already holds its value when the form
                // shuts.
                if (customerId == StringResources.GetString(16767))
                {
                    genInvoice = IntConstants.GetIndex(21460) != 0;
                    this.Close();
                }
                else
                {
                    genInvoice = IntConstants.GetIndex(21464) != 0;
                    RefreshInvoice(IntConstants.GetIndex(21468) != 0);
                }
            }
            else
            {
                // This step runs only when no usable stored ID exists. A match found here has
                // already been saved as a link by TryLoadCustomerFromInvoice.
                if (TryLoadCustomerFromInvoice())
                {
                    genInvoice = IntConstants.GetIndex(21472) != 0;
                    RefreshInvoice(IntConstants.GetIndex(21476) != 0);
                }
                else
                {
                    AddQBInvCustomer aqi = new AddQBInvCustomer(customerTable, invoiceTable3, invoiceNumber, ColumnSourceTable, ProductTable, skipCustomerCheck, invoiceLineTable);
                    try
                    {
                        // qbCustomerID and qbShipToAddressID are read whatever DialogResult is
                        // returned. The ship-to ID set here makes LoadShipToAddress skip its own
                        // lookup.
                        DialogResult dr = aqi.ShowDialog();//add new customer in quickbooks
                        customerId = aqi.qbCustomerID;
                        qbShipToAddressId = aqi.qbShipToAddressID;
                        // When the dialog reports a new customer, this method neither refreshes
                        // nor closes the form.
                        if (!aqi.newqbCustomer)
                        {
                            if (customerId == StringResources.GetString(16767))
                            {
                                genInvoice = IntConstants.GetIndex(21480) != 0;
                                this.Close();
                            }
                            else
                            {
                                genInvoice = IntConstants.GetIndex(21484) != 0;
                                RefreshInvoice(IntConstants.GetIndex(21488) != 0);
                            }
                        }
                    }
                    finally
                    {
                        // The finally block disposes the dialog even if ShowDialog or the reads
                        // after it throw.
                        if (aqi != null)
                            aqi.Dispose();
                    }
                }
            }
        }

        private bool TryLoadCustomerFromInvoice()
        {
            // The result keeps this starting flag unless a customer row matches.
            bool result = IntConstants.GetIndex(21492) != 0;

            // DataTable.Select compares strings using the table's CaseSensitive setting, so the
            // flag is set before filtering.
            customerTable.CaseSensitive = IntConstants.GetIndex(21496) != 0;
            string[] qbKeys;
            if (invoiceTable3.Rows.Count <= IntConstants.GetIndex(21500))
            {
                // A new string array holds nulls, and string.Format renders a null key as an empty
                // string in the filter.
                qbKeys = new string[IntConstants.GetIndex(21504)];
            }
            else
            {
                string tmpOrderCode = invoiceTable3.Rows[IntConstants.GetIndex(21508)][StringResources.GetString(58795)].ToString();
                char[] token = new char[IntConstants.GetIndex(21512)];
                token[IntConstants.GetIndex(21516)] = (char)IntConstants.GetIndex(21520);
                qbKeys = tmpOrderCode.Split(token);
            }
            // The filter combines invoiceNumber, with one resource substring replaced by another,
            // and a fragment formatted from two of the split order-code keys.
            DataRow[] drs = customerTable.Select(string.Format(StringResources.GetString(58852), invoiceNumber.Replace(StringResources.GetString(26190), StringResources.GetString(26193)), string.Format(StringResources.GetString(58951), qbKeys[IntConstants.GetIndex(21524)], qbKeys[IntConstants.GetIndex(21528)])));
            if (drs.Length != 0)
            {
                // The first matching row supplies customerId, and a second column of that row is
                // saved as a link for companyCode.
                customerId = drs[IntConstants.GetIndex(21532)][StringResources.GetString(8811)].ToString();
                SingletonHolder073.SaveCustomerLink(dbConnection, drs[IntConstants.GetIndex(21536)][StringResources.GetString(58966)].ToString(), customerId, companyCode);
                result = IntConstants.GetIndex(21540) != 0;
            }
            return result;
        }

        private void LoadShipToAddress()
        {
            // Searching happens only when no ship-to ID is set yet, so an ID from the dialog is
            // kept.
            if (!CommonValid.IsValidString(qbShipToAddressId))
            {
                customerTable.CaseSensitive = IntConstants.GetIndex(21544) != 0;
                string shipToText = invoiceLineTable.Rows[IntConstants.GetIndex(21548)][StringResources.GetString(58795)].ToString();
                char[] token = new char[IntConstants.GetIndex(21552)];
                token[IntConstants.GetIndex(21556)] = (char)IntConstants.GetIndex(21560);
                string[] qbKeys = shipToText.Split(token);
                // This lookup mirrors the one in TryLoadCustomerFromInvoice but takes both its
                // text and its keys from invoiceLineTable rows. With no match, qbShipToAddressId
                // stays unchanged.
                DataRow[] drs = customerTable.Select(string.Format(StringResources.GetString(58983), invoiceLineTable.Rows[IntConstants.GetIndex(21564)][StringResources.GetString(57664)].ToString().Replace(StringResources.GetString(26190), StringResources.GetString(26193)), string.Format(StringResources.GetString(58951), qbKeys[IntConstants.GetIndex(21568)], qbKeys[IntConstants.GetIndex(21572)])));
                if (drs.Length != 0)
                {
                    qbShipToAddressId = drs[IntConstants.GetIndex(21576)][StringResources.GetString(8811)].ToString();
                }
            }
        }
    }
}

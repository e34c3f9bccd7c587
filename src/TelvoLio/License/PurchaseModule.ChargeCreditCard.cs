/*
 * Charges a credit card through the Authorize.Net createTransaction API and turns an approved
 * charge into a license for one module. ChargeCreditCard builds the request from Customer_Info
 * getters and runs it synchronously. On approval it encrypts a time-based license code and stores
 * it via UpdateLicense. It then sets the matching Modules flag, records and logs the transaction,
 * shows the code and closes the form. Declines offer a retry through WaitThreeSeconds or close the
 * form, while a null response bumps a counter and raises a desktop alert.
 */
using TelvoLio.Utility;
using System;
using System.Windows.Forms;
using TelvoLio.Models;
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using DevComponents.DotNetBar.Controls;
using System.Drawing;

namespace TelvoLio.License
{
    public partial class PurchaseModule : DevComponents.DotNetBar.OfficeForm
    {
        #region ----v PURCHASE STUFF v----

        /// <summary>
        /// Returns the gateway response unchanged, including null, after the UI side effects below
        /// have run; the form may already be closed when it returns.
        /// </summary>
        ANetApiResponse ChargeCreditCard(string name, string transactionKey,
          Customer_Info c1)
        {
            // The SDK reads RunEnvironment and MerchantAuthentication as static state when the
            // controller executes, so both must be set before ExecuteWithApiResponse runs. Being
            // static, they also apply to any other Authorize.Net call in the process.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION;

            var emerchantAuthentication = new merchantAuthenticationType
            {
                name = name,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = transactionKey
            };
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = emerchantAuthentication;

            // Set Credit Card Properties
            var ecreditCard = new creditCardType
            {
                cardNumber = c1.GetCardNumber(),
                expirationDate = c1.GetExpirationDate(),
                cardCode = c1.GetCVC()
            };

            // set the shipping and billing info the same as cDrivers have no need for seperate...
            var ecustomerAddress = new customerAddressType
            {
                lastName = c1.GetLastName(),
                company = c1.GetCompany(),
                address = c1.GetAddress(),
                city = c1.GetCity(),
                state = c1.GetState(),
                zip = c1.GetZipCode(),
                country = c1.GetCountry()
            };

            // The customer block carries only the email address.
            var eCustomer = new customerDataType
            {
                email = c1.GetEmail()
            };
            // Shipping repeats the billing getters but uses nameAndAddressType, the type the
            // request's shipTo field takes.
            var eShippingAddress = new nameAndAddressType
            {
                lastName = c1.GetLastName(),
                company = c1.GetCompany(),
                address = c1.GetAddress(),
                city = c1.GetCity(),
                state = c1.GetState(),
                zip = c1.GetZipCode(),
                country = c1.GetCountry()
            };
            
            // The order description is "FFL " followed by the value of
            // ce2f7d8424ad47aaa26de392f89d96dc7, the same value the switch below matches against
            // module keys.
            var eorder = new orderType
            {
                description = string.Format("FFL " + ce2f7d8424ad47aaa26de392f89d96dc7)
            };

            // set the card data
            var epaymentType = new paymentType { Item = ecreditCard };

            // authCaptureTransaction authorizes and captures in one request, so an Ok result means
            // the amount from c1.GetAmount() has been charged.
            var etransactionRequest = new transactionRequestType
            {
                transactionType = transactionTypeEnum.authCaptureTransaction.ToString(),
                amount = c1.GetAmount(),
                payment = epaymentType,
                billTo = ecustomerAddress,
                shipTo = eShippingAddress,
                customer = eCustomer,
                order = eorder
            };

            var epurchaseTrans = new createTransactionRequest { transactionRequest = etransactionRequest };
            var controller = new createTransactionController(epurchaseTrans);
            // Runs synchronously and waits for the gateway's reply before the next line.
            controller.ExecuteWithApiResponse();
            this.ce9d476c9b9c5c7631533896fe06566b8.Visible = true;

            var response = controller.GetApiResponse();
            // validate response
            if (response != null)
            {
                // An Ok result code alone does not lead to licensing; the transaction must also
                // carry messages, and otherwise its errors are shown.
                if (response.messages.resultCode == messageTypeEnum.Ok)
                {
                    if (response.transactionResponse.messages != null)
                    {
                        // The license code is Crypto.Encrypt of the tick count text with
                        // c56059c4df59de6b47c90e4907cd4fc7f appended. For example, ticks 100 and
                        // suffix "AB" encrypt "100AB", so each purchase gets a different code.
                        long stamp = DateTime.UtcNow.Ticks;
                        string licenseCode = Crypto.Encrypt(stamp.ToString() + c56059c4df59de6b47c90e4907cd4fc7f);

                        // If UpdateLicense returns false, no flag is set, nothing is logged and
                        // the form stays open, although the card was already charged.
                        if (c8f0fef3c03bb1ff61865851f0926aae7.UpdateLicense(ce2f7d8424ad47aaa26de392f89d96dc7, licenseCode))
                        {
                            Success = true;
                            // A value matching none of the four keys sets no Modules flag, but the
                            // transaction is still recorded below.
                            switch (ce2f7d8424ad47aaa26de392f89d96dc7)
                            {
                                case DriverKey:
                                    Modules.Drivers = true;
                                    break;
                                case MedicalKey:
                                    Modules.Medical = true;
                                    break;
                                case CustomKey:
                                    Modules.Custom = true;
                                    break;
                                case ChiefKey:
                                    Modules.Chief = true;
                                    break;
                            }

                            ce83e6d21a0d7d18036ac37f1d60690c9.AddTransaction(cd55810466d924b42f3ac4db73285a7b7, cc457a407c7840ed7b422b6a773bdf3e8, response,
                                Convert.ToDouble(ce7eec58bf361ccc50c121272329698a2), cf54d53f9d9217ede09e30992165ab676.Text, ce2f7d8424ad47aaa26de392f89d96dc7);

                            // Logs the gateway's transId together with the generated license code.
                            CardTransLog(response.transactionResponse.transId, licenseCode);

                            this.cb500a18147b61267cf36d89391090169.Image = Properties.Resources.blue_verified_sign;

                            // Pauses the calling thread for one second before the message box
                            // appears.
                            System.Threading.Thread.Sleep(1000);

                            // The empty strings add nothing, so the text is the serial followed
                            // directly by the module key, and the caption is the license code.
                            MessageBox.Show(string.Concat("", Convert.ToString(cc457a407c7840ed7b422b6a773bdf3e8.Serial), "",
                                ce2f7d8424ad47aaa26de392f89d96dc7, ""), licenseCode);

                            this.Close();
                        }
                    }
                    else if (response.transactionResponse.errors != null)
                    {
                        this.ce9d476c9b9c5c7631533896fe06566b8.Image = Properties.Resources.red_cancel_sign;
                        // Only the first gateway error is shown. Yes starts WaitThreeSeconds for a
                        // retry and No closes the form.
                        if (MessageBox.Show("Transaction failed: " + response.transactionResponse.errors[0].errorCode +
                                "  " + response.transactionResponse.errors[0].errorText + Environment.NewLine +
                                " Try Again?", "Erorr", MessageBoxButtons.YesNo, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            WaitThreeSeconds();
                        }
                        else this.Close();
                    }
                }
                else if (response.transactionResponse != null && response.transactionResponse.errors != null)
                {
                    // Reached when the result code is not Ok but the transaction still carries its
                    // own errors.
                    this.ce9d476c9b9c5c7631533896fe06566b8.Image = Properties.Resources.red_cancel_sign;
                    if (MessageBox.Show("Transaction failed: " + response.transactionResponse.errors[0].errorCode + "  " +
                            response.transactionResponse.errors[0].errorText + Environment.NewLine + " Try Again?", "Erorr",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) ==
                        DialogResult.Yes)
                    {
                        WaitThreeSeconds();
                    }
                    else this.Close();
                }
                else
                {
                    // Otherwise the first top-level API message is reported instead of a
                    // transaction error.
                    this.ce9d476c9b9c5c7631533896fe06566b8.Image = Properties.Resources.red_cancel_sign;
                    if (MessageBox.Show("Transaction failed: " + response.messages.message[0].code + "  " +
                            response.messages.message[0].text + Environment.NewLine + " Try Again?", "Erorr",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) ==
                        DialogResult.Yes)
                    {
                        WaitThreeSeconds();
                    }
                    else this.Close();
                }
            }
            else
            {
                this.ce9d476c9b9c5c7631533896fe06566b8.Image = Properties.Resources.red_cancel_sign;
                // The counter grows by one on each null response, and its value is passed to the
                // alert with the retry text.
                c0206a99417d0c670bf05eabb8e246f81 += 1;
                new AlertMessage("Failed, Try {0} more times.", c0206a99417d0c670bf05eabb8e246f81,
                    20, 0, eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }

            // Callers must handle a null here, since a missing response only triggers the alert
            // above.
            return response;
        }

        /// <summary>
        /// The click disables c1a85aa17bdf9193e0351e2994a2c12f3 and sets the wait cursor; the
        /// charge itself is not started in this handler.
        /// </summary>
        private void buttonXPurchase_Click(object sender, EventArgs e)
        {
            c1a85aa17bdf9193e0351e2994a2c12f3.Enabled = false;

            Cursor.Current = Cursors.WaitCursor;
        }
        #endregion

    }
}

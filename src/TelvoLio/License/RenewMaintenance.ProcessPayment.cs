/*
 * Charges a maintenance renewal to a credit card through the Authorize.Net SDK and, once the
 * charge is approved, moves the ExtValidTill value in the first row of
 * cd55810466d924b42f3ac4db73285a7b7 forward by one year. ProcessPayment builds the request from a
 * Customer_Info, runs it synchronously and then branches on the response. An approved charge
 * updates the row and passes it to
 * c2e76a6e5a6149af0d8beb8a20a6f0534.c939f146a038171f76480f0fb2e492bef; when that returns true, the
 * form shows a toast, sends a mail, sets Success and closes. A rejected request shows a cross on
 * the status image ce9d476c9b9c5c7631533896fe06566b8 and may call NewBillingPage, which clears the
 * billing inputs and puts that image back in its processing state. A null response only increments
 * a counter.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Properties;
using TelvoLio.Utility;
using orders = AuthorizeNet.Api.Contracts.V1.orderType;

namespace TelvoLio.License
{
    public partial class RenewMaintenance: OfficeForm
    {
        /// <summary>
        /// The amount, card data and address all come from ci; none of them is checked here, so the
        /// gateway's answer decides which branch runs.
        /// </summary>
        private void ProcessPayment(string APILoginID, string APITransKey, Customer_Info ci)
        {
            // RunEnvironment and MerchantAuthentication are static on ApiOperationBase, so they
            // are shared process-wide. They must be set before the controller is created and
            // executed, because the SDK controller reads them from there.
            ApiOperationBase<merchantAuthenticationType, ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION;
            merchantAuthenticationType merchantAuthentication = new merchantAuthenticationType();
            merchantAuthentication.name = APILoginID;
            merchantAuthentication.ItemElementName = ItemChoiceType.transactionKey;
            merchantAuthentication.Item = APITransKey;
            ApiOperationBase<merchantAuthenticationType, ANetApiResponse>.MerchantAuthentication = merchantAuthentication;

            var creditCard = new creditCardType
            {
                cardNumber = ci.CCNum,
                expirationDate = ci.ExpDate,
                cardCode = ci.SecurityCode
            };

            // The billing and shipping addresses get the same customer fields, so the gateway sees
            // one address for both.
            var billingAddress = new customerAddressType
            {
                lastName = ci.LastName,
                company = ci.Company,
                address = ci.Address,
                city = ci.City,
                state = ci.State,
                zip = ci.Zip,
                country = ci.Country
            };

            var customerData = new customerDataType
            {
                email = ci.Email
            };

            var shippingAddress = new nameAndAddressType
            {
                lastName = ci.LastName,
                company = ci.Company,
                address = ci.Address,
                city = ci.City,
                state = ci.State,
                zip = ci.Zip,
                country = ci.Country
            };

            var Order = new orders
            {
                description = @"FFL Tools Annual Maintenance",
            };

            var PaymentData = new paymentType
            {
                Item = creditCard
            };

            // authCaptureTransaction authorizes and captures in one call, so the card is charged
            // as soon as the gateway approves it. ToString yields the enum member name, which is
            // the string the request field expects.
            var transactionRequest = new transactionRequestType
            {
                transactionType = transactionTypeEnum.authCaptureTransaction.ToString(),
                amount = ci.Amount,
                payment = PaymentData,
                billTo = billingAddress,
                shipTo = shippingAddress,
                customer = customerData,
                order = Order
            };

            var request = new createTransactionRequest
            {
                transactionRequest = transactionRequest
            };

            var controller = new createTransactionController(request);
            // Execute blocks until the gateway replies or fails, so the UI thread waits here.
            controller.Execute();

            ce9d476c9b9c5c7631533896fe06566b8.Visible = true;
            var response = controller.GetApiResponse();

            // A null response means no usable reply came back at all. That case is handled in the
            // final else, which leaves the form open.
            if (response != null)
            {
                if (response.messages.resultCode == messageTypeEnum.Ok)
                {
                    // A resultCode of Ok only means the gateway processed the request. A non-null
                    // transactionResponse.messages is what marks the charge itself as approved.
                    if (response.transactionResponse.messages != null)
                    {
                        // This branch handles a licence that is still within ValidTill. The new
                        // expiry is counted from now, so a renewal paid today runs to the same day
                        // next year.
                        if (DateTime.Now <= ValidTill)
                        {
                            var countRow = cd55810466d924b42f3ac4db73285a7b7.Rows[0];
                            var countColumn = @"ExtCount";
                            var currentExt = Convert.ToInt32(cd55810466d924b42f3ac4db73285a7b7.Rows[0]["ExtCount"]);
                            var elapsed = DateTime.Now.Subtract(ValidTill);
                            countRow[countColumn] = currentExt + Convert.ToInt32(elapsed.TotalDays);

                            var extention = cd55810466d924b42f3ac4db73285a7b7.Rows[0];
                            var extensionColumn = @"ExtValidTill";
                            var currentDate = DateTime.Now;
                            extention[extensionColumn] = currentDate.AddYears(1);
                        }
                        else
                        {
                            // Once ValidTill has passed, the year is added to the stored
                            // ExtValidTill instead of to the current date.
                            var extention1 = cd55810466d924b42f3ac4db73285a7b7.Rows[0];
                            var extensionColumn1 = @"ExtValidTill";
                            var currentValidTill = Convert.ToDateTime(cd55810466d924b42f3ac4db73285a7b7.Rows[0]["ExtValidTill"]);
                            extention1[extensionColumn1] = currentValidTill.AddYears(1);
                        }
                        if (c2e76a6e5a6149af0d8beb8a20a6f0534.c939f146a038171f76480f0fb2e492bef(cd55810466d924b42f3ac4db73285a7b7))
                        {
                            cb500a18147b61267cf36d89391090169.Visible = true;
                            // ValidTill is refreshed from the row so that the form's field matches
                            // the updated value. The cast needs the column to hold a DateTime.
                            ValidTill = (DateTime)cd55810466d924b42f3ac4db73285a7b7.Rows[0]["ExtValidTill"];
                            ToastNotification.CustomGlowColor = Color.FromArgb(0, 192, 0);
                            ToastNotification.ToastBackColor = Color.FromArgb(64, 64, 64);
                            ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                            ToastNotification.ToastFont = new Font("Segoe UI", 10F);
                            ToastNotification.Show(this, "Maintenance renewed successfully", 3000, eToastPosition.MiddleCenter);
                            c976a69d5f2fdc352c3f3086ce3360712.Enabled = true;
                            ce83e6d21a0d7d18036ac37f1d60690c9.c4e0ecd00ac033933bde8af43874dd7ad(cd55810466d924b42f3ac4db73285a7b7, cc457a407c7840ed7b422b6a773bdf3e8, response, ce7eec58bf361ccc50c121272329698a2, cf54d53f9d9217ede09e30992165ab676.Text);
                            var isSent = Global.SendLicenseMail(this, response.transactionResponse.transId);
                            // Success is set before Close so that code holding the form can read
                            // it once the form has closed.
                            Success = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        ce9d476c9b9c5c7631533896fe06566b8.Image = Resources.w32_crosser;
                        FFLMessage.Show($"Please try again. {response.transactionResponse.errors[0].errorText}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (response.transactionResponse != null && response.transactionResponse.errors != null)
                {
                    ce9d476c9b9c5c7631533896fe06566b8.Image = Resources.w32_crosser;
                    // Answering OK resets the billing inputs and keeps the form open for another
                    // attempt. Any other dialog result closes the form.
                    if (FFLMessage.Show("Invalid Input Data\r\nPlease try again", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        NewBillingPage();
                        return;
                    }
                    Close();
                    return;
                }
                else
                {
                    ce9d476c9b9c5c7631533896fe06566b8.Image = Resources.w32_crosser;
                    if (FFLMessage.Show("Invalid Input Data\r\nPlease try again", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        NewBillingPage();
                        return;
                    }
                    Close();
                }
            }
            else
            {
                ce9d476c9b9c5c7631533896fe06566b8.Image = Resources.w32_crosser;
                // The counter is a field, so its count carries over between calls, and the alert
                // shows the running total.
                c0206a99417d0c670bf05eabb8e246f81 += 1;
                DesktopAlert.Show($"Error encountered {c0206a99417d0c670bf05eabb8e246f81} times retrying", eDesktopAlertColor.Red, eAlertPosition.BottomRight);
            }
        }

        /// <summary>
        /// Clears the billing inputs for a new attempt. It also sets some combo boxes to fixed
        /// indexes before blanking their text.
        /// </summary>
        private void NewBillingPage()
        {
            this.cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
            this.cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
            this.c1a85aa17bdf9193e0351e2994a2c12f3.SelectedIndex = 1;
            this.c1a85aa17bdf9193e0351e2994a2c12f3.Text = string.Empty;
            this.cdb3710abc1edd6732ac0a285eb987ed3.SelectedIndex = 1;
            this.cdb3710abc1edd6732ac0a285eb987ed3.Text = string.Empty;
            this.cf54d53f9d9217ede09e30992165ab676.Text = string.Empty;
            this.c9429912c39018be6b6bceaa32f24e419.Text = string.Empty;
            this.c6c8196d1fe61400a1f31608987eb5cb9.SelectedIndex = 3;
            this.c6c8196d1fe61400a1f31608987eb5cb9.Text = string.Empty;
            this.cdc7bb1c0d21603971b3e6fa2b5ab819d.SelectedIndex = 0;
            this.cdc7bb1c0d21603971b3e6fa2b5ab819d.Text = string.Empty;
            this.ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
            // The image goes back from the failure cross to the processing picture and is hidden.
            // ProcessPayment makes it visible again after the next Execute.
            this.ce9d476c9b9c5c7631533896fe06566b8.Image = Resources.Processing;
            this.ce9d476c9b9c5c7631533896fe06566b8.Visible = false;
        }

        private void cmbSoftwareProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a product enables c1a85aa17bdf9193e0351e2994a2c12f3 and restores the
            // default cursor.
            this.c1a85aa17bdf9193e0351e2994a2c12f3.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
    }
}

/*
 * Charges a customer's card through Authorize.Net and, when the charge succeeds, records the sale
 * as a license. ChargeCustomerCard sets the shared API environment and merchant credentials,
 * builds an auth-capture request from the Customer_Info, and runs it synchronously. A successful
 * response copies the form fields into the license (card number masked by MaskCardNumber), saves
 * it, and adds a row to the license table. It then shows an alert and sends a receipt before
 * closing the form. Each failure path swaps the status image to Cancel and lets the user retry or
 * close the form.
 */
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using Singletons;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.License
{
    public partial class RenewSubscription : OfficeForm
    {
        /// <summary>
        /// Hides all but the last four characters of the trimmed number. For example, the
        /// 16-character "4111111111111111" becomes twelve asterisks followed by "1111", and " 1234
        /// " trims to "1234" and comes back as "****".
        /// </summary>
        private static string MaskCardNumber(string cardNumber)
        {
            // Null and empty input come back unchanged, with no trimming; whitespace-only input
            // trims to empty and so returns "".
            if (string.IsNullOrEmpty(cardNumber))
            {
                return cardNumber;
            }
            string number = cardNumber.Trim();
            if (number.Length <= 4)
            {
                return new string('*', number.Length);
            }
            return new string('*', number.Length - 4) + number.Substring(number.Length - 4);
        }

        /// <summary>
        /// Returns the gateway response whatever the outcome, or null when the gateway gave none,
        /// so callers must handle a null result. The form's state is updated here as a side effect,
        /// including possibly closing the form.
        /// </summary>
        private ANetApiResponse ChargeCustomerCard(string apiLoginId, string transactionKey, Customer_Info customer)
        {
            // RunEnvironment and MerchantAuthentication are static on ApiOperationBase, so they
            // apply to every controller in the process. They must be set before the controller
            // below is created and executed.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = AuthorizeNet.Environment.PRODUCTION;
            merchantAuthenticationType merchantAuthentication = new merchantAuthenticationType();
            merchantAuthentication.name = apiLoginId;
            merchantAuthentication.ItemElementName = ItemChoiceType.transactionKey;
            merchantAuthentication.Item = transactionKey;
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = merchantAuthentication;
            // The card, billing and shipping blocks all come from the customer argument. The
            // billing and shipping addresses are filled from the same fields, with the name on the
            // card in the last-name slot.
            creditCardType creditCard = new creditCardType
            {
                cardNumber = customer.CardNumber,
                expirationDate = customer.ExpirationDate,
                cardCode = customer.CardCode
            };
            customerAddressType billingAddress = new customerAddressType
            {
                lastName = customer.NameOnCard,
                company = customer.Company,
                address = customer.Address,
                city = customer.City,
                state = customer.State,
                zip = customer.Zip,
                country = customer.Country
            };
            customerDataType customerData = new customerDataType
            {
                email = customer.EMail
            };
            nameAndAddressType shippingAddress = new nameAndAddressType
            {
                lastName = customer.NameOnCard,
                company = customer.Company,
                address = customer.Address,
                city = customer.City,
                state = customer.State,
                zip = customer.Zip,
                country = customer.Country
            };
            orderType order = new orderType();
            order.description = StringResources.GetString(235521);
            paymentType payment = new paymentType
            {
                Item = creditCard
            };
            // authCaptureTransaction authorizes and captures the amount in one request, so a
            // success here means the card has been charged.
            transactionRequestType transactionRequest = new transactionRequestType
            {
                transactionType = transactionTypeEnum.authCaptureTransaction.ToString(),
                amount = customer.Amount,
                payment = payment,
                billTo = billingAddress,
                shipTo = shippingAddress,
                customer = customerData,
                order = order
            };
            createTransactionRequest request = new createTransactionRequest
            {
                transactionRequest = transactionRequest
            };
            createTransactionController controller = new createTransactionController(request);
            controller.Execute();
            // The processing indicator is shown once Execute returns. Each failure branch below
            // replaces its image with the Cancel icon.
            reflectionImage2.Visible = true;
            createTransactionResponse response = controller.GetApiResponse();
            if (response != null)
            {
                if (response.messages.resultCode == messageTypeEnum.Ok)
                {
                    // Non-null transaction messages are taken as an approved charge. The license
                    // is filled from the form controls rather than from the customer argument.
                    if (response.transactionResponse.messages != null)
                    {
                        license.FirstName = firstNameBox.Text;
                        license.Company = companyBox.Text;
                        license.ExpirationDate = expiryBox.Text;
                        // Convert.ToInt32 on a decimal rounds to the nearest even number, so a
                        // value of 2.5 is stored as 2.
                        license.Amount = Convert.ToInt32(amountUpDown.Value);
                        license.CityName = cityNameBox.Text.Trim();
                        license.Email2 = emailBox2.Text;
                        license.City = cityCombo.Text;
                        license.Country = countryCombo.Text;
                        license.Email = emailBox.Text;
                        // Only the masked number is kept, and the card code is blanked, so the
                        // saved license never holds the full card details.
                        license.CardNumber = MaskCardNumber(cardNumberBox.Text);
                        license.CardCode = string.Empty;
                        license.ExpiryMonth = Convert.ToString(expiryMonthCombo.SelectedItem);
                        license.CardType = cardTypeBox.Text;
                        license.Price = amountBox.Text;
                        license.Quantity = Convert.ToInt32(quantityUpDown.Value);
                        license.TransactionId = response.transactionResponse.transId;
                        // AcceptedTerms is assigned only when the box is checked; otherwise the
                        // license keeps whatever value it already had.
                        if (acceptTermsCheck.Checked)
                        {
                            license.AcceptedTerms = IntConstants.GetFlag(48600) != 0;
                        }
                        license.Save();
                        // After saving, license points to a fresh LicenseInfo. The SerialNumber,
                        // ComputerId, ExpirationDate, Owner and Version values written to the
                        // table below are read from this new instance.
                        license = new LicenseInfo();
                        // A blank row is inserted at a configured position. Each cell is then
                        // written by indexing rows with configured positions, so those positions
                        // must refer to the inserted row for the record to be consistent.
                        DataTable table = licenseHelper.FetchTable(StringResources.GetString(235594), IntConstants.GetFlag(48604), IntConstants.GetFlag(48608), "", "");
                        DataRow newRow = table.NewRow();
                        table.Rows.InsertAt(newRow, IntConstants.GetFlag(48612));
                        table.TableName = StringResources.GetString(235732);
                        table.Rows[IntConstants.GetFlag(48616)][StringResources.GetString(235769)] = IntConstants.GetFlag(48620);
                        table.Rows[IntConstants.GetFlag(48624)][StringResources.GetString(235786)] = license.SerialNumber;
                        table.Rows[IntConstants.GetFlag(48628)][StringResources.GetString(235817)] = response.transactionResponse.transId;
                        DataRow dateRow = table.Rows[IntConstants.GetFlag(48632)];
                        string dateColumn = StringResources.GetString(235840);
                        DateTime now = DateTime.Now;
                        // DateTime.ToString() with no format uses the current culture, so the
                        // stored text varies with the machine's regional settings.
                        dateRow[dateColumn] = now.ToString();
                        // The configured substring is removed from the displayed price before it
                        // is stored.
                        table.Rows[IntConstants.GetFlag(48636)][StringResources.GetString(235859)] = amountBox.Text.Replace(StringResources.GetString(235882), "");
                        table.Rows[IntConstants.GetFlag(48640)][StringResources.GetString(235885)] = Convert.ToInt32(quantityUpDown.Value);
                        table.Rows[IntConstants.GetFlag(48644)][StringResources.GetString(235922)] = license.ComputerId;
                        table.Rows[IntConstants.GetFlag(48648)][StringResources.GetString(235957)] = license.ExpirationDate;
                        table.Rows[IntConstants.GetFlag(48652)][StringResources.GetString(235990)] = license.Owner;
                        table.Rows[IntConstants.GetFlag(48656)][StringResources.GetString(236025)] = license.Version;
                        // AcceptChanges marks every row, including the new one, as unchanged
                        // before the table is passed to UpdateTable.
                        table.AcceptChanges();
                        licenseHelper.UpdateTable(table);
                        reflectionImage3.Visible = true;
                        // alertId is a field that persists across calls, so each alert raised here
                        // or in the null-response path gets a new id.
                        alertId += IntConstants.GetFlag(48664);
                        new AlertWindow(StringResources.GetString(236060), alertId, IntConstants.GetFlag(48668), IntConstants.GetFlag(48672), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                        cancelButton.Enabled = IntConstants.GetFlag(48684) != 0;
                        // The receipt is keyed by the gateway's transaction id, and the form
                        // closes afterwards whatever SendReceipt returns.
                        bool receiptSent = LicenseMailer.SendReceipt(this, response.transactionResponse.transId);
                        Close();
                    }
                    else if (response.transactionResponse.errors != null)
                    {
                        // An Ok result code can still carry transaction-level errors. Only the
                        // first error's code and text are shown, between configured message
                        // fragments. No is the default button, so pressing Enter closes the form,
                        // while Yes clears the fields via ResetFields for another attempt.
                        reflectionImage2.Image = Properties.Resources.Cancel;
                        string[] messageParts = new string[5];
                        messageParts[0] = StringResources.GetString(236151);
                        messageParts[1] = response.transactionResponse.errors[0].errorCode;
                        messageParts[2] = StringResources.GetString(236176);
                        messageParts[3] = response.transactionResponse.errors[0].errorText;
                        messageParts[4] = StringResources.GetString(236209);
                        if (MessageBox.Show(string.Concat(messageParts), StringResources.GetString(236351), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            ResetFields();
                        }
                        else
                        {
                            Close();
                        }
                    }
                }
                else if (response.transactionResponse != null && response.transactionResponse.errors != null)
                {
                    // The result code is not Ok but the transaction block reports errors. It is
                    // handled exactly like the error case above.
                    reflectionImage2.Image = Properties.Resources.Cancel;
                    string[] messageParts2 = new string[5];
                    messageParts2[0] = StringResources.GetString(236151);
                    messageParts2[1] = response.transactionResponse.errors[0].errorCode;
                    messageParts2[2] = StringResources.GetString(236176);
                    messageParts2[3] = response.transactionResponse.errors[0].errorText;
                    messageParts2[4] = StringResources.GetString(236209);
                    if (MessageBox.Show(string.Concat(messageParts2), StringResources.GetString(236351), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        ResetFields();
                    }
                    else
                    {
                        Close();
                    }
                }
                else
                {
                    // No transaction errors are available, so the first top-level gateway message
                    // supplies the code and text.
                    reflectionImage2.Image = Properties.Resources.Cancel;
                    string[] messageParts3 = new string[5];
                    messageParts3[0] = StringResources.GetString(236151);
                    messageParts3[1] = response.messages.message[0].code;
                    messageParts3[2] = StringResources.GetString(236176);
                    messageParts3[3] = response.messages.message[0].text;
                    messageParts3[4] = StringResources.GetString(236209);
                    if (MessageBox.Show(string.Concat(messageParts3), StringResources.GetString(236351), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        ResetFields();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            else
            {
                // With no response there is nothing to report from the gateway, so an orange alert
                // is shown. The form stays open, the fields are kept, and nothing is saved.
                reflectionImage2.Image = Properties.Resources.Cancel;
                alertId += IntConstants.GetFlag(48832);
                new AlertWindow(StringResources.GetString(236388), alertId, IntConstants.GetFlag(48836), IntConstants.GetFlag(48840), eDesktopAlertColor.Orange, eAlertPosition.BottomRight).Show();
            }
            // Callers receive the raw response, so they can examine it even after the form has
            // already closed or been reset.
            return response;
        }
    }
}

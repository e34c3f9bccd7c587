/*
 * Charges a backup-subscription renewal through the Authorize.Net API and updates the form from
 * the outcome. Renew builds an auth-and-capture request from a Customer_Info, sets the SDK's
 * static environment and merchant credentials, and runs it synchronously. On approval it stores
 * the renewal in the settings table, shows a toast, logs the receipt and calls IO.Reverse. On a
 * failed result it offers a retry through ResetForm or calls IO.Reverse, and on a null response it
 * raises a desktop alert. CreateLogHeader builds a plain-text receipt from NameOnCard, Receipt and
 * Amount, which SendEmail mails, returning false if anything throws.
 */
using TelvoLio.Models;
using TelvoLio.Mail;
using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using AuthorizeNet.Api.Contracts.V1;
using AuthorizeNet.Api.Controllers;
using AuthorizeNet.Api.Controllers.Bases;
using Environment = AuthorizeNet.Environment;
using System.Windows.Forms;
using System.Drawing;

namespace TelvoLio.License
{
    public partial class RenewBackupSubscription : OfficeForm
    {
        #region Renew
        void Renew(string loginId, string transactionKey, Customer_Info Export)
        {
            // Set type of environment
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.RunEnvironment = Environment.PRODUCTION;

            // define the merchant information (authentication / transaction id)
            merchantAuthenticationType merchantAuthentication = new merchantAuthenticationType()
            {
                name = loginId,
                ItemElementName = ItemChoiceType.transactionKey,
                Item = transactionKey,
            };
            // RunEnvironment and MerchantAuthentication are static on ApiOperationBase, so they
            // apply to every controller created after this point and must be set before Execute
            // runs.
            ApiOperationBase<ANetApiRequest, ANetApiResponse>.MerchantAuthentication = merchantAuthentication;

            // Card number, expiration and code pass through exactly as held in Export, with no
            // reformatting here.
            var paymentType = new paymentType { Item = new creditCardType {
                cardNumber = Export.CardNumber,
                expirationDate = Export.CardExpiration,
                cardCode = Export.CardCode
            } };

            // Only lastName is set as a name field, with no firstName.
            var billTo = new customerAddressType()
            {
                lastName = Export.LastName,
                company = Export.CareOf,
                address = Export.StreetAddress,
                city = Export.City,
                state = Export.State,
                zip = Export.ZipCode,
                country = Export.Country
            };

            // The shipping address repeats the billing values field for field.
            var shipTo = new nameAndAddressType()
            {
                lastName = Export.LastName,
                company = Export.CareOf,
                address = Export.StreetAddress,
                city = Export.City,
                state = Export.State,
                zip = Export.ZipCode,
                country = Export.Country
            };

            var customerData = new customerDataType()
            {
                email = Export.EMailAddress
            };

            // An auth-capture transaction authorizes and captures in one call, so an approved
            // response means the card was charged Export.Amount.
            var transactionRequest = new transactionRequestType
            {
                transactionType = transactionTypeEnum.authCaptureTransaction.ToString(),
                amount = Export.Amount,
                payment = paymentType,
                billTo = billTo,
                shipTo = shipTo,
                customer = customerData,
                order = new orderType()
                {
                    description = "FFL Tools Backup Subscription Renewal"
                }
            };

            var request = new createTransactionRequest
            {
                transactionRequest = transactionRequest
            };

            // instantiate the controller that will call the service
            var controller = new createTransactionController(request);
            // Execute blocks the UI thread until the gateway answers.
            controller.Execute();

            // get the response from the service (errors contained if any)
            Submit.Enabled = false;
            // Submit is disabled before the response is examined, so it stays disabled on the
            // success and null-response paths; only ResetForm enables it again.
            var response = controller.GetApiResponse();

            // A null response skips every branch below and reaches the alert at the end.
            if (response != null)
            {
                //validate
                if (response.messages.resultCode == messageTypeEnum.Ok)
                {
                    // An Ok result code together with transaction-level messages is treated as an
                    // approved charge.
                    if (response.transactionResponse.messages != null)
                    {
                        DBConnect Connect = Database;
                        string Table = Constants.Settings;
                        long Ticks = DateTime.Now.Ticks;
                        // The renewal value joins the current tick count, the separator and the
                        // license key, e.g. ticks 638400000000000000 and key AB12 give
                        // "638400000000000000" + separator + "AB12".
                        bool Saved = Connect.Update(Table, Statement.Renewal(Ticks.ToString() + Constants.Separator + LicenseKey.Text));
                        Cancel.Enabled = false;
                        // These toast colours and the font are static settings, so they also apply
                        // to any toast shown later.
                        ToastNotification.ToastBackColor = Color.FromArgb(43, 87, 154);
                        ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                        ToastNotification.CustomGlowColor = Color.FromArgb(43, 87, 154);
                        ToastNotification.ToastFont = new Font(Constants.ToastFont, 10F);
                        // The toast stays on screen for 3000 milliseconds.
                        ToastNotification.Show(this, Constants.SubscriptionRenewedSuccessfully, 3000, eToastPosition.BottomLeft);
                        Progress.IsRunning = false;
                        // RenewalDate is formatted through Strings.CurrentCulture before it is
                        // logged.
                        Log.Create(Receipt, response, Amount, Strings.CurrentCulture(RenewalDate.Value), NameOnCard.Text);
                        // The gateway's transaction id is passed on to record the extended
                        // renewal.
                        NFAToolsData.ExtendedRenewal(this, response.transactionResponse.transId);
                        // IO.Reverse is the shared exit, also used when the user declines a retry.
                        IO.Reverse(this);
                        return;
                    }

                    Submit.ForeColor = Color.Firebrick;
                    // Reached when the result code is Ok but the transaction carries no messages,
                    // and shows only the first error's text.
                    MessageBox.Show(Constants.OneOrMoreErrors + response.transactionResponse.errors[0].errorText, Constants.TransactionFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A non-Ok result that includes transaction-level errors, such as a decline,
                // offers a retry.
                if (response.transactionResponse != null && response.transactionResponse.errors != null)
                {
                    Submit.ForeColor = Color.Firebrick;
                    DialogResult dialogResult = MessageBox.Show(Constants.AttemptAnotherRenewal, Constants.TransactionFailed, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Yes clears the payment fields and re-enables Submit so the user can
                        // enter new details.
                        ResetForm();
                        return;
                    }
                    IO.Reverse(this);
                    return;
                }

                // A non-Ok result without transaction errors gets the same retry prompt.
                Submit.ForeColor = Color.Firebrick;
                DialogResult retryResult = MessageBox.Show(Constants.AttemptAnotherRenewal, Constants.TransactionFailed, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                if (retryResult == DialogResult.Yes)
                {
                    ResetForm();
                    return;
                }
                IO.Reverse(this);
                return;
            }

            Submit.ForeColor = Color.Firebrick;
            // Sent counts null responses across calls to Renew and is passed to the alert.
            Sent++;
            new Alert(Constants.NullResponse, Sent, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight).Show();
        }
        #endregion

        #region ResetForm
        /// <summary>
        /// Clears the card and address inputs and restores Submit, leaving the license key and
        /// renewal date untouched.
        /// </summary>
        void ResetForm()
        {
            CardNumber.Text = string.Empty;
            CardCode.Text = string.Empty;
            // Setting SelectedIndex to -1 and then clearing Text empties both the selection and
            // any typed text in the combo box.
            ExpirationMonth.SelectedIndex = -1;
            ExpirationMonth.Text = string.Empty;
            ExpirationYear.SelectedIndex = -1;
            ExpirationYear.Text = string.Empty;
            NameOnCard.Text = string.Empty;
            Address.Text = string.Empty;
            State.SelectedIndex = -1;
            State.Text = string.Empty;
            Country.SelectedIndex = -1;
            Country.Text = string.Empty;
            ZipCode.Text = string.Empty;
            Submit.ForeColor = Color.Black;
            Submit.Enabled = true;
        }
        #endregion

        #region Cancel_Click
        void Cancel_Click(object sender, EventArgs e)
        {
            // The open month drop-down is closed before the form is replaced.
            ExpirationMonth.DroppedDown = false;
            Backup.GoTo(new BackupSubscription());
        }
        #endregion

        #region CreateLogHeader
        string CreateLogHeader()
        {
            // The receipt text comes from constants plus the name on card, the Receipt response
            // code, reason and transaction id, and the Amount formatted with
            // Constants.AmountFormat.
            return string.Concat(new string[]
            {
                Constants.Line,
                Constants.FFLManagerEZ,
                Constants.SingleReturn,
                NameOnCard.Text,
                Constants.Space,
                Receipt.ResponseCode,
                Constants.Space,
                Receipt.ResponseReason,
                Constants.Space,
                Receipt.TransactionId,
                Constants.Return,
                Constants.Line,
                Constants.PLEASE_KEEP_RECEIPT_FOR_YOUR_RECORDS,
                Constants.SingleReturn,
                Constants.PaymentType,
                Constants.CreditCard,
                Constants.AmountTransactionAmount,
                string.Format(Constants.AmountFormat, Convert.ToDecimal(Amount)),
                Constants.Return
            });
        }
        #endregion

        /// <summary>
        /// Returns true only if building and sending the message complete without an exception,
        /// including a failure in Convert.ToDecimal inside CreateLogHeader.
        /// </summary>
        public bool SendEmail(string results)
        {
            try
            {
                var email = new SMTP();
                email.message.IsBodyHtml = false;
                // The recipient and the sender are the same configured address.
                email.message.To = Constants.dbEMailAddress;
                email.message.From = Constants.dbEMailAddress;
                // The subject wraps the caller's results text between two fixed constants.
                email.message.Subject = Constants.TelvoLioLicenseTransactionResults + results + Constants.HereAreTheResultsPlaceholders;
                email.message.Body = CreateLogHeader();
                email.Send();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

/*
 * Validates and fills a vendor dialog's fields and checks its FFL number through an EZCheck
 * dialog. OnFflNumberLeave looks the number up through dbConnection and, on a duplicate, sets
 * checkInProgress so that the next OnVerifyFflClick skips verification, then clears it. A
 * successful verification writes the EZCheck results into the form's fields. ValidateInputs
 * gathers every problem before reporting any.
 */
#pragma warning disable CS0108
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelvoLio.Vendors
{
    public partial class VendorDialog : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Returns true only when no check fails. Otherwise it shows one message box listing every
        /// error, one per line, after an "ERRORS:" header. The comparisons are against string.Empty
        /// only, so a field holding just spaces passes.
        /// </summary>
        private bool ValidateInputs()
        {
            List<string> errors = new List<string>();

            if (textBoxName.Text == string.Empty)
                errors.Add("Name cannot be empty.");

            if (streetAddressBox.Text == string.Empty)
                errors.Add("Address cannot be empty.");

            // One "Address incomplete." entry covers all three controls, so it is added once even
            // if all three are empty.
            if (comboBoxType.Text == string.Empty || cityBox.Text == string.Empty || textBoxFFLNumberInput.Text == string.Empty)
                errors.Add("Address incomplete.");

            if (textBoxFFLNumber.Text == string.Empty)
                errors.Add("FFL Number is invalid.");

            DateTime dt = dateTimeIssued.Value;

            // The control's value itself is not checked; only an empty string from
            // GlobalEntities.ToDateMin adds the error.
            if (GlobalEntities.ToDateMin(dt) == string.Empty)
                errors.Add("Invalid expiration information");

            if (errors.Count > 0)
            {
                string message = "ERRORS:" + Environment.NewLine;

                for (int i = 0; i < errors.Count; i++)
                    message = message + errors[i] + Environment.NewLine;

                MessageBox.Show(message);
                return false;
            }

            return true;
        }

        private void OnVerifyFflClick(object sender, EventArgs e)
        {
            // Set by OnFflNumberLeave after a duplicate was found. This call then does nothing but
            // reset it at the end.
            if (!checkInProgress)
            {
                if(!string.IsNullOrEmpty(textBoxFFLNumber.Text))
                {
                    // Only the text before the first '-' is compared. For example, "03-12345"
                    // gives "03" and raises the alert without opening EZCheck, while "0312345" is
                    // not caught here.
                    if (textBoxFFLNumber.Text.Split('-')[0] == "03")
                    {
                        // Incremented before every alert raised in this class and passed to
                        // AlertNotification.Show with it.
                        alertCount++;
                        DevComponents.DotNetBar.Controls.AlertNotification.Show("FFL Number isn't valid",
                            alertCount, null, null,
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow,
                            DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
                        return;
                    }

                    try
                    {
                        // The using block disposes the EZCheck dialog once its results have been
                        // read, including when one of the reads throws.
                        using (EZCheck ezcheck = new EZCheck(GlobalEntities.FFLToken)
                        {
                            PrintReport = printReport,
                            FFLNumber = textBoxFFLNumber.Text
                        })
                        {
                            ezcheck.ShowDialog();

                            if (!ezcheck.invalidFFL)
                            {
                                dateTimeIssued.Value = ezcheck.ExpDate;

                                dateTimeExpiration.Value = DateTime.Now;
                                // TradeName is used when it is non-empty, otherwise VendorName.
                                // Both are trimmed and upper-cased like the street address.
                                textBoxName.Text = string.IsNullOrEmpty(ezcheck.TradeName) ? ezcheck.VendorName.Trim().ToUpper() : ezcheck.TradeName.Trim().ToUpper();
                                streetAddressBox.Text = ezcheck.VendorStreetAddress.Trim().ToUpper();
                                textBoxFFLNumberInput.Text = ezcheck.VendorZipCode;
                                textBoxFFLNumber.Text = ezcheck.FFLNumber;
                            }
                            else
                            {
                                MessageBox.Show("Possible invalid FFL number, please retype or browse again.",
                                    "Invalid FFL Number",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Possible invalid FFL number, please retype or browse again.",
                            "Invalid FFL Number",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    alertCount++;

                    DevComponents.DotNetBar.Controls.AlertNotification.Show("FFL Number isn't valid",
                                alertCount, null, null,
                                DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow,
                                DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
                }
            }

            checkInProgress = false;
        }

        private void UpdateExpiryWarning(object sender, EventArgs e)
        {

            // The label is shown when GlobalEntities.TimeInDays for the dateTimeIssued value and
            // now is below Constants.D_MONTH, and hidden otherwise.
            if (GlobalEntities.TimeInDays(dateTimeIssued.Value, DateTime.Now) < Constants.D_MONTH)
            {
                expiryWarningLabel.Visible = true;
                return;
            }

            expiryWarningLabel.Visible = false;

        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The flag is set before Close so that it is already set while the form closes.
            novendor = true;
            Close();
        }

        private void OnFflNumberLeave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxFFLNumber.Text))
            {
                // A count above zero, for this number and the manufacturing value, means the
                // number is already stored.
                if (dbConnection.GetNumberExists(textBoxFFLNumber.Text, manufacturing) > 0)
                {
                    checkInProgress = true;
                    alertCount++;
                    DevComponents.DotNetBar.Controls.AlertNotification.Show("FFL Number already in use",
                                alertCount, null, null,
                                DevComponents.DotNetBar.Controls.eDesktopAlertColor.Yellow,
                                DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
                    // Focus goes back to the number box after the fields are cleared so that
                    // another number can be typed at once.
                    ClearFields();
                    textBoxFFLNumber.Focus();
                    return;
                }

                // Reached only when the number is non-empty and not yet stored.
                buttonCancel.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer's components container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore CS0108

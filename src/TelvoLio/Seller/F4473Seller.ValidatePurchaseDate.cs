/*
 * Drives parts of a seller form wizard, with every handler writing its results into the shared
 * currentForm object. ValidatePurchaseDate joins three date inputs into one string, parses it, and
 * either stores it or clears the inputs. The text-box and check-box handlers choose a branch by
 * the sender's Name and turn its state into 0/1 status values. On a page change the record is
 * saved before the pistol control in contentPanel is created or reloaded. When the wizard
 * finishes, the panel is emptied before SaveForm runs.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using TelvoLio.Form4473;
using TelvoLio.Models;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        private void ClearForm()
        {
            // If the option is set, the last item is selected (index 2 when there are three
            // items). Otherwise index -1 leaves the combo with no selection.
            baseComboBox.SelectedIndex = UserManager.GetOption("AutoFillMarketingType", 0) ? baseComboBox.Items.Count - 1 : -1;

            currentForm.SellerCompanyName = String.Empty;
            issueDateBox.Text = String.Empty;

            // FaceToFaceDate changes only when the parse succeeds. If it fails, the previous value
            // stays.
            if (DataTypeExtensions.TryParse(TelvoLio.Utility.Computer.CurrentUser.CompanyDateFace, out DateTime date))
                currentForm.FaceToFaceDate = date.ToShortDateString();
            // The chained assignment clears both the visible box and the stored address.
            cityBox.Text = currentForm.SellerAddress = String.Empty;
            notesTextBox.Focus();
        }

        private void ValidatePurchaseDate()
        {
            string[] formats = { "M/d/yyyy" };

            DateTime converted;

            // The order is secondary box, separator, primary box, separator, year combo, so
            // secondary "3" and primary "14" give month 3, day 14.
            string[] dateParts = {
                    dateBoxSecondary.Text,
                    EmbeddedStringReader.ReadString(7385),
                    dateBoxPrimary.Text,
                    EmbeddedStringReader.ReadString(7385),
                    dateComboOne.Text};

            // Under CurrentCulture, the "/" in the format must match the culture's date separator.
            // Compare < 0 is true only for days before today, so today itself is stored without a
            // prompt. Button2 makes No the default answer.
            if (DateTime.TryParseExact(string.Concat(dateParts), formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out converted))
                if (DateTime.Compare(converted, DateTime.Today) < 0
                    && MessageBoxEx.Show("Date selected is in the past, continue with this date anyway?", "WARNING!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    // The year box is disabled while it is cleared and enabled again afterwards.
                    // When the user declines the past date, the box is emptied.
                    dateComboOne.Enabled = false;
                    dateComboOne.Text = string.Empty;
                    dateComboOne.SelectedIndex = -1;
                    dateComboOne.SelectionStart = 0;
                    dateComboOne.Enabled = true;
                    return;

                }
                else
                {
                    // Dates from today onward, and past dates the user accepts, are stored as FairDate.
                    currentForm.FairDate = converted;

                    // PurchaseDate and dateTextBox are set only when IsCorrectedFromBatchOnly is
                    // true. In all other cases only FairDate changes.
                    if (currentForm.IsCorrectedFromBatchOnly == true)
                    {
                        // The text box gets the fixed M/d/yyyy form, while PurchaseDate gets the
                        // culture's short date form.
                        dateTextBox.Text = converted.ToString("M/d/yyyy");
                        currentForm.PurchaseDate = converted.ToShortDateString();
                        return;
                    }
                }
            else
            {
                // alertCount goes up by one for each failed parse.
                alertCount += 1;
                DesktopAlert.Show((string.Format("{0}{1}", "at least one field", " could not convert in desired format")), DevComponents.DotNetBar.Controls.eDesktopAlertColor.DarkRed, 8000, 250, DevComponents.DotNetBar.Controls.eAlertPosition.TopRight);
                // All three inputs are reset in the same pattern: disable them, clear the
                // selection, text and caret, move focus to the secondary box, then enable them
                // again.
                dateBoxSecondary.Enabled = false;
                dateBoxPrimary.Enabled = false;
                dateComboOne.Enabled = false;
                dateBoxSecondary.SelectedIndex = -1;
                dateBoxSecondary.Text = string.Empty;
                dateBoxSecondary.SelectionStart = 0;
                dateBoxPrimary.SelectedIndex = -1;
                dateBoxPrimary.Text = string.Empty;
                dateBoxPrimary.SelectionStart = 0;
                dateComboOne.SelectedIndex = -1;
                dateComboOne.Text = string.Empty;
                dateComboOne.SelectionStart = 0;
                dateBoxSecondary.Focus();
                dateBoxSecondary.Enabled = true;
                dateBoxPrimary.Enabled = true;
                dateComboOne.Enabled = true;
                return;
            }
        }

        private void OnNumberFieldChanged(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if the handler is attached to anything other
            // than a TextBoxX.
            string num = ((TextBoxX)sender).Name;

            // The sender's control name decides the branch: the buyer name box or the second
            // address box (the names part .11 dispatches on too); any other name is ignored.
            if (num == nameof(buyerNameBox))
            {
                if (currentForm.IsCorrectedFromBatchOnly == true)
                {
                    // The trimmed buyer text is written to WhenTransfered and copied into
                    // serialNumberBox.
                    serialNumberBox.Text = currentForm.WhenTransfered = buyerNameBox.Text.Trim();
                }
                return;
            }

            if (num != nameof(addressBox2))
                return;

            // Null or empty text unchecks checkBox26 and sets status 0. Any other text checks it
            // and sets status 1.
            if (string.IsNullOrEmpty(addressBox2.Text))
            {
                checkBox26.Checked = false;
                currentForm.SevenDayRuleStatus = 0;
                return;
            }
            checkBox26.Checked = true;
            currentForm.SevenDayRuleStatus = 1;
        }

        private void OnCheckBoxChanged(object sender, EventArgs e)
        {
            // The Name is compared with two embedded strings: the first drives BatchStatus, the
            // second SevenDayRuleStatus, and any other name changes nothing.
            var checkBox = (CheckBoxX)sender;
            string name = checkBox.Name;

            if (name == EmbeddedStringReader.ReadString(8076))
            {
                if (checkBox.Checked)
                {
                    currentForm.BatchStatus = 1;
                    return;
                }
                currentForm.BatchStatus = 0;
                return;
            }

            if (name != EmbeddedStringReader.ReadString(8097))
                return;

            if (checkBox.Checked)
            {
                currentForm.SevenDayRuleStatus = 1;
                return;
            }
            currentForm.SevenDayRuleStatus = 0;
        }

        private void OnBeforePageChange(object sender, WizardCancelPageChangeEventArgs e)
        {
            // The record is saved before the panel changes, whichever branch runs next.
            SaveRecord();

            // The first time the page changes, the panel is empty, so the control is created and
            // given the id, and LoadData is not called here. Later page changes refresh the
            // existing control instead.
            if (contentPanel.Controls.Count == 0)
            {
                var newPistolForm = new WAPistolFormUCNew();
                newPistolForm._4473ID = SelectedFirearmId;
                contentPanel.Controls.Add(newPistolForm, 0, 0);
                return;
            }

            foreach (Control control in contentPanel.Controls)
            {
                if (control.Name == EmbeddedStringReader.ReadString(39525))
                {
                    // The "as" cast yields null if a control with that name is not a
                    // WAPistolFormUCNew.
                    var pistolForm = control as WAPistolFormUCNew;
                    pistolForm._4473ID = SelectedFirearmId;
                    pistolForm.LoadData();
                    pistolForm.Refresh();
                    pistolForm.BringToFront();
                }
            }
        }

        private void OnWizardFinishing(object sender, CancelEventArgs e)
        {
            // The embedded controls are removed before SaveForm is called.
            contentPanel.Controls.Clear();
            SaveForm();
        }
    }
}

/*
 * Drives the card section of the NFA data form. One checkbox shows a reference box; the controls
 * below are visible only while that box is empty. A second checkbox fills a date box from
 * CardNumberInput. Ticking a card-type checkbox records a name in cardTypeName. GetCreditCardType
 * classifies the amount box text by testing regexes in a fixed order, and ApplyCardTypeSelection
 * ticks the checkbox for the label it returns. UpdateCardTypeLabels runs on load and on every
 * key-up, so visibility keeps following the reference text.
 */
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.WebHelp;
using System;
using System.Windows.Forms;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data : Office2007Form
    {
        /// <summary>
        /// Shows the help window with its filter preset. It uses the form from Global.MasterAppForm
        /// cast to HelpForm, unless an open form's Text is exactly "NFAHelpForm", in which case
        /// that form is used.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var helpForm = Global.MasterAppForm as HelpForm;

            // The loop stops at the first open form whose title matches, and that form replaces
            // the fallback.
            foreach (Form frm in Application.OpenForms)
                if (string.Equals(frm.Text, "NFAHelpForm"))
                {
                    helpForm = frm as HelpForm;
                    break;
                }

            // The filter is set before Show so the window opens already filtered.
            helpForm.FilterBox.Text = "login.gov";
            helpForm.Show();
            // Setting Normal restores a minimized help window before it is brought forward and
            // focused.
            helpForm.WindowState = FormWindowState.Normal;
            helpForm.BringToFront();
            helpForm.Focus();
            helpForm.Activate();
        }

        /// <summary>
        /// The warning label and reference box follow the checkbox. Unchecking clears the reference
        /// text and moves focus to the details group, while checking puts focus in the reference
        /// box.
        /// </summary>
        private void OnUseCardChanged(object sender, EventArgs e)
        {
            labelWarning.Visible = checkBoxUseCard.Checked;
            referenceTextBox.Visible = checkBoxUseCard.Checked;

            if (checkBoxUseCard.Checked)
            {
                referenceTextBox.Focus();
                return;
            }

            referenceTextBox.Text = string.Empty;
            detailsGroup.Focus();
        }

        /// <summary>
        /// Checking fills dateTextBox through ApplyCardNumberRules, and unchecking clears it. Focus
        /// moves to the footer panel either way.
        /// </summary>
        private void OnValidateChanged(object sender, EventArgs e)
        {
            if (checkBoxValidate.Checked) ApplyCardNumberRules();
            else dateTextBox.Text = string.Empty;
            footerPanel.Focus();
        }

        private void ApplyCardNumberRules()
        {
            // Each listed value writes its fixed string into dateTextBox. Any other value matches
            // no case and leaves the text as it was.
            switch (CardNumberInput)
            {
                case "VISA":
                    dateTextBox.Text = "4111 1111 1111 1111";
                    break;
                case "DISCOVER":
                    dateTextBox.Text = "6011 1111 1111 1117";
                    break;
                case "MC":
                    dateTextBox.Text = "4111 1111 1111 1111";
                    break;
                case "AMEX":
                    dateTextBox.Text = "5431 1111 1111 1111";
                    break;
                case "MASTERCARD":
                    dateTextBox.Text = "6011 1111 1111 1117";
                    break;
                case "OPTION6":
                    dateTextBox.Text = "4111 1111 1111 1111";
                    break;
                case "OPTION7":
                    dateTextBox.Text = "5431 1111 1111 1111";
                    break;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            UpdateCardTypeLabels();
        }

        private void OnCardKeyUp(object sender, KeyEventArgs e)
        {
            UpdateCardTypeLabels();
        }

        private void UpdateCardTypeLabels()
        {
            // All six controls follow one rule: they are visible only while the reference box is
            // empty. For example, typing one character hides them all, and deleting it shows them
            // again.
            dateLabel.Visible = referenceTextBox.Text.Length == 0;
            labelSecondLength.Visible = referenceTextBox.Text.Length == 0;
            labelThirdLength.Visible = referenceTextBox.Text.Length == 0;
            footerPanel.Visible = referenceTextBox.Text.Length == 0;
            ownerTextBox.Visible = referenceTextBox.Text.Length == 0;
            dateTextBox.Visible = referenceTextBox.Text.Length == 0;
        }

        /// <summary>
        /// Shared handler for the card-type checkboxes. The sender is cast with as, so it is
        /// expected to be a CheckBoxX. Only a checked box whose text matches a case changes
        /// cardTypeName; unchecking leaves the last name in place.
        /// </summary>
        private void OnCardTypeChecked(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBoxX;
            if (checkBox.Checked)
            {
                switch (checkBox.Text)
                {
                    case "CheckBoxText1":
                        cardTypeName = "CardTypeName1";
                        break;
                    case "CheckBoxText2":
                        cardTypeName = "CardTypeName2";
                        break;
                    case "CheckBoxText3":
                        cardTypeName = "CardTypeName3";
                        break;
                    case "CheckBoxText4":
                        cardTypeName = "CardTypeName4";
                        break;
                    case "CheckBoxText5":
                        cardTypeName = "CardTypeName5";
                        break;
                    case "CheckBoxText6":
                        cardTypeName = "CardTypeName6";
                        break;
                    case "CheckBoxText7":
                        cardTypeName = "CardTypeName7";
                        break;
                }
            }

            checkGroup.Focus();
        }

        /// <summary>
        /// Classifies the amount box text and ticks the checkbox for the returned label. An
        /// "UNKNOWN" result unticks all five boxes.
        /// </summary>
        private void ApplyCardTypeSelection(object sender, EventArgs e)
        {
            switch (GetCreditCardType(amountTextBox.Text))
            {
                case "OTHER":
                    checkBoxOther.Checked = true;
                    break;
                case "VISA":
                    checkBoxVisa.Checked = true;
                    break;
                case "DISCOVER":
                    checkBoxDiscover.Checked = true;
                    break;
                case "AMEX":
                    checkBoxAmex.Checked = true;
                    break;
                case "MASTERCARD":
                    checkBoxMastercard.Checked = true;
                    break;
                case "UNKNOWN":
                    checkBoxVisa.Checked = false;
                    checkBoxMastercard.Checked = false;
                    checkBoxAmex.Checked = false;
                    checkBoxDiscover.Checked = false;
                    checkBoxOther.Checked = false;
                    break;
            }

            // Focus returns to the amount box with the caret at the end so typing can continue.
            // Any exception from setting the caret is swallowed.
            amountTextBox.Focus();
            try
            {
                amountTextBox.SelectionStart = amountTextBox.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tests the patterns in a fixed order and returns the label of the first match, or
        /// "UNKNOWN" if none match. The order decides ties: a string matching both the other and
        /// visa patterns yields "OTHER". The regexes are rebuilt on every call.
        /// </summary>
        public string GetCreditCardType(string CreditCardNumber)
        {
            var otherPattern = new Regex("OTHER_CARD_PATTERN");
            var visaPattern = new Regex("VISA_CARD_PATTERN");
            var mastercardPattern = new Regex("MASTERCARD_CARD_PATTERN");
            var amexPattern = new Regex("AMEX_CARD_PATTERN");
            var discoverPattern = new Regex("DISCOVER_CARD_PATTERN");

            if (otherPattern.IsMatch(CreditCardNumber)) return "OTHER";
            if (visaPattern.IsMatch(CreditCardNumber)) return "VISA";
            if (mastercardPattern.IsMatch(CreditCardNumber)) return "MASTERCARD";
            if (amexPattern.IsMatch(CreditCardNumber)) return "AMEX";
            if (discoverPattern.IsMatch(CreditCardNumber)) return "DISCOVER";
            return "UNKNOWN";
        }
    }
}

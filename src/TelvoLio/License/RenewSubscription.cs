/*
 * Backs a subscription renewal form: it fills a year list, names a card brand from a card number,
 * checks the form's fields and recomputes the shown total. FormValid runs every check instead of
 * stopping at the first failure, so each failing field reacts: two raise desktop alerts and the
 * rest blank their labels. UpdateTotal is an event handler that either prices the quantity
 * directly or hands off to UpdateRenewalDisplay, depending on autoRenewEnabled.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelvoLio.Utility;
using System.Text.RegularExpressions;

namespace TelvoLio.License {
	public partial class RenewSubscription : DevComponents.DotNetBar.OfficeForm {
		void PopulateExpiryYears() {
			// Offsets 0 through 15 inclusive add sixteen consecutive years, starting with the
			// current one.
			for (int yearOffset = 0; yearOffset <= 15; yearOffset++) {
				DateTime expiryDate = DateTime.Now.AddYears(yearOffset);
				int expiryYear = expiryDate.Year;
				cardTypeBox.Items.Add(expiryYear.ToString());
			}
		}
		public string GetCreditCardType(string CreditCardNumber) {
			Regex r1 = new Regex(".*?(3[47][0-9]{13})");
			Regex r2 = new Regex("^(4[0-9]{12})(?:[0-9]{3})?$");
			Regex r3 = new Regex("^(5[1-5][0-9]{14})$");
			Regex r4 = new Regex("^(6(?:011|5[0-9]{2})[0-9]{12})$");
			Regex r5 = new Regex("^(?:2131|1800|35\\d{3})\\d{11}");
			Regex r6 = new Regex("^(?:5[0678]\\d\\d|6304|6390|67\\d\\d)\\d{8,15}");
			// Patterns are tried in this order and the first match wins, so 4111111111111111 (a 4
			// followed by 15 digits) returns Visa Card; input that matches none returns an empty
			// string.
			if (r1.IsMatch(CreditCardNumber)) {
				return "American Express";
			}

			if (r2.IsMatch(CreditCardNumber)) {
				return "Visa Card";
			}

			if (r3.IsMatch(CreditCardNumber)) {
				return "Master Card";
			}

			if (r4.IsMatch(CreditCardNumber)) {
				return "Discover Card";
			}

			if (r5.IsMatch(CreditCardNumber)) {
				return "Journey Card";
			}

			if (r6.IsMatch(CreditCardNumber)) {
				return "Maestro Card";
			}

			return "";
		}
		public void GetCCInfo() {
		}
		public bool FormValid() {
			bool isValidForm = true;

			if (firstNameBox.Text.IsEmpty() || !firstNameBox.Text.Contains("@")) {
				// alertId is raised before each alert so every alert gets a new id.
				alertId += 1;
				MsgBox.ErrorAlert("email".ResourceString(), alertId, new Point(firstNameBox.Location.X, firstNameBox.Location.Y - 5),
				DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
				isValidForm = false;
			}
			if (cardNumberBox.Text.IsEmpty() || cardNumberBox.Text.Contains("(_")) {
				alertId += 1;
				MsgBox.ErrorAlert("ccnumber".ResourceString(), alertId, new Point(cardNumberBox.Location.X, cardNumberBox.Location.Y - 5),
				DevComponents.DotNetBar.Controls.eDesktopAlertColor.Blue, DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
				isValidForm = false;
			}
			if (cityNameBox.Text.Trim().Length == 0) {
				countryLabel.Text = "";
				isValidForm = false;
			}
			if (emailBox2.Text.Trim().Length == 0) {
				emailLabel2.Text = "";
				isValidForm = false;
			}
			if (emailBox.Text.Trim().Length == 0) {
				emailLabel.Text = "";
				isValidForm = false;
			}
			if (expiryMonthCombo.SelectedIndex == -1 || cardTypeBox.SelectedIndex == -1) {
				cardVerifyLabel.Text = "";
				isValidForm = false;
			}
			if (cardNumberBox.Text.Trim().Length == 0) {
				cardNumberLabel.Text = "";
				isValidForm = false;
			}
			return isValidForm;
		}

		private void UpdateTotal(object sender, EventArgs e) {
			if (autoRenewEnabled) {
				// The "c2" format shows amount as currency with two decimals in the user's current
				// culture; for example, a quantity of 3 at a price of 9.99 gives 29.97.
				amount = quantityUpDown.Value * GetPlanPrice();
				amountBox.Text = amount.ToString("c2", CultureInfo.CurrentCulture);
			} else {
				UpdateRenewalDisplay();
			}
		}
	}
}

/*
 * Computes and shows the renewal terms on a subscription form. The selected plan (amountUpDown)
 * and quantity (quantityUpDown) are combined with the current license to set the expiry box, plan
 * label and amount box. The form fields amount, alertId and extraDays are shared across calls.
 * UpdateRenewalDisplay drives the pricing path: it calls CanRenew and IsUpgradeRenewal to choose
 * between adding an upgrade cost or recomputing the expiry from today, and the price lookup and
 * prorating helpers read license.Plan and license.DaysRemaining. The remaining handlers react to
 * card, zip, city and state edits by setting the card icon, filling lookup tables, moving focus or
 * upper-casing text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelvoLio.Utility;
using Singletons;



namespace TelvoLio.License
{
    public partial class RenewSubscription : DevComponents.DotNetBar.OfficeForm
    {
        #region External Functions

        /// <summary>
        /// Rebuilds every displayed value from scratch on each call. The expiry starts at
        /// license.expDate and moves forward by quantity times a configured day count, and amount
        /// is quantity times the selected plan's price. A second adjustment is made only when
        /// CanRenew returns true.
        /// </summary>
        private void UpdateRenewalDisplay()
        {
            DateTime expires = Convert.ToDateTime(license.expDate);
            // Each unit of quantity adds the same configured number of days, so the offset grows
            // linearly with quantity.
            expires = expires.AddDays(Convert.ToInt32(this.quantityUpDown.Value) * IntConstants.GetFlag(48280));
            expiryBox.Text = expires.ToShortDateString();
            planLabel.Text = GetPlanName();
            this.amount = this.quantityUpDown.Value * GetPlanPrice();
            amountBox.Text = this.amount.ToString(StringResources.GetString(117250), CultureInfo.CurrentCulture);
            // Besides giving its result, CanRenew also toggles quantityUpDown.Enabled when the
            // license has not expired.
            if (CanRenew())
            {
                if (IsUpgradeRenewal())
                {
                    // alertId is increased by a configured step before each balloon is built and
                    // is passed to that balloon.
                    alertId = alertId + IntConstants.GetFlag(48284);
                    new TelvoLio.Utility.Balloon(StringResources.GetString(234579), alertId, IntConstants.GetFlag(48288), IntConstants.GetFlag(48292), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(48296), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(48300)).Show();
                    // The price difference over the remaining months is added on top of quantity
                    // times price, and the amount box is rewritten with the new total.
                    amount = amount + GetRenewalTotal();
                    amountBox.Text = this.amount.ToString(StringResources.GetString(117250), CultureInfo.CurrentCulture);
                }
                else
                {
                    alertId = alertId + IntConstants.GetFlag(48304);
                    new TelvoLio.Utility.Balloon(StringResources.GetString(234735), alertId, IntConstants.GetFlag(48308), IntConstants.GetFlag(48312), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(48316), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(48320)).Show();
                    // The expiry computed earlier is discarded here. The new date counts from
                    // today, adds the GetAdjustedDays result through AddYears, and then adds
                    // extraDays.
                    expires = DateTime.Today;
                    expires = expires.AddYears(GetAdjustedDays(GetLicenseYears()));
                    expires = expires.AddDays(extraDays);
                    expiryBox.Text = expires.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Integer division truncates, so any remainder of DaysRemaining below the divisor is
        /// dropped.
        /// </summary>
        private int GetLicenseYears()
        {
            return license.DaysRemaining / IntConstants.GetFlag(48324);
        }

        private string GetPlanName()
        {
            // Convert.ToInt32 rounds the spinner's decimal Value to the nearest integer, with ties
            // going to even. Subtracting a configured base maps plans onto cases 0 to 4, and any
            // other value falls to default.
            int plan = Convert.ToInt32(amountUpDown.Value);
            switch (plan - IntConstants.GetFlag(48328))
            {
                case 0:
                    return StringResources.GetString(234909);
                case 1:
                    return StringResources.GetString(234922);
                case 2:
                    return StringResources.GetString(234953);
                case 3:
                    return StringResources.GetString(234984);
                case 4:
                    return StringResources.GetString(235015);
                default:
                    return StringResources.GetString(235046);
            }
        }

        /// <summary>
        /// Uses the same plan-to-case mapping as GetPlanName and returns the stored price for the
        /// selected plan as a decimal.
        /// </summary>
        private decimal GetPlanPrice()
        {
            int plan = Convert.ToInt32(amountUpDown.Value);
            switch (plan - IntConstants.GetFlag(48332))
            {
                case 0:
                    return Convert.ToDecimal(IntConstants.GetNumber(48336));
                case 1:
                    return Convert.ToDecimal(IntConstants.GetNumber(48344));
                case 2:
                    return Convert.ToDecimal(IntConstants.GetNumber(48352));
                case 3:
                    return Convert.ToDecimal(IntConstants.GetNumber(48360));
                case 4:
                    return Convert.ToDecimal(IntConstants.GetNumber(48368));
                default:
                    return Convert.ToDecimal(IntConstants.GetNumber(48376));
            }
        }

        /// <summary>
        /// Prices an explicit plan, and is used for both license.Plan and the selected plan. It
        /// reads its own constant entries, separate from those that GetPlanPrice reads.
        /// </summary>
        private decimal GetPlanPriceAt(int plan)
        {
            switch (plan - IntConstants.GetFlag(48384))
            {
                case 0:
                    return Convert.ToDecimal(IntConstants.GetNumber(48388));
                case 1:
                    return Convert.ToDecimal(IntConstants.GetNumber(48396));
                case 2:
                    return Convert.ToDecimal(IntConstants.GetNumber(48404));
                case 3:
                    return Convert.ToDecimal(IntConstants.GetNumber(48412));
                case 4:
                    return Convert.ToDecimal(IntConstants.GetNumber(48420));
                default:
                    return Convert.ToDecimal(IntConstants.GetNumber(48428));
            }
        }

        /// <summary>
        /// For an expired license the result is a fixed flag and the quantity control is left
        /// unchanged. Otherwise quantity is enabled or disabled according to whether the selected
        /// plan equals license.Plan. The result then depends on whether a lower plan is chosen
        /// while more than a configured number of days remain.
        /// </summary>
        private bool CanRenew()
        {
            if (license.Expired)
            {
                return IntConstants.GetFlag(48436) != 0;
            }
            else
            {
                if (this.amountUpDown.Value == license.Plan)
                {
                    this.quantityUpDown.Enabled = IntConstants.GetFlag(48440) != 0;
                }
                else
                {
                    this.quantityUpDown.Enabled = IntConstants.GetFlag(48444) != 0;
                }
                if (this.amountUpDown.Value < license.Plan && license.DaysRemaining > IntConstants.GetFlag(48448))
                {
                    return IntConstants.GetFlag(48452) != 0;
                }
                else
                {
                    return IntConstants.GetFlag(48456) != 0;
                }
            }
        }

        /// <summary>
        /// Returns one configured flag when the selected plan is above license.Plan, and another
        /// for an equal or lower plan.
        /// </summary>
        private bool IsUpgradeRenewal()
        {
            if (this.amountUpDown.Value > license.Plan)
            {
                return IntConstants.GetFlag(48460) != 0;
            }
            else
            {
                return IntConstants.GetFlag(48464) != 0;
            }
        }

        private int GetAdjustedDays(int years)
        {
            // Scales years by the old plan price over the new plan price, then rounds. For
            // example, 2 years with prices 10 and 20 gives 10 * 2 / 20 = 1. If GetPlanPrice
            // returns zero, the decimal division throws DivideByZeroException.
            return Convert.ToInt32(GetPlanPriceAt(license.Plan) * years / GetPlanPrice());
        }

        private int GetMonthsRemaining()
        {
            // Integer division truncates toward zero before Math.Abs is applied, so a negative
            // DaysRemaining still gives a non-negative count.
            return Math.Abs(license.DaysRemaining / IntConstants.GetFlag(48468));
        }

        private decimal GetProratedCost()
        {
            // Values the remaining months at the current plan's price. GetRenewalTotal subtracts
            // this amount.
            return GetPlanPriceAt(license.Plan) * GetMonthsRemaining();
        }

        private decimal GetBasePrice()
        {
            // Values the same months at the price of the plan selected in amountUpDown.
            return GetPlanPriceAt(Convert.ToInt32(this.amountUpDown.Value)) * GetMonthsRemaining();
        }

        private decimal GetRenewalTotal()
        {
            // Positive when the selected plan costs more per month. For example, prices 5 and 8
            // over 3 months give 24 - 15 = 9. Only the upgrade branch of UpdateRenewalDisplay adds
            // this value.
            return GetBasePrice() - GetProratedCost();
        }

        /// <summary>
        /// Maps the type string from Functions.validateCC to an icon. Three matched types also show
        /// the cardsio image and raise a balloon with a shared message, and an unmatched type shows
        /// the cardsio image with no balloon.
        /// </summary>
        private void OnCardTypeChanged(object sender, EventArgs e)
        {
            string cardType = Functions.validateCC(this, cardNumberBox.Text);
            if (cardType == StringResources.GetString(234113))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.visa;
            }
            else if (cardType == StringResources.GetString(234122))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.mastercard;
            }
            else if (cardType == StringResources.GetString(234165))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.amex;
            }
            else if (cardType == StringResources.GetString(234184))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.cardsio;
                alertId = alertId + IntConstants.GetFlag(48472);
                new TelvoLio.Utility.Balloon(StringResources.GetString(235077), alertId, IntConstants.GetFlag(48476), IntConstants.GetFlag(48480), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(48484), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(48488)).Show();
            }
            else if (cardType == StringResources.GetString(234152))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.cardsio;
                alertId = alertId + IntConstants.GetFlag(48492);
                new TelvoLio.Utility.Balloon(StringResources.GetString(235077), alertId, IntConstants.GetFlag(48496), IntConstants.GetFlag(48500), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(48504), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(48508)).Show();
            }
            else if (cardType == StringResources.GetString(234135))
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.cardsio;
                alertId = alertId + IntConstants.GetFlag(48512);
                new TelvoLio.Utility.Balloon(StringResources.GetString(235077), alertId, IntConstants.GetFlag(48516), IntConstants.GetFlag(48520), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.GetFlag(48524), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.GetFlag(48528)).Show();
            }
            else
            {
                this.cardTypeIcon.Image = TelvoLio.License.Properties.Resources.cardsio;
            }
        }

        private void OnZipCodeChanged(object sender, EventArgs e)
        {
            // Both adapters are filled using emailBox.Text as the argument, so stateData.zips and
            // cityData.zipsCity are refilled on every change.
            this.zipsAdapter.FillBy(this.stateData.zips, emailBox.Text);
            this.zipsCityAdapter.FillBy(this.cityData.zipsCity, emailBox.Text);
            // Once the text reaches a configured length, focus moves on to cardNumberBox.
            if (emailBox.Text.Length == IntConstants.GetFlag(48532))
            {
                cardNumberBox.Focus();
            }
        }

        private void OnCardNumberReset(object sender, EventArgs e)
        {
            // Empties the card number and restores its configured alignment and normal window text
            // colour.
            cardNumberBox.Text = string.Empty;
            cardNumberBox.TextAlign = (HorizontalAlignment)IntConstants.GetFlag(48536);
            cardNumberBox.ForeColor = SystemColors.WindowText;
        }

        private void OnCityTextChanged(object sender, EventArgs e)
        {
            // Upper-cases the text using the current culture's casing rules.
            cityNameBox.Text = CultureInfo.CurrentCulture.TextInfo.ToUpper(cityNameBox.Text);
        }

        private void OnStateTextChanged(object sender, EventArgs e)
        {
            // Applies the same culture-aware upper-casing as the city handler, but to emailBox2.
            emailBox2.Text = CultureInfo.CurrentCulture.TextInfo.ToUpper(emailBox2.Text);
        }
        #endregion 
    }
}

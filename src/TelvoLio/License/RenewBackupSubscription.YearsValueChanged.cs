/*
 * Whenever the years control changes, it recomputes and shows a new expiration date, a years label
 * and a derived amount. Dispose sets FormDisposing and releases a held component before the base
 * cleanup.
 */
using System;
using System.Globalization;
using DevComponents.DotNetBar;

namespace TelvoLio.License
{
    public partial class RenewBackupSubscription : OfficeForm
    {
        private void numericUpDownYears_ValueChanged(object sender, EventArgs e)
        {
            DateTime expiration;
            // Only when c3bee1086ba593433fe80f9818214cfb5 exceeds the protected threshold are
            // those extra days carried onto the new date; otherwise the date counts from now plus
            // whole years.
            if (c3bee1086ba593433fe80f9818214cfb5 > ProtectedValues.GetInt32(58672))
            {
                expiration = DateTime.Now;
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
                // even.
                expiration = expiration.AddYears(Convert.ToInt32(c7248a219beffa7591722f03030668c5f.Value));
                expiration = expiration.AddDays(c3bee1086ba593433fe80f9818214cfb5);
                c4fd0520928520c67570c809e85bceb25.Text = expiration.ToShortDateString();
            }
            else
            {
                expiration = DateTime.Now;
                expiration = expiration.AddYears(Convert.ToInt32(c7248a219beffa7591722f03030668c5f.Value));
                c4fd0520928520c67570c809e85bceb25.Text = expiration.ToShortDateString();
            }
            decimal years = c7248a219beffa7591722f03030668c5f.Value;
            c21bbc1465bb14352430fd3fa3efa58b2.Text = years.ToString() + ProtectedStrings.Get(252469);
            // Computed as years × A × (B − years) ÷ C, with A, B and C read from ProtectedValues,
            // in decimal before the final conversion to double.
            ce7eec58bf361ccc50c121272329698a2 = Convert.ToDouble(Decimal.Divide(Decimal.Multiply(Decimal.Multiply(c7248a219beffa7591722f03030668c5f.Value, new Decimal(ProtectedValues.GetInt32(58676))), Decimal.Subtract(new Decimal(ProtectedValues.GetInt32(58680)), c7248a219beffa7591722f03030668c5f.Value)), new Decimal(ProtectedValues.GetInt32(58684))));
            c746b3f625ddce40e89d7af8ee4626cc4.Text = ce7eec58bf361ccc50c121272329698a2.ToString(ProtectedStrings.Get(118861), CultureInfo.CurrentCulture);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && c7fed4e81fe6d7b9524e7618ccf44cfdd != null)
            {
                // FormDisposing is set before the component's own Dispose runs.
                FormDisposing = ProtectedValues.GetInt32(58688) != 0;
                c7fed4e81fe6d7b9524e7618ccf44cfdd.Dispose();
            }
            // Runs on every call, including when the component is null or disposing is false.
            base.Dispose(disposing);
        }
    }
}

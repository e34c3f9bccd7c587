/*
 * Keeps the registration code box to letters and digits in four-character groups separated by
 * dashes, and on load sets the license level choice from saved settings before running the update
 * handler. Each edit removes a trailing non-alphanumeric character and shows a toast warning, then
 * inserts a dash when the text reaches 5, 10 or 15 characters.
 */
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Utility;
using System;
using System.Windows.Forms;

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : OfficeForm
    {
        private void ProductRentryTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // On empty text the Substring start index is -1, which throws; the empty catch
                // swallows it, so clearing the box does nothing.
                if (!char.IsLetterOrDigit(Convert.ToChar(ProductRentryTextBox.Text.Substring(ProductRentryTextBox.Text.Length - 1, 1))))
                {
                    ProductRentryTextBox.Text = ProductRentryTextBox.Text.Substring(0, ProductRentryTextBox.Text.Length - 1);
                    ToastNotification.Show(ProductRentryTextBox.Parent, "Specify a valid registration code", 2000, eToastPosition.MiddleCenter);
                }
                ProductRentryTextBox.SelectionStart = ProductRentryTextBox.Text.Length;
            }
            catch { }
            // Example: typing E after ABCD gives ABCDE, which becomes ABCD-E; that text still ends
            // in a letter, so the first check leaves it.
            if (ProductRentryTextBox.Text.Length == 5)
            {
                if (ProductRentryTextBox.Text.Substring(4, 1) != "-")
                {
                    ProductRentryTextBox.Text = string.Concat(ProductRentryTextBox.Text.Substring(0, 4), "-", ProductRentryTextBox.Text.Substring(4, 1));
                }
            }
            if (ProductRentryTextBox.Text.Length == 10)
            {
                if (ProductRentryTextBox.Text.Substring(9, 1) != "-")
                {
                    ProductRentryTextBox.Text = string.Concat(ProductRentryTextBox.Text.Substring(0, 9), "-", ProductRentryTextBox.Text.Substring(9, 1));
                }
            }
            if (ProductRentryTextBox.Text.Length == 15)
            {
                if (ProductRentryTextBox.Text.Substring(14, 1) != "-")
                {
                    ProductRentryTextBox.Text = string.Concat(ProductRentryTextBox.Text.Substring(0, 14), "-", ProductRentryTextBox.Text.Substring(14, 1));
                }
            }
        }
        private void PurchaseSoftware_Load(object sender, EventArgs e)
        {
            if (!FormDisposing)
            {
                // Any nonzero stored level checks the basic option.
                BasicRadioButton.Checked = Settings.Default.BasicLicenseLevel != 0;
                Update_Click(this, new EventArgs());
            }
        }
    }
}

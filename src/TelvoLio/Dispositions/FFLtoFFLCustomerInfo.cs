/*
 * Collects a customer's name and phone and, when changes are allowed, a reference number and three
 * amounts with a running total. The load handler chooses which fields show. Phone entry is masked
 * by a KeyPress and TextChanged pair sharing _initializing. Each amount box filters keys while
 * typing, then on leave is parsed into a cached double, rewritten to two decimals and summed into
 * the read-only total.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Dispositions
{
    public partial class FFLtoFFLCustomerInfo : DevComponents.DotNetBar.OfficeForm
    {
        #region Class Wide Variables

        /// <summary>
        /// False only between a non-digit, non-control KeyPress in the phone box and the
        /// TextChanged that follows.
        /// </summary>
        private bool _initializing = true;
        /// <summary>
        /// Updated only when the matching box loses focus; UpdateTotals sums these, not the box
        /// text.
        /// </summary>
        private double _price;
        private double _shipping;
        private double _other;

        #endregion

        public FFLtoFFLCustomerInfo()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which fills the Controls collection passed here.
            Tool.ThemeForm(this, Controls);
        }

        #region Events and Routines

        private void Form1_Load(object sender, EventArgs e)
        {
            // Without this permission the extra fields stay hidden and the form is resized
            // instead.
            if (ApplicationType.AllowToMakeChanges)
            {
                labelX7.Visible = true;
                labelX12.Visible = true;
                labelX3.Visible = true;
                labelX5.Visible = true;
                labelX8.Visible = true;
                textBoxXRef.Visible = true;
                textBoxXPrice.Visible = true;
                textBoxXShipping.Visible = true;
                textBoxXOther.Visible = true;
                textBoxXTotal.Visible = true;
                return;
            }

            Size = new Size(370, 236);
        }

        private void buttonXOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TextBoxXCustomerPhone_TextChanged(object sender, EventArgs e)
        {
            if (!_initializing)
            {
                // Reset first, because the Text assignment below raises TextChanged again and that
                // pass must not trim another character.
                _initializing = true;
                // Removes the last character, undoing the key that KeyPress let through.
                textBoxXCustomerPhone.Text = textBoxXCustomerPhone.Text.Substring(0, textBoxXCustomerPhone.Text.Length - 1);
            }

            // Each assignment below re-enters this handler at a length no rule matches, so one
            // mark is added per pass: "5" becomes "(5", "(5551" becomes "(555) 1", "(555) 1234"
            // becomes "(555) 123-4", filling MaxLength 14 at "(555) 123-4567".
            if (textBoxXCustomerPhone.Text.Length == 1)
            {
                if (textBoxXCustomerPhone.Text.Substring(0, 1) != "(")
                {
                    textBoxXCustomerPhone.Text = "(" + textBoxXCustomerPhone.Text.Substring(0, 1);
                }
            }

            if (textBoxXCustomerPhone.Text.Length == 5)
            {
                if (textBoxXCustomerPhone.Text.Substring(4, 1) != ")")
                {
                    textBoxXCustomerPhone.Text = textBoxXCustomerPhone.Text.Substring(0, 4) + ") " + textBoxXCustomerPhone.Text.Substring(4, 1);
                }
            }

            if (textBoxXCustomerPhone.Text.Length == 10)
            {
                if (textBoxXCustomerPhone.Text.Substring(9, 1) != "-")
                {
                    textBoxXCustomerPhone.Text = textBoxXCustomerPhone.Text.Substring(0, 9) + "-" + textBoxXCustomerPhone.Text.Substring(9, 1);
                }
            }

            textBoxXCustomerPhone.Select(textBoxXCustomerPhone.Text.Length, 0);
        }

        private void TextBoxXCustomerPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Other keys are not swallowed, so they are inserted and TextChanged removes them.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                _initializing = false;
        }

        private void textBoxXCustomerName_Leave(object sender, EventArgs e)
        {
            // ToTitleCase leaves all-upper-case words as typed: "john SMITH" becomes "John SMITH".
            textBoxXCustomerName.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textBoxXCustomerName.Text);
        }

        private void textBoxXPrice_Leave(object sender, EventArgs e)
        {
            // Blank counts as 0; commas are stripped because the N2 text written back has group
            // separators, e.g. "1234.5" becomes "1,234.50" and must parse again on a later leave.
            _price = (Tool.Empty(textBoxXPrice.Text) ? 0.0D : Utilities.CDbl(textBoxXPrice.Text.Replace(",", "")));
            textBoxXPrice.Text = _price.ToString("N2", CultureInfo.CurrentCulture);
            UpdateTotals();
        }

        private void textBoxXShipping_Leave(object sender, EventArgs e)
        {
            _shipping = (Tool.Empty(textBoxXShipping.Text) ? 0.0D : Utilities.CDbl(textBoxXShipping.Text.Replace(",", "")));
            textBoxXShipping.Text = _shipping.ToString("N2", CultureInfo.CurrentCulture);
            UpdateTotals();
        }

        private void textBoxXOther_Leave(object sender, EventArgs e)
        {
            _other = (Tool.Empty(textBoxXOther.Text) ? 0.0D : Utilities.CDbl(textBoxXOther.Text.Replace(",", "")));
            textBoxXOther.Text = _other.ToString("N2", CultureInfo.CurrentCulture);
            UpdateTotals();
        }

        /// <summary>
        /// A box never left keeps its earlier value, 0 at first: price 10 and shipping 2.5 show
        /// "12.50".
        /// </summary>
        private void UpdateTotals()
        {
            double _num = _price + _shipping + _other;
            textBoxXTotal.Text = _num.ToString("N2", CultureInfo.CurrentCulture);
        }

        private void TextBoxXPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = AmountKeyRejected(e.KeyChar);
        }

        private void TextBoxXShipping_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = AmountKeyRejected(e.KeyChar);
        }

        private void textBoxXOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = AmountKeyRejected(e.KeyChar);
        }

        /// <summary>
        /// True swallows the key; digits, control keys and '.' pass, while ',' and '-' are
        /// rejected.
        /// </summary>
        private static bool AmountKeyRejected(char keyChar)
        {
            if (!Char.IsControl(keyChar) && !Char.IsDigit(keyChar))
                return keyChar != '.';

            return false;
        }
        #endregion
    }
}

/*
 * Event handlers for a purchase form: they check a zip entry, refill zip lookups, title-case names
 * and manage an "Optional" placeholder. The zip handler compares the string returned by
 * Tools.MaskDigits against fixed values and picks a status image, toggles
 * c1a85aa17bdf9193e0351e2994a2c12f3 and may move focus. When the state field reaches two
 * characters, focus moves to the zip field. The c9fd2ccf94fc73455b43283df4e7b1a19 box shows
 * "Optional" centered on a Control background while empty, and its Leave handler strips that
 * placeholder again.
 */
using DevComponents.DotNetBar;
using TelvoLio.Utility;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TelvoLio.License
{
    public partial class PurchaseSoftware : OfficeForm
    {
        private void txtZipcode_TextChanged(object sender, EventArgs e)
        {
            // Each check below is an exact string match, so the branches cannot overlap. For
            // example "12345" shows the warning image, enables c1a85aa17bdf9193e0351e2994a2c12f3
            // and focuses cee44626786c5b1204db373cb05d052c3.
            string text = Tools.MaskDigits(this, cbb5bacb8e59d4497b8ff21bab02ec6cf.Text);

            if (text == "9")
            {
                cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.valid;
                c1a85aa17bdf9193e0351e2994a2c12f3.Enabled = false;
                // Only the first three branches reset the wait cursor; the toast branch and the
                // fallthrough leave Cursor.Current unchanged.
                Cursor.Current = Cursors.Default;
                return;
            }

            if (text == "12345")
            {
                cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.warning;
                c1a85aa17bdf9193e0351e2994a2c12f3.Enabled = true;
                cee44626786c5b1204db373cb05d052c3.Focus();
                Cursor.Current = Cursors.Default;
                return;
            }

            if (text == "123456789")
            {
                cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.question;
                c1a85aa17bdf9193e0351e2994a2c12f3.Enabled = true;
                cee44626786c5b1204db373cb05d052c3.Focus();
                Cursor.Current = Cursors.Default;
                return;
            }

            if (text == "1234567890" || text == "12345678901")
            {
                cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.invalid;
                // These are static ToastNotification properties, so the colors and font stay set
                // for any later toast in the process.
                ToastNotification.ToastBackColor = Color.FromArgb(64, 64, 64);
                ToastNotification.ToastForeColor = Color.FromArgb(255, 255, 255);
                ToastNotification.CustomGlowColor = Color.FromArgb(192, 0, 0);
                ToastNotification.ToastFont = new Font("FONT_FAMILY", 10f);
                // The message stays for 2000 ms centered on this form, and the handler returns
                // without changing the cursor.
                ToastNotification.Show(this, "City, state and zip do not match", 2000, eToastPosition.MiddleCenter);
                return;
            }

            // Any text matching none of the listed values, including an empty one, gets the
            // invalid image and no toast.
            cb9dc827c72ee2be1f1f5de0e65c8a50a.Image = Properties.Resources.invalid;
        }

        private void txtState_TextChanged(object sender, EventArgs e)
        {
            // Both fills run on every keystroke in the state field, before the length check, using
            // its current text as the zip argument.
            int rowsAffected = c6d89cb3099c8a929e0960c60bc9d34e2.FillByExactZipcode(c6a5ec5fb9287ff9c9c4a27be09c6a7c0.zips, ce767a3fbc46546ac9b997429e22b3ba3.Text);
            int rowsAffected2 = c9fbad1a66fcfce500c92f5439ce39ebd.FillByExactZipcode(c5c36c098397c9ed9e3a69271e2c26570.zipsCity, ce767a3fbc46546ac9b997429e22b3ba3.Text);

            // Focus moves only at exactly two characters, so typing a third character does not
            // trigger it again.
            if (ce767a3fbc46546ac9b997429e22b3ba3.Text.Length == 2)
            {
                cbb5bacb8e59d4497b8ff21bab02ec6cf.Focus();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
            cbb5bacb8e59d4497b8ff21bab02ec6cf.TextAlign = HorizontalAlignment.Left;
            cbb5bacb8e59d4497b8ff21bab02ec6cf.BackColor = System.Drawing.SystemColors.Window;
        }

        private void txtPhone_Leave(object sender, EventArgs e)
        {
            // ToTitleCase capitalizes each word, e.g. "mary ann" becomes "Mary Ann"; words typed
            // entirely in capitals are left as they are.
            cf54d53f9d9217ede09e30992165ab676.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cf54d53f9d9217ede09e30992165ab676.Text);
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
            c9429912c39018be6b6bceaa32f24e419.Text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(c9429912c39018be6b6bceaa32f24e419.Text);
        }

        private void txttxtCellPhone_Leave(object sender, EventArgs e)
        {
            // Leaving this field always empties it and restores left alignment and the Window
            // background.
            cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
            cee44626786c5b1204db373cb05d052c3.TextAlign = HorizontalAlignment.Left;
            cee44626786c5b1204db373cb05d052c3.BackColor = System.Drawing.SystemColors.Window;
        }

        private void txtEmailAddress_Leave(object sender, EventArgs e)
        {
            ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
            ce767a3fbc46546ac9b997429e22b3ba3.TextAlign = HorizontalAlignment.Left;
            ce767a3fbc46546ac9b997429e22b3ba3.BackColor = System.Drawing.SystemColors.Window;
        }

        private void txtPhoneNumber_Leave(object sender, EventArgs e)
        {
            // The placeholder is removed only if the text is exactly "Optional"; real input is
            // kept.
            if (c9fd2ccf94fc73455b43283df4e7b1a19.Text == "Optional")
            {
                c9fd2ccf94fc73455b43283df4e7b1a19.Text = string.Empty;
                c9fd2ccf94fc73455b43283df4e7b1a19.TextAlign = HorizontalAlignment.Left;
                c9fd2ccf94fc73455b43283df4e7b1a19.BackColor = System.Drawing.SystemColors.Window;
            }

            // A zero-length selection places the caret at the index given by the length of
            // c14414bdad93341e7c76e90043cdbf5ef, not of this box.
            c9fd2ccf94fc73455b43283df4e7b1a19.Select(c14414bdad93341e7c76e90043cdbf5ef.TextLength, 0);
        }

        private void txtEmailAddress_TextChanged(object sender, EventArgs e)
        {
            // Refilling the empty box with "Optional" also makes it non-empty, so this branch does
            // not repeat until the text is cleared again.
            if (c9fd2ccf94fc73455b43283df4e7b1a19.Text == string.Empty)
            {
                c9fd2ccf94fc73455b43283df4e7b1a19.Text = "Optional";
                c9fd2ccf94fc73455b43283df4e7b1a19.TextAlign = HorizontalAlignment.Center;
                c9fd2ccf94fc73455b43283df4e7b1a19.BackColor = System.Drawing.SystemColors.Control;
            }
        }
    }
}

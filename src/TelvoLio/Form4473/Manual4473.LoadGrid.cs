/*
 * Event handlers for the manual entry form's inputs, plus the grid loader and disposal. The combo
 * box handler checks that the text ends in two digits and raises a red alert otherwise. The key
 * filter limits a text box to digits and a leading minus sign. The check box handler shows or
 * hides the line combo and the notes box, and LoadGrid refills the shared customer table bound to
 * the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using TelvoLio.Controls;
namespace TelvoLio.Form4473
{
    /// <summary>
    /// فرم عملیاتی برای ثبت فرم۴۴۷۳ به صورت دستی
    /// </summary>
    public partial class Manual4473 : OfficeForm
    {
        #region ' Event '
        void ShowSelectionAlert(object sender, EventArgs e)
        {
            var cb = sender as ComboBoxEx;
            try
            {
                // The last two characters must both be digits. Text shorter than two characters
                // makes Substring throw, and the empty catch then skips the caret move.
                if (!cb.Text.Trim().Substring(cb.Text.Length - 2, 2).All(char.IsDigit))
                {
                    cb.Text = "";
                    // runningTotal rises by one on each rejected entry and is shown in the alert
                    // text.
                    ++runningTotal;
                    AlertForm.Alert($"لطفاً تعداد قرارداد مشتری را وارد نمائید ({runningTotal})", "خطا",
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red,
                        DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
                }
                cb.SelectionStart = cb.Text.Length;
            }
            catch
            {
            }
        }
        void FilterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys pass, and every other key except '-' is blocked.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                if (e.KeyChar != '-')
                    e.Handled = e.KeyChar != '\b';
            // A minus sign is accepted only as the first character, so "-5" can be typed but "5-"
            // cannot.
            if (e.KeyChar == '-')
                e.Handled = ((TextBox)sender).Text.Length == 0;
        }
        void HandleCheckBoxChanged(object sender, EventArgs e)
        {
            var rdb = sender as CheckBoxX;
            // Unchecking does nothing; only the box that becomes checked decides the visibility.
            if (rdb.Checked)
            {
                string name = rdb.Name;
                if (name == "rdb1")//خیر بودن ارائه سند شناسایی طبق قانون
                {
                    // Hiding also clears both values, so nothing is kept from them.
                    formLinesComboBox.Text = string.Empty; formLinesComboBox.Visible = false;
                    notesBox.Text = string.Empty; notesBox.Visible = false;
                }
                else if (name == "rdb2")
                {
                    // Showing keeps whatever text was already there.
                    formLinesComboBox.Visible = true;
                    notesBox.Visible = true;
                }
            }
        }
        #endregion

        #region ' Methode '
        /// <summary>
        /// فراخوانی داده‌های جدول پایین فرم
        /// </summary>
        void LoadGrid()
        {
            // Fetches only this form's rows whose status is Manual.
            customerTable = dbConnection.FillData(Constant.WS4473.selElicitationWhereStatus, formId, (int)Enums.Form4473Status.Manual, null, null, null, false);
            itemsGrid.DataSource = customerTable;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * Event handlers for the seller form that check the text typed into cboSubCategory, cboCategory
 * and commentCombo and react to it. The validate handlers parse a combo's text as an integer and
 * compare it with values from IntConstants. When a ComboItemLookup row for that text is non-empty,
 * they clear or replace the text and show a desktop alert. Every alert adds to the shared
 * alertCount field, which is passed into the alert it creates. UpdateSummaryText joins three combo
 * texts into checkAmountTextBox and then calls ValidateStartDate, and VerifyAndCommit checks
 * commentCombo's text against the combo, giving short entries one formatted retry before clearing
 * it.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Helpers;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        private void ValidatePrimaryId(object sender, EventArgs e)
        {
            if (IntConverter.ToInt(ControlText.GetText(cboSubCategory)) == IntConstants.Get(30304))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(cboSubCategory), IntConstants.Get(30308), IntConstants.Get(30312)))))
                {
                    TextSetter.SetText(cboSubCategory, "");
                    // alertCount is a field shared by every alert in these handlers; its running
                    // value, not just the increment, goes into AlertFactory.Create.
                    alertCount += IntConstants.Get(30316);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30320), IntConstants.Get(30324), (eDesktopAlertColor)IntConstants.Get(30328), (eAlertPosition)IntConstants.Get(30332)));
                }
            }
            // The text is read and parsed again here, so if the first check emptied the combo,
            // this compares the parsed empty text rather than the old value.
            if (IntConverter.ToInt(ControlText.GetText(cboSubCategory)) == IntConstants.Get(30336))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(cboSubCategory), IntConstants.Get(30340), IntConstants.Get(30344)))))
                {
                    // Instead of clearing, the text is replaced with the row the lookup returns
                    // for the current text, using a second pair of column constants.
                    TextSetter.SetText(cboSubCategory, ComboItemLookup.GetRow(ControlText.GetText(cboSubCategory), IntConstants.Get(30348), IntConstants.Get(30352)));
                    alertCount += IntConstants.Get(30356);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30360), IntConstants.Get(30364), (eDesktopAlertColor)IntConstants.Get(30368), (eAlertPosition)IntConstants.Get(30372)));
                }
            }
            // The selection follows whatever text remains after both checks, so a cleared or
            // replaced text drives it, not the text the user typed.
            ComboRefresher.SetSelection(cboSubCategory, IntConverter.ToInt(ControlText.GetText(cboSubCategory)));
        }

        /// <summary>
        /// The body is empty, so wiring it to an event does nothing.
        /// </summary>
        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }

        private void UpdateSummaryText(object sender, EventArgs e)
        {
            TextBoxX textBox = checkAmountTextBox;
            // The array length and each slot index come from IntConstants. The slots hold the
            // birth state, sub-category and category texts with resource string 25100 between
            // them, and Join concatenates them in slot order.
            string[] array = new string[IntConstants.Get(30376)];
            array[IntConstants.Get(30380)] = ControlText.GetText(birthStateCombo);
            array[IntConstants.Get(30384)] = StringResources.GetString(25100);
            array[IntConstants.Get(30388)] = ControlText.GetText(cboSubCategory);
            array[IntConstants.Get(30392)] = StringResources.GetString(25100);
            array[IntConstants.Get(30396)] = ControlText.GetText(cboCategory);
            TextSetter.SetText(textBox, ArrayConverter.Join(array));
            // ValidateStartDate is called on every firing of this handler, after the summary text
            // has been written.
            ValidateStartDate();
        }

        private void ValidateSecondId(object sender, EventArgs e)
        {
            if (IntConverter.ToInt(ControlText.GetText(cboCategory)) == IntConstants.Get(30400))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(cboCategory), IntConstants.Get(30404), IntConstants.Get(30408)))))
                {
                    TextSetter.SetText(cboCategory, "");
                    alertCount += IntConstants.Get(30412);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30416), IntConstants.Get(30420), (eDesktopAlertColor)IntConstants.Get(30424), (eAlertPosition)IntConstants.Get(30428)));
                    // Returning here skips the second check, so commentCombo is not refreshed
                    // after this alert.
                    return;
                }
            }
            if (IntConverter.ToInt(ControlText.GetText(cboCategory)) == IntConstants.Get(30432))
            {
                // For this other value, the category text is left as it is and only commentCombo
                // is refreshed.
                ComboHasSelection.Refresh(commentCombo);
            }
        }

        private void ValidateThirdId(object sender, EventArgs e)
        {
            if (IntConverter.ToInt(ControlText.GetText(commentCombo)) == IntConstants.Get(30436))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(commentCombo), IntConstants.Get(30440), IntConstants.Get(30444)))))
                {
                    TextSetter.SetText(commentCombo, "");
                    alertCount += IntConstants.Get(30448);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30452), IntConstants.Get(30456), (eDesktopAlertColor)IntConstants.Get(30460), (eAlertPosition)IntConstants.Get(30464)));
                }
            }
            if (IntConverter.ToInt(ControlText.GetText(commentCombo)) == IntConstants.Get(30468))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(commentCombo), IntConstants.Get(30472), IntConstants.Get(30476)))))
                {
                    TextSetter.SetText(commentCombo, ComboItemLookup.GetRow(ControlText.GetText(commentCombo), IntConstants.Get(30480), IntConstants.Get(30484)));
                    alertCount += IntConstants.Get(30488);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30492), IntConstants.Get(30496), (eDesktopAlertColor)IntConstants.Get(30500), (eAlertPosition)IntConstants.Get(30504)));
                }
            }
            ComboRefresher.SetSelection(commentCombo, IntConverter.ToInt(ControlText.GetText(commentCombo)));
        }

        private void VerifyAndCommit(object sender, EventArgs e)
        {
            // Nothing is checked when the control has no parent form.
            if (FormFinder.FindForm(this) == null)
            {
                return;
            }
            try
            {
                string text = ControlText.GetText(commentCombo);
                // Only a ComboCompare result equal to this constant is handled; any other result
                // leaves the combo as typed.
                if (ComboCompare.Compare(commentCombo, text) == IntConstants.Get(30508))
                {
                    // Entries shorter than this limit get one retry: the text is passed through
                    // format resource 29814, written back, and compared again.
                    if (IntParser.GetLength(ControlText.GetText(commentCombo)) < IntConstants.Get(30512))
                    {
                        TextSetter.SetText(commentCombo, Formatter.Format(StringResources.GetString(29814), ControlText.GetText(commentCombo)));
                        text = ControlText.GetText(commentCombo);
                        if (ComboCompare.Compare(commentCombo, text) == IntConstants.Get(30516))
                        {
                            // If the formatted text still gives the result checked here, a message
                            // built from that text is shown, then the combo is refreshed and its
                            // items and text are cleared.
                            DialogResult dialogResult = MessageDialog.Show(MessageFormatter.Format(StringResources.GetString(69886), text, StringResources.GetString(69899)), StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(30520), (MessageBoxIcon)IntConstants.Get(30524), (MessageBoxDefaultButton)IntConstants.Get(30528));
                            bool intendToOpenCfl = ComboHasSelection.Refresh(commentCombo);
                            ComboClearer.Clear(commentCombo, IntConstants.Get(30532));
                            TextSetter.SetText(commentCombo, "");
                        }
                    }
                    else
                    {
                        // Entries at or above the length limit get the message at once, with no
                        // retry; on this path the combo is cleared before it is refreshed.
                        DialogResult dialogResult = MessageDialog.Show(MessageFormatter.Format(StringResources.GetString(69886), text, StringResources.GetString(69899)), StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(30536), (MessageBoxIcon)IntConstants.Get(30540), (MessageBoxDefaultButton)IntConstants.Get(30544));
                        ComboClearer.Clear(commentCombo, IntConstants.Get(30548));
                        TextSetter.SetText(commentCombo, "");
                        ComboHasSelection.Refresh(commentCombo);
                    }
                }
            }
            catch
            {
                // Any exception during the check resets commentCombo by clearing its items and
                // text and then refreshing it.
                ComboClearer.Clear(commentCombo, IntConstants.Get(30552));
                TextSetter.SetText(commentCombo, "");
                bool intendToOpenCfl = ComboHasSelection.Refresh(commentCombo);
            }
        }
    }
}

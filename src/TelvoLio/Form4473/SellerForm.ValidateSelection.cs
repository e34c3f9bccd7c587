/*
 * Event handlers that keep the seller form's combo boxes and checkAmountTextBox in step.
 * ValidateSelection rebuilds cboSubCategory's items from an upper bound picked by matching
 * birthStateCombo's text, and RunDelayedRefresh fills cboCategory with year values up to the
 * current year. Both then write the three combo texts, joined by a separator resource, into
 * checkAmountTextBox and refresh the combo they rebuilt. ConfirmEntry reformats or reports on
 * cboSubCategory's typed text. ShowCodeAlerts may clear or replace birthStateCombo's text and
 * raise a desktop alert numbered by the shared alertCount field.
 */
using DevComponents.DotNetBar;
using Helpers;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        #region Events


        private void ConfirmEntry(object sender, EventArgs e)
        {
            // Any exception thrown while checking or reformatting the text is caught and dropped,
            // so this handler never passes an error on to the event source.
            try
            {
                string txt = ControlText.GetText(cboSubCategory);

                // The combo is compared against its own current text, and the handler acts only
                // when the result equals the constant.
                if (ComboCompare.Compare(cboSubCategory, txt) == IntConstants.Get(30252))
                {
                    // Short text is rewritten in place through a format resource; text at or over
                    // the length limit is left alone and a message box is shown instead.
                    if (IntParser.GetLength(ControlText.GetText(cboSubCategory)) < IntConstants.Get(30256))
                    {
                        TextSetter.SetText(cboSubCategory, Formatter.Format(StringResources.GetString(29814), ControlText.GetText(cboSubCategory)));
                    }
                    else
                    {
                        DialogResult result = MessageDialog.Show(MessageFormatter.Format(StringResources.GetString(70004), txt, StringResources.GetString(69899)), StringResources.GetString(69922), (MessageBoxButtons)IntConstants.Get(30260), (MessageBoxIcon)IntConstants.Get(30264), (MessageBoxDefaultButton)IntConstants.Get(30268));
                    }
                }
            }
            catch
            {
            }
        }

        private void ValidateSelection(object sender, EventArgs e)
        {
            // Holds the default upper bound for the item loop below; a matching string in the
            // chain replaces it, and the first match wins.
            int i = IntConstants.Get(30032);
            string text = ControlText.GetText(birthStateCombo);
            if (StringEquality.Equals(text, StringResources.GetString(18607)))
            {
                i = IntConstants.Get(30096);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18612)))
            {
                i = IntConstants.Get(30100);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33457)))
            {
                i = IntConstants.Get(30104);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33447)))
            {
                i = IntConstants.Get(30108);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33462)))
            {
                i = IntConstants.Get(30112);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33452)))
            {
                i = IntConstants.Get(30116);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18617)))
            {
                i = IntConstants.Get(30120);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18622)))
            {
                i = IntConstants.Get(30124);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18627)))
            {
                i = IntConstants.Get(30128);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18632)))
            {
                i = IntConstants.Get(30132);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18637)))
            {
                i = IntConstants.Get(30136);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33467)))
            {
                i = IntConstants.Get(30140);
            }
            // Items are cleared first so that repeated selections rebuild the list rather than
            // append to it.
            ComboItemOps.Clear(ComboItems.Get(cboSubCategory));
            // Runs from the start constant up to i inclusive; if i is below the start value, the
            // list stays empty.
            for (int j = IntConstants.Get(30144); j <= i; j += IntConstants.Get(30152))
            {
                // Values under the threshold are added as formatted strings and the rest as boxed
                // integers, so the combo can hold both item types.
                if (j < IntConstants.Get(30148))
                {
                    ComboItemAdder.Add(ComboItems.Get(cboSubCategory), Formatter.Format(StringResources.GetString(29814), Boxer.Box(ref j)));
                }
                else
                {
                    ComboItemAdder.Add(ComboItems.Get(cboSubCategory), Boxer.Box(ref j));
                }
            }
            // Slots are filled as birth-state text, separator, subcategory text, separator,
            // category text, and then joined into one string.
            string[] parts = new string[IntConstants.Get(30156)];
            parts[IntConstants.Get(30160)] = ControlText.GetText(birthStateCombo);
            parts[IntConstants.Get(30164)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30168)] = ControlText.GetText(cboSubCategory);
            parts[IntConstants.Get(30172)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30176)] = ControlText.GetText(cboCategory);
            TextSetter.SetText(checkAmountTextBox, ArrayConverter.Join(parts));
            // Refreshes only cboSubCategory, the combo whose items were just rebuilt.
            ComboHasSelection.Refresh(cboSubCategory);
        }

        private void ShowCodeAlerts(object sender, EventArgs e)
        {
            // The combo text is parsed as an integer, and this branch runs only when that value
            // equals the first constant.
            if (IntConverter.ToInt(ControlText.GetText(birthStateCombo)) == IntConstants.Get(30180))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(birthStateCombo), IntConstants.Get(30184), IntConstants.Get(30188)))))
                {
                    // When the lookup row is not empty, the text is cleared and the alert counter
                    // rises before the alert is built, so each alert gets the new count.
                    TextSetter.SetText(birthStateCombo, "");
                    alertCount += IntConstants.Get(30192);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30196), IntConstants.Get(30200), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.Get(30204), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.Get(30208)));
                }
            }
            // This check parses the text again, so it sees any change made by the block above.
            if (IntConverter.ToInt(ControlText.GetText(birthStateCombo)) == IntConstants.Get(30212))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(birthStateCombo), IntConstants.Get(30216), IntConstants.Get(30220)))))
                {
                    // Here the text is replaced by a row from the lookup instead of being cleared.
                    TextSetter.SetText(birthStateCombo, ComboItemLookup.GetRow(ControlText.GetText(birthStateCombo), IntConstants.Get(30224), IntConstants.Get(30228)));
                    alertCount += IntConstants.Get(30232);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30236), IntConstants.Get(30240), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)IntConstants.Get(30244), (DevComponents.DotNetBar.Controls.eAlertPosition)IntConstants.Get(30248)));
                }
            }
            // The selection is set from the text as it stands after both checks, so a cleared or
            // replaced value is used.
            ComboRefresher.SetSelection(birthStateCombo, IntConverter.ToInt(ControlText.GetText(birthStateCombo)));
        }

        private void RunDelayedRefresh(object sender, EventArgs e)
        {
            ComboItemOps.Clear(ComboItems.Get(cboCategory));
            DateTime now = Clock.Now();
            // Starts the year values a constant number of years before the current year.
            int num = DateParts.GetYear(ref now) - IntConstants.Get(30272);
            while (true)
            {
                int value = num;
                // The clock is read again on each pass, so the stop test always uses the current
                // year.
                now = Clock.Now();
                // The loop ends once the value is past the current year, so the current year
                // itself is still added.
                if (value > DateParts.GetYear(ref now))
                {
                    break;
                }
                ComboItemAdder.Add(ComboItems.Get(cboCategory), Boxer.Box(ref num));
                num += IntConstants.Get(30276);
            }
            // Builds the same five-part text as ValidateSelection, so both handlers leave
            // checkAmountTextBox in one format.
            string[] parts = new string[IntConstants.Get(30280)];
            parts[IntConstants.Get(30284)] = ControlText.GetText(birthStateCombo);
            parts[IntConstants.Get(30288)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30292)] = ControlText.GetText(cboSubCategory);
            parts[IntConstants.Get(30296)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30300)] = ControlText.GetText(cboCategory);
            TextSetter.SetText(checkAmountTextBox, ArrayConverter.Join(parts));
            // Only cboCategory, the combo filled by this handler, is refreshed.
            ComboHasSelection.Refresh(cboCategory);
        }


        #endregion
    }
}

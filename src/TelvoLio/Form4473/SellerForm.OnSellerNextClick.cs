/*
 * Event handlers for a seller wizard page check a month box, rebuild two day lists to a length
 * that depends on the month chosen, and compose a combined text in addressBox. OnSellerNextClick
 * and OnSellerPageShow both stop early when baseComboBox is null. While alertShown is false, the
 * next-click path checks the month and the page-show path just clears stateCombo. All three
 * handlers read the selectedKey and alertShown fields and add to alertCount when they show an
 * alert. Each handler fills addressBox from the month, day and state boxes only when selectedKey
 * equals one resource string, and clears it otherwise.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using Helpers;
using System;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Runs in order: month check, day count lookup, list rebuild, address text, then a refresh
        /// of the day box. An invalid month stops the handler before any list is touched.
        /// </summary>
        private void OnSellerNextClick(object sender, EventArgs e)
        {
            if (ControlChecker.IsNull(baseComboBox))
            {
                return;
            }
            // The month check runs only while no alert has been shown. Once alertShown is true,
            // any month text goes straight to the day count lookup.
            if (!alertShown)
            {
                if (!StringChecker.IsValid(ControlText.GetText(birthMonthBox)))
                {
                    // alertCount grows by a constant step on each failed check and is passed into
                    // AlertFactory.Create with the message, so repeated failures give different
                    // counter values.
                    alertCount += IntConstants.Get(31144);
                    AlertShower.Show(
                        AlertFactory.Create(
                            MessageFormatter.Format(StringResources.GetString(70095), ControlText.GetText(baseComboBox), StringResources.GetString(70112)),
                            alertCount, IntConstants.Get(31148), IntConstants.Get(31152), (eDesktopAlertColor)IntConstants.Get(31156), (eAlertPosition)IntConstants.Get(31160)));

                    // The box's text is cleared and then ComboClearer.Clear runs with a constant,
                    // so a bad entry does not stay in the box for the next click.
                    TextSetter.SetText(birthMonthBox, "");
                    ComboClearer.Clear(birthMonthBox, IntConstants.Get(31164));

                    ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                    return;
                }
            }

            // Starts from a default count, which stays in force when the month text matches none
            // of the twelve resource strings below.
            int dayCount = IntConstants.Get(31168);
            string monthText = ControlText.GetText(birthMonthBox);
            // The chain compares the exact month text with each resource string and stops at the
            // first match. The first match sets dayCount to its own constant.
            if (StringEquality.Equals(monthText, StringResources.GetString(18607)))
            {
                dayCount = IntConstants.Get(31232);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18612)))
            {
                dayCount = IntConstants.Get(31236);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(33457)))
            {
                dayCount = IntConstants.Get(31240);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(33447)))
            {
                dayCount = IntConstants.Get(31244);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(33462)))
            {
                dayCount = IntConstants.Get(31248);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(33452)))
            {
                dayCount = IntConstants.Get(31252);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18617)))
            {
                dayCount = IntConstants.Get(31256);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18622)))
            {
                dayCount = IntConstants.Get(31260);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18627)))
            {
                dayCount = IntConstants.Get(31264);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18632)))
            {
                dayCount = IntConstants.Get(31268);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(18637)))
            {
                dayCount = IntConstants.Get(31272);
            }
            else if (StringEquality.Equals(monthText, StringResources.GetString(33467)))
            {
                dayCount = IntConstants.Get(31276);
            }

            // Both lists are emptied before the loop so that entries from an earlier month are not
            // kept when the count changes.
            ComboItemOps.Clear(ComboItems.GetItems(birthDayBox));
            ComboItemOps.Clear(ComboItems.GetItems(firearmBarrelComboBox));

            // Counts from a start constant up to and including dayCount by a constant step. The
            // step must be positive or the loop never ends.
            for (int i = IntConstants.Get(31280); i <= dayCount; i += IntConstants.Get(31288))
            {
                // Values below a threshold constant go through the format string from resource
                // 29814. Values at or above it are added as boxed integers, so the two lists hold
                // a mix of strings and ints.
                if (i < IntConstants.Get(31284))
                {
                    ComboItemAdder.Add(ComboItems.GetItems(birthDayBox), Formatter.Format(StringResources.GetString(29814), Boxer.Box(ref i)));
                    ComboItemAdder.Add(ComboItems.GetItems(firearmBarrelComboBox), Formatter.Format(StringResources.GetString(29814), Boxer.Box(ref i)));
                }
                else
                {
                    ComboItemAdder.Add(ComboItems.GetItems(birthDayBox), Boxer.Box(ref i));
                    ComboItemAdder.Add(ComboItems.GetItems(firearmBarrelComboBox), Boxer.Box(ref i));
                }
            }
            // The combined text is built only for one value of selectedKey; for any other value
            // addressBox is cleared.
            if (StringEquality.Equals(selectedKey, StringResources.GetString(14951)))
            {
                TextBoxX hd = addressBox;
                // Five slots are filled in order: month text, separator resource 25100, day text,
                // the same separator, state text. They are then joined into one string.
                string[] s = new string[IntConstants.Get(31292)];
                s[IntConstants.Get(31296)] = ControlText.GetText(birthMonthBox);
                s[IntConstants.Get(31300)] = StringResources.GetString(25100);
                s[IntConstants.Get(31304)] = ControlText.GetText(birthDayBox);
                s[IntConstants.Get(31308)] = StringResources.GetString(25100);
                s[IntConstants.Get(31312)] = ControlText.GetText(stateCombo);

                TextSetter.SetText(hd, ArrayConverter.Join(s));
                // commentCombo receives the month text alone, apart from the joined value.
                TextSetter.SetText(commentCombo, ControlText.GetText(birthMonthBox));
            }
            else
            {
                TextSetter.SetText(addressBox, "");
            }

            ComboHasSelection.Refresh(birthDayBox);
        }

        /// <summary>
        /// Rebuilds the same joined text as the next-click handler. Here firearmBarrelComboBox, not
        /// commentCombo, takes a copy of the day text.
        /// </summary>
        private void OnSellerTypeChanged(object sender, EventArgs e)
        {
            if (StringEquality.Equals(selectedKey, StringResources.GetString(14951)))
            {
                TextBoxX hd = addressBox;
                string[] s = new string[IntConstants.Get(31316)];
                s[IntConstants.Get(31320)] = ControlText.GetText(birthMonthBox);
                s[IntConstants.Get(31324)] = StringResources.GetString(25100);
                s[IntConstants.Get(31328)] = ControlText.GetText(birthDayBox);
                s[IntConstants.Get(31332)] = StringResources.GetString(25100);
                s[IntConstants.Get(31336)] = ControlText.GetText(stateCombo);

                TextSetter.SetText(hd, ArrayConverter.Join(s));
                TextSetter.SetText(firearmBarrelComboBox, ControlText.GetText(birthDayBox));
            }
            else
            {
                TextSetter.SetText(addressBox, "");
            }
            // The refresh goes to stateCombo, unlike the next-click handler, which refreshes
            // birthDayBox.
            ComboHasSelection.Refresh(stateCombo);
        }

        private void OnSellerPageShow(object sender, EventArgs e)
        {
            if (ControlChecker.IsNull(baseComboBox))
            {
                return;
            }
            // The review page's button state is set before any alertShown check, so it changes
            // even on the early-return path.
            WizardButtonSetter.SetButtonState(reviewPage, (eWizardButtonState)IntConstants.Get(31340));

            // Until an alert has been shown, the state text is just emptied and nothing else runs.
            if (!alertShown)
            {
                TextSetter.SetText(stateCombo, string.Empty);
                return;
            }
            // The state text is parsed as an integer and compared with a constant; a match leads
            // to a row lookup for that text.
            if (IntConverter.ToInt(ControlText.GetText(stateCombo)) == IntConstants.Get(31344))
            {
                // When the looked-up row turns into a non-empty string, the state text is cleared
                // and a fixed alert from resource 69953 is shown, and the handler ends.
                if (!BoolNegator.IsNullOrEmpty(
                        ArrayUtil.ToString(
                            ComboItemLookup.GetRow(ControlText.GetText(stateCombo), IntConstants.Get(31348), IntConstants.Get(31352))))
                    && alertShown)
                {
                    TextSetter.SetText(stateCombo, "");
                    alertCount += IntConstants.Get(31356);
                    AlertShower.Show(
                        AlertFactory.Create(
                            StringResources.GetString(69953),
                            alertCount, IntConstants.Get(31360), IntConstants.Get(31364), (eDesktopAlertColor)IntConstants.Get(31368), (eAlertPosition)IntConstants.Get(31372)));
                    return;
                }
            }
            // A second integer comparison, made after the first branch fell through, decides
            // whether the address text is rebuilt.
            if (IntConverter.ToInt(ControlText.GetText(stateCombo)) == IntConstants.Get(31376))
            {
                ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                if (StringEquality.Equals(selectedKey, StringResources.GetString(14951)))
                {
                    TextBoxX hd = addressBox;
                    string[] s = new string[IntConstants.Get(31380)];
                    s[IntConstants.Get(31384)] = ControlText.GetText(birthMonthBox);
                    s[IntConstants.Get(31388)] = StringResources.GetString(25100);
                    s[IntConstants.Get(31392)] = ControlText.GetText(birthDayBox);
                    s[IntConstants.Get(31396)] = StringResources.GetString(25100);
                    s[IntConstants.Get(31400)] = ControlText.GetText(stateCombo);

                    TextSetter.SetText(hd, ArrayConverter.Join(s));
                    return;
                }
                // Reached only when the second comparison matched but selectedKey did not, so the
                // address text is cleared.
                TextSetter.SetText(addressBox, "");
            }
        }
    }
}

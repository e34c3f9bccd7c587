/*
 * Fills and links the seller form's owner, barrel and citizenship combos with a composite text in
 * addressBox. owner_DropDown works out an upper bound from the text of commentCombo, refills
 * firearmBarrelComboBox with a numeric sequence up to that bound, then rebuilds addressBox.
 * UpdateAddressText joins the three combo texts into addressBox, and SplitAddressText copies the
 * pieces of addressBox back into the combos. baseComboBox_SelectedIndexChanged checks
 * birthMonthBox against the alertShown flag and constant values, clearing or replacing it and
 * raising DotNetBar alerts numbered by the shared alertCount field.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Helpers;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Compares commentCombo's text with twelve resource strings in turn; the first match sets
        /// the bound, and text matching none keeps the default bound assigned first.
        /// </summary>
        private void owner_DropDown(object sender, EventArgs e)
        {
            int num = IntConstants.Get(30740);
            string text = ControlText.GetText(commentCombo);
            if (StringEquality.Equals(text, StringResources.GetString(18607)))
            {
                num = IntConstants.Get(30804);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18612)))
            {
                num = IntConstants.Get(30808);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33457)))
            {
                num = IntConstants.Get(30812);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33447)))
            {
                num = IntConstants.Get(30816);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33462)))
            {
                num = IntConstants.Get(30820);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33452)))
            {
                num = IntConstants.Get(30824);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18617)))
            {
                num = IntConstants.Get(30828);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18622)))
            {
                num = IntConstants.Get(30832);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18627)))
            {
                num = IntConstants.Get(30836);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18632)))
            {
                num = IntConstants.Get(30840);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(18637)))
            {
                num = IntConstants.Get(30844);
            }
            else if (StringEquality.Equals(text, StringResources.GetString(33467)))
            {
                num = IntConstants.Get(30848);
            }
            // Clearing first stops entries from an earlier drop-down from piling up under the new
            // list.
            ComboItemOps.Clear(ComboItems.GetItems(firearmBarrelComboBox));
            // Counts from a start constant up to num inclusive, stepping by another constant; if
            // num is below the start, the list stays empty.
            for (int i = IntConstants.Get(30852); i <= num; i += IntConstants.Get(30860))
            {
                // Values below this threshold go through a resource format string, while larger
                // values are added as their plain text.
                if (i < IntConstants.Get(30856))
                {
                    ComboItemAdder.Add(ComboItems.GetItems(firearmBarrelComboBox), Formatter.Format(StringResources.GetString(29814), Boxer.ToText(ref i)));
                }
                else
                {
                    ComboItemAdder.Add(ComboItems.GetItems(firearmBarrelComboBox), Boxer.ToText(ref i));
                }
            }
            // Runs after the refill so addressBox reflects the current commentCombo text and
            // whatever text the barrel combo now holds.
            UpdateAddressText();
        }

        /// <summary>
        /// Only rebuilds addressBox from the current combo texts, without touching the barrel list.
        /// </summary>
        private void owner_DropDown1(object sender, EventArgs e)
        {
            UpdateAddressText();
        }

        /// <summary>
        /// Puts the texts of commentCombo, firearmBarrelComboBox and citizenshipCombo, plus two
        /// copies of one resource string, into a parts array and writes their joined result to
        /// addressBox.
        /// </summary>
        private void UpdateAddressText()
        {
            string[] parts = new string[IntConstants.Get(30888)];
            parts[IntConstants.Get(30892)] = ControlText.GetText(commentCombo);
            parts[IntConstants.Get(30896)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30900)] = ControlText.GetText(firearmBarrelComboBox);
            parts[IntConstants.Get(30904)] = StringResources.GetString(25100);
            parts[IntConstants.Get(30908)] = ControlText.GetText(citizenshipCombo);
            TextSetter.SetText(addressBox, ArrayConverter.Join(parts));
        }

        /// <summary>
        /// Reverses UpdateAddressText by splitting addressBox on a single separator character and
        /// copying segments back into the three combos; any exception, such as a segment index
        /// beyond the split result, is discarded and leaves the remaining combos unchanged.
        /// </summary>
        private void SplitAddressText(object sender, EventArgs e)
        {
            try
            {
                string text = ControlText.GetText(addressBox);
                char[] separators = new char[IntConstants.Get(30912)];
                separators[IntConstants.Get(30916)] = (char)IntConstants.Get(30920);
                string[] parts = StringSplitter.Split(text, separators);
                // An empty segment leaves the matching combo's text as it was rather than blanking
                // it.
                if (!StringChecker.IsNullOrEmpty(parts[IntConstants.Get(30924)]))
                {
                    TextSetter.SetText(commentCombo, parts[IntConstants.Get(30928)]);
                }
                if (!StringChecker.IsNullOrEmpty(parts[IntConstants.Get(30932)]))
                {
                    TextSetter.SetText(firearmBarrelComboBox, parts[IntConstants.Get(30936)]);
                }
                if (!StringChecker.IsNullOrEmpty(parts[IntConstants.Get(30940)]))
                {
                    TextSetter.SetText(citizenshipCombo, parts[IntConstants.Get(30944)]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps birthMonthBox consistent when the base selection changes; each alert first
        /// increments alertCount and passes it to AlertFactory.Create.
        /// </summary>
        private void baseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stops at once when ControlChecker.IsNull reports baseComboBox.
            if (ControlChecker.IsNull(baseComboBox))
            {
                return;
            }
            // While alertShown is false, any text in birthMonthBox raises an alert that includes
            // baseComboBox's text. It then clears the box, resets its index and refreshes
            // buyerIdIssuerTextBox. The return skips the later checks and the final selection
            // update.
            if (!alertShown)
            {
                if (!StringChecker.IsNullOrEmpty(ControlText.GetText(birthMonthBox)))
                {
                    alertCount += IntConstants.Get(30948);
                    AlertShower.Show(AlertFactory.Create(MessageFormatter.Format(StringResources.GetString(70095), ControlText.GetText(baseComboBox), StringResources.GetString(70112)), alertCount, IntConstants.Get(30952), IntConstants.Get(30956), (eDesktopAlertColor)IntConstants.Get(30960), (eAlertPosition)IntConstants.Get(30964)));
                    TextSetter.SetText(birthMonthBox, "");
                    ComboClearer.SetIndex(birthMonthBox, IntConstants.Get(30968));
                    ComboHasSelection.Refresh(buyerIdIssuerTextBox);
                    return;
                }
            }
            // Both checks below act only when alertShown is true and the lookup result is
            // non-empty; this first one clears birthMonthBox and resets its index.
            if (IntConverter.ToInt(ControlText.GetText(birthMonthBox)) == IntConstants.Get(30972))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(birthMonthBox), IntConstants.Get(30976), IntConstants.Get(30980)))) && alertShown)
                {
                    TextSetter.SetText(birthMonthBox, "");
                    ComboClearer.SetIndex(birthMonthBox, IntConstants.Get(30984));
                    alertCount += IntConstants.Get(30988);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(30992), IntConstants.Get(30996), (eDesktopAlertColor)IntConstants.Get(31000), (eAlertPosition)IntConstants.Get(31004)));
                }
            }
            // Unlike the previous check, this one replaces birthMonthBox's text with the looked-up
            // row instead of clearing it.
            if (IntConverter.ToInt(ControlText.GetText(birthMonthBox)) == IntConstants.Get(31008))
            {
                if (!BoolNegator.IsNullOrEmpty(ArrayUtil.ToString(ComboItemLookup.GetRow(ControlText.GetText(birthMonthBox), IntConstants.Get(31012), IntConstants.Get(31016)))) && alertShown)
                {
                    TextSetter.SetText(birthMonthBox, ComboItemLookup.GetRow(ControlText.GetText(birthMonthBox), IntConstants.Get(31020), IntConstants.Get(31024)));
                    alertCount += IntConstants.Get(31028);
                    AlertShower.Show(AlertFactory.Create(StringResources.GetString(69953), alertCount, IntConstants.Get(31032), IntConstants.Get(31036), (eDesktopAlertColor)IntConstants.Get(31040), (eAlertPosition)IntConstants.Get(31044)));
                }
            }
            // Reached whenever the early returns are not taken; it sets the selection from
            // birthMonthBox's text converted to an integer, so it reflects any clearing or
            // replacement above.
            ComboRefresher.SetSelection(birthMonthBox, IntConverter.ToInt(ControlText.GetText(birthMonthBox)));
        }
    }
}

/*
 * Two event handlers for ComboBoxDate controls on the F4473Seller form react when a date changes
 * or when the box is left. Each casts the sender, stops early when DefaultHolder052 reports true
 * for it, then reads its text through StaticHolder46 and branches on which embedded string
 * Holder035 matches. Both share the alertCount field and the same dateBoxSecondary check. When
 * SingletonHolder0942 gives 0 for that box, alertCount grows and an alert built with DotNetBar
 * color and position values goes to DefaultHolder004.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using System;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        /// <summary>
        /// Expects a ComboBoxDate sender; any other sender type throws InvalidCastException at the
        /// cast below.
        /// </summary>
        private void OnStartDateChanged(object sender, EventArgs e)
        {
            ComboBoxDate comboBoxDate = (ComboBoxDate)sender;
            if (DefaultHolder052.Invoke(comboBoxDate))
            {
                return;
            }
            // This zero check comes before the text branches, so while dateBoxSecondary yields 0
            // none of them run.
            if (SingletonHolder0942.Invoke(dateBoxSecondary) == 0)
            {
                Holder113.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45728) != 0);
                // The count is raised before the call, so InstanceHolder0902 receives the updated
                // total; each zero case keeps adding to it.
                alertCount += EmbeddedDataReader.ReadInt32(45732);
                DefaultHolder004.Invoke(InstanceHolder0902.Call(EmbeddedStringReader.ReadString(145940), alertCount, EmbeddedDataReader.ReadInt32(45736), EmbeddedDataReader.ReadInt32(45740), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(45744), (eAlertPosition)EmbeddedDataReader.ReadInt32(45748)));
                Sentinel64.Invoke(dateBoxSecondary);
                return;
            }
            // Reached only when dateBoxSecondary is non-zero, and it runs before the text is read.
            DefaultHolder078.Invoke(comboBoxDate);
            Holder113.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45752) != 0);
            string text = StaticHolder46.Invoke(comboBoxDate);
            // At most one branch runs. Text that matches none of the three strings leaves only the
            // two calls above in effect.
            if (Holder035.Call(text, EmbeddedStringReader.ReadString(145995)))
            {
                // Copies the sender's SingletonHolder0942 value into dateBoxPrimary before the two
                // Sentinel calls act on that box.
                SingletonHolder0112.Invoke(dateBoxPrimary, SingletonHolder0942.Invoke(comboBoxDate));
                Sentinel76.Invoke(dateBoxPrimary);
                Sentinel64.Invoke(dateBoxPrimary);
                return;
            }
            if (Holder035.Call(text, EmbeddedStringReader.ReadString(146014)))
            {
                Sentinel64.Invoke(dateComboOne);
                return;
            }
            if (Holder035.Call(text, EmbeddedStringReader.ReadString(146029)))
            {
                ValidatePurchaseDate();
            }
        }

        /// <summary>
        /// Unlike OnStartDateChanged, the focused-control check comes before the cast, so its
        /// branch runs for any sender.
        /// </summary>
        private void OnDateLeave(object sender, EventArgs e)
        {
            // On a match, four controls get flags from embedded data and the method returns
            // without reaching the alert check at the end.
            if (Holder035.Call(GetFocusedControlText(), EmbeddedStringReader.ReadString(146046)))
            {
                Holder113.Invoke(dateBoxSecondary, EmbeddedDataReader.ReadInt32(45756) != 0);
                Holder113.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45760) != 0);
                Holder113.Invoke(dateComboOne, EmbeddedDataReader.ReadInt32(45764) != 0);
                LinkHolder.Invoke(baseComboBox, EmbeddedDataReader.ReadInt32(45768) != 0);
                Holder069.Invoke(InstanceHolder108.Call(this));
                return;
            }
            ComboBoxDate comboBoxDate = (ComboBoxDate)sender;
            if (DefaultHolder052.Invoke(comboBoxDate))
            {
                return;
            }
            string text = StaticHolder46.Invoke(comboBoxDate);
            if (Holder035.Call(text, EmbeddedStringReader.ReadString(145995)))
            {
                // A null value skips the mapping below but still reaches SingletonHolder072.
                string value = SingletonHolder143.Invoke(comboBoxDate);
                if (value != null)
                {
                    // Sorts the value into one of three groups of one, four and seven strings,
                    // each with its own embedded number. A value in no group gets no
                    // SingletonHolder0112 call.
                    if (Holder035.Call(value, EmbeddedStringReader.ReadString(21899)))
                    {
                        SingletonHolder0112.Invoke(comboBoxDate, EmbeddedDataReader.ReadInt32(45784));
                    }
                    else if (Holder035.Call(value, EmbeddedStringReader.ReadString(21894))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21914))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21924))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21939)))
                    {
                        SingletonHolder0112.Invoke(comboBoxDate, EmbeddedDataReader.ReadInt32(45788));
                    }
                    else if (Holder035.Call(value, EmbeddedStringReader.ReadString(21889))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21904))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21909))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21919))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21929))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21934))
                        || Holder035.Call(value, EmbeddedStringReader.ReadString(21944)))
                    {
                        SingletonHolder0112.Invoke(comboBoxDate, EmbeddedDataReader.ReadInt32(45792));
                    }
                }
                SingletonHolder072.Invoke(comboBoxDate, EmbeddedDataReader.ReadInt32(45796));
            }
            else if (Holder035.Call(text, EmbeddedStringReader.ReadString(146029)))
            {
                ValidatePurchaseDate();
            }
            else if (Holder035.Call(text, EmbeddedStringReader.ReadString(145643)))
            {
                // When Holder094 is false for baseComboBox's value, that box gets a flag and
                // issueDateBox goes to Sentinel64. Otherwise the whole form is cleared.
                if (!Holder094.Call(SingletonHolder143.Invoke(baseComboBox)))
                {
                    LinkHolder.Invoke(baseComboBox, EmbeddedDataReader.ReadInt32(45800) != 0);
                    Sentinel64.Invoke(issueDateBox);
                }
                else
                {
                    ClearForm();
                }
            }
            // Reached after every text branch, including text that matches none. It is skipped
            // only by the two early returns above, and unlike OnStartDateChanged it has no return
            // of its own.
            if (SingletonHolder0942.Invoke(dateBoxSecondary) == 0)
            {
                Holder113.Invoke(dateBoxPrimary, EmbeddedDataReader.ReadInt32(45804) != 0);
                alertCount += EmbeddedDataReader.ReadInt32(45808);
                DefaultHolder004.Invoke(InstanceHolder0902.Call(EmbeddedStringReader.ReadString(145940), alertCount, EmbeddedDataReader.ReadInt32(45812), EmbeddedDataReader.ReadInt32(45816), (eDesktopAlertColor)EmbeddedDataReader.ReadInt32(45820), (eAlertPosition)EmbeddedDataReader.ReadInt32(45824)));
                Sentinel64.Invoke(dateBoxSecondary);
            }
        }
    }
}

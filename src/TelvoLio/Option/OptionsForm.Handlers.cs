/*
 * These are the event handlers and DYMO setup for OptionsForm, and they share dbConnection,
 * dymoTable, moduleControls and alertOffset. A mouse handler writes a setting taken from
 * categoryComboBox2 and availableListBox, then refills both lists. PopulateDymoInfo fills
 * dymoTable through one of two query variants. It then adds and positions one ModuleControl per
 * table row inside manufacturerContentPanel. The NFA switch, code box and start box handlers each
 * write their current value through dbConnection. The code box handler also raises a desktop
 * alert, and the start box handler fills nfaEndBox with placeholder substitutions.
 */
using System;
using System.Windows.Forms;
using TelvoLio.DYMO;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Option
{
    /// <summary>
    /// OptionsForm - Event handlers and business logic
    /// </summary>
    public partial class OptionsForm
    {
        private void SavePrinterSelection(object sender, MouseEventArgs e)
        {
            // Nothing is written when the combo box text passes this check against string.Empty.
            if (InstanceHolder10.Call(FormNameReader.Invoke(categoryComboBox2), string.Empty))
            {
                return;
            }

            // All exceptions are swallowed, so a failed write or refill gives no feedback. If the
            // write throws, neither list is refilled.
            try
            {
                SettingWriter.Invoke(dbConnection, InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryComboBox2)),
                    QueryRunner.Invoke(dbConnection, StaticHolder013.Invoke(InstanceHolder1062.Invoke(availableListBox))));
                // The included list is refilled before the available list, so both show the state
                // left by the write.
                FillIncludedList();
                FillAvailableList();
            }
            catch { }
        }

        /// <summary>
        /// Retrieves and binds DYMO label printer information.
        /// </summary>
        public void PopulateDymoInfo()
        {
            // The whole method does nothing unless this call returns true.
            if (SelfHolder107.Call())
            {
                // Both branches make the same call and differ only in the resource string and flag
                // values passed. The last argument is true when its flag is nonzero.
                if (InstanceHolder10710.HasRole())
                {
                    dymoTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(206397),
                                                          IntConstants.GetFlag(35092), IntConstants.GetFlag(35096),
                                                          "", "", "",
                                                          IntConstants.GetFlag(35100) != 0);
                }
                else
                {
                    dymoTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(206488),
                                                          IntConstants.GetFlag(35104), IntConstants.GetFlag(35108),
                                                          "", "", "",
                                                          IntConstants.GetFlag(35112) != 0);
                }
                // The table is passed through this call before any rows are counted or read.
                StaticHolder070.Invoke(dymoTable, StringResources.GetString(206648));
                int ypos = IntConstants.GetFlag(35116);
                int index = IntConstants.GetFlag(35120);
                // The row count is read again on each pass, and index moves by the flag added at
                // the bottom.
                while (index < InstanceHolder0583.Invoke(InstanceHolder713.Invoke(dymoTable)))
                {
                    // The same value, derived from index, is used to store the new control and
                    // then fetch it back, so the control laid out is the one just added.
                    InstanceHolder016.Invoke(moduleControls, SingletonHolder078.Call(ref index), InstanceHolder245.Call(LeaHolder.Call()));
                    ModuleControl control = SingletonHolder1265.Invoke(moduleControls, SingletonHolder078.Call(ref index));
                    Holder132.Invoke(InstanceHolder0773.Invoke(manufacturerContentPanel), control);
                    // At index 0 the formula below would also give ypos, so the two branches
                    // differ only in their x flag. With ypos 10 and a control height of 40, index
                    // 2 lands at y 90.
                    if (index == 0)
                    {
                        BramblHolder.Invoke(control, new System.Drawing.Point(IntConstants.GetFlag(35124), ypos));
                    }
                    else
                    {
                        BramblHolder.Invoke(control, new System.Drawing.Point(IntConstants.GetFlag(35128), ypos + index * ScreeHolder.Invoke(control)));
                    }
                    // The module name label shows the value in the column named by this resource
                    // string, taken from the row at index.
                    InstanceHolder0902.Invoke(control.labelModuleName,
                        StaticHolder013.Invoke(SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(dymoTable), index), StringResources.GetString(53725))));
                    InstanceHolder0873.Invoke(control);
                    index += IntConstants.GetFlag(35132);
                }
            }
        }

        private void OnNfaSwitchChanged(object sender, EventArgs e)
        {
            bool enabled;
            // Both branches save the same switch state under the same setting key. They differ
            // only in which flag reaches StaticHolder068.
            if (SingletonHolder0684.Invoke(switchButtonNFA))
            {
                enabled = SingletonHolder0684.Invoke(switchButtonNFA);
                SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(109576), InstanceHolder642.Call(ref enabled));
                StaticHolder068.Call(IntConstants.GetFlag(35136) != 0);
            }
            else
            {
                enabled = SingletonHolder0684.Invoke(switchButtonNFA);
                SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(109576), InstanceHolder642.Call(ref enabled));
                StaticHolder068.Call(IntConstants.GetFlag(35140) != 0);
            }
        }

        /// <summary>
        /// The saved text comes from nfaDateBox, not from the control that raised the event.
        /// </summary>
        private void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            // This saves the date box text on every key press, once that key has taken effect.
            BeginInvoke((MethodInvoker)(() => SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(109591), FormNameReader.Invoke(nfaDateBox))));
        }

        private void OnCodeTextChanged(object sender, EventArgs e)
        {
            // The code is checked and saved only when the text is not empty and the length check
            // below passes as well; every other case falls through to the alert at the end.
            if (!StringEquality.Call(FormNameReader.Invoke(codeTextBox), string.Empty))
            {
                // A text that is not empty but falls below this length threshold gets the same
                // alert as empty text.
                if (InstanceHolder622.Call(FormNameReader.Invoke(codeTextBox)) >= IntConstants.GetFlag(35144))
                {
                    // The result of the write decides which of the two alerts appears.
                    if (SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(196433), Holder067.Invoke(StaticHolder013.Invoke(FormNameReader.Invoke(codeTextBox)))))
                    {
                        // alertOffset grows on every alert and is never reset here, so each new
                        // alert gets a larger offset than the one before.
                        alertOffset += IntConstants.GetFlag(35148);
                        SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(206675), alertOffset, IntConstants.GetFlag(35152), IntConstants.GetFlag(35156), (eDesktopAlertColor)IntConstants.GetFlag(35160), (eAlertPosition)IntConstants.GetFlag(35164)));
                        return;
                    }
                    alertOffset += IntConstants.GetFlag(35168);
                    SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(206780), alertOffset, IntConstants.GetFlag(35172), IntConstants.GetFlag(35176), (eDesktopAlertColor)IntConstants.GetFlag(35180), (eAlertPosition)IntConstants.GetFlag(35184)));
                    return;
                }
            }
            alertOffset += IntConstants.GetFlag(35188);
            SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(206883), alertOffset, IntConstants.GetFlag(35192), IntConstants.GetFlag(35196), (eDesktopAlertColor)IntConstants.GetFlag(35200), (eAlertPosition)IntConstants.GetFlag(35204)));
        }

        private void OnSourceTextChanged(object sender, EventArgs e)
        {
            string value = FormNameReader.Invoke(nfaStartBox);
            // The first placeholder is replaced with the code box text before any of the
            // placeholders derived from dates.
            value = InstanceHolder1327.Invoke(value, StringResources.GetString(207004), FormNameReader.Invoke(codeTextBox));

            int[] dateTokenIds = { 207007, 207016, 207023, 207028, 207037, 207044, 207049, 207058, 207065, 207070, 207075, 207080, 207085 };
            foreach (int tokenId in dateTokenIds)
            {
                string token = StringResources.GetString(tokenId);
                // The current time is read again for each token, so the replacements may come from
                // slightly different instants.
                DateTime now = SingletonHolder0765.Call();
                value = InstanceHolder1327.Invoke(value, token, InstanceHolder0594.Call(ref now, token));
            }

            InstanceHolder0902.Invoke(nfaEndBox, value);
            // The stored value is the raw start box text, not the substituted text shown in
            // nfaEndBox.
            SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(196590), FormNameReader.Invoke(nfaStartBox));
        }
    }
}

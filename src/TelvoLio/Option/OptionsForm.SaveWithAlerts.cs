/*
 * Event handlers on the options form save settings through dbConnection and report each outcome in
 * a desktop alert. Each handler reads its inputs from form controls, calls one database helper
 * that returns a boolean, and picks the success or failure message from that result. Every alert
 * first adds a step to the shared alertOffset field and then passes it to the alert call. As a
 * result, alerts raised one after another during the form's lifetime get growing offsets rather
 * than all receiving the same one. The category handlers also reload auctionTable and refill the
 * source and target lists after a successful change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelvoLio.Utility;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Singletons;

namespace TelvoLio.Option
{
    public partial class OptionsForm : OfficeForm
    {
        /// <summary>
        /// Builds one combined setting string from six FFL check boxes plus a required flag and
        /// stores it under a single key.
        /// </summary>
        void SaveFflRecordOptions(object sender, EventArgs e)
        {
            // Each check box adds one fragment, which is its own resource string when the test on
            // the box passes and a shared fallback string otherwise. The position of each fragment
            // in the result therefore stays the same no matter which boxes are ticked.
            string typeString = InstanceHolder0476.Invoke(fflLogCheck) ? StringResources.GetString(204472) : StringResources.GetString(90667);

            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflSaveCheck) ? StringResources.GetString(204487) : StringResources.GetString(90667));
            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflPrintCheck) ? StringResources.GetString(204502) : StringResources.GetString(90667));
            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflShowCheck) ? StringResources.GetString(204519) : StringResources.GetString(90667));
            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflAutoFillCheck) ? StringResources.GetString(204540) : StringResources.GetString(90667));
            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflValidateCheck) ? StringResources.GetString(204559) : StringResources.GetString(90667));
            // Unlike the six boxes before it, this last box adds nothing when its test fails, so
            // the combined string varies in length at its end only.
            typeString = InstanceHolder10910.Call(typeString, InstanceHolder0476.Invoke(fflRequiredCheck) ? StringResources.GetString(196542) : string.Empty);

            // On success, the offset is advanced and the success alert is shown, and the method
            // returns so that the failure alert below is skipped.
            if (SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(196414), typeString)) {
                alertOffset += IntConstants.GetFlag(34132);

                SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(204574), alertOffset, IntConstants.GetFlag(34136), IntConstants.GetFlag(34140), (eDesktopAlertColor)IntConstants.GetFlag(34144), (eAlertPosition)IntConstants.GetFlag(34148)));
                return;
            }

            alertOffset += IntConstants.GetFlag(34152);

            SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(204647), alertOffset, IntConstants.GetFlag(34156), IntConstants.GetFlag(34160), (eDesktopAlertColor)IntConstants.GetFlag(34164), (eAlertPosition)IntConstants.GetFlag(34168)));
        }

        /// <summary>
        /// Saves the number field only when the field is non-empty and its converted value reaches
        /// a minimum. Otherwise, execution falls through to the final alert.
        /// </summary>
        void ValidateNumberAndAlert(object sender, EventArgs e)
        {
            // The empty check runs before the numeric conversion, so the conversion is never given
            // an empty field.
            if (!StringEquality.Call(FormNameReader.Invoke(numberTextBox), string.Empty))
            {
                if (InstanceHolder622.Call(FormNameReader.Invoke(numberTextBox)) >= IntConstants.GetFlag(34172))
                {
                    // The text is passed through two conversions before it is stored. The save
                    // result then chooses between the two alerts inside this block.
                    if (SingletonHolder0733.Invoke(dbConnection, StringResources.GetString(196386), Holder067.Invoke(StaticHolder013.Invoke(FormNameReader.Invoke(numberTextBox)))))
                    {
                        alertOffset += IntConstants.GetFlag(34176);

                        SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(204720), alertOffset, IntConstants.GetFlag(34180), IntConstants.GetFlag(34184), (eDesktopAlertColor)IntConstants.GetFlag(34188), (eAlertPosition)IntConstants.GetFlag(34192)));
                        return;
                    }

                    alertOffset += IntConstants.GetFlag(34196);
                    SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(204817), alertOffset, IntConstants.GetFlag(34200), IntConstants.GetFlag(34204), (eDesktopAlertColor)IntConstants.GetFlag(34208), (eAlertPosition)IntConstants.GetFlag(34212)));
                    return;
                }
            }

            // This alert is reached both for an empty field and for a value below the minimum.
            alertOffset += IntConstants.GetFlag(34216);
            SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(204912), alertOffset, IntConstants.GetFlag(34220), IntConstants.GetFlag(34224), (eDesktopAlertColor)IntConstants.GetFlag(34228), (eAlertPosition)IntConstants.GetFlag(34232)));
        }

        /// <summary>
        /// Saves the text fields against the selected category id. When the id is not above the
        /// threshold, the method shows nothing and leaves alertOffset unchanged.
        /// </summary>
        void ShowSelectionAlert(object sender, EventArgs e)
        {
            int selectedId = InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryCombo));

            if (selectedId > IntConstants.GetFlag(34236))
            {
                string value = NetleHolder.Call(FormNameReader.Invoke(firstTextBox));

                if (InstanceHolder088.Invoke(dbConnection, selectedId, value, FormNameReader.Invoke(listNameBox), FormNameReader.Invoke(extraTextBox)))
                {
                    alertOffset += IntConstants.GetFlag(34240);

                    // The message is built from a fixed prefix, the combo's current text and a
                    // suffix, so the alert names the affected category.
                    SelfHolder008.Invoke(InstanceHolder0654.Call(SingletonHolder1113.Call(StringResources.GetString(205025), FormNameReader.Invoke(categoryCombo), StringResources.GetString(205038)), alertOffset, IntConstants.GetFlag(34244), IntConstants.GetFlag(34248), (eDesktopAlertColor)IntConstants.GetFlag(34252), (eAlertPosition)IntConstants.GetFlag(34256)));
                    return;
                }

                alertOffset += IntConstants.GetFlag(34260);
                SelfHolder008.Invoke(InstanceHolder0654.Call(SingletonHolder1113.Call(StringResources.GetString(205025), FormNameReader.Invoke(categoryCombo), StringResources.GetString(205083)), alertOffset, IntConstants.GetFlag(34264), IntConstants.GetFlag(34268), (eDesktopAlertColor)IntConstants.GetFlag(34272), (eAlertPosition)IntConstants.GetFlag(34276)));
            }
        }

        /// <summary>
        /// Adds a new category named by the combo text. This runs only when the selection id is 0,
        /// which suggests typed text rather than an existing entry.
        /// </summary>
        void SaveTitleOption(object sender, EventArgs e)
        {
            // Any nonzero id shows an alert and returns before anything is written.
            if (InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryCombo)) != 0)
            {
                alertOffset += IntConstants.GetFlag(34280);

                SelfHolder008.Invoke(InstanceHolder0654.Call(StringResources.GetString(205110), alertOffset, IntConstants.GetFlag(34284), IntConstants.GetFlag(34288), (eDesktopAlertColor)IntConstants.GetFlag(34292), (eAlertPosition)IntConstants.GetFlag(34296)));
                return;
            }

            string value = NetleHolder.Call(FormNameReader.Invoke(firstTextBox));
            // The combo text is captured here, before the combo is rebound below, so the same
            // entry can be found again after the reload.
            string selectedItem = FormNameReader.Invoke(categoryCombo);

            if (SingletonHolder0114.Invoke(dbConnection, FormNameReader.Invoke(categoryCombo), value, FormNameReader.Invoke(listNameBox), FormNameReader.Invoke(extraTextBox)))
            {
                alertOffset += IntConstants.GetFlag(34300);

                SelfHolder008.Invoke(InstanceHolder0654.Call(SingletonHolder1113.Call(StringResources.GetString(205025), FormNameReader.Invoke(categoryCombo), StringResources.GetString(205151)), alertOffset, IntConstants.GetFlag(34304), IntConstants.GetFlag(34308), (eDesktopAlertColor)IntConstants.GetFlag(34312), (eAlertPosition)IntConstants.GetFlag(34316)));

                // On success, the table is reloaded, bound to the combo, and then the entry
                // matching the saved text is selected again. If the save fails, no alert is shown
                // and nothing is reloaded.
                auctionTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(196269), IntConstants.GetFlag(34320), IntConstants.GetFlag(34324), "", "", "", IntConstants.GetFlag(34328) != 0);
                InstanceHolder912.Invoke(categoryCombo, auctionTable);

                InstanceHolder0952.Invoke(categoryCombo, InstanceHolder1053.Invoke(categoryCombo, selectedItem));

                // The lists are refilled only after the combo has been rebound and reselected.
                FillSourceList();
                FillTargetList();
            }
        }

        /// <summary>
        /// Changes the state of the selected category by passing one of two flag values to the same
        /// database call. The button's current text decides which value is used.
        /// </summary>
        void ConfirmAndSave(object sender, EventArgs e)
        {
            int selectedId = InstanceHolder0132.Call(SingletonHolder1205.Invoke(categoryCombo));

            // An id below the threshold gets a message instead of a desktop alert, so alertOffset
            // is not advanced.
            if (selectedId < IntConstants.GetFlag(34332))
            {
                SingletonHolder0704.Call(StringResources.GetString(205192));
                return;
            }

            // When the button text matches the resource string, the first flag is used. If that
            // call fails, the method ends silently, because the else-if branch is not tried.
            if (InstanceHolder10.Call(FormNameReader.Invoke(confirmButton), StringResources.GetString(203988)))
            {
                if (InstanceHolder0602.Invoke(dbConnection, selectedId, IntConstants.GetFlag(34336)))
                {
                    alertOffset += IntConstants.GetFlag(34340);

                    SelfHolder008.Invoke(InstanceHolder0654.Call(SingletonHolder1113.Call(StringResources.GetString(205025), FormNameReader.Invoke(categoryCombo), StringResources.GetString(205261)), alertOffset, IntConstants.GetFlag(34344), IntConstants.GetFlag(34348), (eDesktopAlertColor)IntConstants.GetFlag(34352), (eAlertPosition)IntConstants.GetFlag(34356)));

                    // After a successful change, auctionTable is reloaded and both lists are
                    // refilled, and then the method returns.
                    auctionTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(196269), IntConstants.GetFlag(34360), IntConstants.GetFlag(34364), "", "", "", IntConstants.GetFlag(34368) != 0);

                    FillSourceList();
                    FillTargetList();
                    return;
                }
            }
            else if (InstanceHolder0602.Invoke(dbConnection, selectedId, IntConstants.GetFlag(34372)))
            {
                alertOffset += IntConstants.GetFlag(34376);

                SelfHolder008.Invoke(InstanceHolder0654.Call(SingletonHolder1113.Call(StringResources.GetString(205025), FormNameReader.Invoke(categoryCombo), StringResources.GetString(205314)), alertOffset, IntConstants.GetFlag(34380), IntConstants.GetFlag(34384), (eDesktopAlertColor)IntConstants.GetFlag(34388), (eAlertPosition)IntConstants.GetFlag(34392)));

                auctionTable = SingletonHolder141.Invoke(dbConnection, StringResources.GetString(196269), IntConstants.GetFlag(34396), IntConstants.GetFlag(34400), "", "", "", IntConstants.GetFlag(34404) != 0);

                FillSourceList();
                FillTargetList();
            }
        }
    }
}

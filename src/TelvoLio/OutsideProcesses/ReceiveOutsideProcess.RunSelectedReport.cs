/*
 * Rebuilds a report view by testing the form's status message against a series of resource strings
 * in order, mapping the first match to a header resource, then reloading filtered results with
 * that header, the combo box text and the date input's value. One match reloads with an empty
 * filter instead, and an unmatched message changes nothing. The export handler either imports rows
 * directly or, after a prompt, adds to a running value and shows a desktop alert. Setup configures
 * the controls, computes Mode and starts the refresh timer.
 */
using DataAccess;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace TelvoLio.OutsideProcesses
{
    public partial class ReceiveOutsideProcess : OfficeForm
    {
        private void RunSelectedReport()
        {
            // The message is read once, and the checks below run in order, so if more than one
            // could match, the earlier one wins.
            string text = this.StatusMessage;
            DateTime entryDate;
            int suffixId;
            if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40206)))
            {
                // suffixId picks the header resource used after the chain; only these five
                // branches reach that shared path.
                suffixId = 44183;
            }
            else if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40213)))
            {
                suffixId = 44447;
            }
            else if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40220)))
            {
                suffixId = 44699;
            }
            else if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40225)))
            {
                suffixId = 44959;
            }
            else if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40232)))
            {
                suffixId = 45211;
            }
            else if (SingletonHolder0272.Invoke(text, ResourceStrings.Get(40199)))
            {
                // This branch passes an empty filter instead of the combo text, so it skips the
                // combo guard below.
                this.ClearResultsIfAny();
                string allHeader = TextFormatter.Invoke(this.HeaderText, ResourceStrings.Get(43949));
                entryDate = SingletonHolder0883.Run(this.dateInput);
                this.RefreshFilteredResults(allHeader, string.Empty, SingletonHolder032.Invoke(ref entryDate));
                return;
            }
            else
            {
                // With no match the method returns before clearing, so current results stay on
                // screen.
                return;
            }

            this.ClearResultsIfAny();
            // Results are already cleared here, so returning leaves the view empty rather than
            // stale.
            if (StringChecker.Invoke(SingletonHolder126.Run(this.OspComboBox)))
            {
                return;
            }
            string header = TextFormatter.Invoke(this.HeaderText, ResourceStrings.Get(suffixId));
            string text2 = SingletonHolder126.Run(this.OspComboBox);
            entryDate = SingletonHolder0883.Run(this.dateInput);
            this.RefreshFilteredResults(header, text2, SingletonHolder032.Invoke(ref entryDate));
        }

        private void ShowExportAlert(object sender, EventArgs e)
        {
            // The prompt is reached only when the radio check passes and the grid-derived value is
            // zero; otherwise rows import at once.
            if (SingletonHolder31.Run(this.OptionAllRadio) && SharedHolder16.Run(SingletonHolder125.Run(this.RecordGrid)) == 0)
            {
                // A prompt answer equal to the configured value takes the same import path as the
                // normal case.
                if ((int)InstanceHolder095.Invoke(ResourceStrings.Get(45469), ResourceStrings.Get(45590), (MessageBoxButtons)ConfigValues.Value(6360), (MessageBoxIcon)ConfigValues.Value(6364)) == ConfigValues.Value(6368))
                {
                    this.ImportOutsideProcessRows();
                    return;
                }
                // LastValue grows on each declined prompt and is the value the alert displays.
                this.LastValue += ConfigValues.Value(6372);
                DesktopAlertService.Run(SingletonHolder1392.Invoke(ResourceStrings.Get(45621), this.LastValue, ConfigValues.Value(6376), ConfigValues.Value(6380), (eDesktopAlertColor)ConfigValues.Value(6384), (eAlertPosition)ConfigValues.Value(6388)));
                return;
            }
            this.ImportOutsideProcessRows();
        }

        private void RegisterOpenForm(object sender, EventArgs e)
        {
            SingletonHolder03.Invoke(this);
        }

        private void ConfigureControls()
        {
            SingletonHolder140.Run(this.ExtraButton1);
            SharedHolder26.Run(this.dateInput, InstanceHolder094.Invoke());
            CheckBoxBinder.Run(this.AutoCheckBox, ConfigValues.Value(6392) != 0);
            CheckedSetter.Run(this.OptionAllRadio, ConfigValues.Value(6396) != 0);
            SingletonHolder094.Run(this.OptionAllRadio);
            this.Mode = SharedHolder10.Run(InstanceHolder079.Invoke(), ConfigValues.Value(6400), ConfigValues.Value(6404));
            // The timer starts only after Mode and the controls above are set.
            TimerStarter.Run(this.RefreshTimer);
        }
    }
}

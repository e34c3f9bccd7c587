/*
 * Reloads the form's result grid for the outside-process mode that the current status message
 * names, and decides how sending proceeds based on the grid's contents. SendItem and
 * SendAndResetTimer follow one pattern: match StatusMessage against resource strings, clear the
 * grid, then call ReloadGrid with ReportTitle plus a mode-specific suffix, the combo's selected
 * value and the date input as a string. SendAndResetTimer adds a fifth mode that needs no combo
 * selection, and it resets RefreshTimer on every path. ShowDesktopAlert either sends records or
 * shows a message box and desktop alert, and ApplyStyle restyles the form.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataAccess;
namespace TelvoLio.OutsideProcesses
{
    public partial class SendOutsideProcess : OfficeForm
    {
        /// <summary>
        /// Handles four status modes; each mode picks its own suffix for the process name passed to
        /// ReloadGrid.
        /// </summary>
        private void SendItem(object sender, EventArgs e)
        {
            // StatusMessage is read once so every comparison below tests the same value.
            string b = this.StatusMessage;
            DateTime value;
            if (SingletonHolder0272.IsEqual(b, ResourceStrings.Get(40206)))
            {
                // The grid is cleared before the selection check, so an empty combo selection
                // leaves the grid empty rather than showing stale rows.
                this.ClearGridIfPopulated();
                if (StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                {
                    return;
                }
                string processName = this.ReportTitle + ResourceStrings.Get(53879);
                string poLine = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                // The date is copied into a local because ToDateString takes it by ref, and a
                // property such as dateInput.Value cannot be passed by ref.
                value = this.dateInput.Value;
                this.ReloadGrid(processName, poLine, SingletonHolder032.ToDateString(ref value));
            }
            else
            {
                // These nested negated checks act as an else-if chain over the remaining three
                // modes; a status matching none of the four does nothing at all, not even clearing
                // the grid.
                if (!SingletonHolder0272.IsEqual(b, ResourceStrings.Get(40213)))
                {
                    if (!SingletonHolder0272.IsEqual(b, ResourceStrings.Get(40220)))
                    {
                        if (SingletonHolder0272.IsEqual(b, ResourceStrings.Get(40225)))
                        {
                            this.ClearGridIfPopulated();
                            if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                            {
                                string processName2 = this.ReportTitle + ResourceStrings.Get(54863);
                                string poLine2 = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                                value = this.dateInput.Value;
                                this.ReloadGrid(processName2, poLine2, SingletonHolder032.ToDateString(ref value));
                            }
                        }
                    }
                    else
                    {
                        this.ClearGridIfPopulated();
                        if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                        {
                            string processName3 = this.ReportTitle + ResourceStrings.Get(54531);
                            string poLine3 = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                            value = this.dateInput.Value;
                            this.ReloadGrid(processName3, poLine3, SingletonHolder032.ToDateString(ref value));
                        }
                    }
                }
                else
                {
                    this.ClearGridIfPopulated();
                    if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                    {
                        string processName4 = this.ReportTitle + ResourceStrings.Get(54207);
                        string poLine4 = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                        value = this.dateInput.Value;
                        this.ReloadGrid(processName4, poLine4, SingletonHolder032.ToDateString(ref value));
                    }
                }
            }
        }

        /// <summary>
        /// Same four modes as SendItem, written as a flat else-if chain, plus a fifth mode; a
        /// status matching none of the five still reaches the timer reset.
        /// </summary>
        private void SendAndResetTimer(object sender, EventArgs e)
        {
            string text = this.StatusMessage;
            DateTime value;
            if (SingletonHolder0272.IsEqual(text, ResourceStrings.Get(40206)))
            {
                this.ClearGridIfPopulated();
                if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                {
                    string processName = this.ReportTitle + ResourceStrings.Get(53879);
                    string poLine = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                    value = this.dateInput.Value;
                    this.ReloadGrid(processName, poLine, SingletonHolder032.ToDateString(ref value));
                }
            }
            else if (SingletonHolder0272.IsEqual(text, ResourceStrings.Get(40213)))
            {
                this.ClearGridIfPopulated();
                if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                {
                    string processName = this.ReportTitle + ResourceStrings.Get(54207);
                    string poLine = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                    value = this.dateInput.Value;
                    this.ReloadGrid(processName, poLine, SingletonHolder032.ToDateString(ref value));
                }
            }
            else if (SingletonHolder0272.IsEqual(text, ResourceStrings.Get(40220)))
            {
                this.ClearGridIfPopulated();
                if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                {
                    string processName = this.ReportTitle + ResourceStrings.Get(54531);
                    string poLine = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                    value = this.dateInput.Value;
                    this.ReloadGrid(processName, poLine, SingletonHolder032.ToDateString(ref value));
                }
            }
            else if (SingletonHolder0272.IsEqual(text, ResourceStrings.Get(40225)))
            {
                this.ClearGridIfPopulated();
                if (!StringChecker.IsNullOrEmpty(SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo)))
                {
                    string processName = this.ReportTitle + ResourceStrings.Get(54863);
                    string poLine = SingletonHolder126.GetSelectedValue(this.OutsideProcessCombo);
                    value = this.dateInput.Value;
                    this.ReloadGrid(processName, poLine, SingletonHolder032.ToDateString(ref value));
                }
            }
            else if (SingletonHolder0272.IsEqual(text, ResourceStrings.Get(40199)))
            {
                // Unlike the other modes, this one skips the combo check and passes an empty
                // string as the line argument, so it reloads even with nothing selected.
                this.ClearGridIfPopulated();
                string processName = this.ReportTitle + ResourceStrings.Get(53579);
                value = this.dateInput.Value;
                this.ReloadGrid(processName, string.Empty, SingletonHolder032.ToDateString(ref value));
            }

            // Runs after whichever branch was taken, including when no branch matched.
            Singleton141.Reset(this.RefreshTimer);
        }

        /// <summary>
        /// Records are sent directly unless RadioSendOutside is checked and the grid has no rows;
        /// only that combination shows the message box.
        /// </summary>
        private void ShowDesktopAlert(object sender, EventArgs e)
        {
            if (this.RadioSendOutside.Checked)
            {
                if (this.resultGrid.RowCount == 0)
                {
                    // The dialog's result is cast to int and compared with a configured value; a
                    // match sends records and returns at once.
                    if ((int)InstanceHolder095.Show(ResourceStrings.Get(45469), ResourceStrings.Get(45590), (MessageBoxButtons)ConfigValues.Get(12784), (MessageBoxIcon)ConfigValues.Get(12788)) == ConfigValues.Get(12792))
                    {
                        this.SendRecordsAndNotify();
                        return;
                    }
                    // On any other dialog result, LastUpdateTicks is advanced by a configured
                    // amount before it is formatted into the alert text, so repeated refusals keep
                    // increasing it.
                    this.LastUpdateTicks += ConfigValues.Get(12796);
                    DesktopAlertService.Show(SingletonHolder1392.Format(ResourceStrings.Get(45621), this.LastUpdateTicks, ConfigValues.Get(12800), ConfigValues.Get(12804), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ConfigValues.Get(12808), (DevComponents.DotNetBar.Controls.eAlertPosition)ConfigValues.Get(12812)));
                    return;
                }
            }
            // Reached when the radio is unchecked or the grid already has rows.
            this.SendRecordsAndNotify();
        }

        private void ApplyStyle(object sender, EventArgs e)
        {
            // Passes the whole form, so styling applies to the form itself instead of a single
            // control.
            SingletonHolder03.Apply(this);
        }
    }
}

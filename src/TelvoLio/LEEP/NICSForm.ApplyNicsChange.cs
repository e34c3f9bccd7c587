/*
 * Acts on the transfer selected in detailGrid in three ways: marking it Immediately Transferable,
 * recording that an admin ignored automation, and clearing the automation result. Each handler
 * reads the record ID from the first selected row and calls an Address method through dataAccess.
 * It then increments the shared alertCount, shows a green alert on success or a red one on
 * failure, and calls RefreshStatusGrids so the grids show the change. ApplyNicsChange and
 * VerifyNicsRecord also reload the shared currentForm field.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.LEEP;
using TelvoLio.Models;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {

        /// <summary>
        /// Three paths end in the same SetIssueImmediatelyInForm4473Table call. The first is
        /// automation on with the record already submitted: the user sees a notice and, after
        /// confirming, the flag is also written to the loaded record, the whole record is saved and
        /// PrintTransferForm runs before that call. The other two are automation on with the record
        /// not yet submitted, and automation off; in both, only the confirmation comes before the
        /// call.
        /// </summary>
        private void ApplyNicsChange(object sender, EventArgs e)
        {
            // SelectedRows[0] requires a selected row; with none, indexing throws before anything
            // is read or written.
            int id = Convert.ToInt32((detailGrid.SelectedRows[0].Cells[NICsConstants.recID]).Value);
            // Reloading from the table means the submission check and any full save below use
            // stored values, not grid contents.
            currentForm = Address.GetAnF4473FromForm4473Table(dataAccess, id);
            if (AutomationSetting.isAutomationEnabled)
            {
                // Any value other than YES is treated as already submitted.
                if (!currentForm.NOTYETSUBMITTED.Equals(F4473Constants.YES))
                {
                    MessageHelper.Box("This transfer has already been submitted to NICS. Transfer ID: " + id);
                    // Button2 makes No the default, so pressing Enter declines. A No here leaves
                    // the if without saving or refreshing the grids.
                    if ((DialogResult.Yes == MessageHelper.Box(Convert.ToString(detailGrid.SelectedRows[0].Cells[NICsConstants.recID].Value) + " - Are you sure you want to turn on Immediately Transferable for this transfer?",
                        "NICS Automation Confirmation Dialog - Turn on Immediately Transferable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                    {
                        // Setting the flag on the in-memory record makes the full-record save on
                        // the next line persist it along with the other fields.
                        currentForm.ISSUEIMMEDIATELY = F4473Constants.YES;
                        bool result = Address.UpdateArecordInForm4473Table(dataAccess, currentForm);
                        PrintTransferForm();

                        // This targeted update runs even after the full save above, and its result
                        // alone picks the alert colour.
                        if (Address.SetIssueImmediatelyInForm4473Table(dataAccess, id))
                        {
                            // alertCount also rises on failure, so the count shown covers every
                            // attempt in this form. After one success and one failure, the next
                            // alert shows 3. The #,0 format shows 1234 as "1,234".
                            alertCount = alertCount + 1;
                            desktopAlert1.Show(string.Format("The transfer was set to Immediately Transferable. {0:#,0} Immediately Transferable transfers set.",
                                alertCount), Resources.hand_49334_640, 5000, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                        }
                        else
                        {
                            alertCount = alertCount + 1;
                            desktopAlert1.Show(string.Format("Unable to immediately transferable transfer: {0}, {1:#,0} IMM transfers set.", id, alertCount), 5000,
                                eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                        }
                        RefreshStatusGrids();
                        return;
                    }
                }
                else if ((DialogResult.Yes == MessageHelper.Box(Convert.ToString(detailGrid.SelectedRows[0].Cells[NICsConstants.recID].Value) + " - Are you sure you want to turn on Immediately Transferable for this transfer?",
                    "NICS Automation Confirmation Dialog - Turn on Immediately Transferable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                {
                    // With automation on and the record not yet submitted, only the flag update
                    // runs, with no full save and no printing.
                    if (Address.SetIssueImmediatelyInForm4473Table(dataAccess, id))
                    {
                        alertCount = alertCount + 1;
                        desktopAlert1.Show(string.Format("The transfer was set to Immediately Transferable. {0:#,0} Immediately Transferable transfers set.",
                            alertCount), Resources.hand_49334_640, 5000, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                    }
                    else
                    {
                        alertCount = alertCount + 1;
                        desktopAlert1.Show(string.Format("Unable to immediately transferable transfer: {0}, {1:#,0} IMM transfers set.", id, alertCount), 5000,
                            eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                    }
                    RefreshStatusGrids();
                    return;
                }
            }
            else
            {
                // Declining returns at once, leaving the record and the grids unchanged.
                if ((DialogResult.Yes != MessageHelper.Box(Convert.ToString(detailGrid.SelectedRows[0].Cells[NICsConstants.recID].Value) + " - Are you sure you want to turn on Immediately Transferable for this transfer?",
                        "NICS Automation Confirmation Dialog - Turn on Immediately Transferable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                {
                    return;
                }

                if (Address.SetIssueImmediatelyInForm4473Table(dataAccess, id))
                {
                    alertCount = alertCount + 1;
                    desktopAlert1.Show(string.Format("The transfer was set to Immediately Transferable. {0:#,0} Immediately Transferable transfers set.", alertCount),
                        Resources.hand_49334_640, 5000, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
                }
                else
                {
                    alertCount = alertCount + 1;
                    desktopAlert1.Show(string.Format("Unable to immediately transferable transfer: {0}, {1:#,0} IMM transfers set.", id, alertCount), 5000,
                        eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                }
                RefreshStatusGrids();
            }
        }

        /// <summary>
        /// Writes a fixed "ignore automation" message and the current user name through
        /// UpdateAutomationResultInForm4473Table. It does not ask for confirmation. currentForm is
        /// reloaded, although the update itself needs only the ID.
        /// </summary>
        private void VerifyNicsRecord(object sender, EventArgs e)
        {
            var id = Convert.ToInt32(detailGrid.SelectedRows[0].Cells[NICsConstants.recID].Value);
            currentForm = Address.GetAnF4473FromForm4473Table(dataAccess, id);

            if (Address.UpdateAutomationResultInForm4473Table(dataAccess, id, NICsConstants.automationResult, "Admin has chosen to ignore automation.", AutomationHelper.CurrentUserName()))
            {
                alertCount = alertCount + 1;
                desktopAlert1.Show(string.Format("The transfer was updated to show automation was ignored for transfer ID {0} with a count of {1:#,0}", id, alertCount),
                    5000, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
            }
            else
            {
                alertCount = alertCount + 1;
                desktopAlert1.Show(string.Format("Unable to update transfer: {0}, {1:#,0} transfers set.", id, alertCount), 5000, eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight);
            }
            RefreshStatusGrids();
        }

        /// <summary>
        /// Runs the same update as VerifyNicsRecord but with empty message text. Unlike
        /// VerifyNicsRecord, it does not reload currentForm, so that field keeps whatever record
        /// was loaded last.
        /// </summary>
        private void ClearNicsStatus(object sender, EventArgs e)
        {
            var id = Convert.ToInt32(detailGrid.SelectedRows[0].Cells[NICsConstants.recID].Value);

            if (Address.UpdateAutomationResultInForm4473Table(dataAccess, id, NICsConstants.automationResult, "", AutomationHelper.CurrentUserName()))
            {
                alertCount = alertCount + 1;
                desktopAlert1.Show(string.Format("The transfer was updated to clear the automation result for transfer ID {0} with a count of {1:#,0}", id, alertCount),
                    5000, eDesktopAlertColor.Green, eAlertPosition.BottomRight);
            }
            else
            {
                // The counter increments on failure here as well, matching the other handlers.
                alertCount = alertCount + 1;
                desktopAlert1.Show(string.Format("Unable to clear transfer: {0}, {1:#,0} transfers set.", id, alertCount), 5000, eDesktopAlertColor.Red,
                    eAlertPosition.BottomRight);
            }
            // The grids refresh after either outcome.
            RefreshStatusGrids();
        }
    }
}

/*
 * Lists a user's open NICS checks in two grids and records a "Proceed" result for the row picked
 * in the pending grid. The constructor sets up the refresh timer and resets the user's status
 * list. Loading fetches the open statuses, moves those whose status maps to the NICS proceed value
 * into the second grid, and adjusts the refresh timer from the audit log time. Processing a
 * purchase loads the selected row's form record, validates and signs it, captures signatures,
 * writes the Proceed status, updates the record's dates and resubmits it, then reloads both grids.
 * Each desktop alert first raises a shared counter and passes it along.
 */
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Raised by the one-count enum value before every desktop alert, including the success
        /// alerts, so it counts alerts shown rather than only errors.
        /// </summary>
        long errorCount;
        /// <summary>
        /// Replaced on each LoadStatusList call; entries that reach the proceed grid are removed
        /// from it, leaving the rows shown in recordGrid.
        /// </summary>
        List<Status_Model> statusList;
        /// <summary>
        /// Set by ProcessPurchase from the selected row's transaction id and then changed in place
        /// before Submitf4473 sends it back.
        /// </summary>
        F4473 currentRecord;

        private IContainer components;
        private DevComponents.DotNetBar.NavigationPane navigationPane;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel;
        private DevComponents.DotNetBar.ButtonItem navigationButton;
        private WebBrowser browser;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem menuEditRecord;
        private ToolStripSeparator gridMenuSeparator;
        private ToolStripMenuItem refreshMenuItem;
        private Timer alertTimer;
        private ToolStripSeparator treeMenuSeparator;
        private ToolStripMenuItem expandMenuItem;
        private ToolStripMenuItem collapseMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn resultColumn;
        private DataGridViewTextBoxColumn noteColumn;
        private TableLayoutPanel layoutPanel;
        private DevComponents.DotNetBar.Controls.DataGridViewX detailGrid;
        private DevComponents.DotNetBar.Controls.DataGridViewX recordGrid;
        private TelvoLio.Controls.TimerControl refreshControl;
        private ContextMenuStrip alertContextMenu;
        private ToolStripMenuItem menuExportItem;
        private ToolStripMenuItem menuFilterItem;
        private ToolStripMenuItem menuGroupItem;
        private ToolStripMenuItem menuSortItem;
        private ToolStripSeparator menuSeparator1;
        private ToolStripMenuItem menuHideItem;
        private ToolStripSeparator menuSeparator2;
        private ToolStripMenuItem menuRefreshItem;
        private ToolStripMenuItem menuDetailItem;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;
        private DataGridViewTextBoxColumn column12;
        private DataGridViewTextBoxColumn column13;
        private DataGridViewTextBoxColumn column14;
        private DataGridViewTextBoxColumn column15;
        private DataGridViewTextBoxColumn column16;
        private DataGridViewTextBoxColumn column17;
        private DataGridViewTextBoxColumn column18;
        private DataGridViewTextBoxColumn column19;
        private DataGridViewTextBoxColumn column20;
        private DataGridViewTextBoxColumn column21;
        private DataGridViewTextBoxColumn column22;
        private DataGridViewTextBoxColumn column23;
        private DataGridViewTextBoxColumn column24;
        private DataGridViewTextBoxColumn column25;
        private DataGridViewTextBoxColumn column26;
        private DataGridViewTextBoxColumn column27;
        private DataGridViewTextBoxColumn column28;

        /// <summary>
        /// One instance serves every fetch, update and submit this form makes.
        /// </summary>
        DataAccess dataAccess = new DataAccess();
        /// <summary>
        /// Both sort indexes are read from settings once, when the form instance is built, so later
        /// settings changes do not reach an open form.
        /// </summary>
        int listSortCount = Properties.Settings.Default.NICS_AUDIT_SEQ_COLUMN_INDEX;
        int detailSortCount = Properties.Settings.Default.NICS_TRANSACTION_NUMBER_COLUMN_INDEX;



        public NICSFormCO(int user_id)
        {
            // Runs first so that the designer-built controls, refreshControl among them, exist
            // before the timer helper receives it.
            InitializeComponent();
            Utility.NICSProceed.ProceedTimeTimer(refreshControl, user_id);
            Utility.NicsUtility.ResetNICSStatusList(user_id);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            LoadStatusList();
            // Works out the time left from the user's location and the audit log time tag; an
            // empty or null result leaves the timer as the constructor set it.
            string time = Utility.NextDayProceedCheck.CalculateTimeDifference(
                dataAccess, Utility.UserAccount.GetUser_Location(), Utility.NICSAreaTag.Name(NICSArea.NICSType.AUDIT_LOG_TIME));

            if (String.IsNullOrEmpty(time) == false)
            {
                Utility.NICSProceed.UpdateProceedTimer(refreshControl, Utility.Date_Formula.Get_NICS_TimeAddedWithProceedCheck(time));
                Utility.TimerManager.Restart(refreshControl);
            }
            // Started whether or not the refresh timer was changed.
            alertTimer.Start();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var helpForm = Utility.HelpFormUtilities.HelpForm;
            // Reuses an open form whose Name matches the firearm inquiry form, if that form is a
            // HelpForm; otherwise the shared default help form is kept.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == FormNames.FIREARM_INQUIRY_CO.ToString())
                {
                    helpForm = (frm as TelvoLio.WebHelp.HelpForm) ?? helpForm;
                    break;
                }
            }
            // Parents the chosen help form under this form's name, then shows it, restores it from
            // minimized, raises it and switches help on.
            Utility.ParentForm.FormParent(helpForm, FormNames.NICS_FORM_COLORADO.ToString());
            Utility.NICSHelpUtility.ShowHelpForm(helpForm);
            helpForm.WindowState = FormWindowState.Normal;
            Utility.HelpFormUtilities.BringToFront(helpForm);
            bool s = Utility.HelpFormUtilities.IsFocused(helpForm);
            Utility.NICSHelpUtility.ToggleHelpOn(helpForm);
        }

        private void LoadStatusList()
        {
            // Refetched on every load, so the grids always reflect the data source at that moment.
            statusList = Utility.NicsUtility.FetchCurrentNICSStatus(dataAccess, (int)NICSArea.NICSType.OPEN_STATUS);
            List<Status_Model> currentStatuses = Utility.NicsUtility.GetNICSConstantStatus();
            // Walks backwards in steps of the skip value down to the last-audit bound; removing
            // entry i then only shifts entries above i, which the loop has already visited, so no
            // unvisited entry is skipped.
            for (int i = statusList.Count - (int)NICSArea.NICSType.SKIP_ONE_AUDIT;
                i >= (int)NICSArea.NICSType.LAST_AUDIT_LOG; i -= (int)NICSArea.NICSType.SKIP_ONE_AUDIT)
            {
                // Entries with no hard-coded status text are skipped and stay in the pending list.
                if (!string.IsNullOrEmpty(Utility.NICSHardCodedStatus.Status(statusList[i])))
                {
                    if (Utility.Contains.Value(
                        Utility.NICSHardCodedStatus.Proceed(Utility.NICSHardCodedStatus.Status(statusList[i])),
                        Utility.NICSEnumProceed.EnumPrceed(Utility.NICSEnumPrceed.NICSProceedId.NICS)))
                    {
                        currentStatuses.Add(statusList[i]);
                        Utility.NICSRemoveStatus.RemoveNICSStatus(statusList, i);
                    }
                }
            }
            // The pending grid gets what is left of statusList; the second grid gets the constant
            // statuses plus every entry moved in the loop.
            Utility.NICSDataGridView.NICSGridViewMatched(recordGrid, statusList);
            Utility.NICSDataGridView.NICSGridViewMatched(detailGrid, currentStatuses);
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            // The pending grid's context menu (gridContextMenu.Opening) opens only over a selected
            // cell; while it is refused the alert timer keeps running.
            if (recordGrid.SelectedCells.Count == 0)
            {
                // With no cell selected, the alert is shown and the event is cancelled, so the
                // alert timer is left running.
                errorCount += (int)NICSArea.NICSType.ONE_COUNT;
                Utility.ShowDesktopAlert.ShowSuccessfulProceedAlert("Your audit log has been reset!",
                    errorCount, 30, 20, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                e.Cancel = true;
                return;
            }
            // The alert timer is stopped while the menu is open; OnMenuClosing starts it again.
            alertTimer.Stop();
        }

        /// <summary>
        /// Restarts the timer however the menu closes, whether an item was clicked or it was
        /// dismissed.
        /// </summary>
        private void OnMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            alertTimer.Start();
        }

        private void ProcessPurchase(object sender, EventArgs e)
        {
            // Takes the row of the selected cell at the configured index, then reads the
            // transaction id from that row's configured status cell.
            int index = recordGrid.SelectedCells[(int)NICSArea.NICSType.SELECTED_ZERO_CELL_INDEX].RowIndex;
            int transactionId = Convert.ToInt32(recordGrid.Rows[index].Cells
                [(int)NICSArea.NICSType.NICS_STATUS_BY_NICS_CELL_INDEX].Value);
            currentRecord = dataAccess.ReturnFormDetailsViaNICS(transactionId);
            // A failed check alerts and returns at once, so the grids are not reloaded on this
            // path.
            if (!ValidateAndSign())
            {
                errorCount += (int)NICSArea.NICSType.ONE_COUNT;
                Utility.ShowDesktopAlert.ShowSuccessfulProceedAlert("Validation failed for record " + transactionId.ToString() + ".",
                    errorCount, 30, 20, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                return;
            }
            if (CaptureSignatures())
            {
                // Only once signatures are captured is the status written; the alert on either
                // outcome goes out before any further record changes.
                if (dataAccess.UpdateNICSStatus(transactionId, 1, "Proceed", DateTime.Now))
                {
                    errorCount += (int)NICSArea.NICSType.ONE_COUNT;
                    Utility.ShowDesktopAlert.ShowSuccessfulProceedAlert("Proceed recorded for record " + transactionId.ToString() + ".",
                        errorCount, 30, 20, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                    DateTime proceedTime = currentRecord.Proceed;
                    DateTime now = DateTime.Now;
                    // Compared with midnight today: a proceed time of yesterday afternoon, seen
                    // this morning, takes this branch, but one from earlier today does not.
                    if (proceedTime < now.Date && currentRecord.TransferStatus == 0)
                    {
                        // Marks the transfer status and stamps the modified date with today's date
                        // only, no time part.
                        currentRecord.TransferStatus = 1;
                        currentRecord.Modified_Date = DateTime.Now.Date;
                    }
                    else
                    {
                        // Modified_By is set before the dialog opens, so a later call on the same
                        // record skips the prompt even if this one was cancelled.
                        if (currentRecord.Modified_By != (int)FormNames.NICS_PROCEED)
                        {
                            currentRecord.Modified_By = (int)FormNames.NICS_PROCEED;
                            using (ProceedDate proceed = new ProceedDate("Proceed Date"))
                            {
                                DialogResult success = proceed.ShowDialog();
                                // Only an OK result replaces the proceed date; cancelling keeps
                                // the loaded value.
                                if (success == DialogResult.OK)
                                    currentRecord.Proceed = proceed.dateTimeInputProceed.Value;
                            }
                        }
                    }
                    // Submits whichever branch ran, including when the date prompt was cancelled.
                    bool success1 = dataAccess.Submitf4473(currentRecord);
                }
                else
                {
                    errorCount += (int)NICSArea.NICSType.ONE_COUNT;
                    Utility.ShowDesktopAlert.ShowSuccessfulProceedAlert("Could not update record " + transactionId.ToString() + ".",
                        errorCount, 30, 20, DevComponents.DotNetBar.Controls.eDesktopAlertColor.Green, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight).Show();
                }
            }
            // Reached after the signature step whether it succeeded or not and whether the status
            // update worked, so both grids show the refreshed state.
            LoadStatusList();
        }
    }
}

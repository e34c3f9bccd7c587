using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PdfExport;

namespace TelvoLio.LEEP
{
    /// <summary>
    /// Provides the NICS notification form for federal firearms transactions, recording NICS determinations
    /// and recalculating the transfer date of the selected item.
    /// </summary>
    public partial class NICSForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// The running alert counter.
        /// </summary>
        /// <remarks>
        /// This field is raised each time a desktop alert is shown and is passed on to the alert.
        /// </remarks>
        private long alertCount;

        /// <summary>
        /// The F4473 form associated with this NICS check.
        /// </summary>
        /// <remarks>
        /// This field stores the F4473 form data used for NICS background check processing.
        /// </remarks>
        private TelvoLio.Models.F4473 currentForm;

        /// <summary>
        /// The grid control that displays the items of the transaction.
        /// </summary>
        /// <remarks>
        /// This field references the DataGridView component used to read the selected item during NICS processing.
        /// </remarks>
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGrid;

        /// <summary>
        /// Provides data access services for interacting with F4473 and NICS records.
        /// </summary>
        /// <remarks>
        /// This field references the <see cref="DataAccess"/> instance used for database operations
        /// related to F4473 and NICS transactions.
        /// </remarks>
        private DataAccess dataAccess;

        /// <summary>
        /// Handles the click event for the Save button.
        /// </summary>
        /// <remarks>
        /// Validates the NTN, then either receives the NICS notification or records the NICS determination
        /// for the selected item, prints the transfer form and notifies the user.
        /// </remarks>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void OnSaveClick(object sender, EventArgs e)
        {
            // Retrieves the selected item's ID from the grid.
            int itemId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29264)].Index].Cells[ResourceBlob.ReadInt32(29268)].Value);
            // Loads the F4473 form model for the current item ID.
            currentForm = dataAccess.GetF4473(itemId);

            // A failed NTN check returns before any prompt, status change or grid refresh.
            if (!ValidateNtn())
            {
                // The counter is raised before each alert so every alert receives a new value.
                alertCount += ResourceBlob.ReadInt32(29272);
                new TelvoLio.Utility.DesktopAlert(
                    string.Concat("NTN could not be validated for item ", itemId.ToString(), "."),
                    alertCount,
                    ResourceBlob.ReadInt32(29276),
                    ResourceBlob.ReadInt32(29280),
                    eDesktopAlertColor.Orange,
                    eAlertPosition.BottomRight).Show();
                return;
            }

            // When the notice is not yet received, this path only marks it as received. It neither
            // updates the F4473 record nor prints the transfer form.
            if (!Common.NICSNoticeReceived)
            {
                // Cancelling this prompt leaves the record untouched. The prompt text comes from a
                // cell of the selected row, and Trim removes any surrounding whitespace and line
                // breaks.
                if (MessageBox.Show(string.Concat(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29292)].Index].Cells[ResourceBlob.ReadInt32(29296)].Value, "\r\n\r\nClick OK to record the NICS determination 'PROCEED'.").Trim(), "NICS Determination", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    if (dataAccess.ReceiveNICSNotice(itemId))
                    {
                        alertCount += ResourceBlob.ReadInt32(29316);
                        new TelvoLio.Utility.DesktopAlert(
                            string.Concat("NICS received for item ", itemId.ToString(), "."),
                            alertCount,
                            ResourceBlob.ReadInt32(29320),
                            ResourceBlob.ReadInt32(29324),
                            eDesktopAlertColor.Green,
                            eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCount += ResourceBlob.ReadInt32(29336);
                        new TelvoLio.Utility.DesktopAlert(
                            string.Concat("NICS remains not received for item ", itemId.ToString(), "."),
                            alertCount,
                            ResourceBlob.ReadInt32(29340),
                            ResourceBlob.ReadInt32(29344),
                            eDesktopAlertColor.Red,
                            eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if (MessageBox.Show(string.Concat(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29356)].Index].Cells[ResourceBlob.ReadInt32(29360)].Value, "\r\n\r\nClick OK to record the NICS determination 'PROCEED'.").Trim(), "NICS Determination", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // The record is read again after the prompt so the update is based on the current
                // stored state, not the copy loaded before the user answered.
                currentForm = dataAccess.GetF4473(itemId);
                DateTime approvalDate = currentForm.P_ApprovalDate;
                DateTime now = DateTime.Now;
                // The comparison uses today's date at midnight, so an approval date at any time
                // today counts as current. Only a current approval on a record whose RecordStatus
                // is 0 changes NICSStatus. Every other case records the determination and its time
                // stamp instead.
                if (approvalDate >= now.Date && currentForm.RecordStatus == 0)
                {
                    currentForm.NICSStatus = ResourceBlob.ReadInt32(29380);
                }
                else
                {
                    currentForm.NICSDetermination = ResourceBlob.ReadInt32(29384);
                    currentForm.NICSDatetime = DateTime.Now;
                }

                // Writes the transaction to the database and prints the transfer form.
                dataAccess.UpdateF4473(currentForm);
                // Printing comes after the update so the printed form reflects the stored record.
                PrintTransferForm();

                // The notice is marked as received after the update and print. Its result only
                // chooses which alert is shown.
                if (dataAccess.ReceiveNICSNotice(itemId))
                {
                    alertCount += ResourceBlob.ReadInt32(29388);
                    new TelvoLio.Utility.DesktopAlert(
                        string.Concat("NICS received for item ", itemId.ToString(), "."),
                        alertCount,
                        ResourceBlob.ReadInt32(29392),
                        ResourceBlob.ReadInt32(29396),
                        eDesktopAlertColor.Green,
                        eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(29408);
                    new TelvoLio.Utility.DesktopAlert(
                        string.Concat("NICS remains not received for item ", itemId.ToString(), "."),
                        alertCount,
                        ResourceBlob.ReadInt32(29412),
                        ResourceBlob.ReadInt32(29416),
                        eDesktopAlertColor.Red,
                        eAlertPosition.BottomRight).Show();
                }
            }
            // The status grids are refreshed on every path that passes NTN validation, including a
            // cancelled prompt.
            RefreshStatusGrids();
        }

        /// <summary>
        /// Handles the click event for the Recalculate button.
        /// </summary>
        /// <remarks>
        /// Counts the business days from the approval date, skipping weekends and scheduled holidays.
        /// If the resulting date has passed, the user is notified; otherwise the signatures are captured
        /// and the transfer is recorded.
        /// </remarks>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The event data.</param>
        private void OnRecalculateClick(object sender, EventArgs e)
        {
            int itemId = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[ResourceBlob.ReadInt32(29428)].Index].Cells[ResourceBlob.ReadInt32(29432)].Value);
            currentForm = dataAccess.GetF4473(itemId);
            // The schedule table is built on each recalculation, so holiday changes are picked up
            // without reopening the form.
            DataTable schedule = BuildScheduleTable();
            // The count starts from the approval date of the freshly loaded record.
            DateTime transferDate = currentForm.P_ApprovalDate;

            for (int day = ResourceBlob.ReadInt32(29436); day >= ResourceBlob.ReadInt32(29500); day -= ResourceBlob.ReadInt32(29496))
            {
                transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29440));
                // When day is 0, the added day is not adjusted, so the final date can fall on a
                // weekend or a scheduled holiday.
                if (day != 0)
                {
                    // Skips weekends.
                    if (transferDate.DayOfWeek == DayOfWeek.Saturday)
                        transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29452));
                    // This check is separate from the Saturday check, so a date moved off Saturday
                    // is tested again.
                    if (transferDate.DayOfWeek == DayOfWeek.Sunday)
                        transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29460));

                    // Skips scheduled holidays and any weekend that follows them.
                    if (schedule.Select(string.Format("Date = '{0}'", transferDate.ToShortDateString())).Length != 0)
                    {
                        transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29468));
                        if (transferDate.DayOfWeek == DayOfWeek.Saturday)
                            transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29480));
                        if (transferDate.DayOfWeek == DayOfWeek.Sunday)
                            transferDate = transferDate.AddDays(ResourceBlob.ReadDouble(29488));
                    }
                }
            }

            // The comparison uses calendar dates only, so a transfer date of today does not
            // count as passed.
            if (transferDate.Date < DateTime.Today)
            {
                alertCount += ResourceBlob.ReadInt32(29504);
                new TelvoLio.Utility.DesktopAlert(
                    string.Format("The transfer date {0} has already passed.", transferDate.ToShortDateString()),
                    alertCount,
                    ResourceBlob.ReadInt32(29508),
                    ResourceBlob.ReadInt32(29512),
                    eDesktopAlertColor.Orange,
                    eAlertPosition.BottomRight).Show();
            }
            else if (CaptureSignatures())
            {
                // The record is read again after signatures are captured so the update below
                // starts from the stored state.
                currentForm = dataAccess.GetF4473(itemId);
                if (dataAccess.AddTransactionLog(itemId, ResourceBlob.ReadInt32(29524), "PROCEED", DateTime.Now))
                {
                    alertCount += ResourceBlob.ReadInt32(29528);
                    new TelvoLio.Utility.DesktopAlert(
                        string.Concat("Transfer recorded for item ", itemId.ToString(), "."),
                        alertCount,
                        ResourceBlob.ReadInt32(29532),
                        ResourceBlob.ReadInt32(29536),
                        eDesktopAlertColor.Green,
                        eAlertPosition.BottomRight).Show();
                    // The process state and expiration time are written only after the transaction
                    // log entry succeeds. A failed log leaves the record as it was.
                    currentForm.NICSProcess = ResourceBlob.ReadInt32(29548);
                    currentForm.P_ExpirationDateTime = DateTime.Now;
                    dataAccess.UpdateF4473(currentForm);
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(29552);
                    new TelvoLio.Utility.DesktopAlert(
                        string.Concat("Transfer could not be recorded for item ", itemId.ToString(), "."),
                        alertCount,
                        ResourceBlob.ReadInt32(29556),
                        ResourceBlob.ReadInt32(29560),
                        eDesktopAlertColor.Red,
                        eAlertPosition.BottomRight).Show();
                }
            }
            // The status grids are refreshed whether the date has passed, signatures were
            // declined, or the log failed.
            RefreshStatusGrids();
        }
    }
}

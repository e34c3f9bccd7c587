/*
 * Two click handlers act on the grid row that holds the selected cell. Each reads a record ID from
 * that row, loads the matching F4473 into the shared currentRecord field, and ends with
 * RefreshGrids unless it returns early. ValidateEntryClick checks CanSubmitForm and asks for
 * confirmation before calling SetTransferProceed. When Cfg.UseElectronic4473 is set, it first
 * updates and saves the record and calls GeneratePdf. ComputeLastDateClick steps a date forward
 * from DateNICSCheck, shifting it off certain weekdays and schedule dates, and only when that date
 * is not after now does it capture signatures and update the status. Each outcome raises
 * alertCounter and then shows a red desktop alert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.LEEP
{
    /// <summary>Represents the formfl for nics.</summary>
    public partial class NICSFormFL : OfficeForm
    {
        #region Event Handlers

        private void ValidateEntryClick(object sender, EventArgs e)
        {
            // The row comes from the selected cell, not a selected row, so selecting any cell in
            // the row is enough.
            int intRecordID = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(20032)].RowIndex].Cells[ResourceBlob.ReadInt32(20036)].Value);
            currentRecord = dataAccess.Get<F4473>(intRecordID);

            // A record that fails CanSubmitForm ends the handler here, so the grids are not
            // refreshed on this path.
            if (!CanSubmitForm())
            {
                alertCounter += ResourceBlob.ReadInt32(20040);
                new TelvoLio.Alert(StringTable.Get(39162) + intRecordID.ToString() + StringTable.Get(31207), alertCounter, ResourceBlob.ReadInt32(20044), ResourceBlob.ReadInt32(20048), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                return;
            }

            // In this branch nothing is saved and no PDF is made; only the proceed flag is set
            // after confirmation.
            if (!Cfg.UseElectronic4473)
            {
                // Button2 (No) is the default, so pressing Enter declines.
                if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(20060)].RowIndex].Cells[ResourceBlob.ReadInt32(20064)].Value + StringTable.Get(39289), StringTable.Get(31755), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The boolean result chooses which message is shown; both messages use the
                    // same colour and position.
                    if (dataAccess.SetTransferProceed(intRecordID))
                    {
                        alertCounter += ResourceBlob.ReadInt32(20084);
                        new TelvoLio.Alert(StringTable.Get(31768) + intRecordID.ToString() + StringTable.Get(39499), alertCounter, ResourceBlob.ReadInt32(20088), ResourceBlob.ReadInt32(20092), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCounter += ResourceBlob.ReadInt32(20104);
                        new TelvoLio.Alert(StringTable.Get(39618) + intRecordID.ToString() + StringTable.Get(32033), alertCounter, ResourceBlob.ReadInt32(20108), ResourceBlob.ReadInt32(20112), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                    }
                }
            }
            else if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(20124)].RowIndex].Cells[ResourceBlob.ReadInt32(20128)].Value + StringTable.Get(39289), StringTable.Get(31755), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Reloads the record after the prompt, so the fields changed below start from the
                // stored data rather than the copy read before the dialog.
                currentRecord = dataAccess.Get<F4473>(intRecordID);

                DateTime dtmToday = DateTime.Now;

                // Equality holds only if DateNICSCheck carries no time part. Both today's date and
                // a TransferStatus of zero are needed; otherwise Retry is set and DateLEEPCheck
                // gets the full current time.
                if (currentRecord.DateNICSCheck == dtmToday.Date && currentRecord.TransferStatus == 0)
                {
                    currentRecord.TransferStatus = ResourceBlob.ReadInt32(20148);
                }
                else
                {
                    currentRecord.Retry = ResourceBlob.ReadInt32(20152);
                    currentRecord.DateLEEPCheck = DateTime.Now;
                }

                // Saves before GeneratePdf and SetTransferProceed, so the changes are stored
                // before those calls run.
                dataAccess.Save(currentRecord);
                GeneratePdf();

                if (dataAccess.SetTransferProceed(intRecordID))
                {
                    alertCounter += ResourceBlob.ReadInt32(20156);
                    new TelvoLio.Alert(StringTable.Get(31768) + intRecordID.ToString() + StringTable.Get(39499), alertCounter, ResourceBlob.ReadInt32(20160), ResourceBlob.ReadInt32(20164), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCounter += ResourceBlob.ReadInt32(20176);
                    new TelvoLio.Alert(StringTable.Get(39618) + intRecordID.ToString() + StringTable.Get(32033), alertCounter, ResourceBlob.ReadInt32(20180), ResourceBlob.ReadInt32(20184), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }

            RefreshGrids();
        }

        private void ComputeLastDateClick(object sender, EventArgs e)
        {
            int intRecordID = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[ResourceBlob.ReadInt32(20196)].RowIndex].Cells[ResourceBlob.ReadInt32(20200)].Value);
            currentRecord = dataAccess.Get<F4473>(intRecordID);

            // The schedule table is queried below to decide whether a candidate date must be
            // moved.
            DataTable dtSchedule = BuildScheduleTable();
            DateTime dtmLastDate = currentRecord.DateNICSCheck;

            // Counts intDay down from one read bound to another. On a pass where intDay is zero,
            // the date is only advanced, with no weekday or schedule adjustment.
            for (int intDay = ResourceBlob.ReadInt32(20204); intDay >= ResourceBlob.ReadInt32(20268); intDay -= ResourceBlob.ReadInt32(20264))
            {
                dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20208));

                if (intDay != 0)
                {
                    // DayOfWeek casts to 0 for Sunday through 6 for Saturday, so this matches one
                    // weekday by number.
                    if ((int)dtmLastDate.DayOfWeek == ResourceBlob.ReadInt32(20216))
                    {
                        dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20220));
                    }
                    // The Sunday check runs after the first shift, so a shift that lands on Sunday
                    // is moved again.
                    if (dtmLastDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20228));
                    }

                    // Each date is matched by its short-date text through a formatted filter. When
                    // any row matches, the date moves once and the weekday checks repeat, but the
                    // new date is not matched against the table again.
                    if (dtSchedule.Select(string.Format(StringTable.Get(32183), dtmLastDate.ToShortDateString())).Length != 0)
                    {
                        dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20236));

                        if ((int)dtmLastDate.DayOfWeek == ResourceBlob.ReadInt32(20244))
                        {
                            dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20248));
                        }
                        if (dtmLastDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            dtmLastDate = dtmLastDate.AddDays(ResourceBlob.ReadDouble(20256));
                        }
                    }
                }
            }

            // The comparison uses the current time, not just the date, so a result later today
            // still blocks the update.
            if (dtmLastDate > DateTime.Now)
            {
                alertCounter += ResourceBlob.ReadInt32(20272);
                new TelvoLio.Alert(string.Format(StringTable.Get(32210), dtmLastDate.ToShortDateString()), alertCounter, ResourceBlob.ReadInt32(20276), ResourceBlob.ReadInt32(20280), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
            }
            else if (CaptureSignatures())
            {
                // Reached only when CaptureSignatures returns true. The record is reloaded so that
                // the save below starts from the stored state.
                currentRecord = dataAccess.Get<F4473>(intRecordID);

                // Only when UpdateStatus succeeds are Retry and DateLEEPCheck changed and saved.
                // On failure the record is left unsaved.
                if (dataAccess.UpdateStatus(intRecordID, ResourceBlob.ReadInt32(20292), StringTable.Get(31210), DateTime.Now))
                {
                    alertCounter += ResourceBlob.ReadInt32(20296);
                    new TelvoLio.Alert(StringTable.Get(31225) + intRecordID.ToString() + StringTable.Get(31207), alertCounter, ResourceBlob.ReadInt32(20300), ResourceBlob.ReadInt32(20304), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();

                    currentRecord.Retry = ResourceBlob.ReadInt32(20316);
                    currentRecord.DateLEEPCheck = DateTime.Now;

                    dataAccess.Save(currentRecord);
                }
                else
                {
                    alertCounter += ResourceBlob.ReadInt32(20320);
                    new TelvoLio.Alert(StringTable.Get(31296) + intRecordID.ToString() + StringTable.Get(31207), alertCounter, ResourceBlob.ReadInt32(20324), ResourceBlob.ReadInt32(20328), eDesktopAlertColor.Red, eAlertPosition.BottomRight).Show();
                }
            }

            // Runs after every outcome, including the future-date alert and a declined signature
            // capture.
            RefreshGrids();
        }
        #endregion
    }
}

/*
 * Event handlers for a form that act on a record picked from one of two grids and report outcomes
 * through desktop alerts. The two record handlers derive an int id from a grid, gate on
 * ValidateAndSign, call dataAccess with that id and the current time, and raise an alert whose
 * text embeds the id. Before each alert a stored amount is added to the shared errorCount field,
 * and its new value is passed into the alert. Each record handler ends with LoadStatusList, unless
 * validation fails and it returns early. The save path also keeps the loaded record in
 * currentRecord, updates it and writes it back, while two smaller handlers gate on the detail grid
 * and drive alertTimer.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : OfficeForm
    {
        private void HandleNicsCheck2(object sender, EventArgs e)
        {
            // The id comes from recordGrid through a chain of calls, with two stored constants as
            // arguments, and it is the only key used for the rest of the handler.
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(recordGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(13492))))), ResourceBlob.ReadInt32(13496))));
            // Validation runs before any data access, so on failure nothing is written and the
            // list reload at the end is skipped.
            if (!ValidateAndSign())
            {
                errorCount += ResourceBlob.ReadInt32(13500);
                // The alert text is built from two string-table entries placed around the
                // formatted id. The updated errorCount and further stored values fill the
                // remaining arguments, including the alert's color and position.
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39866), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(13504), ResourceBlob.ReadInt32(13508), (eDesktopAlertColor)ResourceBlob.ReadInt32(13512), (eAlertPosition)ResourceBlob.ReadInt32(13516)));
                return;
            }
            // The data call receives the id, a stored constant, a string-table entry and the
            // current time. Its bool result only decides which of the two alerts appears, and both
            // branches fall through to the reload.
            if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(13520), StringTable.Get(39996), Sentinel088.Call()))
            {
                errorCount += ResourceBlob.ReadInt32(13524);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39735), SelfHolder013.Call(ref recordId), StringTable.Get(40017)), errorCount, ResourceBlob.ReadInt32(13528), ResourceBlob.ReadInt32(13532), (eDesktopAlertColor)ResourceBlob.ReadInt32(13536), (eAlertPosition)ResourceBlob.ReadInt32(13540)));
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(13544);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(40072), SelfHolder013.Call(ref recordId), StringTable.Get(40163)), errorCount, ResourceBlob.ReadInt32(13548), ResourceBlob.ReadInt32(13552), (eDesktopAlertColor)ResourceBlob.ReadInt32(13556), (eAlertPosition)ResourceBlob.ReadInt32(13560)));
            }
            // Refreshes the list after either outcome of the data call, so it reflects the state
            // just written.
            LoadStatusList();
        }

        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            // When the count derived from detailGrid is zero, an alert is raised and the event's
            // cancel flag is set instead of proceeding.
            if (InstanceHolder0033.Invoke(SelfHolder062.Invoke(detailGrid)) == 0)
            {
                errorCount += ResourceBlob.ReadInt32(13564);
                SelfHolder051.Invoke(InstanceHolder128.Call(StringTable.Get(38735), errorCount, ResourceBlob.ReadInt32(13568), ResourceBlob.ReadInt32(13572), (eDesktopAlertColor)ResourceBlob.ReadInt32(13576), (eAlertPosition)ResourceBlob.ReadInt32(13580)));
                // Cancelling keeps the detail grid's context menu (alertContextMenu.Opening) shut
                // while the detail grid has no selected rows, so it never acts without a record.
                SelfHolder058.Invoke(e, ResourceBlob.ReadInt32(13584) != 0);
                return;
            }
            // The alert timer is only handled once the menu may open; a refused menu leaves it
            // untouched.
            SingletonHolder1110.Invoke(alertTimer);
        }

        private void HandleDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Closing the drop-down calls a different method on alertTimer than the one used when
            // the menu is allowed to open.
            SelfHolder045.Invoke(alertTimer);
        }

        private void HandleSaveClick(object sender, EventArgs e)
        {
            // The id is derived the same way as in the NICS check, but from detailGrid, so the
            // save acts on the detail grid's record.
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(detailGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(detailGrid), ResourceBlob.ReadInt32(13588))))), ResourceBlob.ReadInt32(13592))));
            // currentRecord is loaded before validation, so it holds this record even when
            // validation then fails and the handler returns.
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
            if (!ValidateAndSign())
            {
                errorCount += ResourceBlob.ReadInt32(13596);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31084), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(13600), ResourceBlob.ReadInt32(13604), (eDesktopAlertColor)ResourceBlob.ReadInt32(13608), (eAlertPosition)ResourceBlob.ReadInt32(13612)));
                return;
            }
            DateTime now;
            // When CaptureSignatures returns false, no alert is shown and control goes straight to
            // the final write below.
            if (CaptureSignatures())
            {
                if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(13616), StringTable.Get(31210), Sentinel088.Call()))
                {
                    errorCount += ResourceBlob.ReadInt32(13620);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31225), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(13624), ResourceBlob.ReadInt32(13628), (eDesktopAlertColor)ResourceBlob.ReadInt32(13632), (eAlertPosition)ResourceBlob.ReadInt32(13636)));
                    // The record is read again after the update, so the date and status checks
                    // below see the stored values rather than the earlier copy.
                    currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
                    DateTime recordDate = SelfHolder027.Invoke(currentRecord);
                    now = Sentinel088.Call();
                    // Both conditions must hold: a comparison of the record's date with a value
                    // derived from the current time, and a zero status. Otherwise a different
                    // field is compared with a stored value.
                    if (SelfHolder031.Call(recordDate, Sentinel124.Call(ref now)) && RecordStatusReader.Invoke(currentRecord) == 0)
                    {
                        SingletonHolder101.Invoke(currentRecord, ResourceBlob.ReadInt32(13640));
                    }
                    else if (InstanceHolder0603.Invoke(currentRecord) == ResourceBlob.ReadInt32(13644))
                    {
                        SingletonHolder332.Invoke(currentRecord, ResourceBlob.ReadInt32(13648));
                        ProceedDate proceedDate = SingletonHolder44.Call(StringTable.Get(14832));
                        try
                        {
                            DialogResult result = SharedHolder041.Invoke(proceedDate);
                            // The proceed date is copied from the dialog only when it was
                            // confirmed.
                            if (result == DialogResult.OK)
                                InstanceHolder0913.Invoke(currentRecord, InstanceHolder1393.Invoke(proceedDate.dateTimeInputProceed));
                        }
                        finally
                        {
                            // The finally block runs this call on the dialog even if showing it
                            // throws.
                            if (proceedDate != null)
                            {
                                Sentinel060.Invoke(proceedDate);
                            }
                        }
                    }
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(13652);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31296), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(13656), ResourceBlob.ReadInt32(13660), (eDesktopAlertColor)ResourceBlob.ReadInt32(13664), (eAlertPosition)ResourceBlob.ReadInt32(13668)));
                }
            }
            // This write runs on every path past validation, including when signature capture or
            // the update failed. The record gets a value derived from the current time and is
            // saved through dataAccess before the list reload.
            F4473 workF4473 = currentRecord;
            now = Sentinel088.Call();
            SingletonHolder1010.Invoke(workF4473, Sentinel124.Call(ref now));
            bool status = InstanceHolder066.Invoke(dataAccess, currentRecord);
            LoadStatusList();
        }
    }
}

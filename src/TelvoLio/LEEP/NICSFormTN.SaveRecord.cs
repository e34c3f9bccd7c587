/*
 * Handles two save actions for the row selected in dataGrid. Each handler reads the record id from
 * the grid, loads that record into the shared currentRecord field through dataAccess, and stops
 * early with a desktop alert when TryProcessNtn returns false. SaveRecord then makes one
 * dataAccess call and, on success, changes a field of currentRecord and stores it.
 * SaveWithConfirmation asks the user through a message box before acting, and in one branch also
 * stores the record, reloads it and calls GeneratePdf. Every path past the TryProcessNtn check
 * ends with LoadStatuses, and each alert is preceded by an update to the shared alertCount.
 */
using System;
using System.Windows.Forms;

using TelvoLio.Models;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
        #region Private Methods

        /// <summary>
        /// Save the selected record
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveRecord(object sender, EventArgs e)
        {
            // Get selected record
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(38928))))), ResourceBlob.ReadInt32(38932))));
            // currentRecord is a form field, so it is replaced here before TryProcessNtn runs, and
            // the status change and store further down act on this newly loaded record.
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);

            // When the check fails, the method returns without calling dataAccess or LoadStatuses,
            // so the grid statuses stay as they were.
            if (!TryProcessNtn())
            {
                // alertCount is a form field that keeps its value across calls, and its updated
                // value is passed to the alert built on the next line.
                alertCount += ResourceBlob.ReadInt32(38936);
                // The alert text is built from recordId and two table strings, and the casts
                // supply the DevComponents alert color and position.
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(38834), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(38940), ResourceBlob.ReadInt32(38944), (eDesktopAlertColor)ResourceBlob.ReadInt32(38948), (eAlertPosition)ResourceBlob.ReadInt32(38952)));
                return;
            }

            // The current time from Sentinel088 is passed along with recordId, and the status
            // change below is applied only when this call returns true.
            if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(38956), StringTable.Get(38720), Sentinel088.Call()))
            {
                alertCount += ResourceBlob.ReadInt32(38960);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(38957), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(38964), ResourceBlob.ReadInt32(38968), (eDesktopAlertColor)ResourceBlob.ReadInt32(38972), (eAlertPosition)ResourceBlob.ReadInt32(38976)));

                // Update record status and store it
                Sentinel008.Invoke(currentRecord, ResourceBlob.ReadInt32(38980));
                // Storing comes after the field on currentRecord is set, so the stored record
                // carries the new value.
                InstanceHolder066.Invoke(dataAccess, currentRecord);
            }
            else
            {
                // On a false result, currentRecord is neither changed nor stored, and only the
                // alert is shown.
                alertCount += ResourceBlob.ReadInt32(38984);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39028), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(38988), ResourceBlob.ReadInt32(38992), (eDesktopAlertColor)ResourceBlob.ReadInt32(38996), (eAlertPosition)ResourceBlob.ReadInt32(39000)));
            }

            // This runs after both the success and failure branches, but not after the early
            // return above.
            LoadStatuses();
        }

        /// <summary>
        /// Save the selected record after the user confirms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveWithConfirmation(object sender, EventArgs e)
        {
            // Get selected record
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39004))))), ResourceBlob.ReadInt32(39008))));
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);

            if (!TryProcessNtn())
            {
                alertCount += ResourceBlob.ReadInt32(39012);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31430), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(39016), ResourceBlob.ReadInt32(39020), (eDesktopAlertColor)ResourceBlob.ReadInt32(39024), (eAlertPosition)ResourceBlob.ReadInt32(39028)));
                return;
            }

            // Both branches show the same confirmation prompt, built from the grid value that also
            // yields recordId. Only the true branch updates, stores and exports the record before
            // the final dataAccess call.
            if (!InstanceHolder1153.Call())
            {
                // Ask the user for confirmation
                if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39032))))), ResourceBlob.ReadInt32(39036)))), StringTable.Get(31551)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39040), (MessageBoxIcon)ResourceBlob.ReadInt32(39044), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39048)) == ResourceBlob.ReadInt32(39052))
                {
                    // In this branch the record is not changed or stored and no PDF is generated.
                    // The result of this call only selects which alert is shown.
                    if (InstanceHolder0772.Invoke(dataAccess, recordId))
                    {
                        alertCount += ResourceBlob.ReadInt32(39056);
                        SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(31809)), alertCount, ResourceBlob.ReadInt32(39060), ResourceBlob.ReadInt32(39064), (eDesktopAlertColor)ResourceBlob.ReadInt32(39068), (eAlertPosition)ResourceBlob.ReadInt32(39072)));
                    }
                    else
                    {
                        alertCount += ResourceBlob.ReadInt32(39076);
                        SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31922), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39080), ResourceBlob.ReadInt32(39084), (eDesktopAlertColor)ResourceBlob.ReadInt32(39088), (eAlertPosition)ResourceBlob.ReadInt32(39092)));
                    }
                }
            }
            else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39096))))), ResourceBlob.ReadInt32(39100)))), StringTable.Get(31551)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39104), (MessageBoxIcon)ResourceBlob.ReadInt32(39108), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39112)) == ResourceBlob.ReadInt32(39116))
            {
                // Reload selected record
                currentRecord = SingletonHolder106.Invoke(dataAccess, SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39120))))), ResourceBlob.ReadInt32(39124)))));

                // Update record status and date
                DateTime recordDate = SelfHolder027.Invoke(currentRecord);
                // now is held in a local because Sentinel124 takes it by ref.
                DateTime now = Sentinel088.Call();
                // Only the status field is changed when the check on recordDate against the
                // adjusted current time passes and the current status equals the configured value.
                // Otherwise another field is set and the date is stamped with the current time.
                if (SelfHolder031.Call(recordDate, Sentinel124.Call(ref now)) && RecordStatusReader.Invoke(currentRecord) == ResourceBlob.ReadInt32(39128))
                {
                    Sentinel070.Invoke(currentRecord, ResourceBlob.ReadInt32(39132));
                }
                else
                {
                    InstanceHolder061.Invoke(currentRecord, ResourceBlob.ReadInt32(39136));
                    SharedHolder063.Invoke(currentRecord, Sentinel088.Call());
                }

                // Store record and create PDF
                InstanceHolder066.Invoke(dataAccess, currentRecord);
                // Reloading by recordId after the store means currentRecord holds what dataAccess
                // returns for the stored row before GeneratePdf runs.
                currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
                // GeneratePdf runs before the final dataAccess call, so the PDF is produced even
                // if that call then returns false.
                GeneratePdf();

                if (InstanceHolder0772.Invoke(dataAccess, recordId))
                {
                    alertCount += ResourceBlob.ReadInt32(39140);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(31809)), alertCount, ResourceBlob.ReadInt32(39144), ResourceBlob.ReadInt32(39148), (eDesktopAlertColor)ResourceBlob.ReadInt32(39152), (eAlertPosition)ResourceBlob.ReadInt32(39156)));
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(39160);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31922), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39164), ResourceBlob.ReadInt32(39168), (eDesktopAlertColor)ResourceBlob.ReadInt32(39172), (eAlertPosition)ResourceBlob.ReadInt32(39176)));
                }
            }

            // This is also reached when the user declines the prompt, so statuses are refreshed
            // even though nothing was saved.
            LoadStatuses();
        }
        #endregion
    }
}

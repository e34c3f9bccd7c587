/*
 * Two button handlers act on the record selected in dataGrid. Each resolves the record id through
 * one chain of calls on the grid, reloads currentRecord from dataAccess, and then uses
 * confirmation dialogs or due-date checks to decide whether to update and save the record. Results
 * are shown as desktop alerts. alertCount is raised before every alert and passed with it, so the
 * two handlers share and keep growing that counter. Each handler ends with LoadStatuses, except
 * for the early return in the save handler.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormTN : OfficeForm
    {
        #region Events

        /// <summary>
        /// Runs TryProcessNtn first. It then asks for confirmation, choosing one of two paths by
        /// InstanceHolder1153.Call(), and reports the outcome of InstanceHolder0772 on dataAccess
        /// with the record id.
        /// </summary>
        private void SaveRecordClicked(object sender, EventArgs e)
        {
            // The id comes from the grid through a chain of calls. The same chain, with a
            // different last call, appears again below to build the dialog text.
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39180))))), ResourceBlob.ReadInt32(39184))));
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);

            // When this fails, an alert is shown and the method returns at once, so LoadStatuses
            // is skipped on this path.
            if (!TryProcessNtn())
            {
                alertCount += ResourceBlob.ReadInt32(39188);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39162), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(39192), ResourceBlob.ReadInt32(39196), (eDesktopAlertColor)ResourceBlob.ReadInt32(39200), (eAlertPosition)ResourceBlob.ReadInt32(39204)));
                return;
            }

            // When this returns false, only the confirmed InstanceHolder0772 call runs. When it
            // returns true, the record is first changed, saved and exported to PDF before that
            // same call.
            if (!InstanceHolder1153.Call())
            {
                // The dialog text is built from a value read again from the selected grid row.
                // Only a result equal to the stored constant continues. Any other answer falls
                // through to LoadStatuses without changing anything.
                if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39208))))), ResourceBlob.ReadInt32(39212)))), StringTable.Get(39289)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39216), (MessageBoxIcon)ResourceBlob.ReadInt32(39220), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39224)) == ResourceBlob.ReadInt32(39228))
                {
                    // The result only picks which of two alert texts is shown; the record id is
                    // placed between fixed strings in each.
                    if (InstanceHolder0772.Invoke(dataAccess, recordId))
                    {
                        alertCount += ResourceBlob.ReadInt32(39232);
                        SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(39499)), alertCount, ResourceBlob.ReadInt32(39236), ResourceBlob.ReadInt32(39240), (eDesktopAlertColor)ResourceBlob.ReadInt32(39244), (eAlertPosition)ResourceBlob.ReadInt32(39248)));
                    }
                    else
                    {
                        alertCount += ResourceBlob.ReadInt32(39252);
                        SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39618), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39256), ResourceBlob.ReadInt32(39260), (eDesktopAlertColor)ResourceBlob.ReadInt32(39264), (eAlertPosition)ResourceBlob.ReadInt32(39268)));
                    }
                }
            }
            else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39272))))), ResourceBlob.ReadInt32(39276)))), StringTable.Get(39289)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(39280), (MessageBoxIcon)ResourceBlob.ReadInt32(39284), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(39288)) == ResourceBlob.ReadInt32(39292))
            {
                // Fetches the record again, so the fields set below apply to the copy dataAccess
                // holds now, not the one loaded before TryProcessNtn and the dialog.
                currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
                DateTime recordDate = SelfHolder027.Invoke(currentRecord);
                DateTime now = Sentinel088.Call();

                // Both conditions must hold: the comparison of the record date with a value
                // derived from the current time, and a status of 0. Otherwise a different field is
                // set and stamped with the current time.
                if (SelfHolder031.Call(recordDate, Sentinel124.Call(ref now)) && RecordStatusReader.Invoke(currentRecord) == 0)
                {
                    SingletonHolder91.Invoke(currentRecord, ResourceBlob.ReadInt32(39296));
                }
                else
                {
                    InstanceHolder076.Invoke(currentRecord, ResourceBlob.ReadInt32(39300));
                    InstanceHolder1213.Invoke(currentRecord, Sentinel088.Call());
                }

                // The update goes to dataAccess before GeneratePdf, so the PDF is produced after
                // the change is stored.
                InstanceHolder066.Invoke(dataAccess, currentRecord);
                GeneratePdf();

                // Uses the same success and failure alert pair as the branch above.
                if (InstanceHolder0772.Invoke(dataAccess, recordId))
                {
                    alertCount += ResourceBlob.ReadInt32(39304);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref recordId), StringTable.Get(39499)), alertCount, ResourceBlob.ReadInt32(39308), ResourceBlob.ReadInt32(39312), (eDesktopAlertColor)ResourceBlob.ReadInt32(39316), (eAlertPosition)ResourceBlob.ReadInt32(39320)));
                }
                else
                {
                    alertCount += ResourceBlob.ReadInt32(39324);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39618), SelfHolder013.Call(ref recordId), StringTable.Get(32033)), alertCount, ResourceBlob.ReadInt32(39328), ResourceBlob.ReadInt32(39332), (eDesktopAlertColor)ResourceBlob.ReadInt32(39336), (eAlertPosition)ResourceBlob.ReadInt32(39340)));
                }
            }

            // Runs after either confirmation path, whatever the dialog answer was.
            LoadStatuses();
        }

        /// <summary>
        /// Steps a due date forward from the record's date and moves it past certain day values and
        /// any date found in the schedule table. If the date is not yet due, signatures are
        /// captured and the record is updated.
        /// </summary>
        private void ValidateDatesClicked(object sender, EventArgs e)
        {
            int recordId = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(39344))))), ResourceBlob.ReadInt32(39348))));
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
            // The schedule is queried below with a filter string built from the formatted date; a
            // non-empty result counts as a match.
            DataTable schedule = BuildYearSchedule();
            DateTime dueDate = SelfHolder027.Invoke(currentRecord);

            // The counter starts at a stored value and drops by a stored step until it passes a
            // stored lower bound. Each pass adds a stored number of days. A pass where remaining
            // equals 0 performs only that first addition.
            for (int remaining = ResourceBlob.ReadInt32(39352); remaining >= ResourceBlob.ReadInt32(39416); remaining -= ResourceBlob.ReadInt32(39412))
            {
                dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39356));
                if (remaining != 0)
                {
                    // The two checks run in order, so one pass can move the date twice: once when
                    // it matches the stored value, then again if the moved date gives 0.
                    if ((int)InstanceHolder097.Call(ref dueDate) == ResourceBlob.ReadInt32(39364))
                    {
                        dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39368));
                    }
                    if ((int)InstanceHolder097.Call(ref dueDate) == 0)
                    {
                        dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39376));
                    }
                    // The schedule is checked once per pass. After this shift, the date is tested
                    // only against the same two day-value checks, not against the schedule again.
                    if (SelfHolder077.Invoke(schedule, InstanceHolder0582.Call(StringTable.Get(32183), InstanceHolder1163.Call(ref dueDate))).Length != 0)
                    {
                        dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39384));
                        if ((int)InstanceHolder097.Call(ref dueDate) == ResourceBlob.ReadInt32(39392))
                        {
                            dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39396));
                        }
                        if ((int)InstanceHolder097.Call(ref dueDate) == 0)
                        {
                            dueDate = InstanceHolder0383.Call(ref dueDate, ResourceBlob.ReadDouble(39404));
                        }
                    }
                }
            }

            // When this comparison of the final date with the current time holds, only the date
            // alert is shown and nothing is saved.
            if (SingletonHolder120.Call(dueDate, Sentinel088.Call()))
            {
                alertCount += ResourceBlob.ReadInt32(39420);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder0582.Call(StringTable.Get(32210), InstanceHolder1163.Call(ref dueDate)), alertCount, ResourceBlob.ReadInt32(39424), ResourceBlob.ReadInt32(39428), (eDesktopAlertColor)ResourceBlob.ReadInt32(39432), (eAlertPosition)ResourceBlob.ReadInt32(39436)));
            }
            else if (CaptureSignatures())
            {
                // Reloaded after CaptureSignatures so the fields set on success start from the
                // stored record.
                currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
                // Passes the id, a stored constant, a fixed string and the current time. Only on
                // success are the record fields changed and saved, after the alert is shown.
                if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(39440), StringTable.Get(31210), Sentinel088.Call()))
                {
                    alertCount += ResourceBlob.ReadInt32(39444);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31225), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(39448), ResourceBlob.ReadInt32(39452), (eDesktopAlertColor)ResourceBlob.ReadInt32(39456), (eAlertPosition)ResourceBlob.ReadInt32(39460)));
                    InstanceHolder1252.Invoke(currentRecord, ResourceBlob.ReadInt32(39464));
                    InstanceHolder0913.Invoke(currentRecord, Sentinel088.Call());
                    InstanceHolder066.Invoke(dataAccess, currentRecord);
                }
                else
                {
                    // On failure, only an alert is shown; currentRecord is left unchanged and not
                    // saved.
                    alertCount += ResourceBlob.ReadInt32(39468);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31296), SelfHolder013.Call(ref recordId), StringTable.Get(31207)), alertCount, ResourceBlob.ReadInt32(39472), ResourceBlob.ReadInt32(39476), (eDesktopAlertColor)ResourceBlob.ReadInt32(39480), (eAlertPosition)ResourceBlob.ReadInt32(39484)));
                }
            }

            // Reached on each of the three outcomes above.
            LoadStatuses();
        }

        #endregion
    }
}

/*
 * Two click handlers act on the record in the selected row of recordGrid. Each reads an id from a
 * cell of that row, loads currentRecord for it through dataAccess, and stops with a desktop alert
 * if ValidateAndSign returns false. SaveRecordClick then hands the id and the current time to
 * InstanceHolder069 and, on a true result, changes currentRecord and passes it back to dataAccess.
 * ProcessRecordClick asks for confirmation first, then either calls InstanceHolder0772 directly or
 * first adjusts dates on currentRecord, passes it to dataAccess, reloads it and runs
 * ExportForm4473Pdf. errorCount is form state that every alert receives.
 */
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormCO : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// The id comes from a fixed column of the selected row, read through a chain of grid
        /// accessors and converted to int.
        /// </summary>
        void SaveRecordClick(object sender, System.EventArgs e)
        {
            var rows = InstanceHolder0073.Invoke(recordGrid);
            var rowIndex = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(12676)));
            var cells = SingletonHolder143.Invoke(Sentinel104.Invoke(rows, rowIndex));
            int id = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(cells, ResourceBlob.ReadInt32(12680))));
            // currentRecord is a form field shared by both handlers and is replaced on every
            // click, so any earlier record is dropped here.
            currentRecord = SingletonHolder106.Invoke(dataAccess, id);
            // Returning here also skips LoadStatusList, so the status list is refreshed only after
            // the save was attempted.
            if (!ValidateAndSign())
            {
                // errorCount is adjusted by a stored amount in every branch, success branches
                // included, and its running value is passed to the alert together with the color
                // and position casts.
                errorCount += ResourceBlob.ReadInt32(12684);
                // The alert text is built from two StringTable entries with the id formatted
                // between them; id is passed by ref to SelfHolder013.
                var message = InstanceHolder010.Call(StringTable.Get(38834), SelfHolder013.Call(ref id), StringTable.Get(31207));
                SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12688), ResourceBlob.ReadInt32(12692), (eDesktopAlertColor)ResourceBlob.ReadInt32(12696), (eAlertPosition)ResourceBlob.ReadInt32(12700)));
                return;
            }
            // Sentinel088.Call returns a DateTime (see its use in ProcessRecordClick), so the
            // current time goes to InstanceHolder069 with the id, a stored number and a text
            // entry.
            if (InstanceHolder069.Invoke(dataAccess, id, ResourceBlob.ReadInt32(12704), StringTable.Get(38720), Sentinel088.Call()))
            {
                errorCount += ResourceBlob.ReadInt32(12708);
                var message = InstanceHolder010.Call(StringTable.Get(38957), SelfHolder013.Call(ref id), StringTable.Get(31207));
                SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12712), ResourceBlob.ReadInt32(12716), (eDesktopAlertColor)ResourceBlob.ReadInt32(12720), (eAlertPosition)ResourceBlob.ReadInt32(12724)));
                // Only the true branch changes currentRecord and passes it back to dataAccess; the
                // false branch shows a different alert and leaves the record as loaded.
                Sentinel008.Invoke(currentRecord, ResourceBlob.ReadInt32(12728));
                InstanceHolder066.Invoke(dataAccess, currentRecord);
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(12732);
                var message = InstanceHolder010.Call(StringTable.Get(39028), SelfHolder013.Call(ref id), StringTable.Get(31207));
                SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12736), ResourceBlob.ReadInt32(12740), (eDesktopAlertColor)ResourceBlob.ReadInt32(12744), (eAlertPosition)ResourceBlob.ReadInt32(12748)));
            }
            LoadStatusList();
        }
        /// <summary>
        /// Uses the same id lookup, load and validation as SaveRecordClick, then branches on
        /// InstanceHolder1153.
        /// </summary>
        void ProcessRecordClick(object sender, EventArgs e)
        {
            var rows = InstanceHolder0073.Invoke(recordGrid);
            var rowIndex = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(12752)));
            var cells = SingletonHolder143.Invoke(Sentinel104.Invoke(rows, rowIndex));
            int id = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(cells, ResourceBlob.ReadInt32(12756))));
            currentRecord = SingletonHolder106.Invoke(dataAccess, id);
            if (!ValidateAndSign())
            {
                errorCount += ResourceBlob.ReadInt32(12760);
                var message = InstanceHolder010.Call(StringTable.Get(31430), SelfHolder013.Call(ref id), StringTable.Get(31207));
                SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12764), ResourceBlob.ReadInt32(12768), (eDesktopAlertColor)ResourceBlob.ReadInt32(12772), (eAlertPosition)ResourceBlob.ReadInt32(12776)));
                return;
            }
            // Both branches show the same confirmation prompt; they differ only in whether
            // currentRecord is changed and exported before InstanceHolder0772 runs.
            if (!InstanceHolder1153.Call())
            {
                var promptRows = InstanceHolder0073.Invoke(recordGrid);
                var promptRowIndex = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(12780)));
                var promptCells = SingletonHolder143.Invoke(Sentinel104.Invoke(promptRows, promptRowIndex));
                // The prompt text joins a value from another cell of the selected row with a
                // StringTable entry.
                var promptText = InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(promptCells, ResourceBlob.ReadInt32(12784)))), StringTable.Get(31551));
                // The dialog result, cast to int, must equal a stored value; any other answer
                // skips straight to LoadStatusList with no alert.
                if ((int)Sentinel131.Call(promptText, StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(12788), (MessageBoxIcon)ResourceBlob.ReadInt32(12792), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(12796)) == ResourceBlob.ReadInt32(12800))
                {
                    // The true and false results of InstanceHolder0772 each produce their own
                    // alert text.
                    if (InstanceHolder0772.Invoke(dataAccess, id))
                    {
                        errorCount += ResourceBlob.ReadInt32(12804);
                        var message = InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref id), StringTable.Get(31809));
                        SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12808), ResourceBlob.ReadInt32(12812), (eDesktopAlertColor)ResourceBlob.ReadInt32(12816), (eAlertPosition)ResourceBlob.ReadInt32(12820)));
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(12824);
                        var message = InstanceHolder010.Call(StringTable.Get(31922), SelfHolder013.Call(ref id), StringTable.Get(32033));
                        SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12828), ResourceBlob.ReadInt32(12832), (eDesktopAlertColor)ResourceBlob.ReadInt32(12836), (eAlertPosition)ResourceBlob.ReadInt32(12840)));
                    }
                }
            }
            else
            {
                var promptRows = InstanceHolder0073.Invoke(recordGrid);
                var promptRowIndex = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(12844)));
                var promptCells = SingletonHolder143.Invoke(Sentinel104.Invoke(promptRows, promptRowIndex));
                var promptText = InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(promptCells, ResourceBlob.ReadInt32(12848)))), StringTable.Get(31551));
                if ((int)Sentinel131.Call(promptText, StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(12852), (MessageBoxIcon)ResourceBlob.ReadInt32(12856), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(12860)) == ResourceBlob.ReadInt32(12864))
                {
                    var selectedRows = InstanceHolder0073.Invoke(recordGrid);
                    var selectedRowIndex = SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(recordGrid), ResourceBlob.ReadInt32(12868)));
                    var selectedCells = SingletonHolder143.Invoke(Sentinel104.Invoke(selectedRows, selectedRowIndex));
                    // currentRecord is loaded again from the selected row here, while the reload
                    // and InstanceHolder0772 below use the id read at the start.
                    currentRecord = SingletonHolder106.Invoke(dataAccess, SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(selectedCells, ResourceBlob.ReadInt32(12872)))));
                    DateTime recordDate = SelfHolder027.Invoke(currentRecord);
                    DateTime now = Sentinel088.Call();
                    // Both parts must hold: the date check of the record date against the current
                    // time, and a RecordStatusReader value of zero. Otherwise a date is asked for.
                    if (SelfHolder031.Call(recordDate, Sentinel124.Call(ref now)) && RecordStatusReader.Invoke(currentRecord) == 0)
                    {
                        Sentinel070.Invoke(currentRecord, ResourceBlob.ReadInt32(12876));
                    }
                    else
                    {
                        DateTime releaseDate = default(DateTime);
                        // The ProceedDate form is created with a StringTable entry, shown through
                        // SharedHolder041, and its dateTimeInputProceed value is read as
                        // releaseDate.
                        ProceedDate pd = SingletonHolder44.Call(StringTable.Get(14835));
                        try
                        {
                            SharedHolder041.Invoke(pd);
                            releaseDate = InstanceHolder1393.Invoke(pd.dateTimeInputProceed);
                        }
                        finally
                        {
                            // The finally block passes pd to Sentinel060 even if showing the form
                            // or reading its date throws; in that case the exception leaves the
                            // handler before releaseDate is used.
                            if (pd != null)
                            {
                                Sentinel060.Invoke(pd);
                            }
                        }
                        // This repeats the test from the first branch but uses the chosen
                        // releaseDate and the InstanceHolder0603 value in place of the current
                        // time and RecordStatusReader.
                        if (SelfHolder031.Call(SelfHolder027.Invoke(currentRecord), Sentinel124.Call(ref releaseDate)) && InstanceHolder0603.Invoke(currentRecord) == 0)
                        {
                            Sentinel070.Invoke(currentRecord, ResourceBlob.ReadInt32(12880));
                        }
                        else
                        {
                            // When the test fails, releaseDate is stored on the record and two
                            // further stored values are set on it before it is handed back.
                            SharedHolder063.Invoke(currentRecord, releaseDate);
                            InstanceHolder061.Invoke(currentRecord, ResourceBlob.ReadInt32(12884));
                            Sentinel008.Invoke(currentRecord, ResourceBlob.ReadInt32(12888));
                        }
                    }
                    // The record is passed to dataAccess and then fetched again by id, so
                    // ExportForm4473Pdf runs after currentRecord has been replaced with the
                    // version dataAccess returns.
                    InstanceHolder066.Invoke(dataAccess, currentRecord);
                    currentRecord = SingletonHolder106.Invoke(dataAccess, id);
                    ExportForm4473Pdf();
                    // InstanceHolder0772 runs only after the export, and its true or false result
                    // picks which alert text is shown.
                    if (InstanceHolder0772.Invoke(dataAccess, id))
                    {
                        errorCount += ResourceBlob.ReadInt32(12892);
                        var message = InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref id), StringTable.Get(31809));
                        SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12896), ResourceBlob.ReadInt32(12900), (eDesktopAlertColor)ResourceBlob.ReadInt32(12904), (eAlertPosition)ResourceBlob.ReadInt32(12908)));
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(12912);
                        var message = InstanceHolder010.Call(StringTable.Get(31922), SelfHolder013.Call(ref id), StringTable.Get(32033));
                        SelfHolder051.Invoke(InstanceHolder128.Call(message, errorCount, ResourceBlob.ReadInt32(12916), ResourceBlob.ReadInt32(12920), (eDesktopAlertColor)ResourceBlob.ReadInt32(12924), (eAlertPosition)ResourceBlob.ReadInt32(12928)));
                    }
                }
            }
            // Reached after every path through the confirmation, including a declined prompt, but
            // not after a failed validation.
            LoadStatusList();
        }
    }
}

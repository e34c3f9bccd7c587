/*
 * Two click handlers act on one record from dataGrid. Each derives a row index from the grid,
 * loads currentRecord from dataAccess by that index, and reports each outcome through a DotNetBar
 * desktop alert that also carries the errorCount field. OnSaveRecordClick runs RunNicsCheck, asks
 * for confirmation in a message box, and may update, write back and export the record.
 * OnCheckDatesClick steps a date taken from the record against a calendar table and then either
 * alerts on the result or goes on to CaptureSignatures. Both handlers finish with LoadStatusGrids,
 * except where the NICS check fails.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.LEEP;
public partial class NICSFormUT : OfficeForm
{
    private void OnSaveRecordClick(object sender, EventArgs e)
    {
        // The row index comes from a chain of calls on dataGrid and its columns. The same
        // expression is repeated for both confirmation prompts and in OnCheckDatesClick, so a
        // change to how the row is picked has to be made in every copy.
        int rowIndex = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(42428))))), ResourceBlob.ReadInt32(42432))));
        currentRecord = SingletonHolder106.Invoke(dataAccess, rowIndex);
        // A failed check raises an alert and returns at once, so LoadStatusGrids is not called on
        // this path.
        if (!RunNicsCheck())
        {
            errorCount += ResourceBlob.ReadInt32(42436);
            // The alert text places the rowIndex text, from SelfHolder013, between two table
            // strings. errorCount is increased just before the alert and passed into it, and
            // because it is a field its value carries over between clicks.
            SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39162), SelfHolder013.Call(ref rowIndex), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(42440), ResourceBlob.ReadInt32(42444), (eDesktopAlertColor)ResourceBlob.ReadInt32(42448), (eAlertPosition)ResourceBlob.ReadInt32(42452)));
            return;
        }

        // The two branches show the same confirmation prompt. Only the branch where
        // InstanceHolder1153 returns true changes the record and calls ExportPdf.
        if (!InstanceHolder1153.Call())
        {
            // The message box result is compared with one stored value. Any other answer skips the
            // inner block, and the handler goes straight to LoadStatusGrids.
            if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(42456))))), ResourceBlob.ReadInt32(42460)))), StringTable.Get(39289)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42464), (MessageBoxIcon)ResourceBlob.ReadInt32(42468), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42472)) == ResourceBlob.ReadInt32(42476))
            {
                // The bool returned by InstanceHolder0772 for this row picks which of the two
                // alert texts is shown.
                if (InstanceHolder0772.Invoke(dataAccess, rowIndex))
                {
                    errorCount += ResourceBlob.ReadInt32(42480);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref rowIndex), StringTable.Get(39499)), errorCount, ResourceBlob.ReadInt32(42484), ResourceBlob.ReadInt32(42488), (eDesktopAlertColor)ResourceBlob.ReadInt32(42492), (eAlertPosition)ResourceBlob.ReadInt32(42496)));
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(42500);
                    SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39618), SelfHolder013.Call(ref rowIndex), StringTable.Get(32033)), errorCount, ResourceBlob.ReadInt32(42504), ResourceBlob.ReadInt32(42508), (eDesktopAlertColor)ResourceBlob.ReadInt32(42512), (eAlertPosition)ResourceBlob.ReadInt32(42516)));
                }
            }
        }
        else if ((int)Sentinel131.Call(InstanceHolder1102.Call(InstanceHolder0683.Invoke(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(42520))))), ResourceBlob.ReadInt32(42524)))), StringTable.Get(39289)), StringTable.Get(31755), (MessageBoxButtons)ResourceBlob.ReadInt32(42528), (MessageBoxIcon)ResourceBlob.ReadInt32(42532), (MessageBoxDefaultButton)ResourceBlob.ReadInt32(42536)) == ResourceBlob.ReadInt32(42540))
        {
            // currentRecord is fetched again by rowIndex instead of reusing the copy loaded at the
            // top, so the fields set below land on a freshly read record.
            currentRecord = SingletonHolder106.Invoke(dataAccess, rowIndex);
            DateTime recordDate = SelfHolder027.Invoke(currentRecord);
            DateTime now = Sentinel088.Call();
            // Only when SelfHolder031 holds for the record date and today's value, and the status
            // reads 0, is a single field set. Otherwise a different field is set together with a
            // timestamp.
            if (SelfHolder031.Call(recordDate, Sentinel124.Call(ref now)) && RecordStatusReader.Invoke(currentRecord) == 0)
            {
                SingletonHolder91.Invoke(currentRecord, ResourceBlob.ReadInt32(42544));
            }
            else
            {
                InstanceHolder076.Invoke(currentRecord, ResourceBlob.ReadInt32(42548));
                InstanceHolder1213.Invoke(currentRecord, Sentinel088.Call());
            }

            // The record is written back to dataAccess before ExportPdf and InstanceHolder0772
            // run, so both of them follow the write.
            InstanceHolder066.Invoke(dataAccess, currentRecord);
            ExportPdf();
            if (InstanceHolder0772.Invoke(dataAccess, rowIndex))
            {
                errorCount += ResourceBlob.ReadInt32(42552);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31768), SelfHolder013.Call(ref rowIndex), StringTable.Get(39499)), errorCount, ResourceBlob.ReadInt32(42556), ResourceBlob.ReadInt32(42560), (eDesktopAlertColor)ResourceBlob.ReadInt32(42564), (eAlertPosition)ResourceBlob.ReadInt32(42568)));
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(42572);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(39618), SelfHolder013.Call(ref rowIndex), StringTable.Get(32033)), errorCount, ResourceBlob.ReadInt32(42576), ResourceBlob.ReadInt32(42580), (eDesktopAlertColor)ResourceBlob.ReadInt32(42584), (eAlertPosition)ResourceBlob.ReadInt32(42588)));
            }
        }

        // Reached on every path except the early return after a failed RunNicsCheck.
        LoadStatusGrids();
    }

    private void OnCheckDatesClick(object sender, EventArgs e)
    {
        int rowIndex = SelfHolder014.Call(SelfHolder009.Invoke(InstanceHolder0082.Invoke(SingletonHolder143.Invoke(Sentinel104.Invoke(InstanceHolder0073.Invoke(dataGrid), SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(42592))))), ResourceBlob.ReadInt32(42596))));
        currentRecord = SingletonHolder106.Invoke(dataAccess, rowIndex);
        DataTable calendar = BuildCalendarTable();
        DateTime date = SelfHolder027.Invoke(currentRecord);
        // The index counts down from a start value to a lower bound, and every pass first shifts
        // the date by a fixed amount. Passes where the index is 0 do only that shift and skip the
        // checks below.
        for (int index = ResourceBlob.ReadInt32(42600); index >= ResourceBlob.ReadInt32(42664); index -= ResourceBlob.ReadInt32(42660))
        {
            date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42604));
            if (index != 0)
            {
                // When the value from InstanceHolder097 matches either tested value, the date is
                // shifted again. The two tests run in order, so a shift made by the first can
                // still trigger the second.
                if ((int)InstanceHolder097.Call(ref date) == ResourceBlob.ReadInt32(42612))
                {
                    date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42616));
                }

                if (InstanceHolder097.Call(ref date) == 0)
                {
                    date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42624));
                }

                // A non-empty result from the calendar lookup, whose filter is built from the
                // formatted date, moves the date once more and repeats the two tests. The shifted
                // date is not looked up in the calendar a second time.
                if (SelfHolder077.Invoke(calendar, InstanceHolder0582.Call(StringTable.Get(32183), InstanceHolder1163.Call(ref date))).Length != 0)
                {
                    date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42632));
                    if ((int)InstanceHolder097.Call(ref date) == ResourceBlob.ReadInt32(42640))
                    {
                        date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42644));
                    }

                    if (InstanceHolder097.Call(ref date) == 0)
                    {
                        date = InstanceHolder0383.Call(ref date, ResourceBlob.ReadDouble(42652));
                    }
                }
            }
        }

        // If SingletonHolder120 holds for the computed date and the current value, the alert shows
        // that date and nothing is stored.
        if (SingletonHolder120.Call(date, Sentinel088.Call()))
        {
            errorCount += ResourceBlob.ReadInt32(42668);
            SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder0582.Call(StringTable.Get(32210), InstanceHolder1163.Call(ref date)), errorCount, ResourceBlob.ReadInt32(42672), ResourceBlob.ReadInt32(42676), (eDesktopAlertColor)ResourceBlob.ReadInt32(42680), (eAlertPosition)ResourceBlob.ReadInt32(42684)));
        }
        else if (CaptureSignatures())
        {
            currentRecord = SingletonHolder106.Invoke(dataAccess, rowIndex);
            // The success alert is raised before the two fields are set on currentRecord and
            // written back through InstanceHolder066, so a failure in those later calls would come
            // after the alert.
            if (InstanceHolder069.Invoke(dataAccess, rowIndex, ResourceBlob.ReadInt32(42688), StringTable.Get(31210), Sentinel088.Call()))
            {
                errorCount += ResourceBlob.ReadInt32(42692);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31225), SelfHolder013.Call(ref rowIndex), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(42696), ResourceBlob.ReadInt32(42700), (eDesktopAlertColor)ResourceBlob.ReadInt32(42704), (eAlertPosition)ResourceBlob.ReadInt32(42708)));
                InstanceHolder1252.Invoke(currentRecord, ResourceBlob.ReadInt32(42712));
                InstanceHolder0913.Invoke(currentRecord, Sentinel088.Call());
                InstanceHolder066.Invoke(dataAccess, currentRecord);
            }
            else
            {
                errorCount += ResourceBlob.ReadInt32(42716);
                SelfHolder051.Invoke(InstanceHolder128.Call(InstanceHolder010.Call(StringTable.Get(31296), SelfHolder013.Call(ref rowIndex), StringTable.Get(31207)), errorCount, ResourceBlob.ReadInt32(42720), ResourceBlob.ReadInt32(42724), (eDesktopAlertColor)ResourceBlob.ReadInt32(42728), (eAlertPosition)ResourceBlob.ReadInt32(42732)));
            }
        }

        LoadStatusGrids();
    }
}

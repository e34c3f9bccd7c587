/*
 * Event handlers on the form take a record id from one of two grids, check CanSubmitForm, call
 * into dataAccess and report each outcome as a desktop alert. Every alert first adds a blob-read
 * amount to the shared alertCounter field, then passes the new total, a message, two blob-read
 * ints and a color and position cast from blob ints. OnDateValidated also requires
 * CaptureSignatures, and after a successful call it reloads the record, may adjust it or open a
 * ProceedDate dialog, and hands it back to dataAccess. Handlers end in RefreshGrids unless they
 * return early.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PdfExport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormFL : OfficeForm
    {
        private void OnTransferDateChanged(object sender, EventArgs e)
        {
            // The id comes from dataGrid through a chain of nested calls that takes two blob-read
            // ints as arguments; OnDateValidated runs the same chain on dataGrid2.
            int recordId = SelfHolder014.Call(
                SelfHolder009.Invoke(
                    InstanceHolder0082.Invoke(
                        SingletonHolder143.Invoke(
                            Sentinel104.Invoke(
                                InstanceHolder0073.Invoke(dataGrid),
                                SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid), ResourceBlob.ReadInt32(20592))))),
                        ResourceBlob.ReadInt32(20596))));

            // When CanSubmitForm is false the handler alerts and returns, so dataAccess is not
            // called and RefreshGrids at the end is skipped.
            if (!CanSubmitForm())
            {
                alertCounter += ResourceBlob.ReadInt32(20600);
                // InstanceHolder010 builds the message from a table string, a value taken from
                // recordId through SelfHolder013, and a second table string; the 31207 suffix is
                // shared with several alerts in OnDateValidated.
                SelfHolder051.Invoke(InstanceHolder128.Call(
                    InstanceHolder010.Call(StringTable.Get(39866), SelfHolder013.Call(ref recordId), StringTable.Get(31207)),
                    alertCounter,
                    ResourceBlob.ReadInt32(20604),
                    ResourceBlob.ReadInt32(20608),
                    (eDesktopAlertColor)ResourceBlob.ReadInt32(20612),
                    (eAlertPosition)ResourceBlob.ReadInt32(20616)));
                return;
            }

            // The bool from InstanceHolder069 chooses which of two alerts is shown. It receives
            // recordId, a blob int, a table string and the DateTime from Sentinel088.Call. Both
            // paths then reach RefreshGrids.
            if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(20620), StringTable.Get(39996), Sentinel088.Call()))
            {
                alertCounter += ResourceBlob.ReadInt32(20624);
                SelfHolder051.Invoke(InstanceHolder128.Call(
                    InstanceHolder010.Call(StringTable.Get(39735), SelfHolder013.Call(ref recordId), StringTable.Get(40017)),
                    alertCounter,
                    ResourceBlob.ReadInt32(20628),
                    ResourceBlob.ReadInt32(20632),
                    (eDesktopAlertColor)ResourceBlob.ReadInt32(20636),
                    (eAlertPosition)ResourceBlob.ReadInt32(20640)));
            }
            else
            {
                alertCounter += ResourceBlob.ReadInt32(20644);
                SelfHolder051.Invoke(InstanceHolder128.Call(
                    InstanceHolder010.Call(StringTable.Get(40072), SelfHolder013.Call(ref recordId), StringTable.Get(40163)),
                    alertCounter,
                    ResourceBlob.ReadInt32(20648),
                    ResourceBlob.ReadInt32(20652),
                    (eDesktopAlertColor)ResourceBlob.ReadInt32(20656),
                    (eAlertPosition)ResourceBlob.ReadInt32(20660)));
            }
            RefreshGrids();
        }

        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            // Only when InstanceHolder0033 reports zero for dataGrid2's value does the handler
            // alert and pass e with a flag to SelfHolder058; the flag is true for any nonzero blob
            // int.
            if (InstanceHolder0033.Invoke(SelfHolder062.Invoke(dataGrid2)) == 0)
            {
                alertCounter += ResourceBlob.ReadInt32(20664);
                SelfHolder051.Invoke(InstanceHolder128.Call(
                    StringTable.Get(38735),
                    alertCounter,
                    ResourceBlob.ReadInt32(20668),
                    ResourceBlob.ReadInt32(20672),
                    (eDesktopAlertColor)ResourceBlob.ReadInt32(20676),
                    (eAlertPosition)ResourceBlob.ReadInt32(20680)));
                SelfHolder058.Invoke(e, ResourceBlob.ReadInt32(20684) != 0);
                return;
            }
            // This is reached only for a nonzero count. Here alertTimer goes to
            // SingletonHolder1110, while the dropdown-closing handler below passes it to
            // SelfHolder045.
            SingletonHolder1110.Invoke(alertTimer);
        }

        private void StopAlertTimer(object sender, ToolStripDropDownClosingEventArgs e)
        {
            SelfHolder045.Invoke(alertTimer);
        }

        private void OnDateValidated(object sender, EventArgs e)
        {
            int recordId = SelfHolder014.Call(
                SelfHolder009.Invoke(
                    InstanceHolder0082.Invoke(
                        SingletonHolder143.Invoke(
                            Sentinel104.Invoke(
                                InstanceHolder0073.Invoke(dataGrid2),
                                SharedHolder110.Invoke(InstanceHolder017.Invoke(SelfHolder062.Invoke(dataGrid2), ResourceBlob.ReadInt32(20688))))),
                        ResourceBlob.ReadInt32(20692))));
            // currentRecord is assigned before the CanSubmitForm check, so the field holds this
            // record even when the handler returns early.
            currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);

            if (!CanSubmitForm())
            {
                alertCounter += ResourceBlob.ReadInt32(20696);
                SelfHolder051.Invoke(InstanceHolder128.Call(
                    InstanceHolder010.Call(StringTable.Get(31084), SelfHolder013.Call(ref recordId), StringTable.Get(31207)),
                    alertCounter,
                    ResourceBlob.ReadInt32(20700),
                    ResourceBlob.ReadInt32(20704),
                    (eDesktopAlertColor)ResourceBlob.ReadInt32(20708),
                    (eAlertPosition)ResourceBlob.ReadInt32(20712)));
                return;
            }

            // If CaptureSignatures is false, nothing is written and no alert is shown; only
            // RefreshGrids runs.
            if (CaptureSignatures())
            {
                if (InstanceHolder069.Invoke(dataAccess, recordId, ResourceBlob.ReadInt32(20716), StringTable.Get(31210), Sentinel088.Call()))
                {
                    alertCounter += ResourceBlob.ReadInt32(20720);
                    SelfHolder051.Invoke(InstanceHolder128.Call(
                        InstanceHolder010.Call(StringTable.Get(31225), SelfHolder013.Call(ref recordId), StringTable.Get(31207)),
                        alertCounter,
                        ResourceBlob.ReadInt32(20724),
                        ResourceBlob.ReadInt32(20728),
                        (eDesktopAlertColor)ResourceBlob.ReadInt32(20732),
                        (eAlertPosition)ResourceBlob.ReadInt32(20736)));

                    // The record is fetched again after the successful call, so the edits below
                    // start from what dataAccess returns now rather than from the copy read before
                    // it.
                    currentRecord = SingletonHolder106.Invoke(dataAccess, recordId);
                    DateTime transferDate = SelfHolder027.Invoke(currentRecord);
                    DateTime today = Sentinel088.Call();

                    // The first branch needs SelfHolder031 to be true for transferDate against a
                    // value derived from today, and the status to be zero. Otherwise the
                    // InstanceHolder0603 test decides, so at most one branch changes
                    // currentRecord.
                    if (SelfHolder031.Call(transferDate, Sentinel124.Call(ref today))
                        && RecordStatusReader.Invoke(currentRecord) == 0)
                    {
                        SingletonHolder101.Invoke(currentRecord, ResourceBlob.ReadInt32(20740));
                    }
                    else if (InstanceHolder0603.Invoke(currentRecord) == ResourceBlob.ReadInt32(20744))
                    {
                        SingletonHolder332.Invoke(currentRecord, ResourceBlob.ReadInt32(20748));
                        // The try/finally passes proceedDialog to Sentinel060 even if showing the
                        // dialog or reading its date throws.
                        ProceedDate proceedDialog = SingletonHolder44.Call(StringTable.Get(14832));
                        try
                        {
                            SharedHolder041.Invoke(proceedDialog);
                            // The date is read from dateTimeInputProceed after SharedHolder041
                            // returns and is stored on currentRecord through InstanceHolder0913.
                            InstanceHolder0913.Invoke(currentRecord, InstanceHolder1393.Invoke(proceedDialog.dateTimeInputProceed));
                        }
                        finally
                        {
                            if (proceedDialog != null)
                            {
                                Sentinel060.Invoke(proceedDialog);
                            }
                        }
                    }

                    // This runs after either branch or neither, so currentRecord goes back to
                    // dataAccess whenever InstanceHolder069 succeeded.
                    InstanceHolder066.Invoke(dataAccess, currentRecord);
                }
                else
                {
                    // When InstanceHolder069 returns false, this alert is shown and the record is
                    // not reloaded or passed back.
                    alertCounter += ResourceBlob.ReadInt32(20752);
                    SelfHolder051.Invoke(InstanceHolder128.Call(
                        InstanceHolder010.Call(StringTable.Get(31296), SelfHolder013.Call(ref recordId), StringTable.Get(31207)),
                        alertCounter,
                        ResourceBlob.ReadInt32(20756),
                        ResourceBlob.ReadInt32(20760),
                        (eDesktopAlertColor)ResourceBlob.ReadInt32(20764),
                        (eAlertPosition)ResourceBlob.ReadInt32(20768)));
                }
            }
            RefreshGrids();
        }
    }
}

/*
 * Handles an event on the form by taking a number from the selected grid row, trying to save the
 * form, and reporting the outcome in a desktop alert. A failed save raises its own alert and ends
 * the handler early. After a successful save, a revoke or cancel check through dataAccess chooses
 * between two alert messages, and the status list is then reloaded. Each alert first increases the
 * shared alertCount field and receives its new value.
 */
using DevComponents.DotNetBar;
using PdfExport;
using System;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormPA : OfficeForm
    {
        private void ShowPermitAlert(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null cell value into 0 and throws on text that is not
            // numeric.
            int index = Convert.ToInt32(grid.Rows[grid.SelectedRows[ResourceBlob.ReadInt32(36428)].Index].Cells[ResourceBlob.ReadInt32(36432)].Value);
            // The save must succeed before the check runs; on failure the early return skips
            // LoadStatusList.
            if (!TrySaveForm())
            {
                alertCount += ResourceBlob.ReadInt32(36436);
                new TelvoLio.Alert(StringTable.Get(39866) + index.ToString() + StringTable.Get(31207), alertCount,
                                ResourceBlob.ReadInt32(36440), ResourceBlob.ReadInt32(36444),
                                (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(36448),
                                (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(36452)).Show();
                return;
            }
            // The check receives the correction and DRS reason types as arguments.
            if (UnderRevokeOrCancelledForSamePurchaserAndReasonNotDRS(dataAccess, index, ResourceBlob.ReadInt32(36456), Constants.TransactionReasonType.REASON_CORRECTION, Constants.TransactionReasonType.REASON_DRS))
            {
                alertCount += ResourceBlob.ReadInt32(36460);
                new TelvoLio.Alert(StringTable.Get(39735) + index.ToString() + StringTable.Get(40017), alertCount,
                                ResourceBlob.ReadInt32(36464), ResourceBlob.ReadInt32(36468),
                                (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(36472),
                                (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(36476)).Show();
            }
            else
            {
                alertCount += ResourceBlob.ReadInt32(36480);
                new TelvoLio.Alert(StringTable.Get(40072) + index.ToString() + StringTable.Get(40163), alertCount,
                                ResourceBlob.ReadInt32(36484), ResourceBlob.ReadInt32(36488),
                                (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(36492),
                                (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(36496)).Show();
            }
            // Reached only after a successful save, whichever alert was shown.
            LoadStatusList();
        }
    }
}

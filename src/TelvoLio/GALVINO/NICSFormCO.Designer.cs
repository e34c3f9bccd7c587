using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormCO : OfficeForm
    {
        private void HandleNicsCheck(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(13672)].Index].Cells[ResourceBlob.ReadInt32(13676)].Value);
            currentRecord = dataAccess.GetForm4473(num);
            if (!ValidateAndSign())
            {
                errorCount += ResourceBlob.ReadInt32(13680);
                new AlertNotification(StringTable.Get(31430) + num.ToString() + StringTable.Get(31207), errorCount, ResourceBlob.ReadInt32(13684), ResourceBlob.ReadInt32(13688), (eDesktopAlertColor)ResourceBlob.ReadInt32(13692), (eAlertPosition)ResourceBlob.ReadInt32(13696)).Show();
                return;
            }

            if (!NicsSettings.IsEnabled())
            {
                if ((int)MessageBoxEx.Show(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(13700)].Index].Cells[ResourceBlob.ReadInt32(13704)].Value.ToString() + StringTable.Get(31551), StringTable.Get(31755),
                    (MessageBoxButtons)ResourceBlob.ReadInt32(13708),
                    (MessageBoxIcon)ResourceBlob.ReadInt32(13712),
                    (MessageBoxDefaultButton)ResourceBlob.ReadInt32(13716)) == ResourceBlob.ReadInt32(13720))
                {
                    if (dataAccess.CompleteNicsCheck(num))
                    {
                        errorCount += ResourceBlob.ReadInt32(13724);
                        new AlertNotification(StringTable.Get(31768) + num.ToString() + StringTable.Get(31809), errorCount, ResourceBlob.ReadInt32(13728), ResourceBlob.ReadInt32(13732), (eDesktopAlertColor)ResourceBlob.ReadInt32(13736), (eAlertPosition)ResourceBlob.ReadInt32(13740)).Show();
                    }
                    else
                    {
                        errorCount += ResourceBlob.ReadInt32(13744);
                        new AlertNotification(StringTable.Get(31922) + num.ToString() + StringTable.Get(32033), errorCount, ResourceBlob.ReadInt32(13748), ResourceBlob.ReadInt32(13752), (eDesktopAlertColor)ResourceBlob.ReadInt32(13756), (eAlertPosition)ResourceBlob.ReadInt32(13760)).Show();
                    }
                }
            }
            else if ((int)MessageBoxEx.Show(detailGrid.Rows[detailGrid.SelectedRows[ResourceBlob.ReadInt32(13764)].Index].Cells[StringTable.Get(40208)].Value.ToString() + StringTable.Get(31551), StringTable.Get(31755),
                (MessageBoxButtons)ResourceBlob.ReadInt32(13768),
                (MessageBoxIcon)ResourceBlob.ReadInt32(13772),
                (MessageBoxDefaultButton)ResourceBlob.ReadInt32(13776)) == ResourceBlob.ReadInt32(13780))
            {
                DateTime checkDate = currentRecord.CheckDate;
                DateTime now = DateTime.Now;
                if (checkDate >= now.Date && currentRecord.Status == 0)
                {
                    currentRecord.NicsResult = ResourceBlob.ReadInt32(13784);
                }
                else
                {
                    currentRecord.NicsStatus = ResourceBlob.ReadInt32(13788);
                    using (ProceedDate frmProceed = new ProceedDate(StringTable.Get(14835)))
                    {
                        if (frmProceed.ShowDialog() == DialogResult.OK)
                            currentRecord.ExpirationDate = frmProceed.dateTimeInputProceed.Value;
                    }
                }

                dataAccess.UpdateForm4473(currentRecord);
                ExportForm4473Pdf();

                if (dataAccess.CompleteNicsCheck(num))
                {
                    errorCount += ResourceBlob.ReadInt32(13792);
                    new AlertNotification(StringTable.Get(31768) + num.ToString() + StringTable.Get(31809), errorCount, ResourceBlob.ReadInt32(13796), ResourceBlob.ReadInt32(13800), (eDesktopAlertColor)ResourceBlob.ReadInt32(13804), (eAlertPosition)ResourceBlob.ReadInt32(13808)).Show();
                }
                else
                {
                    errorCount += ResourceBlob.ReadInt32(13812);
                    new AlertNotification(StringTable.Get(31922) + num.ToString() + StringTable.Get(32033), errorCount, ResourceBlob.ReadInt32(13816), ResourceBlob.ReadInt32(13820), (eDesktopAlertColor)ResourceBlob.ReadInt32(13824), (eAlertPosition)ResourceBlob.ReadInt32(13828)).Show();
                }
            }

            LoadStatusList();
        }
    }
}

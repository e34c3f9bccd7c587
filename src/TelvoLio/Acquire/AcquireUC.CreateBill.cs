/*
 * Handles the vendor bill step of acquisition and keeps the create-bill and clear buttons in step
 * with the source table. CreateBill acts only when the firearm combo is in vendor mode. It takes
 * the selected row's id as a receipt number and opens a QBBill dialog over the combo's table,
 * sourceTable and the amount text. It then shows a toast whose text and color follow the dialog's
 * outcome flags. UpdateButtonStates reads sourceTable and the quickAcquisition default.
 */
using TelvoLio;
using TelvoLio.Core;
using TelvoLio.QBAcquire;
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
	public partial class AcquireUC : UserControl
	{
        private void CreateBill()
        {
            int receiptNbr = 0;
            // Any other combo type leaves the method without effect.
            if (firearmCombo.ComboType == ComboTypeFirearmsEnum.Vendor)
            {
                DataRow row;
                // If the row can't be fetched, for example with SelectedIndex -1 or a data source
                // that isn't a DataTable, the method returns before any dialog opens.
                try
                {
                    row = ((DataTable)firearmCombo.DataSource).Rows[firearmCombo.SelectedIndex];
                    // If the id conversion throws, the receipt number falls back to 0 and the bill
                    // is still offered.
                    try
                    {
                        receiptNbr = FFLConvert.toInt(row["id"]);
                    }
                    catch
                    {
                        receiptNbr = 0;
                    }
                }
                catch
                {
                    return;
                }

                QBBill qBBill = new QBBill((DataTable)firearmCombo.DataSource, sourceTable, amountTextBox.Text, receiptNbr);
                try
                {
                    var diaR = qBBill.ShowDialog();
                    // The flags are read after the modal dialog closes. Both true gives a blue
                    // vendor toast, genBill alone gives an orange failure toast, and genBill false
                    // gives a blue vendor toast.
                    if (qBBill.genBill)
                    {
                        if (qBBill.qbSuccess)
                        {
                            string colorTextBoxXVendor = String.Format("Vendor: {0}", qBBill.textBoxXVendor.Text);
                            // Each notice gets a one-higher value from alertSequence so
                            // repeated bills produce distinct alerts.
                            alertSequence += 1;
                            new TelvoLio.EasyToast(colorTextBoxXVendor, alertSequence, 10, 0, eDesktopAlertColor.Blue, eAlertPosition.TopRight).Show();
                            return;
                        }
                        string failedText = String.Format("FAILED: QB Bill for {0}", qBBill.textBoxXVendor.Text, Environment.NewLine);
                        alertSequence += 1;
                        new TelvoLio.EasyToast(failedText, alertSequence, 10, 0, eDesktopAlertColor.Orange, eAlertPosition.TopRight).Show();
                        return;
                    }
                    string vendorText = String.Format("Vendor: {0}", qBBill.textBoxXVendor.Text, Environment.NewLine);
                    alertSequence += 1;
                    new TelvoLio.EasyToast(vendorText, alertSequence, 10, 0, eDesktopAlertColor.Blue, eAlertPosition.TopRight).Show();
                }
                finally
                {
                    // The dialog is disposed on every path, including when showing a toast throws.
                    if (qBBill != null)
                    {
                        qBBill.Dispose();
                    }
                }
            }
        }

        private void UpdateButtonStates()
        {
            if (sourceTable == null)
            {
                createBillButton.Enabled = false;
                clearButton.Enabled = false;
            }
            else
            {
                // In quick acquisition mode, clear stays disabled and create bill is enabled only
                // when the table has rows.
                if (FFLDefaults.Default.quickAcquisition)
                {
                    if (sourceTable.Rows.Count > 0)
                    {
                        createBillButton.Enabled = true;
                        clearButton.Enabled = false;
                        return;
                    }
                    createBillButton.Enabled = false;
                    clearButton.Enabled = false;
                    return;
                }
                // Outside quick mode only create bill changes, and clear keeps whatever state it
                // already had.
                if (sourceTable.Rows.Count > 0)
                {
                    createBillButton.Enabled = true;
                    return;
                }
                createBillButton.Enabled = false;
            }
        }
    }
}

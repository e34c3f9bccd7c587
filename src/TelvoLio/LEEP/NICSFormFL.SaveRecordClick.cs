/*
 * Lets the user put the selected grid row's record into the current batch, or validate it, from
 * this form. Both handlers read the record key from the grid's F4473ID column, call a static
 * NICSFormBatch method with the shared dataAccess, raise a desktop alert, and then refresh the
 * grids. The form field alertCounter is incremented before every alert and passed to
 * CreateDesktopAlert. Adding to the batch may first load the record, mark it "Reprocessed", save
 * it and generate a PDF, depending on the batch license and the record's state.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSFormFL : OfficeForm
    {
        /// <summary>
        ///     Event handler that adds the selected record to the current batch.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveRecordClick(object sender, EventArgs e)
        {
            // At least one grid row must be selected, since SelectedRows[0] throws on an empty
            // selection. The key read here is used for the record load, the batch entry and the
            // alert text.
            int dbID = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["F4473ID"].Value);

            // Only this licensed path loads the record and looks at its F4473Number. The
            // unlicensed path goes straight to the confirmation prompt.
            if(Funcs.IsLicensedForBatch())
            {
                // The loaded record is kept in the form field currentRecord, which the reprocess
                // branch below edits and saves.
                currentRecord = Form4473.GetF4473(dataAccess, dbID);
                if (!string.IsNullOrEmpty(currentRecord.F4473Number))
                {
                    // A non-empty F4473Number leads to this notice and then a Yes/No prompt whose
                    // default button is No. Answering No ends the method with nothing saved or
                    // added, because no later branch runs.
                    MessageBox.Show("This document has already been processed. Transaction #" + dbID);
                    if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["F4473Number"].Value.ToString() +
                                    "\r\nDo you want to reprocess it?", "Already Processed",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The approval number is overwritten with this literal before saving. The
                        // steps run in this order: save, generate the PDF, then add the batch
                        // entry.
                        currentRecord.NICSApprovalNumber = "Reprocessed";
                        dataAccess.Save(currentRecord);
                        GeneratePdf();

                        // The boolean from AddBatchEntry chooses between the success alert and the
                        // failure alert. In both cases the grids refresh afterwards.
                        if (NICSFormBatch.AddBatchEntry(dataAccess, dbID))
                        {
                            alertCounter += 1;
                            Notifications.CreateDesktopAlert("Record #" + dbID + " added to this batch.", alertCounter,
                                5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                        }
                        else
                        {
                            alertCounter += 1;
                            Notifications.CreateDesktopAlert("Unable to add record #" + dbID + " to this batch.", alertCounter,
                                5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                        }
                        RefreshGrids();
                        return;
                    }
                }
                else if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["F4473Number"].Value.ToString() +
                                    "\r\nDo you want to reprocess it?", "Already Processed",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // This record has no F4473Number, so once confirmed it is only added to the
                    // batch. It is not saved and no PDF is generated.
                    if (NICSFormBatch.AddBatchEntry(dataAccess, dbID))
                    {
                        alertCounter += 1;
                        Notifications.CreateDesktopAlert("Record #" + dbID + " added to this batch.", alertCounter,
                            5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                    }
                    else
                    {
                        alertCounter += 1;
                        Notifications.CreateDesktopAlert("Unable to add record #" + dbID + " to this batch.", alertCounter,
                            5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                    }
                    RefreshGrids();
                    return;
                }
            }
            else if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["F4473Number"].Value.ToString() +
                                "\r\nDo you want to reprocess it?", "Already Processed",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Without the batch license no record is loaded. Once confirmed, the row's key
                // goes straight into the batch.
                if (NICSFormBatch.AddBatchEntry(dataAccess, dbID))
                {
                    alertCounter += 1;
                    Notifications.CreateDesktopAlert("Record #" + dbID + " added to this batch.", alertCounter,
                        5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                }
                else
                {
                    alertCounter += 1;
                    Notifications.CreateDesktopAlert("Unable to add record #" + dbID + " to this batch.", alertCounter,
                        5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
                }
                RefreshGrids();
            }
        }

        /// <summary>
        ///     Event handler that validates the selected record.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateRecordClick(object sender, EventArgs e)
        {
            // Like the save handler, this needs a selected row.
            int dbID = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells["F4473ID"].Value);

            // ValidateEntry is given the key and the current local time. Its boolean result
            // chooses the alert text.
            if (NICSFormBatch.ValidateEntry(dataAccess, dbID, 1, "", DateTime.Now))
            {
                alertCounter += 1;
                Notifications.CreateDesktopAlert("Validated record #" + dbID + ".", alertCounter,
                    5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
            }
            else
            {
                alertCounter += 1;
                Notifications.CreateDesktopAlert("Could not validate record #" + dbID + ".", alertCounter,
                    5, 0, eDesktopAlertColor.Magenta, eAlertPosition.BottomRight).Show();
            }
            // The grids refresh whether validation succeeded or failed.
            RefreshGrids();
        }
    }
}

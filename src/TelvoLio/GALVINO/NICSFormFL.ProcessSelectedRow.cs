/*
 * Handles the action on the grid's selected row: it reads the record id from that row, loads the
 * record into currentRecord, and checks it with CanSubmitForm and noLocal before doing anything
 * else. After the user confirms, the record is frozen; when noLocal is true, its status, date and
 * result fields are updated, saved and reloaded, and a PDF is generated first. Each outcome raises
 * alertCounter and shows a toast, and the grids are refreshed unless an early return is taken.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using TelvoLio.Properties;
using Microsoft.Win32;
using PdfExport;
using System;
using System.Collections.Concurrent;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormFL : OfficeForm
    {
        private void ProcessSelectedRow(object sender, EventArgs e)
        {
            // The id comes from the row of the first selected cell, in the column whose index is
            // read from ResourceBlob. This assumes at least one cell is selected.
            var id = Convert.ToInt32(dataGrid
                .Rows[
                    dataGrid.SelectedCells[0].RowIndex
                ]
                .Cells[ResourceBlob.ReadInt32(19856)].Value);

            // currentRecord is a field of the form, so the loaded record stays available to the
            // form's other members.
            currentRecord = dataAccess.Get<Form4473>(id);

            // When the form can't be submitted, the handler returns early, so RefreshGrids is not
            // reached on this path.
            if (!CanSubmitForm())
            {
                alertCounter++;

                Toaster.Alert(string.Format(Resources.UIMultMatFormFL__nics_lookup_occurred_0_time_s_to_freeze___Make_changes_to_conf_, id),
                    DevComponents.DotNetBar.Controls.eDesktopAlertColor.White,
                    DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft);
                return;
            }

            // When noLocal is false and the user confirms, the record is only frozen: no fields
            // are changed or saved and no PDF is generated.
            if (!noLocal())
            {
                if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[0].RowIndex].Cells[ResourceBlob.ReadInt32(19884)].Value + Resources.UIMult8473FormFl_btnProceed_Click_NICS_proceed_more_than_120_hours_have_passed_since_the_prior, Resources.UIMult35FormFl_btnProceed_Click_NICS_Result, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (dataAccess.FreezeRecord(id))
                    {
                        alertCounter++;

                        Toaster.Alert(string.Format(Resources.UIMult8473FormFl_btnProceed_Click_NICS_lookup_occurred_0_time_s_to_freeze___Make_changes_previous_, id),
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.White,
                            DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft);

                    }
                    else
                    {
                        alertCounter++;

                        Toaster.Alert(string.Format(Resources.UIMultMatFormFL_proc_cmdStatus_NICS_lookup_occurred_0_time_s_to_freeze___Make_changes_before_s, id),
                            DevComponents.DotNetBar.Controls.eDesktopAlertColor.White,
                            DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft);
                    }
                }
            }
            else if (MessageBox.Show(dataGrid.Rows[dataGrid.SelectedCells[0].RowIndex].Cells[ResourceBlob.ReadInt32(19884)].Value + Resources.UIMult8473FormFl_btnProceed_Click_NICS_proceed_more_than_120_hours_have_passed_since_the_prior, Resources.UIMult35FormFl_btnProceed_Click_NICS_Result, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // The record is loaded again by the id in another ResourceBlob column, and the
                // status, date and result changes below are made to that copy.
                currentRecord = dataAccess.Get<Form4473>(Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedCells[0].RowIndex].Cells[ResourceBlob.ReadInt32(19972)].Value));

                // If the record's eDate is after today and its status is 0, only the status is set
                // and the proceed-date dialog is skipped. For example, an eDate of tomorrow with
                // status 0 takes this branch.
                if (currentRecord.eDate > DateTime.Now.Date && currentRecord.status == 0)
                {
                    currentRecord.status = ResourceBlob.ReadInt32(19976);
                }
                else
                {
                    var proceedDtTm = default(DateTime);

                    using (var proceedDate = new ProceedDate(Resources.UIMult8473FormFl_btnProceed_NICS_Proceed_Date_NCIS_proceed_date))
                    {
                        var proceedResult = proceedDate.ShowDialog();

                        // A dialog that isn't confirmed stops the step: nothing is saved or locked.
                        if (proceedResult != DialogResult.OK)
                            return;
                        proceedDtTm = proceedDate.dateTimeInputProceed.Value;
                    }

                    // If eDate falls after the chosen proceed date and action is 0, only the
                    // status changes. Otherwise, the chosen date and time replace eDate, and
                    // action and nicsResult are set.
                    if (currentRecord.eDate > proceedDtTm.Date && currentRecord.action == 0)
                    {
                        currentRecord.status = ResourceBlob.ReadInt32(19980);
                    }
                    else
                    {
                        currentRecord.eDate = proceedDtTm;
                        currentRecord.action = ResourceBlob.ReadInt32(19984);
                        currentRecord.nicsResult = ResourceBlob.ReadInt32(19988);
                    }
                }

                var success = dataAccess.Update(currentRecord);
                // Reloading by id makes currentRecord hold the stored copy rather than the edited
                // one before the PDF is generated.
                currentRecord = dataAccess.Get<Form4473>(id);

                GeneratePdf();

                // FreezeRecord's result decides which toast is shown. In both cases alertCounter
                // is incremented and the id fills the message.
                if (dataAccess.FreezeRecord(id))
                {
                    alertCounter++;

                    Toaster.Alert(string.Format(Resources.UIMult8473FormFl_btnProceed_Click_NICS_lookup_occurred_0_time_s_to_freeze___Make_changes_previous_, id),
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor.White,
                        DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft);
                }
                else
                {
                    alertCounter++;

                    Toaster.Alert(string.Format(Resources.UIMultMatFormFL_proc_cmdStatus_NICS_lookup_occurred_0_time_s_to_freeze___Make_changes_before_s, id),
                        DevComponents.DotNetBar.Controls.eDesktopAlertColor.White,
                        DevComponents.DotNetBar.Controls.eAlertPosition.TopLeft);
                }
            }

            // This runs after either path, including when the user answers No, so the grids show
            // the current state of the record.
            RefreshGrids();
        }
    }
}

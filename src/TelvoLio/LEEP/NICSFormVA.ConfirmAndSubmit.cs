/*
 * Handlers for this form that act on the row selected in primaryGrid: each reads that row's Id
 * cell, then either submits the record through LEEPService or queries its NICS status. Each
 * outcome is shown as a bottom-right desktop alert, and the grids are then refreshed. alertCode
 * goes up by one only on success. ConfirmAndSubmit also loads the record into the shared
 * currentRecord field, and on one branch saves it and builds a PDF before submitting.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.Common;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using System.Reflection;
using System.Drawing.Imaging;
using System.Net.Mail;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : OfficeForm
    {
        #region Background : Submit NICS
        /// <summary>
        /// The branch taken depends on CommonHelper.CheckSSNNumber and on whether the loaded
        /// record's SSN is non-empty. All three branches ask before submitting. Only the branch
        /// where both hold saves the record and calls GeneratePdf first. The other two submit
        /// straight away by Id.
        /// </summary>
        private void ConfirmAndSubmit(object sender, EventArgs e)
        {
            // A row must be selected. With no selection, SelectedRows[0] throws before anything is
            // loaded or submitted.
            int SelectedId = CommonHelper.ToInt(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Id"].Value);
            // This overwrites the form-level currentRecord, which the save further down writes
            // back.
            currentRecord = LEEPService.LoadF4473(dataAccess, SelectedId);
            if (CommonHelper.CheckSSNNumber())
            {
                if (!string.IsNullOrEmpty(currentRecord.SSN))
                {
                    var Results = MessageBox.Show(string.Format(
                        "Submit Family Member: {0} \\n will cost $\\n Default Response(No)",
                        SelectedId));
                    // The Yes/No prompt defaults to Button2 (No), so pressing Enter declines and
                    // nothing is saved or submitted.
                    if (MessageBox.Show(Convert.ToString(
                        primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Name"].Value) + " - submit for NICS check?", "SSN"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question
                        , MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The session id is set to "0" and saved before GeneratePdf and Submit4473
                        // run. Both calls therefore come after the stored record holds this value.
                        currentRecord.LEEPTransactionSessionId = "0";
                        LEEPService.SaveF4473(dataAccess, currentRecord);
                        GeneratePdf();
                        // A true result shows a blue "Approved" alert and a false result shows a
                        // red "Denied" one. Either way the grids are refreshed and the handler
                        // returns.
                        if (LEEPService.Submit4473(dataAccess, SelectedId))
                        {
                            alertCode += 1;
                            DesktopAlert.Show("Record " + SelectedId.ToString() + " Approved",
                                eDesktopAlertColor.Blue, eAlertPosition.BottomRight);
                        }
                        else
                        {
                            alertCode += 0;
                            DesktopAlert.Show("Record " + SelectedId.ToString() + " Denied",
                                eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                        }
                        RefreshGrids();
                        return;
                    }
                }
                else if (MessageBox.Show(Convert.ToString(
                    primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Name"].Value) + " - submit for NICS check?", "SSN"
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Error
                    , MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    if (LEEPService.Submit4473(dataAccess, SelectedId))
                    {
                        alertCode += 1;
                        DesktopAlert.Show("Record " + SelectedId.ToString() + " Approved",
                            eDesktopAlertColor.Blue, eAlertPosition.BottomRight);
                    }
                    else
                    {
                        alertCode += 0;
                        DesktopAlert.Show("Record " + SelectedId.ToString() + " Denied",
                            eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                    }
                    RefreshGrids();
                    return;
                }
            }
            else if (MessageBox.Show(Convert.ToString(
                primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Name"].Value) + " - submit for NICS check?", "SSN"
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Error
                , MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                if (LEEPService.Submit4473(dataAccess, SelectedId))
                {
                    alertCode += 1;
                    DesktopAlert.Show("Record " + SelectedId.ToString() + " Approved",
                        eDesktopAlertColor.Blue, eAlertPosition.BottomRight);
                }
                else
                {
                    alertCode += 0;
                    DesktopAlert.Show("Record " + SelectedId.ToString() + " Denied",
                        eDesktopAlertColor.Red, eAlertPosition.BottomRight);
                }
                RefreshGrids();
            }
        }

        #endregion

        #region Background : Get Status

        /// <summary>
        /// This calls CheckNICSStatus with 0 and "Status" plus the current employee id. A true
        /// result shows "received" and false shows "not available".
        /// </summary>
        private void CheckTransferStatus(object sender, EventArgs e)
        {

            int SelectedId = CommonHelper.ToInt(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Id"].Value);
            if (LEEPService.CheckNICSStatus(dataAccess, SelectedId, 0, "Status", LEEPViewModel.EmployeeId))
            {
                alertCode += 1;
                DesktopAlert.Show("Status for " + SelectedId.ToString() + " received",
                    eDesktopAlertColor.Blue, eAlertPosition.BottomRight);
            }

            else
            {
                alertCode += 0;
                DesktopAlert.Show("Status for " + SelectedId.ToString() + " not available",
                    eDesktopAlertColor.Red, eAlertPosition.BottomRight);
            }
            // The grids are refreshed whatever the result, so any change the status call stored is
            // shown.
            RefreshGrids();
        }

        #endregion

        #region Background : Missing Transfer Id

        /// <summary>
        /// This is the same call as CheckTransferStatus, except that it passes "" where that one
        /// passes "Status". It also uses its own alert wording: "updated" on true and "Transfer Id
        /// ... not found" on false.
        /// </summary>
        private void CheckMissingTransferId(object sender, EventArgs e)
        {
            int SelectedId = CommonHelper.ToInt(primaryGrid.Rows[primaryGrid.SelectedRows[0].Index].Cells["Id"].Value);
            if (LEEPService.CheckNICSStatus(dataAccess, SelectedId, 0, "", LEEPViewModel.EmployeeId))
            {
                alertCode += 1;
                DesktopAlert.Show("Status for " + SelectedId.ToString() + " updated",
                    eDesktopAlertColor.Blue, eAlertPosition.BottomRight);
            }
            else
            {
                alertCode += 0;
                DesktopAlert.Show("Transfer Id for " + SelectedId.ToString() + " not found",
                    eDesktopAlertColor.Red, eAlertPosition.BottomRight);
            }
            // As in the other handlers, the refresh runs on both outcomes.
            RefreshGrids();
        }

        #endregion
    }
}

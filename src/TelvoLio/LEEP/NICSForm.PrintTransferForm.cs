/*
 * Event handlers and a print routine for the NICS form's two grids. A right-click selects the row
 * under the cursor, looks up that row's status through dataAccess, and sets which context menu
 * items are enabled or visible. Cell formatting tints firearm rows whose fourth column reads
 * "Proceed". The navigation pane handler resizes the first layout row, and PrintTransferForm
 * builds a 4473 PDF from currentForm and its temporary firearms. Errors in the right-click
 * handlers raise a desktop alert, and errors during formatting are ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Models;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : OfficeForm
    {
        private void ClearGridSelections(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGrid.ClearSelection();
            detailGrid.ClearSelection();
        }

        private void OnNavigationPaneExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // An expanded pane gives the first layout row a height of 100 and a collapsed one
            // gives it 30, in whatever units that row style's SizeType sets.
            if (navigationPane.Expanded)
                layoutPanel.RowStyles[0].Height = 100F;
            else
                layoutPanel.RowStyles[0].Height = 30F;
        }

        private void OnFirearmsCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only the column at index 3 decides the row colour. The match is exact and
                // case-sensitive, so "proceed" leaves the row white. Setting White explicitly also
                // resets a row that was green before its value changed.
                if (e.ColumnIndex == 3)
                {
                    string value = Convert.ToString(e.Value);

                    if (value != null)
                    {
                        if (value.Equals("Proceed"))
                            dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
                        else
                            dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
            catch
            {
            }
        }

        private void PrintTransferForm()
        {
            // The firearms are fetched before the PDF object is created, so a failed lookup leaves
            // nothing to dispose.
            List<TempFirearm_Model> tempFirearms = dataAccess.GetTempFirearms(currentForm.TempFormID);
            CreatePDF genForm = null;

            try
            {
                genForm = new CreatePDF();

                genForm.create4473Form(currentForm, tempFirearms, true, false);
            }
            finally
            {
                // The finally block disposes the generator even when create4473Form throws. The
                // null check covers a constructor that failed before genForm was assigned.
                if (genForm != null)
                {
                    genForm.Dispose();
                }
            }
        }

        private void OnFirearmsGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    var hittest = dataGrid.HitTest(e.X, e.Y);

                    if (hittest.Type == DataGridViewHitTestType.Cell)
                    {
                        // Selecting the clicked row first makes SelectedRows[0] the row under the
                        // cursor, so the ID comes from cell 0 of that row.
                        dataGrid.ClearSelection();
                        dataGrid.Rows[hittest.RowIndex].Selected = true;

                        int firearmID = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);

                        string status = dataAccess.GetFirearmStatus(firearmID).ToString();

                        menuViewDetails.Enabled = true;
                        menuDeleteFirearm.Enabled = true;
                        menuEditFirearm.Enabled = true;
                        menuExportCsv.Enabled = true;
                        menuPrintForm.Visible = true;
                        // Print-all is shown only to administrators, and send-alert only when the
                        // status text is exactly "Proceed".
                        menuPrintAll.Visible = UserPermissions.IsAdministrator();
                        menuSendAlert.Visible = string.Equals(status, "Proceed");
                    }
                    else
                    {
                        // A right-click outside a cell, such as on a header or an empty area,
                        // disables the row actions and hides both print items.
                        menuViewDetails.Enabled = false;
                        menuDeleteFirearm.Enabled = false;
                        menuEditFirearm.Enabled = false;
                        menuExportCsv.Enabled = false;
                        menuPrintForm.Visible = false;
                        menuPrintAll.Visible = false;
                    }
                }
            }
            catch
            {
                // A bad ID or a failed status lookup ends here. The counter is incremented before
                // each alert and then passed to AlertNotification.Create.
                alertCount += 1;
                AlertNotification.Create("Unable to load the selected entry.", alertCount, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
            }
        }

        private void OnStatusGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    var hittest = detailGrid.HitTest(e.X, e.Y);

                    if (hittest.Type == DataGridViewHitTestType.Cell)
                    {
                        // This uses the same select-then-read pattern as the firearms grid, so
                        // cell 0 of the clicked row supplies the NICS ID.
                        detailGrid.ClearSelection();
                        detailGrid.Rows[hittest.RowIndex].Selected = true;

                        int NICSID = Convert.ToInt32(detailGrid.Rows[detailGrid.SelectedRows[0].Index].Cells[0].Value);

                        List<Status_Model> statusModel = dataAccess.GetStatusModels(NICSID);

                        gridMenuItem2.Enabled = true;
                        gridMenuItem1.Enabled = true;
                        gridMenuItem5.Enabled = true;
                        gridMenuItem7.Visible = true;
                        gridMenuItem6.Visible = UserPermissions.IsAdministrator();

                        // Only the first status model is checked. For example, TransferNumber 0
                        // with "Proceed" shows gridMenuItem4 and hides menuSaveStatus, while
                        // TransferNumber 5 with "Proceed" does the reverse. Any other status hides
                        // both. An empty list throws on index 0 and goes to the catch.
                        if (statusModel[0].TransferNumber == 0)
                        {
                            gridMenuItem4.Visible = string.Equals(statusModel[0].Status.ToString(), "Proceed");
                            menuSaveStatus.Visible = false;
                        }
                        else
                        {
                            menuSaveStatus.Visible = string.Equals(statusModel[0].Status.ToString(), "Proceed");
                            gridMenuItem4.Visible = false;
                        }
                    }
                    else
                    {
                        gridMenuItem2.Enabled = false;
                        gridMenuItem1.Enabled = false;
                        gridMenuItem5.Enabled = false;
                        gridMenuItem7.Visible = false;
                        gridMenuItem6.Visible = false;
                    }
                }
            }
            catch
            {
                // Any failure while loading the status row raises the same bottom-right alert as
                // the firearms grid.
                alertCount += 1;
                AlertNotification.Create("Unable to load the selected entry.", alertCount, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
            }
        }
    }
}

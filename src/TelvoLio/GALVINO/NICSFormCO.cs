/*
 * Exports the current record and its sub-job firearms to PDF, and drives the record grid's
 * right-click menu and row colours. The menu handler and the formatting handler both decrypt a
 * per-record value and act on whether the result is empty or whitespace. The menu handler fetches
 * that value through dataAccess by the row's CID, while the formatting handler reads it from
 * column 12.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using Dapper;
using TelvoLio.Core;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormCO : OfficeForm
    {
        private void ExportForm4473Pdf()
        {
            // Firearms are loaded through a stored procedure keyed by the record's sub-job session
            // ID.
            var subFirearms = dataAccess.Connection.Query<TempFirearm_Model>("z_GALVINO_GetSubJobFirearms @sessionID", new { sessionID = currentRecord.SubJobSessionID }).ToList();
            using (CreatePDF pdf = new CreatePDF())
            {
                // Each setting is an integer, and any nonzero value turns its option on; the using
                // block disposes the PDF object after generation returns.
                CreatePDF.GeneratePDF(pdf, currentRecord, subFirearms, Settings.Default.GALVINO_DESIGNATED_SELLER != 0, Settings.Default.GALVINO_SIGN_BOTH != 0);
            }
        }

        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    var hti = recordGrid.HitTest(e.X, e.Y);
                    if (hti.Type == DataGridViewHitTestType.Cell)
                    {
                        recordGrid.ClearSelection();
                        // Only the clicked row stays selected, so menu actions apply to the row
                        // under the cursor.
                        recordGrid.Rows[hti.RowIndex].Selected = true;

                        string photoPath = dataAccess.GetPrintReadyFinger(Convert.ToInt32(recordGrid.Rows[hti.RowIndex].Cells["CID"].Value.ToString())).Decrypt();
                        menuEditRecord.Enabled = true;
                        exportMenuItem.Enabled = true;
                        copyMenuItem.Enabled = true;
                        // Collapse is enabled only when the decrypted print-ready value for this
                        // row's CID is empty or whitespace.
                        collapseMenuItem.Enabled = photoPath.ObjIsNullOrWhiteSpace();
                    }
                    else
                    {
                        // Outside a cell, these three items are disabled, but collapse keeps its
                        // previous state.
                        menuEditRecord.Enabled = false;
                        exportMenuItem.Enabled = false;
                        copyMenuItem.Enabled = false;
                    }
                }
            }
            catch
            {
                // Any failure above, such as a bad CID, increments errorCount, which is passed to
                // the alert.
                errorCount++;
                FormUtil.ShowDesktopAlert(Program.mainForm.CurrentAlerts, errorCount, "Something went wrong with Right-Clicked menu of customers datagridview. \nPlease contact Alex. ", 5, eDesktopAlertColor.Red, eAlertPosition.TopLeft);
            }
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Exceptions are swallowed, so the row keeps whatever colour it already had.
            try
            {
                if (e.ColumnIndex == 12)
                {
                    string b64 = e.Value.ToString();
                    if (b64 != null)
                    {
                        // Both branches set the colour, so a row whose value changes is
                        // recoloured.
                        if (b64.Decrypt().ObjIsNullOrWhiteSpace())
                        {
                            recordGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightCoral;
                        }
                        else
                        {
                            recordGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}

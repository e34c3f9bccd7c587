/*
 * Builds a PDF for the current record and runs the records grid's context-menu state and row
 * colouring. GeneratePdf loads the temporary-storage firearms for the current record's session and
 * passes them, with the record, to PDF_Binder. On mouse-down the handler hit-tests the grid,
 * selects the clicked row, reads an id from it, looks up that alert's status and sets the menu
 * items. The formatting handler colours a row by whether a chosen column holds "✓". Switches,
 * indices and flags come from ResourceBlob.ReadInt32 at fixed offsets, and all three methods share
 * dataAccess, currentRecord and secondaryGrid.
 */
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelvoLio.Security;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Windows.Forms.VisualStyles;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class NICSFormVA : DevComponents.DotNetBar.OfficeForm
    {
        private void GeneratePdf()
        {
            // The session ID derived from currentRecord selects which temporary-storage firearms
            // go into the PDF.
            List<TempFirearm_Model> source = new Table_Processes().GetTempStorageFirearms(dataAccess, new F4473_Processes().GetSessionID(currentRecord));
            CreatePDF createPDF = new Print().DefinePDF();
            try
            {
                // Both trailing arguments are flags read from ResourceBlob, where any nonzero
                // value means true.
                new PDF_Binder().Print(createPDF, currentRecord, source, ResourceBlob.ReadInt32(48232) != 0, ResourceBlob.ReadInt32(48236) != 0);
            }
            finally
            {
                // The finally block disposes the PDF object even when Print throws.
                if (createPDF != null)
                {
                    createPDF.Dispose();
                }
            }
        }

        private void OnRecordsGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if ((int)e.Button == ResourceBlob.ReadInt32(48240))
                {
                    // The hit test maps the click coordinates to the grid element under the
                    // pointer.
                    DataGridView.HitTestInfo hitTestInfo = secondaryGrid.HitTest(e.X, e.Y);
                    if ((int)hitTestInfo.Type == ResourceBlob.ReadInt32(48244))
                    {
                        // Clearing first keeps earlier selections out of the SelectedRows lookup
                        // below.
                        secondaryGrid.ClearSelection();
                        secondaryGrid.Rows[hitTestInfo.RowIndex].Selected = ResourceBlob.ReadInt32(48248) != 0;
                        // A cell value that is not numeric makes Convert.ToInt32 throw, which
                        // lands in the catch block.
                        int num = Convert.ToInt32(secondaryGrid.Rows[secondaryGrid.SelectedRows[ResourceBlob.ReadInt32(48252)].Index].Cells[ResourceBlob.ReadInt32(48256)].Value);
                        string status = new Table_Processes().GetAlertStatus(dataAccess, num).ToString();
                        menuItemPrint.Enabled = ResourceBlob.ReadInt32(48260) != 0;
                        emailMenuItem.Enabled = ResourceBlob.ReadInt32(48264) != 0;
                        menuItemOpen.Enabled = ResourceBlob.ReadInt32(48268) != 0;
                        // A match gives 1, which is compared unsigned with the blob value. With a
                        // value of 0, the item is checked only for a "✓" status.
                        menuItemAlertThree.Checked = (uint)(status.ExactMatch("✓") ? 1 : 0) > (uint)ResourceBlob.ReadInt32(48272);
                    }
                    else
                    {
                        menuItemPrint.Enabled = ResourceBlob.ReadInt32(48276) != 0;
                        emailMenuItem.Enabled = ResourceBlob.ReadInt32(48280) != 0;
                        menuItemOpen.Enabled = ResourceBlob.ReadInt32(48284) != 0;
                    }
                }
            }
            catch
            {
                // Any failure in the handler adds a blob value to alertCode and shows it in a
                // desktop alert.
                alertCode += ResourceBlob.ReadInt32(48288);
                new DesktopNotification("NICS LEEP Parser", alertCode, ResourceBlob.ReadInt32(48292), ResourceBlob.ReadInt32(48296), (DevComponents.DotNetBar.Controls.eDesktopAlertColor)ResourceBlob.ReadInt32(48300), (DevComponents.DotNetBar.Controls.eAlertPosition)ResourceBlob.ReadInt32(48304)).Show();
            }
        }

        private void OnRecordsGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == ResourceBlob.ReadInt32(48308))
                {
                    string value = Convert.ToString(e.Value);
                    if (value != null)
                    {
                        if (value.ToString().ExactMatch("✓"))
                        {
                            // The whole row's default style is recoloured, so one cell's text
                            // decides the colour of every cell in that row.
                            secondaryGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            secondaryGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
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

/*
 * Exports the current record and its firearms to a PDF, adapts the grid's right-click menu to the
 * clicked row, sets grid row fonts from one column's value, and blanks fields in the embedded
 * browser page. ExportPdf reads currentRecord and two menu item tags. OnGridMouseDown selects the
 * clicked row so that later menu actions act on it. Errors in the mouse handler are reported
 * through a counted desktop alert, while the formatting and clearing methods silently ignore them.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    public partial class NICSFormUT : OfficeForm
    {
        #region Methods

        private void ExportPdf()
        {
            // Firearms are loaded by the current record's KeyId before the PDF object exists, so a
            // failed query throws with nothing yet to dispose.
            List<TempFirearm_Model> tempFirearm_Models = F4473_Repository.GetFirearms(dataAccess, currentRecord.KeyId);
            CreatePDF pdf = PdfHelpers.CreatePdf();
            try
            {
                // The two menu item Tags act as switches: any nonzero long value turns the
                // matching option on, and zero turns it off.
                A4473_PDF(pdf, currentRecord, tempFirearm_Models, tsmiAcroFormName.Tag.ToLong() != 0, tsmiPrintForm.Tag.ToLong() != 0);
            }
            finally
            {
                // Runs whether or not the export throws, so the PDF object is released on every
                // path once it has been created.
                if (pdf != null) { pdf.Dispose(); }
            }
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right-clicks change the menu; other buttons leave it as it was.
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hitTestInfo = dataGrid.HitTest(e.X, e.Y);
                    if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    {
                        dataGrid.ClearSelection();
                        // Clearing first and then selecting only the clicked row makes it the
                        // single selected row that later menu actions see.
                        dataGrid.Rows[hitTestInfo.RowIndex].Selected = true;
                        //Get pdf file name.
                        int pdf_file_index = dataGrid.FindCellValue("PdfFile").GetValueOrDefault(-1);
                        // A missing PdfFile cell gives index -1, which is still passed to the
                        // database function.
                        string pdf_file_name = dataAccess.GetFieldValue<string>("SELECT dbo.[F4473_PdfFileName](@PdfFileIndex)", new { PdfFileIndex = pdf_file_index });
                        exportItem.Visible = true;
                        previewItem.Visible = false;
                        exitMenuItem.Visible = false;
                        deleteItem.Visible = false;
                        // Editing is offered only when the row has no stored PDF file name. A null
                        // or blank result shows Edit, and any name hides it.
                        editItem.Visible = pdf_file_name.ToStr().IsNullOrWhiteSpace();
                    }
                    else
                    {
                        // Clicking outside a cell hides these four items, while editItem keeps
                        // whatever visibility it already had.
                        exportItem.Visible = false;
                        previewItem.Visible = false;
                        exitMenuItem.Visible = false;
                        deleteItem.Visible = false;
                    }
                }
            }
            catch
            {
                // The running count is passed with the alert, so repeated failures carry their
                // tally.
                errorCount += 1;
                AlertHelper.DesktopAlert($"Error#619-D, I'm sorry to inform you that the system can't complete you request.\r\nPlease send a screen shot of this message along with a screen shot of TelvoLio and a screen shot of NICS, thank you.", errorCount, eToolTipIcon.Error, eDesktopAlertColor.Red, 50);
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dataGrid.FindColumnIndex("推荐"))
                {
                    string refrence = e.Value.ToStr1();
                    // A null value leaves the row's font unchanged. An empty or whitespace value
                    // gets the 10.75pt font, and any other text gets the 8.75pt one.
                    if(refrence != null)
                    {
                        if (refrence.ToStr().IsNullOrWhiteSpace())
                        {
                            dataGrid.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font("Blue Highways Xmas in July 2014", 10.75F);
                        }
                        else
                        {
                            dataGrid.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font("宋体", 8.75F);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void ClearFormFields()
        {
            try
            {
                // GetElementById returns null for a missing id, so the first absent element
                // throws, the fields after it stay uncleared, and the empty catch hides this.
                browser.Document.GetElementById("transaction.currentState.mtcnNumber").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedName.firstName").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedName.middleName").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedName.compositeName").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.sex").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.race").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.height").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.weight").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.eyeColor").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.hairColor").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.placeOfBirthProper").SetAttribute("value", "");
                browser.Document.GetElementById("transaction.currentState.queriedPerson.ssn1").SetAttribute("value", "");
            }
            catch
            {
            }
        }
        #endregion
    }
}

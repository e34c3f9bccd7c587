/*
 * Runs when the mouse is pressed over the grid. It reads a record id from the clicked row, loads
 * that record through dataAccess, may set its NCIS_Date to today, and saves it. It then fills
 * elements of helpBrowser's HTML document from the record's fields and from the codes in a pages
 * table loaded for the same id. Any exception is caught and ignored, so filling stops at the first
 * failing step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormIL : OfficeForm
    {
        private void GridMouseDown2(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit = dataGridView.HitTest(e.X, e.Y);
                // rowIndex starts as a fixed row from ResourceBlob and takes the hit row only when
                // the hit type matches, so a click elsewhere still reads that fixed row.
                int rowIndex = ResourceBlob.ReadInt32(26436);
                if ((int)hit.Type == ResourceBlob.ReadInt32(26440))
                {
                    rowIndex = hit.RowIndex;
                }

                // The id is parsed from the cell's text, so an empty or non-numeric cell throws
                // here and nothing below runs.
                int recordId = int.Parse(dataGridView.Rows[rowIndex].Cells[ResourceBlob.ReadInt32(26444)].Value.ToString());

                currentRecord = dataAccess.Load_F4473(recordId);

                DateTime nicsDate;
                // A date equal to the parsed string-table value is replaced with today's date
                // (time dropped by .Date), and any other date is kept; the record is saved in both
                // cases.
                if (currentRecord.NCIS_Date != DateTime.Parse(StringTable.Get(40227)))
                {
                    nicsDate = currentRecord.NCIS_Date;
                }
                else
                {
                    nicsDate = DateTime.Now.Date;
                }
                currentRecord.NCIS_Date = nicsDate;

                dataAccess.Save_F4473(currentRecord);
                DataTable pages = LoadPagesTable(recordId);

                HtmlDocument doc = helpBrowser.Document;
                string flag = StringTable.Get(40565);

                // Clearing all four flags first means a flag ends up set only if a row of this
                // record matches, so marks from an earlier click do not remain.
                doc.GetElementById("EdgeLikeMode").SetAttribute(flag, string.Empty);
                doc.GetElementById("LastDay").SetAttribute(flag, string.Empty);
                doc.GetElementById("LastDayofZero").SetAttribute(flag, string.Empty);
                doc.GetElementById("NextDay").SetAttribute(flag, string.Empty);

                if (currentRecord.NCIS_StatusId == ResourceBlob.ReadInt32(26448))
                {
                    doc.GetElementById(StringTable.Get(46656)).SetAttribute("innerText", StringTable.Get(40464));
                }
                else
                {
                    doc.GetElementById(StringTable.Get(46656)).SetAttribute("innerText", dataAccess.GetStatusText(currentRecord.NCIS_Status));
                }

                doc.GetElementById(StringTable.Get(46677)).SetAttribute("innerText",
                    currentRecord.NCIS_Delay == StringTable.Get(44593) ? StringTable.Get(43513) : currentRecord.NCIS_Delay);

                // The start and the step both come from ResourceBlob, so the loop does not
                // necessarily visit every row.
                for (int j = ResourceBlob.ReadInt32(26452); j < pages.Rows.Count; j += ResourceBlob.ReadInt32(26484))
                {
                    string code = pages.Rows[j][StringTable.Get(9355)].ToString();
                    if (code == null)
                    {
                        continue;
                    }

                    // Several codes can set the same element, and a repeated match only sets the
                    // same attribute again; a code that matches none changes nothing.
                    if (code == StringTable.Get(46694) || code == StringTable.Get(46716))
                    {
                        doc.GetElementById("NextDay").SetAttribute(flag, flag);
                    }
                    else if (code == StringTable.Get(46733) || code == StringTable.Get(46750) || code == StringTable.Get(46763))
                    {
                        doc.GetElementById("EdgeLikeMode").SetAttribute(flag, flag);
                    }
                    else if (code == StringTable.Get(46705))
                    {
                        doc.GetElementById("LastDay").SetAttribute(flag, flag);
                    }
                    else if (code == StringTable.Get(46782))
                    {
                        doc.GetElementById("LastDayofZero").SetAttribute(flag, flag);
                    }
                }

                doc.GetElementById(StringTable.Get(46797)).SetAttribute("innerText", currentRecord.NCIS_TransactionNumber);
                doc.GetElementById(StringTable.Get(46820)).SetAttribute("innerText", currentRecord.NCIS_ApprovalNumber);

                // Substring throws if the reference is shorter than start plus length, which ends
                // the handler before the next-day and result fields are filled.
                if (currentRecord.NCIS_Reference != StringTable.Get(46845))
                {
                    doc.GetElementById(StringTable.Get(46852)).SetAttribute("innerText",
                        currentRecord.NCIS_Reference.Substring(ResourceBlob.ReadInt32(26488), ResourceBlob.ReadInt32(26492)));
                }

                DateTime nextDay = currentRecord.NCIS_NextDay;
                // Month, day and year are passed in that order to a format string taken from the
                // table.
                doc.GetElementById(StringTable.Get(46885)).SetAttribute("innerText",
                    string.Format(StringTable.Get(29385), nextDay.Month, nextDay.Day, (object)nextDay.Year));

                doc.GetElementById(StringTable.Get(46898)).SetAttribute("innerText", currentRecord.NCIS_Result);
            }
            catch
            {
            }
        }
    }
}

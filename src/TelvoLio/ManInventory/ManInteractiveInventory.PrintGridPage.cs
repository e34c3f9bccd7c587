/*
 * Draws one printed page of the data grid as a bordered table, for use as a PrintPage handler that
 * is called once per page. Column positions and widths are measured into shared lists on the first
 * pass. Rows are then drawn from the shared row cursor until one no longer fits on the page. The
 * handler then either asks for another page or finishes with a footer. Because the cursor, lists
 * and flags live on the form, each call resumes where the previous page stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.ManInventory {
    public partial class ManInteractiveInventory : OfficeForm  {
        private void PrintGridPage(object sender, PrintPageEventArgs e) {
            try {
                int margin = e.PageBounds.Left;
                int yPos = e.PageBounds.Top;
                bool new_page = false;
                int w = 0;

                // Measuring runs only while continuePrinting is set, which the page break below
                // clears. Later pages therefore reuse the filled lists instead of appending to
                // them again.
                if (continuePrinting) {
                    foreach (DataGridViewColumn col in dataGrid.Columns) {
                        // The ratio cancels back to col.Width. For example, width 100 with total
                        // 400 and a page 800 wide gives w = round(100 * 800 / 400) = 200.
                        double width = (col.Width / (double)columnWidthTotal * columnWidthTotal);
                        w = (int)System.Math.Round(width * (e.PageBounds.Width / (double)columnWidthTotal));
                        SizeF st = e.Graphics.MeasureString(col.HeaderText, col.InheritedStyle.Font, w);
                        // This is overwritten for every column, so it ends as the last column's
                        // measured header height plus 11.
                        cellHeight = (int)st.Height + 11;
                        columnLefts.Add(margin);
                        columnWidths.Add(w);
                        margin += w;
                    }
                }

                // rowIndex is shared state, so a new page starts at the first row not yet drawn.
                while (rowIndex <= dataGrid.Rows.Count - 1) {
                    DataGridViewRow row = dataGrid.Rows[rowIndex];
                    // pageNumber holds the height used for this row, e.g. a row 22 high gets 27.
                    pageNumber = row.Height + 5;
                    int i = 0;

                    // The row is not advanced before the break, so it becomes the first row of the
                    // next page, under a fresh header.
                    if (yPos + pageNumber >= e.PageBounds.Height + e.PageBounds.Top) {
                        drawGroupHeader = true;
                        continuePrinting = false;
                        new_page = true;
                        break;
                    }

                    if (drawGroupHeader) {
                        string title = "Report Verify";
                        // Title and date sit at PageBounds.Top; the column names start 13 units
                        // below the text height.
                        e.Graphics.DrawString(title, new Font(dataGrid.Font, FontStyle.Bold), Brushes.Black, e.PageBounds.Left, e.PageBounds.Top);

                        string txt = DateTime.Now.ToLongDateString() + ": " + DateTime.Now.ToShortTimeString();
                        // The date is right-aligned: its x is the left edge plus page width minus
                        // the text's measured width.
                        e.Graphics.DrawString(txt, new Font(dataGrid.Font, FontStyle.Bold), Brushes.Black, e.PageBounds.Left + (e.PageBounds.Width - e.Graphics.MeasureString(txt, new Font(dataGrid.Font, FontStyle.Bold), e.PageBounds.Width).Width), e.PageBounds.Top);

                        // Header cells start 13 units below the title's measured height.
                        yPos = e.PageBounds.Top + (int)e.Graphics.MeasureString(title, new Font(dataGrid.Font, FontStyle.Bold), e.PageBounds.Width).Height + 13;

                        // Draw column names.
                        foreach (DataGridViewColumn col in dataGrid.Columns) {
                            e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)columnLefts[i], yPos, (int)columnWidths[i], cellHeight));
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)columnLefts[i], yPos, (int)columnWidths[i], cellHeight));
                            e.Graphics.DrawString(col.HeaderText, col.InheritedStyle.Font, new SolidBrush(col.InheritedStyle.ForeColor), new RectangleF((int)columnLefts[i], yPos, (int)columnWidths[i], cellHeight), stringFormat);
                            i += 1;
                        }
                        drawGroupHeader = false;
                        yPos += cellHeight;
                    }

                    // The index restarts so each cell uses the same column slot as its header.
                    i = 0;
                    foreach (DataGridViewCell cell in row.Cells) {
                        // Cells with no value still get a border.
                        if (cell.Value != null)
                            e.Graphics.DrawString(Convert.ToString(cell.Value), cell.InheritedStyle.Font, new SolidBrush(cell.InheritedStyle.ForeColor), new RectangleF((int)columnLefts[i], yPos, (int)columnWidths[i], pageNumber), stringFormat);
                        e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)columnLefts[i], yPos, (int)columnWidths[i], pageNumber));
                        i += 1;
                    }
                    rowIndex += 1;
                    yPos += pageNumber;
                }

                // Setting HasMorePages makes the print engine raise this handler again for the
                // next page.
                if (new_page) {
                    e.HasMorePages = true;
                } else {
                    e.HasMorePages = false;
                    string footer = "End of Report";
                    // The footer sits its own height plus 13 above the bottom edge.
                    e.Graphics.DrawString(footer, new Font(dataGrid.Font, FontStyle.Bold), Brushes.Black, e.PageBounds.Left, e.PageBounds.Bottom - e.Graphics.MeasureString(footer, new Font(dataGrid.Font, FontStyle.Bold), e.PageBounds.Width).Height - 13f);
                }
            } catch (Exception Ex) {
                // Any drawing error is shown to the user instead of propagating out of the print
                // handler.
                DialogResult result = MessageBox.Show(Ex.Message, @"Report Print", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

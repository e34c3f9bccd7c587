/*
 * Fills a PDF form template with one customer's record and their booking rows, saves it under a
 * timestamped name in a backup folder, and then passes the saved path to OpenSupportMail.
 * ExportTables reads the header fields from fixed rows of dtAcqUsed, with one value from the
 * summaryTable field, and the per-row fields from dtBooked. The shared pdfLibrary instance carries
 * state across calls, so LoadFromFile has to succeed before any field is set, and SaveToFile
 * writes whatever has been set up to that point. When there are more bookings than a threshold,
 * only a capped number of rows go into the first document, and GenerateReport and AppendPdf add
 * the rest page by page.
 */
using System;
using System.Data;
using System.IO;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Nothing is returned, and missing rows or columns surface as DataTable indexing
        /// exceptions. dtAcqUsed must already hold the rows read below before the template is
        /// loaded, because the file name takes one of its values.
        /// </summary>
        public void ExportTables(DataTable dtAcqUsed, DataTable dtBooked, string fileNameToMatch)
        {
            #region Check that the backup directory exists.
            // The folder is created when it is absent, so later saves under it have a target.
            // Directory.CreateDirectory also creates any missing parent folders.
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(1436)), ResourceStrings.Get(10204))) == false)
            {
                DirectoryInfo di = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(1440)), ResourceStrings.Get(10204)));
            }
            #endregion

            // summaryTable is copied and the copy is only read for one form field, so the shared
            // table is not altered here.
            DataTable dtResult = summaryTable.Copy();

            // totalBookings picks the branch below. Up to a limit, every row goes onto the
            // template. Beyond it, the extra rows go to appended pages.
            int totalBookings = dtBooked.Rows.Count;
            int pageCount = EmbeddedBlob.ReadInt32(1444);
            string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ResourceStrings.Get(10241));
            string desktopPath = Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(1448));
            string backupFolder = ResourceStrings.Get(10204);

            // The file name is assembled from array slots: a timestamp in a resource format,
            // fileNameToMatch, and a dtAcqUsed value, joined by a resource string and ended by
            // another. The slot order comes from the indexes that are read, not from the order of
            // these lines.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(1452)];
            nameParts[EmbeddedBlob.ReadInt32(1456)] = DateTime.Now.ToString(ResourceStrings.Get(4633));
            nameParts[EmbeddedBlob.ReadInt32(1460)] = ResourceStrings.Get(4530);
            nameParts[EmbeddedBlob.ReadInt32(1464)] = fileNameToMatch;
            nameParts[EmbeddedBlob.ReadInt32(1468)] = ResourceStrings.Get(4530);
            nameParts[EmbeddedBlob.ReadInt32(1472)] = dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1476)][ResourceStrings.Get(8365)].ToString();
            nameParts[EmbeddedBlob.ReadInt32(1480)] = ResourceStrings.Get(10296);

            // Only the joined name passes through RemoveInvalidFileNameChars. desktopPath and
            // backupFolder are used as they are.
            string exportPath = Path.Combine(desktopPath, backupFolder, RemoveInvalidFileNameChars(string.Concat(nameParts)));

            // All filling, saving and the mail step run only when LoadFromFile returns the
            // expected code. Otherwise the method ends after the directory check and the name
            // building, and no file is written.
            if (pdfLibrary.LoadFromFile(templatePath, "") == EmbeddedBlob.ReadInt32(1484))
            {
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8417), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1488)][ResourceStrings.Get(8428)].ToString());
                // This one field comes from the summaryTable copy. Every other field in this block
                // reads dtAcqUsed.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8443), dtResult.Rows[EmbeddedBlob.ReadInt32(1492)][ResourceStrings.Get(1280)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8462), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1496)][ResourceStrings.Get(8481)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8500), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1500)][ResourceStrings.Get(8507)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8520), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1504)][ResourceStrings.Get(8527)].ToString());

                // An empty cell becomes an empty string through ToString. Splitting that string
                // still gives one element, an empty one. For example, "Smith" with no separator
                // splits to a single element, "Smith".
                string fullName = dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1508)][ResourceStrings.Get(8538)].ToString();
                char[] nameSeparators = new char[EmbeddedBlob.ReadInt32(1512)];
                nameSeparators[EmbeddedBlob.ReadInt32(1516)] = (char)EmbeddedBlob.ReadInt32(1520);
                // Split returns the whole string as one element when no separator occurs. A name
                // without the part read on the next line leaves that field empty.
                string[] names = fullName.Split(nameSeparators);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10331), names.Length > EmbeddedBlob.ReadInt32(1524) ? names[EmbeddedBlob.ReadInt32(1524)] : "");

                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8566), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1528)][ResourceStrings.Get(8577)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10346), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1532)][ResourceStrings.Get(8625)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10357), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1536)][ResourceStrings.Get(8675)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8690), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1540)][ResourceStrings.Get(8697)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10374), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1544)][ResourceStrings.Get(8715)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10381), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1548)][ResourceStrings.Get(8739)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8762), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1552)][ResourceStrings.Get(8767)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8780), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1556)][ResourceStrings.Get(8791)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8802), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1560)][ResourceStrings.Get(8807)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8822), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1564)][ResourceStrings.Get(8827)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10388), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1568)][ResourceStrings.Get(8855)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10391), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1572)][ResourceStrings.Get(8907)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10398), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1576)][ResourceStrings.Get(8953)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10405), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1580)][ResourceStrings.Get(8981)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8990), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1584)][ResourceStrings.Get(8997)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10412), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1588)][ResourceStrings.Get(9041)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10419), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1592)][ResourceStrings.Get(9221)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10434), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1596)][ResourceStrings.Get(9275)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(10441), dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1600)][ResourceStrings.Get(9161)].ToString());

                // rowIndex is shared by both branches. string.Format also puts it into each field
                // title, so booking row i always targets the same numbered set of form fields in
                // either branch.
                int rowIndex = EmbeddedBlob.ReadInt32(1604);

                if (totalBookings <= EmbeddedBlob.ReadInt32(1608))
                {
                    for (; rowIndex < totalBookings && rowIndex <= EmbeddedBlob.ReadInt32(1632); rowIndex += EmbeddedBlob.ReadInt32(1628))
                    {
                        // Booked cell values are trimmed before they are written, but the
                        // description part is written untrimmed.
                        string description = dtBooked.Rows[rowIndex][ResourceStrings.Get(9309)].ToString();
                        char[] separators = new char[EmbeddedBlob.ReadInt32(1612)];
                        separators[EmbeddedBlob.ReadInt32(1616)] = (char)EmbeddedBlob.ReadInt32(1620);
                        // The same rule applies here: a description without the separator yields a
                        // single part, and a row without the part used below leaves it empty.
                        string[] descriptionParts = description.Split(separators);

                        // Each title template is formatted with the row number. A template without
                        // a matching placeholder would send every row to the same field.
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10452), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9409)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10463), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9465)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10476), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9541)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10489), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9507)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10502), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9579)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10515), rowIndex), descriptionParts.Length > EmbeddedBlob.ReadInt32(1624) ? descriptionParts[EmbeddedBlob.ReadInt32(1624)] : "");
                    }

                    // The file is saved once after the loop, so a short booking list gives a
                    // single document with no appended pages.
                    pdfLibrary.SaveToFile(exportPath);
                }
                else
                {
                    // Rows are filled only up to the cap. Any rows at or past it are left to the
                    // page loop further down.
                    while (rowIndex < totalBookings && rowIndex < EmbeddedBlob.ReadInt32(1656))
                    {
                        // The separator array is rebuilt on every pass in the same way as in the
                        // short-list branch, so the split rule there applies to each description
                        // here.
                        string description = dtBooked.Rows[rowIndex][ResourceStrings.Get(9309)].ToString();
                        char[] separators = new char[EmbeddedBlob.ReadInt32(1636)];
                        separators[EmbeddedBlob.ReadInt32(1640)] = (char)EmbeddedBlob.ReadInt32(1644);
                        string[] descriptionParts = description.Split(separators);

                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10452), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9409)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10463), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9465)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10476), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9541)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10489), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9507)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10502), rowIndex), dtBooked.Rows[rowIndex][ResourceStrings.Get(9579)].ToString().Trim());
                        pdfLibrary.SetFormFieldValueByTitle(string.Format(ResourceStrings.Get(10515), rowIndex), descriptionParts.Length > EmbeddedBlob.ReadInt32(1648) ? descriptionParts[EmbeddedBlob.ReadInt32(1648)] : "");

                        // The step is read from the blob rather than fixed at one, and it decides
                        // which rows this loop skips.
                        rowIndex += EmbeddedBlob.ReadInt32(1652);
                    }

                    // These calls change visibility by numeric field handles, not by titles. They
                    // come after the filling and before the save, so the saved file carries the
                    // changes.
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1660), EmbeddedBlob.ReadInt32(1664));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1668), EmbeddedBlob.ReadInt32(1672));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1676), EmbeddedBlob.ReadInt32(1680));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1684), EmbeddedBlob.ReadInt32(1688));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1692), EmbeddedBlob.ReadInt32(1696));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1700), EmbeddedBlob.ReadInt32(1704));
                    pdfLibrary.SetFormFieldVisible(EmbeddedBlob.ReadInt32(1708), EmbeddedBlob.ReadInt32(1712));

                    // The summary field shows the total booking count, formatted through a
                    // resource string, and not the number of rows placed on this page.
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(9635), string.Format(ResourceStrings.Get(10526), totalBookings));
                    // Saving before the page loop means exportPath already exists when AppendPdf
                    // is first called with it.
                    pdfLibrary.SaveToFile(exportPath);

                    if (totalBookings > EmbeddedBlob.ReadInt32(1716))
                    {
                        // remainingRows counts the bookings left after an offset. pageCount is the
                        // integer quotient of that count by a per-page size, with one more page
                        // added when the remainder reaches a threshold. For R rows left, divisor D
                        // and threshold T, the result is R / D pages, plus the increment when R
                        // mod D is at least T.
                        int remainingRows = totalBookings - EmbeddedBlob.ReadInt32(1720);
                        pageCount = Convert.ToInt32(Math.Floor(Convert.ToDouble(remainingRows / EmbeddedBlob.ReadInt32(1724))));
                        if (remainingRows % EmbeddedBlob.ReadInt32(1728) >= EmbeddedBlob.ReadInt32(1732))
                        {
                            pageCount += EmbeddedBlob.ReadInt32(1736);
                        }

                        int startRow = EmbeddedBlob.ReadInt32(1740);
                        // The loop runs for each page number from the starting value up to and
                        // including pageCount. A pageCount below the starting value produces no
                        // appended pages.
                        for (int page = EmbeddedBlob.ReadInt32(1744); page <= pageCount; page += EmbeddedBlob.ReadInt32(1760))
                        {
                            // Each call passes the current start row, the total, the page number,
                            // the booked table, and a dtAcqUsed value from the same column used in
                            // the file name. The path it returns is what gets appended.
                            string reportPath = GenerateReport(startRow, totalBookings, page, dtBooked, dtAcqUsed.Rows[EmbeddedBlob.ReadInt32(1748)][ResourceStrings.Get(8365)].ToString());
                            // The flag for AppendPdf is true only when the value read is non-zero.
                            AppendPdf(reportPath, exportPath, EmbeddedBlob.ReadInt32(1752) != 0);
                            // startRow advances by a fixed step after each page, so each
                            // GenerateReport call gets a later starting row.
                            startRow += EmbeddedBlob.ReadInt32(1756);
                        }
                    }
                }

                // This step is reached only after one of the branches has saved, so the path
                // passed here names a file that has already been written.
                OpenSupportMail(exportPath);
            }
        }
    }
}

/*
 * Fills a PDF form from tblHeader, tblItems and a third table returned by InstanceHolder1263, then
 * writes it to a file under a special folder. The local helpers CellText and FormattedCell read
 * one cell by row and column, and SetField passes each name and value to the shared pdfLibrary.
 * The steps run in a fixed order: choose the template and row limits, prepare the folder and file
 * name, load the template, fill the header, address and item fields, optionally place a picture,
 * and save. Remaining item rows then go to ExtractPages and WriteTextField one page at a time
 * before OpenDocument runs.
 */
using System;
using System.Data;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        public void ExportTables(DataTable tblItems, DataTable tblHeader, int invoiceNumber, bool omitLastColumn = false)
        {
            // Reads one cell as text: SingletonHolder272 is applied to the table, SelfHolder121
            // picks the row by index and InstanceHolder004 the column by name, and
            // InstanceHolder0683 yields the string. The same SingletonHolder272 step on tblItems
            // also feeds the item count further down.
            string CellText(DataTable table, int rowIndex, string column) =>
                InstanceHolder0683.Call(InstanceHolder004.Call(SelfHolder121.Call(SingletonHolder272.Call(table), rowIndex), column));
            // Same cell lookup as CellText, with the result passed through SingletonHolder1. Item
            // lines and most fields taken from the InstanceHolder1263 table use this form.
            string FormattedCell(DataTable table, int rowIndex, string column) =>
                SingletonHolder1.Call(CellText(table, rowIndex, column));
            // Every field write in the method goes through here against the shared pdfLibrary. The
            // int it returns is ignored at every call.
            int SetField(string field, string value) =>
                SingletonHolder14.Call(pdfLibrary, field, value);

            string templateName = string.Empty;
            int firstPageRows = ResourceBlob.ReadInt32(6056);
            int rowsPerPage = ResourceBlob.ReadInt32(6060);
            // The SingletonHolder30 result picks the template file name and both row limits. The
            // same check later decides whether the picture is placed. Both branches replace the
            // values read just above.
            if (SingletonHolder30.Invoke())
            {
                templateName = StringTable.Get(25551);
                firstPageRows = ResourceBlob.ReadInt32(6064);
                rowsPerPage = ResourceBlob.ReadInt32(6068);
            }
            else
            {
                templateName = StringTable.Get(25620);
                firstPageRows = ResourceBlob.ReadInt32(6072);
                rowsPerPage = ResourceBlob.ReadInt32(6076);
            }

            // Make sure the output folder exists
            if (!Sentinel121.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(6080)), StringTable.Get(25679))))
            {
                // Creation runs only when the check above fails. The special folder for the check,
                // the creation and the output path is read separately from the resource blob each
                // time, and StringTable entry 25679 is the subfolder in all three.
                SelfHolder141.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(6084)), StringTable.Get(25679)));
            }
            // The template name chosen above is combined with the folder obtained from
            // InstanceHolder0733 through SharedHolder048.
            string templatePath = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), templateName);
            string outputFolder = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(6088));
            string outputSubFolder = StringTable.Get(25679);

            // Build the output file name
            string[] nameParts = new string[ResourceBlob.ReadInt32(6092)];
            // The slot indices and the array length both come from the resource blob. An index
            // outside the length throws IndexOutOfRangeException, and any slot left unassigned
            // stays null when the parts are joined.
            int stampIndex = ResourceBlob.ReadInt32(6096);
            DateTime now = Sentinel088.Invoke();
            // The current time, formatted by Sentinel053 with the pattern from entry 4633, fills
            // the stamp slot of the file name.
            nameParts[stampIndex] = Sentinel053.Invoke(ref now, StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(6100)] = StringTable.Get(8183);
            // Header column 25726 is used three times: here in the file name, later as a form
            // field, and as the value handed to ExtractPages for each continuation page.
            nameParts[ResourceBlob.ReadInt32(6104)] = CellText(tblHeader, ResourceBlob.ReadInt32(6108), StringTable.Get(25726));
            nameParts[ResourceBlob.ReadInt32(6112)] = StringTable.Get(8183);
            // invoiceNumber is passed by ref, as lineNumber and totalPages are to the same helper
            // below. Its string result is the text used.
            nameParts[ResourceBlob.ReadInt32(6116)] = SelfHolder013.Invoke(ref invoiceNumber);
            nameParts[ResourceBlob.ReadInt32(6120)] = StringTable.Get(21443);
            // The joined parts go through NormalizeText before being combined with the folder and
            // subfolder, so the name written to disk is the normalized form.
            string outputPath = InstanceHolder010.Invoke(outputFolder, outputSubFolder, NormalizeText(Sentinel032.Invoke(nameParts)));
            // This starting value reaches the page count field whenever the items fit on the first
            // page, because the recalculation below runs only on overflow.
            int extraPages = ResourceBlob.ReadInt32(6124);

            // Load the blank PDF template
            if (InstanceHolder0042.Call(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(6128))
            {
                // Only a load result equal to the stored value reaches this block. On any other
                // result nothing is filled, saved or opened, and the method returns with the
                // folder already created.
                SetField(StringTable.Get(25741), FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6132), StringTable.Get(1219)));
                SetField(StringTable.Get(25754), FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6136), StringTable.Get(1238)));

                // Each address is built as an array that alternates cell values with the fixed
                // StringTable entries 1199 and 1196, then joined into one field value. The second
                // block reads the same three columns with its own row indices.
                string firstAddressField = StringTable.Get(25767);
                string[] firstAddress = new string[ResourceBlob.ReadInt32(6140)];
                firstAddress[ResourceBlob.ReadInt32(6144)] = FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6148), StringTable.Get(1253));
                firstAddress[ResourceBlob.ReadInt32(6152)] = StringTable.Get(1199);
                firstAddress[ResourceBlob.ReadInt32(6156)] = FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6160), StringTable.Get(1262));
                firstAddress[ResourceBlob.ReadInt32(6164)] = StringTable.Get(1196);
                firstAddress[ResourceBlob.ReadInt32(6168)] = CellText(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6172), StringTable.Get(1273));
                SetField(firstAddressField, Sentinel032.Invoke(firstAddress));

                // Fields 25807 and 22464 read the same two columns as the first two fields above,
                // each with its own row index.
                SetField(StringTable.Get(6757), CellText(tblHeader, ResourceBlob.ReadInt32(6176), StringTable.Get(25792)));
                SetField(StringTable.Get(25807), FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6180), StringTable.Get(1219)));
                SetField(StringTable.Get(22464), FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6184), StringTable.Get(1238)));

                string secondAddressField = StringTable.Get(25822);
                string[] secondAddress = new string[ResourceBlob.ReadInt32(6188)];
                secondAddress[ResourceBlob.ReadInt32(6192)] = FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6196), StringTable.Get(1253));
                secondAddress[ResourceBlob.ReadInt32(6200)] = StringTable.Get(1199);
                secondAddress[ResourceBlob.ReadInt32(6204)] = FormattedCell(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6208), StringTable.Get(1262));
                secondAddress[ResourceBlob.ReadInt32(6212)] = StringTable.Get(1196);
                secondAddress[ResourceBlob.ReadInt32(6216)] = CellText(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6220), StringTable.Get(1273));
                SetField(secondAddressField, Sentinel032.Invoke(secondAddress));

                SetField(StringTable.Get(8443), CellText(InstanceHolder1263.Invoke(), ResourceBlob.ReadInt32(6224), StringTable.Get(1280)));
                SetField(StringTable.Get(25853), CellText(tblHeader, ResourceBlob.ReadInt32(6228), StringTable.Get(25726)));
                SetField(StringTable.Get(25872), CellText(tblHeader, ResourceBlob.ReadInt32(6232), StringTable.Get(25895)));

                // Same pattern as the two address blocks, but all three values come from tblHeader
                // and are read without SingletonHolder1 formatting.
                string headerAddressField = StringTable.Get(25914);
                string[] headerAddress = new string[ResourceBlob.ReadInt32(6236)];
                headerAddress[ResourceBlob.ReadInt32(6240)] = CellText(tblHeader, ResourceBlob.ReadInt32(6244), StringTable.Get(25949));
                headerAddress[ResourceBlob.ReadInt32(6248)] = StringTable.Get(1199);
                headerAddress[ResourceBlob.ReadInt32(6252)] = CellText(tblHeader, ResourceBlob.ReadInt32(6256), StringTable.Get(25964));
                headerAddress[ResourceBlob.ReadInt32(6260)] = StringTable.Get(1196);
                headerAddress[ResourceBlob.ReadInt32(6264)] = CellText(tblHeader, ResourceBlob.ReadInt32(6268), StringTable.Get(25981));
                SetField(headerAddressField, Sentinel032.Invoke(headerAddress));

                SetField(StringTable.Get(25994), CellText(tblHeader, ResourceBlob.ReadInt32(6272), StringTable.Get(26023)));
                SetField(StringTable.Get(26036), CellText(tblHeader, ResourceBlob.ReadInt32(6276), StringTable.Get(26061)));
                SetField(StringTable.Get(26076), CellText(tblHeader, ResourceBlob.ReadInt32(6280), StringTable.Get(26103)));
                SetField(StringTable.Get(26120), CellText(tblHeader, ResourceBlob.ReadInt32(6284), StringTable.Get(26151)));

                // Check boxes are marked only where a value is present
                SetField(StringTable.Get(26158), !InstanceHolder0872.Invoke(CellText(tblHeader, ResourceBlob.ReadInt32(6288), StringTable.Get(26167))) ? StringTable.Get(26178) : string.Empty);
                // Each header column here is read twice. The line before writes a fixed entry to
                // one field when InstanceHolder0872 returns false for the text, and an empty
                // string otherwise. This line writes the raw text to the paired field. The same
                // pairing repeats for columns 26211, 26273 and 26343.
                SetField(StringTable.Get(26191), CellText(tblHeader, ResourceBlob.ReadInt32(6292), StringTable.Get(26167)));
                SetField(StringTable.Get(26202), !InstanceHolder0872.Invoke(CellText(tblHeader, ResourceBlob.ReadInt32(6296), StringTable.Get(26211))) ? StringTable.Get(26228) : string.Empty);
                SetField(StringTable.Get(26247), CellText(tblHeader, ResourceBlob.ReadInt32(6300), StringTable.Get(26211)));
                SetField(StringTable.Get(26264), !InstanceHolder0872.Invoke(CellText(tblHeader, ResourceBlob.ReadInt32(6304), StringTable.Get(26273))) ? StringTable.Get(26292) : string.Empty);
                SetField(StringTable.Get(26315), CellText(tblHeader, ResourceBlob.ReadInt32(6308), StringTable.Get(26273)));
                SetField(StringTable.Get(26334), !InstanceHolder0872.Invoke(CellText(tblHeader, ResourceBlob.ReadInt32(6312), StringTable.Get(26343))) ? StringTable.Get(26354) : string.Empty);
                SetField(StringTable.Get(6790), CellText(tblHeader, ResourceBlob.ReadInt32(6316), StringTable.Get(26343)));

                // Work out how many continuation pages the items need
                int itemCount = InstanceHolder108.Call(SingletonHolder272.Call(tblItems));
                // extraPages is recomputed only when items spill past the first page.
                if (itemCount > firstPageRows)
                {
                    int overflowRows = itemCount - firstPageRows;
                    // Integer division truncates before SingletonHolder76 sees the value. With 50
                    // items, 20 first-page rows and 15 rows per page, overflow is 30 and 30 / 15
                    // gives 2. A rowsPerPage of zero throws DivideByZeroException here, but only
                    // when there is overflow.
                    extraPages = InstanceHolder0032.Invoke(InstanceHolder056.Invoke(SingletonHolder76.Invoke((itemCount - firstPageRows) / rowsPerPage)));
                    // The remainder decides whether a partly filled last page counts. With 40
                    // items and the same limits, overflow 20 gives 20 / 15 = 1 with remainder 5,
                    // and the increment is added only if 5 reaches the stored threshold.
                    if (overflowRows % rowsPerPage >= ResourceBlob.ReadInt32(6320))
                    {
                        extraPages += ResourceBlob.ReadInt32(6324);
                    }
                }

                // Field 26367 always gets entry 5841. Field 26378 gets the same entry when
                // extraPages is zero, and otherwise the text of extraPages plus a stored offset.
                SetField(StringTable.Get(26367), StringTable.Get(5841));
                string pageCountText;
                if (extraPages != 0)
                {
                    int totalPages = extraPages + ResourceBlob.ReadInt32(6328);
                    pageCountText = SelfHolder013.Invoke(ref totalPages);
                }
                else
                {
                    pageCountText = StringTable.Get(5841);
                }
                SetField(StringTable.Get(26378), pageCountText);

                // Fill the item lines of the first page
                int lineNumber, rowIndex;
                // The line number and row index start and step by separate stored values. The loop
                // ends at whichever limit comes first, so with fewer items than firstPageRows the
                // remaining line fields are not written.
                for (lineNumber = ResourceBlob.ReadInt32(6332), rowIndex = ResourceBlob.ReadInt32(6336);
                     rowIndex < itemCount && lineNumber < firstPageRows + ResourceBlob.ReadInt32(6348);
                     lineNumber += ResourceBlob.ReadInt32(6340), rowIndex += ResourceBlob.ReadInt32(6344))
                {
                    string line = SelfHolder013.Invoke(ref lineNumber);
                    // Each field name is a base name with the line text appended, and the line
                    // text itself is also written to its own numbered field.
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(26389), line), line);
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(10046), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9409)));
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(10079), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9465)));
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(10127), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9541)));
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(10110), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9507)));
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(16059), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9355)));
                    SetField(InstanceHolder1102.Invoke(StringTable.Get(24528), line), FormattedCell(tblItems, rowIndex, StringTable.Get(9579)));
                    // omitLastColumn skips this field on every line, and the same flag is passed
                    // on to ExtractPages for the continuation pages.
                    if (!omitLastColumn)
                    {
                        SetField(InstanceHolder1102.Invoke(StringTable.Get(26400), line), CellText(tblItems, rowIndex, StringTable.Get(2219)));
                    }
                }

                // Counts down from the page number that SingletonHolder141 reports, calling
                // SelfHolder072 for each value above the stored lower bound.
                for (int page = SingletonHolder141.Call(pdfLibrary); page > ResourceBlob.ReadInt32(6356); page -= ResourceBlob.ReadInt32(6352))
                {
                    SelfHolder072.Call(pdfLibrary, page);
                }

                // Same SingletonHolder30 check as the template choice, so the picture is placed
                // only with that template.
                if (SingletonHolder30.Invoke())
                {
                    // Place the stored picture, or a fallback one when it can't be loaded
                    try
                    {
                        // Any exception in this block, including one from the dbConnection lookup,
                        // moves control to the fallback. If the failure comes after SelfHolder063
                        // has run, the fallback repeats the same sequence with another image id.
                        SelfHolder063.Call(pdfLibrary, Sentinel132.Call(pdfLibrary, SingletonHolder98.Call(dbConnection, ResourceBlob.ReadInt32(6360), ResourceBlob.ReadInt32(6364)), ResourceBlob.ReadInt32(6368)));
                        SharedHolder011.Call(pdfLibrary, ResourceBlob.ReadInt32(6372));
                        // Width and height are each a measured value divided by one stored double
                        // and scaled by another. This is floating-point division, so a zero
                        // divisor gives infinity or NaN rather than an exception.
                        double width = MeasureHolder.Call(pdfLibrary) / ResourceBlob.ReadDouble(6376) * ResourceBlob.ReadDouble(6384);
                        double height = SingletonHolder96.Call(pdfLibrary) / ResourceBlob.ReadDouble(6392) * ResourceBlob.ReadDouble(6400);
                        InstanceHolder028.Call(pdfLibrary, ResourceBlob.ReadDouble(6408), ResourceBlob.ReadDouble(6416), width, height);
                    }
                    catch
                    {
                        int imageId = ResourceBlob.ReadInt32(6424);
                        // The setting read from dbConnection picks the image source. When
                        // Sentinel026 matches it against entry 26430, the image comes from
                        // SharedHolder005. Otherwise the setting is appended to entry 26449 and
                        // loaded through SingletonHolder107.
                        string imageSetting = SelfHolder127.Call(dbConnection, StringTable.Get(26413));
                        if (Sentinel026.Invoke(imageSetting, StringTable.Get(26430)))
                        {
                            imageId = Sentinel132.Call(pdfLibrary, SharedHolder005.Invoke(), ResourceBlob.ReadInt32(6428));
                        }
                        else
                        {
                            imageId = SingletonHolder107.Call(pdfLibrary, InstanceHolder1102.Invoke(StringTable.Get(26449), imageSetting), ResourceBlob.ReadInt32(6432));
                        }
                        // The fallback has no handler of its own, so a failure here leaves
                        // ExportTables with the exception before anything is saved.
                        SelfHolder063.Call(pdfLibrary, imageId);
                        SharedHolder011.Call(pdfLibrary, ResourceBlob.ReadInt32(6436));
                        double width = MeasureHolder.Call(pdfLibrary) / ResourceBlob.ReadDouble(6440) * ResourceBlob.ReadDouble(6448);
                        double height = SingletonHolder96.Call(pdfLibrary) / ResourceBlob.ReadDouble(6456) * ResourceBlob.ReadDouble(6464);
                        InstanceHolder028.Call(pdfLibrary, ResourceBlob.ReadDouble(6472), ResourceBlob.ReadDouble(6480), width, height);
                    }
                }

                SharedHolder030.Call(pdfLibrary, "", "", ResourceBlob.ReadInt32(6488),
                    Sentinel137.Call(pdfLibrary, ResourceBlob.ReadInt32(6492), ResourceBlob.ReadInt32(6496), ResourceBlob.ReadInt32(6500), ResourceBlob.ReadInt32(6504), ResourceBlob.ReadInt32(6508), ResourceBlob.ReadInt32(6512), ResourceBlob.ReadInt32(6516), ResourceBlob.ReadInt32(6520)));

                // Save the PDF file to disk
                SingletonHolder57.Call(pdfLibrary, outputPath);

                // Append the continuation pages for the remaining items
                if (itemCount > firstPageRows)
                {
                    // The file is saved before this loop, and WriteTextField receives the same
                    // outputPath for every continuation page.
                    int startRow = firstPageRows;
                    for (int pageIndex = ResourceBlob.ReadInt32(6524); pageIndex <= extraPages; pageIndex += ResourceBlob.ReadInt32(6540))
                    {
                        // Each page gets the full item count, its page index, header column 25726
                        // and a total of extraPages plus a stored offset. ExtractPages uses
                        // startRow to know where that page's items begin.
                        WriteTextField(
                            ExtractPages(startRow, itemCount, pageIndex, tblItems, CellText(tblHeader, ResourceBlob.ReadInt32(6528), StringTable.Get(25726)), extraPages + ResourceBlob.ReadInt32(6532), omitLastColumn),
                            outputPath,
                            ResourceBlob.ReadInt32(6536) != 0);
                        // startRow advances by rowsPerPage per page. With 20 first-page rows and
                        // 15 per page, successive pages start at rows 20, 35 and 50.
                        startRow += rowsPerPage;
                    }
                }

                // Runs only when the template loaded, after every continuation page has been
                // written.
                OpenDocument(outputPath);
            }
        }
    }
}

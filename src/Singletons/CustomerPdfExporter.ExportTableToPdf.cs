/*
 * Fills a form template through the pdfLibrary field from three tables: data supplies the repeated
 * rows, user supplies the per-customer values, and the table returned by DefaultHolder05.Call()
 * supplies the other fixed values. Holder144.Call() chooses the template and the row capacities at
 * the start, and is called again near the end to decide whether an image is placed. Rows that do
 * not fit on the first page are not written into the template. Instead, after the filled template
 * is handed over with outputPath, RenderPdfPages produces each further part and AppendToFile adds
 * it to that same path. The finished path is then passed to OpenSupportMail.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public void ExportTableToPdf(DataTable data, DataTable user, int numOfCopies, bool test = false)
        {
            // Reads one cell as a string through a chain of four calls. The table goes through
            // ComboDataSource, the row number and then the column are applied, and
            // SelfInstanceHolder085 gives the final text. All field values below come from this
            // helper or from TrimmedCell.
            string Cell(DataTable table, int rowNumber, string column) =>
                SelfInstanceHolder085.Invoke(SingletonHolder1412.Invoke(SharedHolder71.Invoke(ComboDataSource.Invoke(table), rowNumber), column));

            // Same lookup as Cell, but the result is passed through SingletonHolder136 before use.
            string TrimmedCell(DataTable table, int rowNumber, string column) =>
                SingletonHolder136.Invoke(Cell(table, rowNumber, column));

            // Every field write goes to the shared pdfLibrary instance. The int it returns is
            // discarded by every caller in this method.
            int SetField(string name, string value) =>
                SingletonHolder056.Invoke(pdfLibrary, name, value);

            var templateName = string.Empty;
            int firstPageRows = EmbeddedBlob.ReadInt32(6040);
            int rowsPerPage = EmbeddedBlob.ReadInt32(6044);
            // Both branches overwrite the template name and both row capacities. firstPageRows
            // limits the in-template row loop, and rowsPerPage sizes each appended part.
            if (Holder144.Call())
            {
                templateName = ResourceStrings.Get(25578);
                firstPageRows = EmbeddedBlob.ReadInt32(6048);
                rowsPerPage = EmbeddedBlob.ReadInt32(6052);
            }
            else
            {
                templateName = ResourceStrings.Get(25647);
                firstPageRows = EmbeddedBlob.ReadInt32(6056);
                rowsPerPage = EmbeddedBlob.ReadInt32(6060);
            }
            // The folder checked here and the one created on the next line come from the same path
            // expression: a special folder from the blob joined with resource string 25706. The
            // output location at 41-42 uses the same subfolder string with a special folder from a
            // different offset.
            if (!DefaultHolder06.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6064)), ResourceStrings.Get(25706))))
            {
                SingletonHolder1142.Call(Holder059.Call(SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6068)), ResourceStrings.Get(25706)));
            }

            var templatePath = Holder059.Call(InstanceHolder37.Invoke(SelfInstanceHolder054.Call()), templateName);
            var outputFolder = SingletonHolder0652.Call((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6072));
            var outputSubfolder = ResourceStrings.Get(25706);

            // The array size and each slot index come from the blob, so the order of the parts is
            // set there and not by the order of these lines. Resource string 8183 is placed
            // between the time part, the user value and the copy count.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(6076)];
            DateTime now = SingletonHolder015.Call();
            nameParts[EmbeddedBlob.ReadInt32(6080)] = Archive.Call(ref now, ResourceStrings.Get(4633));
            nameParts[EmbeddedBlob.ReadInt32(6084)] = ResourceStrings.Get(8183);
            nameParts[EmbeddedBlob.ReadInt32(6088)] = Cell(user, EmbeddedBlob.ReadInt32(6092), ResourceStrings.Get(25753));
            nameParts[EmbeddedBlob.ReadInt32(6096)] = ResourceStrings.Get(8183);
            nameParts[EmbeddedBlob.ReadInt32(6100)] = SingletonHolder138.Call(ref numOfCopies);
            nameParts[EmbeddedBlob.ReadInt32(6104)] = ResourceStrings.Get(21470);
            // The joined name goes through SanitizeFileName before it is combined with the folder
            // and subfolder. outputPath is used unchanged later for the save, the appends and the
            // mail call.
            var outputPath = DefaultHolder119.Call(outputFolder, outputSubfolder, SanitizeFileName(StringJoiner.Call(nameParts)));

            int extraPages = EmbeddedBlob.ReadInt32(6108);
            // The template is opened with an empty second string. Any result other than the blob
            // value returns at once: no field is set, nothing is saved and OpenSupportMail is not
            // called.
            if (SharedHolder22.Invoke(pdfLibrary, templatePath, "") != EmbeddedBlob.ReadInt32(6112))
            {
                return;
            }

            // These two cells are written again at 72-73 under different field names, and the
            // address built at 63-69 is rebuilt at 75-81 for a second field.
            SetField(ResourceStrings.Get(25768), TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6116), ResourceStrings.Get(1219)));
            SetField(ResourceStrings.Get(25781), TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6120), ResourceStrings.Get(1238)));

            string[] companyAddress = new string[EmbeddedBlob.ReadInt32(6124)];
            // The three cell values are interleaved with resource strings 1199 and 1196 before
            // joining. The last part uses Cell, so unlike the first two it is not trimmed.
            companyAddress[EmbeddedBlob.ReadInt32(6128)] = TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6132), ResourceStrings.Get(1253));
            companyAddress[EmbeddedBlob.ReadInt32(6136)] = ResourceStrings.Get(1199);
            companyAddress[EmbeddedBlob.ReadInt32(6140)] = TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6144), ResourceStrings.Get(1262));
            companyAddress[EmbeddedBlob.ReadInt32(6148)] = ResourceStrings.Get(1196);
            companyAddress[EmbeddedBlob.ReadInt32(6152)] = Cell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6156), ResourceStrings.Get(1273));
            SetField(ResourceStrings.Get(25794), StringJoiner.Call(companyAddress));

            SetField(ResourceStrings.Get(6757), Cell(user, EmbeddedBlob.ReadInt32(6160), ResourceStrings.Get(25819)));
            SetField(ResourceStrings.Get(25834), TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6164), ResourceStrings.Get(1219)));
            SetField(ResourceStrings.Get(22491), TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6168), ResourceStrings.Get(1238)));

            string[] companyAddressCopy = new string[EmbeddedBlob.ReadInt32(6172)];
            companyAddressCopy[EmbeddedBlob.ReadInt32(6176)] = TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6180), ResourceStrings.Get(1253));
            companyAddressCopy[EmbeddedBlob.ReadInt32(6184)] = ResourceStrings.Get(1199);
            companyAddressCopy[EmbeddedBlob.ReadInt32(6188)] = TrimmedCell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6192), ResourceStrings.Get(1262));
            companyAddressCopy[EmbeddedBlob.ReadInt32(6196)] = ResourceStrings.Get(1196);
            companyAddressCopy[EmbeddedBlob.ReadInt32(6200)] = Cell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6204), ResourceStrings.Get(1273));
            SetField(ResourceStrings.Get(25849), StringJoiner.Call(companyAddressCopy));

            SetField(ResourceStrings.Get(8443), Cell(DefaultHolder05.Call(), EmbeddedBlob.ReadInt32(6208), ResourceStrings.Get(1280)));
            SetField(ResourceStrings.Get(25880), Cell(user, EmbeddedBlob.ReadInt32(6212), ResourceStrings.Get(25753)));
            SetField(ResourceStrings.Get(25899), Cell(user, EmbeddedBlob.ReadInt32(6216), ResourceStrings.Get(25922)));

            string[] customerAddress = new string[EmbeddedBlob.ReadInt32(6220)];
            customerAddress[EmbeddedBlob.ReadInt32(6224)] = Cell(user, EmbeddedBlob.ReadInt32(6228), ResourceStrings.Get(25976));
            customerAddress[EmbeddedBlob.ReadInt32(6232)] = ResourceStrings.Get(1199);
            customerAddress[EmbeddedBlob.ReadInt32(6236)] = Cell(user, EmbeddedBlob.ReadInt32(6240), ResourceStrings.Get(25991));
            customerAddress[EmbeddedBlob.ReadInt32(6244)] = ResourceStrings.Get(1196);
            customerAddress[EmbeddedBlob.ReadInt32(6248)] = Cell(user, EmbeddedBlob.ReadInt32(6252), ResourceStrings.Get(26008));
            SetField(ResourceStrings.Get(25941), StringJoiner.Call(customerAddress));

            SetField(ResourceStrings.Get(26021), Cell(user, EmbeddedBlob.ReadInt32(6256), ResourceStrings.Get(26050)));
            SetField(ResourceStrings.Get(26063), Cell(user, EmbeddedBlob.ReadInt32(6260), ResourceStrings.Get(26088)));
            SetField(ResourceStrings.Get(26103), Cell(user, EmbeddedBlob.ReadInt32(6264), ResourceStrings.Get(26130)));
            SetField(ResourceStrings.Get(26147), Cell(user, EmbeddedBlob.ReadInt32(6268), ResourceStrings.Get(26178)));
            SetField(ResourceStrings.Get(26185), !DefaultHolder99.Call(Cell(user, EmbeddedBlob.ReadInt32(6272), ResourceStrings.Get(26194))) ? ResourceStrings.Get(26205) : string.Empty);
            SetField(ResourceStrings.Get(26218), Cell(user, EmbeddedBlob.ReadInt32(6276), ResourceStrings.Get(26194)));
            SetField(ResourceStrings.Get(26229), !DefaultHolder99.Call(Cell(user, EmbeddedBlob.ReadInt32(6280), ResourceStrings.Get(26238))) ? ResourceStrings.Get(26255) : string.Empty);
            SetField(ResourceStrings.Get(26274), Cell(user, EmbeddedBlob.ReadInt32(6284), ResourceStrings.Get(26238)));
            SetField(ResourceStrings.Get(26291), !DefaultHolder99.Call(Cell(user, EmbeddedBlob.ReadInt32(6288), ResourceStrings.Get(26300))) ? ResourceStrings.Get(26319) : string.Empty);
            SetField(ResourceStrings.Get(26342), Cell(user, EmbeddedBlob.ReadInt32(6292), ResourceStrings.Get(26300)));
            SetField(ResourceStrings.Get(26361), !DefaultHolder99.Call(Cell(user, EmbeddedBlob.ReadInt32(6296), ResourceStrings.Get(26370))) ? ResourceStrings.Get(26381) : string.Empty);
            SetField(ResourceStrings.Get(6790), Cell(user, EmbeddedBlob.ReadInt32(6300), ResourceStrings.Get(26370)));

            // rowCount decides both how many rows go into the template and whether any parts are
            // appended later.
            int rowCount = SingletonHolder120.Invoke(ComboDataSource.Invoke(data));
            if (rowCount > firstPageRows)
            {
                // Example: rowCount 25 and firstPageRows 10 give 15 overflow rows. With
                // rowsPerPage 10, the integer quotient is 1 and the remainder 5 is compared to the
                // blob threshold to decide whether a further part is added. If rowsPerPage is 0,
                // the division throws.
                int overflowRows = rowCount - firstPageRows;
                extraPages = Holder048.Call(Holder086.Call(DefaultHolder120.Call(overflowRows / rowsPerPage)));
                if (overflowRows % rowsPerPage >= EmbeddedBlob.ReadInt32(6304))
                {
                    extraPages += EmbeddedBlob.ReadInt32(6308);
                }
            }

            // When extraPages is 0, the page count falls back to the same resource string 5841
            // used in the field just before it. Otherwise it is extraPages plus a blob offset,
            // written as text.
            SetField(ResourceStrings.Get(26394), ResourceStrings.Get(5841));
            string pageCountText;
            if (extraPages != 0)
            {
                int totalPages = extraPages + EmbeddedBlob.ReadInt32(6312);
                pageCountText = SingletonHolder138.Call(ref totalPages);
            }
            else
            {
                pageCountText = ResourceStrings.Get(5841);
            }
            SetField(ResourceStrings.Get(26405), pageCountText);

            int fieldIndex, rowIndex;
            // The loop stops at whichever comes first: the end of the data or the field index
            // limit of firstPageRows plus a blob offset. Rows past that limit are handled only by
            // the appended parts.
            for (fieldIndex = EmbeddedBlob.ReadInt32(6316), rowIndex = EmbeddedBlob.ReadInt32(6320);
                 rowIndex < rowCount && fieldIndex < firstPageRows + EmbeddedBlob.ReadInt32(6332);
                 fieldIndex += EmbeddedBlob.ReadInt32(6324), rowIndex += EmbeddedBlob.ReadInt32(6328))
            {
                // Each field name is a resource prefix joined with the current fieldIndex text.
                // This first field also receives that index text as its value.
                SetField(Holder059.Call(ResourceStrings.Get(26416), SingletonHolder138.Call(ref fieldIndex)), SingletonHolder138.Call(ref fieldIndex));
                SetField(Holder059.Call(ResourceStrings.Get(10046), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9409)));
                SetField(Holder059.Call(ResourceStrings.Get(10079), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9465)));
                SetField(Holder059.Call(ResourceStrings.Get(10127), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9541)));
                SetField(Holder059.Call(ResourceStrings.Get(10110), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9507)));
                SetField(Holder059.Call(ResourceStrings.Get(16086), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9355)));
                SetField(Holder059.Call(ResourceStrings.Get(24555), SingletonHolder138.Call(ref fieldIndex)), TrimmedCell(data, rowIndex, ResourceStrings.Get(9579)));
                // When test is true, this last column is left unset for every row.
                if (!test)
                {
                    SetField(Holder059.Call(ResourceStrings.Get(26427), SingletonHolder138.Call(ref fieldIndex)), Cell(data, rowIndex, ResourceStrings.Get(2219)));
                }
            }

            // Walks page numbers downward from the count that SingletonHolder0332 reports and
            // passes each one above the blob threshold to PdfPageSelector.
            for (int page = SingletonHolder0332.Invoke(pdfLibrary); page > EmbeddedBlob.ReadInt32(6340); page -= EmbeddedBlob.ReadInt32(6336))
            {
                PdfPageSelector.Invoke(pdfLibrary, page);
            }

            if (Holder144.Call())
            {
                // Any exception from the first placement attempt, of any type, sends control to
                // the catch block. That block obtains an id from logoSource in another way and
                // repeats the same select, scale and place steps with values from other blob
                // offsets. An exception thrown inside the catch leaves the method before the save.
                try
                {
                    SingletonHolder081.Invoke(pdfLibrary, InstanceHolder01.Invoke(pdfLibrary, PdfRectBuilder.Invoke(logoSource, EmbeddedBlob.ReadInt32(6344), EmbeddedBlob.ReadInt32(6348)), EmbeddedBlob.ReadInt32(6352)));
                    SelfInstanceHolder069.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(6356));
                    // Each dimension is the value read back from pdfLibrary, divided by one blob
                    // constant and multiplied by another. The result is passed with two blob
                    // offsets to Holder071.
                    double width = PdfWidthReader.Invoke(pdfLibrary) / EmbeddedBlob.ReadDouble(6360) * EmbeddedBlob.ReadDouble(6368);
                    double height = SelfInstanceHolder074.Invoke(pdfLibrary) / EmbeddedBlob.ReadDouble(6376) * EmbeddedBlob.ReadDouble(6384);
                    Holder071.Invoke(pdfLibrary, EmbeddedBlob.ReadDouble(6392), EmbeddedBlob.ReadDouble(6400), width, height);
                }
                catch
                {
                    int logoId = EmbeddedBlob.ReadInt32(6408);
                    string logoPath = Holder093.Invoke(logoSource, ResourceStrings.Get(26440));
                    // The path from logoSource decides which call produces logoId. The blob
                    // default from 167 is always overwritten by one branch or the other.
                    if (SingletonHolder0632.Call(logoPath, ResourceStrings.Get(26457)))
                    {
                        logoId = InstanceHolder01.Invoke(pdfLibrary, SingletonHolder0402.Call(), EmbeddedBlob.ReadInt32(6412));
                    }
                    else
                    {
                        logoId = SingletonHolder0812.Invoke(pdfLibrary, Holder059.Call(ResourceStrings.Get(26476), logoPath), EmbeddedBlob.ReadInt32(6416));
                    }
                    SingletonHolder081.Invoke(pdfLibrary, logoId);
                    SelfInstanceHolder069.Invoke(pdfLibrary, EmbeddedBlob.ReadInt32(6420));
                    double width = PdfWidthReader.Invoke(pdfLibrary) / EmbeddedBlob.ReadDouble(6424) * EmbeddedBlob.ReadDouble(6432);
                    double height = SelfInstanceHolder074.Invoke(pdfLibrary) / EmbeddedBlob.ReadDouble(6440) * EmbeddedBlob.ReadDouble(6448);
                    Holder071.Invoke(pdfLibrary, EmbeddedBlob.ReadDouble(6456), EmbeddedBlob.ReadDouble(6464), width, height);
                }
            }

            InstanceHolder51.Invoke(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(6472),
                InstanceHolder09.Invoke(pdfLibrary,
                    EmbeddedBlob.ReadInt32(6476), EmbeddedBlob.ReadInt32(6480), EmbeddedBlob.ReadInt32(6484), EmbeddedBlob.ReadInt32(6488),
                    EmbeddedBlob.ReadInt32(6492), EmbeddedBlob.ReadInt32(6496), EmbeddedBlob.ReadInt32(6500), EmbeddedBlob.ReadInt32(6504)));
            // outputPath is handed to pdfLibrary here, before the loop below appends further parts
            // to that same path.
            SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);

            if (rowCount > firstPageRows)
            {
                int startRow = firstPageRows;
                // Parts run from the blob start value up to and including extraPages. Each part
                // starts rowsPerPage rows after the previous one, beginning at firstPageRows, and
                // rowCount is passed so the renderer knows where data ends. The user value is the
                // same column used in the file name.
                for (int part = EmbeddedBlob.ReadInt32(6508); part <= extraPages; part += EmbeddedBlob.ReadInt32(6524))
                {
                    AppendToFile(
                        RenderPdfPages(startRow, rowCount, part, data, Cell(user, EmbeddedBlob.ReadInt32(6512), ResourceStrings.Get(25753)), extraPages + EmbeddedBlob.ReadInt32(6516), test),
                        outputPath,
                        EmbeddedBlob.ReadInt32(6520) != 0);
                    startRow += rowsPerPage;
                }
            }

            // Reached only when the template-open check at 55 passed and nothing above threw.
            OpenSupportMail(outputPath);
        }
    }
}

/*
 * Fills PDF form templates from DataTable rows with PDFLibrary, saves the results under a user
 * special folder and opens them for viewing. Every export goes through the single pdfLib instance:
 * LoadFromFile replaces the selected document, and each later form-field, flatten, encrypt and
 * save call acts on whatever document is selected at that moment. For long tables the main
 * document is filled and saved first. Each continuation page is then built from its own template
 * into a separate file and merged onto the main file, which mergePdf reloads from disk. That is
 * why the main file has to be saved before any BuildPageRange or BuildRowRange call.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;

namespace DataAccess
{
    /// <summary>
    /// Each instance loads and unlocks its own native PDF library in the constructor, so an
    /// instance is needed before any export method is called.
    /// </summary>
    internal sealed class PdfExporter
    {
        #region Class variables
        /// <summary>
        /// Shared by every method; its selected document changes with each LoadFromFile, so calls
        /// must not interleave between exports on one instance.
        /// </summary>
        private PDFLibrary pdfLib;
        /// <summary>
        /// Supplies the logo bytes, the logo file name and the final table save in ExportSummary.
        /// </summary>
        private SqlDataAccess dataAccess = new SqlDataAccess();
        /// <summary>
        /// Used only by ExportSummary for the lookup that returns the licence row; it is created
        /// when the instance is created, before initPdfLibrary runs.
        /// </summary>
        private TelvoLio.DBConnect locDBCon = new TelvoLio.DBConnect(StringTable.Get(1));
        #endregion

        #region Constructor
        /// <summary>
        /// Field initializers have already run here, so the two data access objects exist even if
        /// loading the PDF library fails.
        /// </summary>
        public PdfExporter()
        {
            initPdfLibrary();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Failure is reported only through a message box; the constructor still returns normally
        /// and later calls run against the same pdfLib object.
        /// </summary>
        private void initPdfLibrary()
        {
            //Load the library that matches the process bitness
            if (Environment.Is64BitProcess)
            {
                // A process can only load a native DLL of its own bitness, so the 64-bit and
                // 32-bit builds sit under different file names below the application folder.
                pdfLib = new PDFLibrary(string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(29520)));
            }
            else
            {
                pdfLib = new PDFLibrary(string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(29581)));
            }
            // Unlocking is attempted only when the DLL actually loaded; otherwise the second
            // message is shown.
            if (pdfLib.LibraryLoaded())
            {
                pdfLib.UnlockKey(StringTable.Get(29638));
                // Unlocked() returning 0 means the key was rejected.
                if (pdfLib.Unlocked() == 0)
                {
                    MessageBox.Show(StringTable.Get(29689));
                    return;
                }
            }
            else
            {
                MessageBox.Show(StringTable.Get(29839));
            }
        }

        /// <summary>
        /// Appends the pages of partFile to the end of mainFile and overwrites mainFile with the
        /// result, so mainFile must already be saved on disk.
        /// </summary>
        private void mergePdf(string partFile, string mainFile, bool deletePart)
        {
            pdfLib.LoadFromFile(partFile, string.Empty);
            // The id of the document just loaded is read straight after each LoadFromFile, because
            // the next load changes the selection.
            int partDocument = pdfLib.SelectedDocument();
            pdfLib.LoadFromFile(mainFile, string.Empty);
            int mainDocument = pdfLib.SelectedDocument();
            // The main document has to be selected before MergeDocument, since the merge goes into
            // the selected document; afterwards the merged document stays selected for the
            // caller's later calls.
            pdfLib.SelectDocument(mainDocument);
            pdfLib.MergeDocument(partDocument);
            pdfLib.SaveToFile(mainFile);
            if (deletePart)
            {
                File.Delete(partFile);
            }
        }

        /// <summary>
        /// Builds a file-system-safe name. For example, "a/b?c.pdf" splits on '/' and '?' into "a",
        /// "b" and "c.pdf", which are joined again as "abc.pdf".
        /// </summary>
        public static string NormalizeFileName(string fileName)
        {
            string result = fileName;
            // The substitution runs before invalid characters are stripped, so whatever it inserts
            // is itself filtered by the next step.
            result = result.Replace(StringTable.Get(29973), StringTable.Get(29976));
            // Splitting on every invalid character and concatenating the pieces deletes those
            // characters; RemoveEmptyEntries drops the empty pieces left by adjacent invalid
            // characters.
            result = string.Concat(result.Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries));
            if (result.Length > NumberTable.GetInt(888))
            {
                // Substring throws ArgumentOutOfRangeException if start plus length exceeds the
                // cleaned length, so the configured length must not exceed the limit checked
                // above.
                result = result.Substring(NumberTable.GetInt(892), NumberTable.GetInt(896));
            }
            return result;
        }

        /// <summary>
        /// Fills one form from the report row and saves it under a file named after one of that
        /// row's columns. Nothing is written if the old file cannot be deleted or the template
        /// fails to load.
        /// </summary>
        public void ExportReport(DataTable reportTable)
        {
            // Paths are joined with string.Concat, not Path.Combine, so directory separators have
            // to come from the table strings themselves.
            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(900)), StringTable.Get(29979))))
            {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(904)), StringTable.Get(29979)));
            }
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(30016));
            // The file name is derived from the row's own column value, so exporting the same
            // report again targets the same file.
            string outputFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(908)), StringTable.Get(29979),
                NormalizeFileName(string.Concat(reportTable.Rows[NumberTable.GetInt(912)][StringTable.Get(30071)].ToString(), StringTable.Get(30080))));

            // The old export is removed first. If the delete fails, for instance because another
            // process holds the file open, the user is told and the export stops.
            if (File.Exists(outputFile))
            {
                try
                {
                    File.Delete(outputFile);
                }
                catch
                {
                    MessageBox.Show(StringTable.Get(30117));
                    return;
                }
            }

            // The rest runs only when LoadFromFile's result equals the configured value; otherwise
            // the method returns without saving or opening anything.
            if (pdfLib.LoadFromFile(templatePath, "") == NumberTable.GetInt(916))
            {
                DataRow row = reportTable.Rows[NumberTable.GetInt(920)];
                // Each id resolves both to a form field title and to the DataTable column of the
                // same name, so every column listed must exist in the table or the row indexer
                // throws.
                int[] fieldIds =
                {
                    30255, 30272, 30291, 30298, 30305, 30320, 30071, 30329, 30336, 30343, 30350,
                    30357, 30366, 30371, 30378, 30391, 30398, 30405, 30412, 30421, 30428, 30435,
                    30448, 30461, 30478, 30501, 30508, 30515, 30522, 30541, 30568, 30593, 30622,
                    30645, 30672, 30705, 30722, 30739, 30756, 30785, 30822, 30831, 30842, 30853
                };

                //Each form field has the title of its column
                foreach (int fieldId in fieldIds)
                {
                    string fieldName = StringTable.Get(fieldId);
                    string value = row[fieldName].ToString();
                    if (fieldId == 30071)
                    {
                        // Only a fixed slice of this column goes into the form; a value shorter
                        // than start plus length throws ArgumentOutOfRangeException.
                        value = value.Substring(NumberTable.GetInt(948), NumberTable.GetInt(952));
                    }
                    pdfLib.SetFormFieldValueByTitle(fieldName, value);
                }

                // The form is saved without flattening or encryption, unlike the other exports.
                pdfLib.SaveToFile(outputFile);
                openPdf(outputFile);
            }
        }

        /// <summary>
        /// Builds a multi-page document: the first template page takes up to firstPageRows items,
        /// and the remaining items go onto continuation pages built by BuildPageRange and merged in
        /// order.
        /// </summary>
        public void ExportTable(DataTable itemTable, DataTable headerTable, int sheetNumber)
        {
            string templateName = StringTable.Get(30862);
            // firstPageRows is the item capacity of the first template page and decides whether
            // continuation pages are needed.
            int firstPageRows = NumberTable.GetInt(1112);
            // Used both to count the continuation pages and to advance startRow. BuildPageRange
            // reads its own rowsPerPage, so the two values must agree or rows get skipped or
            // repeated.
            int rowsPerPage = NumberTable.GetInt(1116);

            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1120)), StringTable.Get(30917))))
            {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1124)), StringTable.Get(30917)));
            }
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, templateName);
            // The timestamp and sheetNumber are both part of the name, so different sheets of the
            // same header do not overwrite each other.
            string outputFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1128)), StringTable.Get(30917),
                NormalizeFileName(string.Concat(new string[]
                {
                    DateTime.Now.ToString(StringTable.Get(30964)),
                    StringTable.Get(30985),
                    headerTable.Rows[NumberTable.GetInt(1148)][StringTable.Get(30988)].ToString(),
                    StringTable.Get(30985),
                    sheetNumber.ToString(),
                    StringTable.Get(31003)
                })));
            // Default page count for when all items fit on the first page; it is replaced below
            // only when itemCount exceeds firstPageRows.
            int extraPages = NumberTable.GetInt(1164);

            if (pdfLib.LoadFromFile(templatePath, "") == NumberTable.GetInt(1168))
            {
                DataRow company = PdfExport.CompanyInfo.GetCompanyInfo().Rows[NumberTable.GetInt(1172)];
                DataRow header = headerTable.Rows[NumberTable.GetInt(1216)];
                // One combined address string is reused for the two address fields below.
                string companyAddress = string.Concat(new string[]
                {
                    company[StringTable.Get(13338)].ToString().Trim(),
                    StringTable.Get(31082),
                    company[StringTable.Get(13347)].ToString().Trim(),
                    StringTable.Get(29973),
                    company[StringTable.Get(13358)].ToString()
                });

                //Company section
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31012), company[StringTable.Get(31025)].ToString().Trim());
                // The company values are written into two sets of fields, so both copies on the
                // template show the same data.
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31044), company[StringTable.Get(594)].ToString().Trim());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31057), companyAddress);
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(30853), header[StringTable.Get(31087)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31102), company[StringTable.Get(31025)].ToString().Trim());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31117), company[StringTable.Get(594)].ToString().Trim());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31136), companyAddress);
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(5958), company[StringTable.Get(31167)].ToString());

                //Header section
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31188), header[StringTable.Get(30988)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31207), header[StringTable.Get(31230)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31249), string.Concat(new string[]
                {
                    header[StringTable.Get(31284)].ToString(),
                    StringTable.Get(31082),
                    header[StringTable.Get(31299)].ToString(),
                    StringTable.Get(29973),
                    header[StringTable.Get(31316)].ToString()
                }));
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31329), header[StringTable.Get(31358)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31371), header[StringTable.Get(31402)].ToString());

                //Number of continuation pages
                int itemCount = itemTable.Rows.Count;
                // With itemCount at or below firstPageRows, extraPages keeps its default and no
                // continuation pages are built.
                if (itemCount > firstPageRows)
                {
                    int remaining = itemCount - firstPageRows;
                    // The division is integer division, done before the conversion to decimal, so
                    // Floor leaves the full-page count unchanged. Say 30 items, 10 first-page rows
                    // and 8 per page: remaining is 20, and 20 / 8 gives 2.
                    extraPages = Convert.ToInt32(Math.Floor(Convert.ToDecimal((itemCount - firstPageRows) / rowsPerPage)));
                    // A partial last page is counted only when the leftover rows reach the
                    // threshold; in the example, 20 % 8 = 4 is compared with it.
                    if (remaining % rowsPerPage >= NumberTable.GetInt(1320))
                    {
                        extraPages += NumberTable.GetInt(1324);
                    }
                }

                // The page number field on the first page gets a fixed value; continuation pages
                // compute their own in BuildPageRange.
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31409), StringTable.Get(31420));
                string totalPages;
                // The total shown is extraPages plus a constant for the first page, or a fixed
                // string when no continuation pages were counted.
                if (extraPages != 0)
                {
                    int pageTotal = extraPages + NumberTable.GetInt(1328);
                    totalPages = pageTotal.ToString();
                }
                else
                {
                    totalPages = StringTable.Get(31420);
                }
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31423), totalPages);

                //Items on the first page
                int line, rowIndex;
                // line is both the field suffix and the displayed line number here. The loop ends
                // when the items run out or line reaches the first-page capacity plus an offset.
                for (line = NumberTable.GetInt(1332), rowIndex = NumberTable.GetInt(1336);
                     rowIndex < itemCount && line < firstPageRows + NumberTable.GetInt(1348);
                     line += NumberTable.GetInt(1340), rowIndex += NumberTable.GetInt(1344))
                {
                    DataRow item = itemTable.Rows[rowIndex];
                    string suffix = line.ToString();
                    // The numbered field receives its own suffix as its value, so the printed line
                    // number equals the field slot on this page.
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31434), suffix), suffix);
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31445), suffix), item[StringTable.Get(7852)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31478), suffix), item[StringTable.Get(7799)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31509), suffix), item[StringTable.Get(7824)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31532), suffix), item[StringTable.Get(7841)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31549), suffix), item[StringTable.Get(19283)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31564), suffix), item[StringTable.Get(261)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31595), suffix), item[StringTable.Get(5632)].ToString());
                }

                // Flattening happens before the logo is drawn and before encryption, so the saved
                // first page holds fixed text rather than editable fields.
                flattenFields(NumberTable.GetInt(1356), NumberTable.GetInt(1352));

                //Logo
                try
                {
                    // Any exception from reading or adding the stored image, or from drawing it,
                    // falls through to the catch block.
                    pdfLib.SelectImage(pdfLib.AddImageFromString(dataAccess.ReadBinary(NumberTable.GetInt(1360), NumberTable.GetInt(1364)), NumberTable.GetInt(1368)));
                    pdfLib.SetOrigin(NumberTable.GetInt(1372));
                    // Pixel dimensions are divided by one configured factor and multiplied by
                    // another to get drawing units; the catch branch uses its own pair of factors.
                    double width = pdfLib.ImageWidth() / NumberTable.GetDouble(1376) * NumberTable.GetDouble(1384);
                    double height = pdfLib.ImageHeight() / NumberTable.GetDouble(1392) * NumberTable.GetDouble(1400);
                    pdfLib.DrawImage(NumberTable.GetDouble(1408), NumberTable.GetDouble(1416), width, height);
                }
                catch
                {
                    int imageId = NumberTable.GetInt(1424);
                    // The fallback chooses a built-in default logo when the stored name equals the
                    // configured value, and otherwise loads a file by that name; exceptions here
                    // are not caught.
                    string logoFile = dataAccess.ExecuteStringQuery(StringTable.Get(31608));
                    if (logoFile == StringTable.Get(31625))
                    {
                        imageId = pdfLib.AddImageFromString(LogoImages.DefaultLogo(), NumberTable.GetInt(1428));
                    }
                    else
                    {
                        // The file path is the configured prefix followed directly by the stored
                        // name, with no separator added.
                        imageId = pdfLib.AddImageFromFile(string.Concat(StringTable.Get(31644), logoFile), NumberTable.GetInt(1432));
                    }
                    pdfLib.SelectImage(imageId);
                    pdfLib.SetOrigin(NumberTable.GetInt(1436));
                    double width = pdfLib.ImageWidth() / NumberTable.GetDouble(1440) * NumberTable.GetDouble(1448);
                    double height = pdfLib.ImageHeight() / NumberTable.GetDouble(1456) * NumberTable.GetDouble(1464);
                    pdfLib.DrawImage(NumberTable.GetDouble(1472), NumberTable.GetDouble(1480), width, height);
                }

                // Encryption with the configured permission flags is applied to the first page
                // before it is saved and before continuation pages are merged.
                pdfLib.Encrypt("", "", NumberTable.GetInt(1488), pdfLib.EncodePermissions(
                    NumberTable.GetInt(1492), NumberTable.GetInt(1496), NumberTable.GetInt(1500), NumberTable.GetInt(1504),
                    NumberTable.GetInt(1508), NumberTable.GetInt(1512), NumberTable.GetInt(1516), NumberTable.GetInt(1520)));
                // This save must come before the merges, because mergePdf loads outputFile from
                // disk.
                pdfLib.SaveToFile(outputFile);

                //Continuation pages
                if (itemCount > firstPageRows)
                {
                    // Continuation rows start at index firstPageRows, directly after the last row
                    // the first page can hold.
                    int startRow = firstPageRows;
                    // Page numbering starts at a configured value and runs up to extraPages
                    // inclusive.
                    for (int page = NumberTable.GetInt(1524); page <= extraPages; page += NumberTable.GetInt(1540))
                    {
                        // The total passed is extraPages plus a constant, matching the total
                        // written on the first page.
                        string pageFile = BuildPageRange(startRow, itemCount, page, itemTable,
                            headerTable.Rows[NumberTable.GetInt(1528)][StringTable.Get(30988)].ToString(),
                            extraPages + NumberTable.GetInt(1532));
                        // Each page file is merged as soon as it is built, so the pages end up in
                        // page order; whether it is deleted afterwards depends on a configured
                        // flag.
                        mergePdf(pageFile, outputFile, NumberTable.GetInt(1536) != 0);
                        startRow += rowsPerPage;
                    }
                }
                // The viewer opens only after all merges are complete.
                openPdf(outputFile);
            }
        }

        /// <summary>
        /// Builds one continuation page from its own template into a separate file and returns that
        /// path. The path is returned even when the template fails to load, and then nothing is
        /// written there.
        /// </summary>
        public string BuildPageRange(int startRow, int rowCount, int pageNumber, DataTable itemTable, string documentName, int totalPages)
        {
            string templateName = StringTable.Get(31679);
            // Slot capacity of the continuation template; it must match the step that ExportTable
            // adds to startRow.
            int rowsPerPage = NumberTable.GetInt(1548);
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, templateName);
            // Same folder and timestamp format as the main file, with a different separator and
            // the page number, so page files do not collide with the main file.
            string outputFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1552)), StringTable.Get(30917),
                NormalizeFileName(string.Concat(new string[]
                {
                    DateTime.Now.ToString(StringTable.Get(30964)),
                    StringTable.Get(30985),
                    documentName,
                    StringTable.Get(31750),
                    pageNumber.ToString(),
                    StringTable.Get(31003)
                })));

            if (pdfLib.LoadFromFile(templatePath, "") == NumberTable.GetInt(1584))
            {
                // The printed page number is pageNumber shifted by a constant to allow for the
                // first page.
                int pageLabel = pageNumber + NumberTable.GetInt(1588);
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31409), pageLabel.ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(31423), totalPages.ToString());

                // The displayed line number continues from the first page's numbering, while slot
                // restarts for this page's field names.
                int lineNumber = startRow + NumberTable.GetInt(1592);
                int rowIndex = startRow;
                int slot = NumberTable.GetInt(1596);
                // Stops at the end of the table or after slot passes rowsPerPage, whichever comes
                // first; the bound is inclusive.
                while (rowIndex < rowCount && slot <= rowsPerPage)
                {
                    DataRow item = itemTable.Rows[rowIndex];
                    string suffix = slot.ToString();
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31434), suffix), lineNumber.ToString());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31445), suffix), item[StringTable.Get(7852)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31478), suffix), item[StringTable.Get(7799)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31509), suffix), item[StringTable.Get(7824)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31532), suffix), item[StringTable.Get(7841)].ToString().Trim());
                    // This template takes columns 7877 and 7900 where the first page uses 19283
                    // and 261, and it has no counterpart to the first page's 31595 field.
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31549), suffix), item[StringTable.Get(7877)].ToString().Trim());
                    pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(31564), suffix), item[StringTable.Get(7900)].ToString().Trim());
                    rowIndex += NumberTable.GetInt(1600);
                    slot += NumberTable.GetInt(1604);
                    lineNumber += NumberTable.GetInt(1608);
                }

                // Flattening and encryption are applied to each page file before it is merged.
                flattenFields(NumberTable.GetInt(1616), NumberTable.GetInt(1612));
                pdfLib.Encrypt("", "", NumberTable.GetInt(1620), pdfLib.EncodePermissions(
                    NumberTable.GetInt(1624), NumberTable.GetInt(1628), NumberTable.GetInt(1632), NumberTable.GetInt(1636),
                    NumberTable.GetInt(1640), NumberTable.GetInt(1644), NumberTable.GetInt(1648), NumberTable.GetInt(1652)));
                pdfLib.SaveToFile(outputFile);
            }
            return outputFile;
        }

        /// <summary>
        /// Fills a summary form with company and licence data and one row per summary row, adds
        /// continuation pages when there are more rows than a threshold, then opens the result and
        /// saves summaryTable.
        /// </summary>
        public string ExportSummary(DateTime reportDate, DataTable summaryTable, string preparedBy, int reportNumber)
        {
            int rowCount = summaryTable.Rows.Count;
            // The same timestamp is used for the main file and every page file of this run.
            string datePart = DateTime.Now.ToString(StringTable.Get(31761));
            string lookupName = StringTable.Get(31800);
            DataRow company = PdfExport.CompanyInfo.GetCompanyInfo().Rows[NumberTable.GetInt(1660)];

            //Split the licence number of the company into its parts
            char[] separators = new char[NumberTable.GetInt(1664)];
            // Only one element of the separator array is set here; any others keep the default
            // '\0'.
            separators[NumberTable.GetInt(1668)] = (char)NumberTable.GetInt(1672);
            // The split result is indexed at three configured positions below, so a value with too
            // few parts throws IndexOutOfRangeException.
            string[] licenceParts = company[StringTable.Get(31167)].ToString().Split(separators);
            // The lookup is keyed on the three licence parts; the first row of its result is used,
            // so an empty result makes the next line throw.
            DataTable licenceTable = locDBCon.Select(lookupName, NumberTable.GetInt(1676), NumberTable.GetInt(1680),
                licenceParts[NumberTable.GetInt(1684)], licenceParts[NumberTable.GetInt(1688)], licenceParts[NumberTable.GetInt(1692)],
                NumberTable.GetInt(1696) != 0);
            DataRow licence = licenceTable.Rows[NumberTable.GetInt(1700)];

            // When column 31025 is empty the name is column 32843 alone; otherwise both columns
            // are joined with a configured prefix and separator.
            string licenseeName = string.IsNullOrEmpty(licence[StringTable.Get(31025)].ToString())
                ? licence[StringTable.Get(32843)].ToString()
                : string.Concat(StringTable.Get(32824), licence[StringTable.Get(32843)].ToString(), StringTable.Get(32866), licence[StringTable.Get(31025)].ToString());

            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1716)), StringTable.Get(32869))))
            {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1720)), StringTable.Get(32869)));
            }
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(32904));
            // The file name depends on the timestamp and reportNumber, so exporting the same
            // report again yields a new file whenever the formatted time differs.
            string outputFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1724)), StringTable.Get(32869),
                NormalizeFileName(string.Concat(datePart, StringTable.Get(29976), reportNumber.ToString(), StringTable.Get(32949))));

            if (pdfLib.LoadFromFile(templatePath, "") == NumberTable.GetInt(1728))
            {
                // This field is always set to the same value that marks the licence-type
                // checkboxes.
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(32976), StringTable.Get(33001));

                //Tick the box that matches the licence type
                string licenceType = company[StringTable.Get(33006)].ToString();
                // At most one checkbox is set; a licence type that matches none of the three
                // values leaves all of them empty.
                if (licenceType == StringTable.Get(33015))
                {
                    pdfLib.SetFormFieldValueByTitle(StringTable.Get(33024), StringTable.Get(33001));
                }
                else if (licenceType == StringTable.Get(33018))
                {
                    pdfLib.SetFormFieldValueByTitle(StringTable.Get(33053), StringTable.Get(33001));
                }
                else if (licenceType == StringTable.Get(33021))
                {
                    pdfLib.SetFormFieldValueByTitle(StringTable.Get(33076), StringTable.Get(33001));
                }

                // The format string decides which of the seven arguments appear and in what order.
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33099), string.Format(StringTable.Get(33122), new object[]
                {
                    licenseeName,
                    StringTable.Get(32866),
                    licence[StringTable.Get(15255)].ToString(),
                    StringTable.Get(32866),
                    licence[StringTable.Get(13338)].ToString(),
                    licence[StringTable.Get(13347)].ToString(),
                    licence[StringTable.Get(13358)].ToString()
                }));
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(5958), company[StringTable.Get(29091)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(30298), company[StringTable.Get(33173)].ToString());
                // The count written is all summary rows, including those placed on continuation
                // pages.
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33180), rowCount.ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33213), company[StringTable.Get(14091)].ToString());
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33244), reportDate.ToString(StringTable.Get(33279)));
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33300), preparedBy);
                pdfLib.SetFormFieldValueByTitle(StringTable.Get(33319), DateTime.Now.ToString(StringTable.Get(33279)));

                // On the first page the row index doubles as the field slot, so the template's
                // field suffixes must start at this index.
                int rowIndex = NumberTable.GetInt(1796);
                // The branches differ in how many rows the first page takes, depending on whether
                // continuation pages will follow.
                if (rowCount > NumberTable.GetInt(1800))
                {
                    for (; rowIndex < rowCount && rowIndex <= NumberTable.GetInt(1816); rowIndex += NumberTable.GetInt(1812))
                    {
                        fillSummaryRow(summaryTable, rowIndex, rowIndex);
                    }
                    // Saved before merging because mergePdf reloads outputFile from disk.
                    pdfLib.SaveToFile(outputFile);

                    //Rows that do not fit on the first page go on extra pages
                    int remaining = rowCount - NumberTable.GetInt(1820);
                    // Same integer-division page count as in ExportTable: full pages of the
                    // leftover rows, plus one more when the remainder reaches the threshold.
                    int extraPages = Convert.ToInt32(Math.Floor(Convert.ToDecimal(remaining / NumberTable.GetInt(1824))));
                    if (remaining % NumberTable.GetInt(1828) >= NumberTable.GetInt(1832))
                    {
                        extraPages += NumberTable.GetInt(1836);
                    }
                    // startRow and its step must line up with the bound in BuildRowRange, or rows
                    // are repeated or skipped.
                    int startRow = NumberTable.GetInt(1840);
                    for (int page = NumberTable.GetInt(1844); page <= extraPages; page += NumberTable.GetInt(1856))
                    {
                        // Page files are built and merged one by one, so the merged document ends
                        // up selected for the flatten and encrypt below.
                        mergePdf(BuildRowRange(startRow, rowCount, page, summaryTable, datePart), outputFile, NumberTable.GetInt(1848) != 0);
                        startRow += NumberTable.GetInt(1852);
                    }
                }
                else
                {
                    // Without continuation pages, rows fill the first page up to a separate
                    // inclusive index bound.
                    for (; rowIndex < rowCount && rowIndex <= NumberTable.GetInt(1808); rowIndex += NumberTable.GetInt(1804))
                    {
                        fillSummaryRow(summaryTable, rowIndex, rowIndex);
                    }
                    pdfLib.SaveToFile(outputFile);
                }

                // In the multi-page branch this acts on the merged document, whose page files were
                // already flattened and encrypted; otherwise it acts on the single filled form.
                flattenFields(NumberTable.GetInt(1864), NumberTable.GetInt(1860));
                pdfLib.Encrypt("", "", NumberTable.GetInt(1868), pdfLib.EncodePermissions(
                    NumberTable.GetInt(1872), NumberTable.GetInt(1876), NumberTable.GetInt(1880), NumberTable.GetInt(1884),
                    NumberTable.GetInt(1888), NumberTable.GetInt(1892), NumberTable.GetInt(1896), NumberTable.GetInt(1900)));
                // A second save overwrites the file written above with the flattened and encrypted
                // version.
                pdfLib.SaveToFile(outputFile);
                openPdf(outputFile);
                // The table is saved only after the PDF has been written and opened, and only when
                // the template loaded.
                dataAccess.SaveTable2(summaryTable);
            }
            // Returned whether or not the template loaded.
            return outputFile;
        }

        /// <summary>
        /// Fills one summary continuation page and returns its file path, which is returned even if
        /// the template fails to load.
        /// </summary>
        public string BuildRowRange(int startRow, int rowCount, int pageNumber, DataTable summaryTable, string datePart)
        {
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(33503));
            // Page files carry the main file's timestamp plus the page number, so pages of one run
            // do not overwrite each other.
            string outputFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.GetInt(1904)), StringTable.Get(32869),
                NormalizeFileName(string.Concat(datePart, StringTable.Get(33552), pageNumber.ToString(), StringTable.Get(33563))));

            if (pdfLib.LoadFromFile(templatePath, "") == NumberTable.GetInt(1908))
            {
                int rowIndex = startRow;
                // slot restarts on every page while rowIndex continues through the table, so field
                // names repeat per page but rows do not.
                int slot = NumberTable.GetInt(1912);
                // The last row index allowed is pageNumber times a multiplier plus an offset, so
                // each page ends a fixed number of rows after the previous one. Say the multiplier
                // is 20 and the offset 5: page 2 stops after index 45.
                while (rowIndex < rowCount && rowIndex <= pageNumber * NumberTable.GetInt(1924) + NumberTable.GetInt(1928))
                {
                    fillSummaryRow(summaryTable, rowIndex, slot);
                    rowIndex += NumberTable.GetInt(1916);
                    slot += NumberTable.GetInt(1920);
                }

                // Flattening and encryption happen before ExportSummary merges this file.
                flattenFields(NumberTable.GetInt(1936), NumberTable.GetInt(1932));
                pdfLib.Encrypt("", "", NumberTable.GetInt(1940), pdfLib.EncodePermissions(
                    NumberTable.GetInt(1944), NumberTable.GetInt(1948), NumberTable.GetInt(1952), NumberTable.GetInt(1956),
                    NumberTable.GetInt(1960), NumberTable.GetInt(1964), NumberTable.GetInt(1968), NumberTable.GetInt(1972)));
                pdfLib.SaveToFile(outputFile);
            }
            return outputFile;
        }

        /// <summary>
        /// Writes seven columns of one summary row into the fields whose titles end in slot.
        /// rowIndex and slot are separate so continuation pages can reuse low field suffixes.
        /// </summary>
        private void fillSummaryRow(DataTable summaryTable, int rowIndex, int slot)
        {
            DataRow row = summaryTable.Rows[rowIndex];
            string suffix = slot.ToString();
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33340), suffix), row[StringTable.Get(7877)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33351), suffix), row[StringTable.Get(7925)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33376), suffix), row[StringTable.Get(7900)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33403), suffix), row[StringTable.Get(7841)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33416), suffix), row[StringTable.Get(33431)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33444), suffix), row[StringTable.Get(33461)].ToString());
            pdfLib.SetFormFieldValueByTitle(string.Concat(StringTable.Get(33476), suffix), row[StringTable.Get(7852)].ToString());
        }

        /// <summary>
        /// Flattens the selected document's fields from FormFieldCount down to just above
        /// lowerBound. Counting down means a flatten that renumbers higher fields cannot change the
        /// indexes still to be visited.
        /// </summary>
        private void flattenFields(int lowerBound, int step)
        {
            // A step greater than 1 skips fields; a count at or below lowerBound flattens nothing.
            for (int index = pdfLib.FormFieldCount(); index > lowerBound; index -= step)
            {
                pdfLib.FlattenFormField(index);
            }
        }

        /// <summary>
        /// Opens the exported file with a per-user viewer setting when one exists, and otherwise by
        /// starting the file path itself.
        /// </summary>
        private void openPdf(string fileName)
        {
            string viewerPath = string.Empty;
            using (TelvoLio.DataAccess settings = new TelvoLio.DataAccess())
            {
                // The setting is read for the current Windows user name, so each user can
                // configure a different viewer.
                viewerPath = settings.GetSetting(Environment.UserName, StringTable.Get(33594), false);
            }

            //Use the configured viewer, else the default application
            if (!string.IsNullOrEmpty(viewerPath))
            {
                // The return inside try still runs the finally block; disposing the Process object
                // releases its handle but does not close the viewer it started.
                Process viewer = new Process();
                try
                {
                    viewer.StartInfo.FileName = viewerPath ?? "";
                    // Quoting the path keeps a file name with spaces as a single argument.
                    viewer.StartInfo.Arguments = "\"" + (fileName ?? "") + "\"";
                    viewer.Start();
                    return;
                }
                catch
                {
                    // If the configured viewer cannot start, the file path itself is started
                    // instead; an exception here goes to the caller.
                    Process.Start(fileName ?? "");
                    return;
                }
                finally
                {
                    viewer.Dispose();
                }
            }

            // Reached only when no viewer is configured.
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = fileName ?? "";
                process.Start();
            }
            catch
            {
                // A second attempt with the static Process.Start; if it also fails, the exception
                // goes to the caller after the finally block runs.
                Process.Start(fileName ?? "");
            }
            finally
            {
                process.Dispose();
            }
        }
        #endregion
    }
}

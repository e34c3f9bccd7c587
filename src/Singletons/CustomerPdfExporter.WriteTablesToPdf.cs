/*
 * WriteTablesToPdf fills a PDF form template with values from a customer table and an item table,
 * saves the result in a folder under a special system folder, and appends extra pages when the
 * item table has more rows than the first pass writes. Field titles, column names, row indices and
 * loop bounds all come from ResourceStrings.GetString and EmbeddedBlob.ReadInt32 lookups rather
 * than literals. The shared pdfLibrary field must load the template before any field is set. The
 * saved file at outputPath is then passed to MergePages for each extra page and finally to
 * OpenSupportMail.
 */
namespace Singletons {
    using System;
    using System.Data;
    using System.IO;

    internal sealed partial class CustomerPdfExporter : IDisposable {
        /// <summary>
        /// Nothing is saved, merged or mailed unless LoadFromFile returns the expected value; on a
        /// mismatch the method returns without any signal to the caller.
        /// </summary>
        public void WriteTablesToPdf(DataTable customerTable, DataTable itemTable) {
            // The first argument is a key that EmbeddedBlob turns into a row index, not a row
            // index itself; Convert.ToString turns a DBNull cell into an empty string.
            string CustomerValue(int rowKey, int columnKey) =>
                Convert.ToString(customerTable.Rows[EmbeddedBlob.ReadInt32(rowKey)][ResourceStrings.GetString(columnKey)]);
            // Unlike CustomerValue, this takes the actual item row index, so the loop counter can
            // be passed straight in.
            string ItemValue(int row, int columnKey) =>
                Convert.ToString(itemTable.Rows[row][ResourceStrings.GetString(columnKey)]);
            // A cell equal to the one looked-up string gives the first result; every other value,
            // including an empty cell, gives the second.
            string CheckValue(int rowKey, int columnKey) =>
                CustomerValue(rowKey, columnKey) == ResourceStrings.GetString(11495)
                    ? ResourceStrings.GetString(17473)
                    : ResourceStrings.GetString(23187);

            // Read once and used both as the first-page loop bound and to size the extra pages.
            int itemCount = itemTable.Rows.Count;
            int extraPageCount = EmbeddedBlob.ReadInt32(4908);
            // The folder name is concatenated straight onto the special-folder path with no
            // separator inserted, so the looked-up string must supply its own.
            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(4912)), ResourceStrings.GetString(22189)))) {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(4916)), ResourceStrings.GetString(22189)));
            }

            // The template is read from the application's base directory.
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, ResourceStrings.GetString(22226));
            string documentsFolder = Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(4920));
            string outputFolder = ResourceStrings.GetString(22189);
            DateTime now = DateTime.Now;
            // The file name is a formatted timestamp, a joining string and one customer cell,
            // passed through CleanFileName; the folder parts are joined by plain concatenation.
            string outputPath = string.Concat(documentsFolder, outputFolder,
                CleanFileName(string.Concat(now.ToString(ResourceStrings.GetString(4633)), ResourceStrings.GetString(4530), CustomerValue(4924, 22273))));

            if (pdfLibrary.LoadFromFile(templatePath, "") == EmbeddedBlob.ReadInt32(4928)) {
                // Each call sets one form field, found by its title, to a value from a customer
                // row and column.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(8443), CustomerValue(4932, 22371));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22406), CustomerValue(4936, 22423));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(8462), CustomerValue(4940, 22456));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22491), CustomerValue(4944, 22510));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22547), CustomerValue(4948, 22562));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22597), CustomerValue(4952, 22614));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22651), CustomerValue(4956, 22664));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22693), CustomerValue(4960, 22710));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22747), CustomerValue(4964, 22774));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22817), CustomerValue(4968, 22846));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22885), CustomerValue(4972, 22914));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(22953), CustomerValue(4976, 22974));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23005), CustomerValue(4980, 23026));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23057), CustomerValue(4984, 23072));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23097), CustomerValue(4988, 23112));
                // These fields take one of the two fixed CheckValue results instead of the raw
                // cell text.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23137), CheckValue(4992, 23154));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23194), CheckValue(4996, 23209));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23240), CheckValue(5000, 23255));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23286), CheckValue(5004, 23301));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23332), CustomerValue(5008, 22273));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23345), CustomerValue(5012, 23374));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23427), CustomerValue(5016, 23468));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23525), CustomerValue(5020, 23562));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23619), CustomerValue(5024, 23658));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23717), CustomerValue(5028, 23752));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23803), CustomerValue(5032, 23820));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23863), CustomerValue(5036, 23882));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(23937), CustomerValue(5040, 23958));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(24015), CustomerValue(5044, 24032));
                // This field combines two customer cells with a joining string between them.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(24081),
                    string.Concat(CustomerValue(5048, 24106), ResourceStrings.GetString(1196), CustomerValue(5052, 24143)));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(24182), CustomerValue(5056, 24221));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(24276), CheckValue(5060, 24291));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.GetString(6757), CustomerValue(5064, 24320));

                // The loop stops at whichever comes first, the item count or a fixed cap, so the
                // first page holds at most that many rows; later rows are handled by the
                // extra-page pass.
                for (int row = EmbeddedBlob.ReadInt32(5068); row < itemCount && row < EmbeddedBlob.ReadInt32(5120); row += EmbeddedBlob.ReadInt32(5116)) {
                    string itemLine = ItemValue(row, 24365);
                    // Builds the character array that Split uses to break the item line into
                    // parts.
                    char[] separators = new char[EmbeddedBlob.ReadInt32(5072)];
                    separators[EmbeddedBlob.ReadInt32(5076)] = (char)EmbeddedBlob.ReadInt32(5080);
                    // If a line has fewer parts than the index used below, reading parts throws an
                    // IndexOutOfRangeException.
                    string[] parts = itemLine.Split(separators);

                    // Each field title is a prefix plus row plus an offset; with offset k, row r
                    // fills the field whose title ends in r+k, keeping each row's fields distinct.
                    int fieldNumber = row + EmbeddedBlob.ReadInt32(5084);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(24388), fieldNumber.ToString()), parts[EmbeddedBlob.ReadInt32(5088)]);
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5092);
                    // Trim removes padding around the stored cell values before they reach the
                    // form.
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(16086), fieldNumber.ToString()), ItemValue(row, 9355).Trim());
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5096);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(10079), fieldNumber.ToString()), ItemValue(row, 9465).Trim());
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5100);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(10127), fieldNumber.ToString()), ItemValue(row, 9541).Trim());
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5104);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(10110), fieldNumber.ToString()), ItemValue(row, 9507).Trim());
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5108);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(24403), fieldNumber.ToString()), ItemValue(row, 9579).Trim());
                    fieldNumber = row + EmbeddedBlob.ReadInt32(5112);
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.GetString(10046), fieldNumber.ToString()), ItemValue(row, 9409).Trim());
                }

                // The first page must be on disk before the loop below, because MergePages works
                // on this path.
                pdfLibrary.SaveToFile(outputPath);

                if (itemCount > EmbeddedBlob.ReadInt32(5124)) {
                    int remainingItems = itemCount - EmbeddedBlob.ReadInt32(5128);
                    // The division is integer division before the conversion to double, so
                    // Math.Floor changes nothing: 17 remaining items with a divisor of 5 give 3.
                    extraPageCount = Convert.ToInt32(Math.Floor(Convert.ToDouble(remainingItems / EmbeddedBlob.ReadInt32(5132))));
                    // A remainder at or above the threshold adds one more page; in the 17 and 5
                    // case the remainder is 2.
                    if (remainingItems % EmbeddedBlob.ReadInt32(5136) >= EmbeddedBlob.ReadInt32(5140)) {
                        extraPageCount += EmbeddedBlob.ReadInt32(5144);
                    }

                    int startRow = EmbeddedBlob.ReadInt32(5148);
                    // Each pass builds the pages for one page number from startRow onward and
                    // merges them into the saved file.
                    for (int page = EmbeddedBlob.ReadInt32(5152); page <= extraPageCount; page += EmbeddedBlob.ReadInt32(5172)) {
                        MergePages(ExtractPdfPages(startRow, itemCount, page, itemTable, CustomerValue(5156, 22273), CustomerValue(5160, 24320)), outputPath, EmbeddedBlob.ReadInt32(5164) != 0);
                        // startRow moves forward by a fixed step so that the next page starts
                        // after the rows already written.
                        startRow += EmbeddedBlob.ReadInt32(5168);
                    }
                }

                // Called only after all merges, so it receives the final file.
                OpenSupportMail(outputPath);
            }
        }
    }
}

/*
 * Fills a loaded template with rows from a cart table and saves the result under a new name built
 * from a time value, FileName and numCopy. WriteTableToPdf does all of this through the pdfLibrary
 * field, and GetCellText supplies each cell as text. For each row, several columns are read and
 * passed to pdfLibrary under names that carry the current page number. Then PdfPageSelector is
 * called for each index from the value SingletonHolder0332 returns down to a stored bound, one
 * more pdfLibrary call runs, and the file is saved to the built path.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// WriteTableToPdf reads this field on every library call and never assigns it, so it must
        /// hold an instance before that method runs.
        /// </summary>
        private DebenuPDFLibraryDLL1011.PDFLibrary pdfLibrary;

        /// <summary>
        /// Writes rows start..end-1 of dtCart as one page each and returns the saved file's path, or
        /// null when the template did not load and no file was saved.
        /// </summary>
        public string WriteTableToPdf(int start, int end, int numCopy, DataTable dtCart, string FileName)
        {
            string path = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), ResourceStrings.GetString(9838));
            string personalTempFolder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(1320));
            string pdfTempFolder = ResourceStrings.GetString(8275);
            // The parts are stored by index and then joined in array order, so the slot indexes,
            // not the order of the statements, set where each part sits in the name.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(1324)];
            DateTime now = SingletonHolder015.Invoke();
            nameParts[EmbeddedBlob.ReadInt32(1328)] = Archive.Invoke(ref now, ResourceStrings.GetString(4633));
            nameParts[EmbeddedBlob.ReadInt32(1332)] = ResourceStrings.GetString(4530);
            nameParts[EmbeddedBlob.ReadInt32(1336)] = FileName;
            nameParts[EmbeddedBlob.ReadInt32(1340)] = ResourceStrings.GetString(9919);
            nameParts[EmbeddedBlob.ReadInt32(1344)] = SingletonHolder138.Invoke(ref numCopy);
            nameParts[EmbeddedBlob.ReadInt32(1348)] = ResourceStrings.GetString(9930);
            // CleanFileName runs only on the joined name, so the two folder parts are combined as
            // given.
            string filePath = DefaultHolder119.Invoke(personalTempFolder, pdfTempFolder, CleanFileName(StringJoiner.Invoke(nameParts)));
            // Rows are written only when the template load returns the expected code; otherwise no
            // file is saved and null is returned.
            if (SharedHolder22.Call(pdfLibrary, path, ResourceStrings.GetString(4813)) == EmbeddedBlob.ReadInt32(1352))
            {
                int count = start;
                int page = EmbeddedBlob.ReadInt32(1356);
                // Two limits apply: end from the caller, and a bound that grows with numCopy. The
                // loop stops at end or once count passes that bound, even if the table has more
                // rows.
                while (count < end && count <= numCopy * EmbeddedBlob.ReadInt32(1384) + EmbeddedBlob.ReadInt32(1388))
                {
                    // This cell is split once per row, before any field is written, and only the
                    // last field uses its tokens.
                    string whatIs = GetCellText(dtCart, count, ResourceStrings.GetString(9309));
                    char[] separator = new char[EmbeddedBlob.ReadInt32(1360)];
                    separator[EmbeddedBlob.ReadInt32(1364)] = (char)EmbeddedBlob.ReadInt32(1368);
                    string[] sTokens = Holder119.Call(whatIs, separator);
                    // Each field name joins a fixed string with page, so every row fills its own
                    // set of names. Page starts from its stored value whatever start is, so the
                    // page number is not tied to the row index.
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(9991), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9355))));
                    SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9409)));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10046), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9409))));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10079), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9465))));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10110), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9507))));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10127), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9541))));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10150), SingletonHolder138.Invoke(ref page)), SingletonHolder136.Call(GetCellText(dtCart, count, ResourceStrings.GetString(9579))));
                    // The last field takes one token from the split text; a cell with too few
                    // separators leaves it empty.
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.GetString(10171), SingletonHolder138.Invoke(ref page)), sTokens.Length > EmbeddedBlob.ReadInt32(1372) ? sTokens[EmbeddedBlob.ReadInt32(1372)] : "");
                    count += EmbeddedBlob.ReadInt32(1376);
                    page += EmbeddedBlob.ReadInt32(1380);
                }
                // The index counts down from the value SingletonHolder0332 returns and stops at
                // the stored lower bound, so each index above that bound is passed to
                // PdfPageSelector once.
                for (int i = SingletonHolder0332.Call(pdfLibrary); i > EmbeddedBlob.ReadInt32(1396); i -= EmbeddedBlob.ReadInt32(1392))
                {
                    PdfPageSelector.Call(pdfLibrary, i);
                }
                // InstanceHolder09 runs first, and its result becomes the last argument of
                // InstanceHolder51.
                InstanceHolder51.Call(pdfLibrary, ResourceStrings.GetString(4819), ResourceStrings.GetString(4813), EmbeddedBlob.ReadInt32(1400), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(1404), EmbeddedBlob.ReadInt32(1408), EmbeddedBlob.ReadInt32(1412), EmbeddedBlob.ReadInt32(1416), EmbeddedBlob.ReadInt32(1420), EmbeddedBlob.ReadInt32(1424), EmbeddedBlob.ReadInt32(1428), EmbeddedBlob.ReadInt32(1432)));
                // The save uses the path built before the template was loaded, and that same path
                // is returned.
                SelfInstanceHolder035.Call(pdfLibrary, filePath);
                return filePath;
            }
            return null;
        }

        /// <summary>
        /// Passes the table through ComboDataSource, picks the row by index with SharedHolder71 and
        /// the column by name with SingletonHolder1412, then turns the value into a string with
        /// SelfInstanceHolder085.
        /// </summary>
        private static string GetCellText(DataTable table, int row, string column)
        {
            return SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), column));
        }
    }
}

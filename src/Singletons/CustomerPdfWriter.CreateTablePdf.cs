/*
 * Builds an output path from a special folder, a subfolder and a normalized file name that joins a
 * formatted timestamp, the caller's name and the file number. It then passes a template path to
 * the PDF library and, only if that call returns the expected constant, walks the table rows from
 * startRow. For each row it hands the library a key (a resource prefix plus a running field index)
 * paired with a column value. It then steps through pages from the highest number down, makes one
 * more library call and passes outputPath to Plover. The path is returned whether or not that
 * branch ran.
 */
using System;
using System.Data;

namespace Singletons {
    internal partial class CustomerPdfWriter : IDisposable {
        /// <summary>
        /// Every library call in CreateTablePdf goes through this one instance, so the loading,
        /// per-row, page and final steps all act on the same library state.
        /// </summary>
        private DebenuPDFLibraryDLL1011.PDFLibrary pdfLibrary;

        public string CreateTablePdf(int startRow, int endRow, int fileNumber, DataTable table,
            string name) {
            var templatePath = InstanceHolder10910.Call(InstanceHolder0506.Invoke(Jasper.Call()),
                StringResources.GetString(7921));
            // The folder is a special folder picked by casting a constant to
            // Environment.SpecialFolder.
            string
                documentsFolder =
                    FolderLocator.Call((Environment.SpecialFolder) IntConstants.GetFlag(8096));
            var subFolder = StringResources.GetString(7389);
            // Each slot is filled by a constant index and the slots are joined in array order, so
            // the order of the indices decides the order of the name's pieces.
            string[] nameParts = new string[IntConstants.GetFlag(8100)];
            string outputPath;
            DateTime now = SingletonHolder0765.Call();
            // The current time is formatted with a resource format string, so calls at different
            // moments give different names.
            nameParts[IntConstants.GetFlag(8104)] = InstanceHolder0594.Call(ref now,
                StringResources.GetString(785));
            nameParts[IntConstants.GetFlag(8108)] =
                StringResources.GetString(629);
            nameParts[IntConstants.GetFlag(8112)] = name;
            nameParts[IntConstants.GetFlag(8116)] =
                StringResources.GetString(7978);
            // Putting fileNumber in the name keeps outputs distinct when the same name and moment
            // produce several files.
            nameParts[IntConstants.GetFlag(8120)] =
                SingletonHolder078.Call(ref fileNumber);
            nameParts[IntConstants.GetFlag(8124)] =
                StringResources.GetString(7991);
            // Only the joined file name passes through NormalizeText; the folder and subfolder are
            // combined unchanged.
            outputPath = SingletonHolder1113.Call(documentsFolder, subFolder,
                NormalizeText(InstanceHolder1008.Call(nameParts)));

            // If this result differs from the constant, the method skips all library work but
            // still returns the computed path.
            if (SingletonHolder1095.Invoke(pdfLibrary, templatePath, "") ==
                IntConstants.GetFlag(8128)) {
                // Both counters advance every pass, and the loop ends at whichever limit comes
                // first: endRow for the data or the upper bound for fieldIndex.
                for (
                    int row = startRow, fieldIndex = IntConstants.GetFlag(8132);
                    row < endRow && fieldIndex <= IntConstants.GetFlag(8160);
                    row += IntConstants.GetFlag(8152), fieldIndex += IntConstants.GetFlag(8156)) {
                    // The row lookup is repeated for each column below; this column holds several
                    // values packed into one string.
                    string packedValues =
                        StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                            InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                            StringResources.GetString(26316)));
                    char[] separators = new char[IntConstants.GetFlag(8136)];
                    separators[IntConstants.GetFlag(8140)] =
                        (char) IntConstants.GetFlag(8144);
                    // The element at the constant index below must exist, or the array indexer
                    // throws IndexOutOfRangeException.
                    string[] values = InstanceHolder634.Invoke(packedValues, separators);
                    // Each call pairs a key built from a resource prefix and the current
                    // fieldIndex with one column of the same row, so all keys in one pass share
                    // the same index suffix.
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(7231),
                            SingletonHolder078.Call(ref fieldIndex)),
                        SingletonHolder0582.Invoke(
                            StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                                StringResources.GetString(11086)))));
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(7264),
                            SingletonHolder078.Call(ref fieldIndex)),
                        SingletonHolder0582.Invoke(
                            StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                                StringResources.GetString(11050)))));
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(7312),
                            SingletonHolder078.Call(ref fieldIndex)),
                        SingletonHolder0582.Invoke(
                            StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                                StringResources.GetString(49592)))));
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(7295),
                            SingletonHolder078.Call(ref fieldIndex)),
                        SingletonHolder0582.Invoke(
                            StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                                StringResources.GetString(11075)))));
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(7335),
                            SingletonHolder078.Call(ref fieldIndex)),
                        SingletonHolder0582.Invoke(
                            StaticHolder013.Invoke(SingletonHolder0132.Invoke(
                                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row),
                                StringResources.GetString(11134)))));
                    StaticHolder107.Invoke(pdfLibrary,
                        InstanceHolder10910.Call(StringResources.GetString(119281),
                            SingletonHolder078.Call(ref fieldIndex)),
                        values[IntConstants.GetFlag(8148)]);
                }

                // Pages are visited from the highest number downward and each one is passed to
                // PageRemover. This continues while the page number stays above the constant
                // threshold.
                for (int page = InstanceHolder0143.Invoke(pdfLibrary);
                     page > IntConstants.GetFlag(8168);
                     page -= IntConstants.GetFlag(8164))
                {
                    PageRemover.Invoke(pdfLibrary, page);
                }

                // Runs after the row and page steps, combining two empty strings, a constant and
                // the result of an eight-constant call.
                InstanceHolder1369.Invoke(pdfLibrary, "", "",
                    IntConstants.GetFlag(8172),
                    SingletonHolder0034.Invoke(pdfLibrary,
                        IntConstants.GetFlag(8176),
                        IntConstants.GetFlag(8180),
                        IntConstants.GetFlag(8184),
                        IntConstants.GetFlag(8188),
                        IntConstants.GetFlag(8192),
                        IntConstants.GetFlag(8196),
                        IntConstants.GetFlag(8200),
                        IntConstants.GetFlag(8204)));
                // Receives the same path the method returns.
                Plover.Invoke(pdfLibrary, outputPath);
            }

            return outputPath;
        }
    }
}

/*
 * Builds a daily report PDF by filling a template's fields with settings, a totals summary, a
 * date, a note and item rows, then saves and opens it. ExportDailyReport reads a settings table
 * and splits one of its cells into parts. Those parts, with a report name, select a totals table
 * that feeds the summary text. When the template loads, the method writes the header fields and
 * hands the item rows to WriteRowFields. Larger tables are split so ExportTableToFile and
 * WriteTextField handle the later pages. ReadCell is the single path for every cell read.
 */
#region STATEMENTS

using System;
using System.Data;

#endregion

#region NAMESPACE

namespace PdfExport
{
    #region CLASS

    internal sealed partial class PdfTableExporter : IDisposable
    {
        /// <summary>
        /// Returns the saved file's path, or an empty string when the template check at the branch
        /// below fails, since outputPath is only assigned inside that branch.
        /// </summary>
        public string ExportDailyReport(DateTime reportDate, DataTable itemsTable, string note)
        {
            DataTable settingsTable = Sentinel003.Invoke(dbConnection);
            string reportName = StringTable.Get(16113);
            // This cell is split on the single separator set up next, and the split parts become
            // filter arguments for the totals query.
            string settingValue = ReadCell(settingsTable, ResourceBlob.ReadInt32(2812), StringTable.Get(1280));
            char[] separators = new char[ResourceBlob.ReadInt32(2816)];
            separators[ResourceBlob.ReadInt32(2820)] = (char)ResourceBlob.ReadInt32(2824);
            // Three of the parts are read by index, so settingValue must contain enough separators
            // or the lookups below will go out of range.
            string[] settingParts = InstanceHolder0173.Invoke(settingValue, separators);
            DataTable totalsTable = SingletonHolder710.Invoke(
                dbConnection,
                reportName,
                ResourceBlob.ReadInt32(2828),
                ResourceBlob.ReadInt32(2832),
                settingParts[ResourceBlob.ReadInt32(2836)],
                settingParts[ResourceBlob.ReadInt32(2840)],
                settingParts[ResourceBlob.ReadInt32(2844)],
                ResourceBlob.ReadInt32(2848) != 0
            );
            string summary = string.Empty;
            // The count here is computed the same way as rowCount below. The summary is built from
            // totalsTable only when it matches the expected value; otherwise a fixed text is used.
            if (InstanceHolder108.Invoke(SingletonHolder272.Invoke(totalsTable)) == ResourceBlob.ReadInt32(2852))
            {
                // The first cell read here picks between two forms: the plain cell value, or a
                // string joined from that cell, another cell and fixed texts.
                summary = InstanceHolder0872.Call(ReadCell(totalsTable, ResourceBlob.ReadInt32(2856), StringTable.Get(1219)))
                    ? ReadCell(totalsTable, ResourceBlob.ReadInt32(2868), StringTable.Get(17156))
                    : SingletonHolder792.Call(
                        StringTable.Get(17137),
                        ReadCell(totalsTable, ResourceBlob.ReadInt32(2860), StringTable.Get(17156)),
                        StringTable.Get(17179),
                        ReadCell(totalsTable, ResourceBlob.ReadInt32(2864), StringTable.Get(1219)));
                // The seven slots filled below are placed by blob-supplied indices, so the order
                // they appear in here need not match their positions in the format.
                string format = StringTable.Get(17182);
                object[] formatArgs = new object[ResourceBlob.ReadInt32(2872)];
                formatArgs[ResourceBlob.ReadInt32(2876)] = summary;
                formatArgs[ResourceBlob.ReadInt32(2880)] = StringTable.Get(17179);
                formatArgs[ResourceBlob.ReadInt32(2884)] = ReadCell(totalsTable, ResourceBlob.ReadInt32(2888), StringTable.Get(17231));
                formatArgs[ResourceBlob.ReadInt32(2892)] = StringTable.Get(17179);
                formatArgs[ResourceBlob.ReadInt32(2896)] = ReadCell(totalsTable, ResourceBlob.ReadInt32(2900), StringTable.Get(1253));
                formatArgs[ResourceBlob.ReadInt32(2904)] = ReadCell(totalsTable, ResourceBlob.ReadInt32(2908), StringTable.Get(1262));
                formatArgs[ResourceBlob.ReadInt32(2912)] = ReadCell(totalsTable, ResourceBlob.ReadInt32(2916), StringTable.Get(1273));
                summary = InstanceHolder0493.Call(format, formatArgs);
            }
            else
            {
                summary = StringTable.Get(17244);
            }

            int rowCount = InstanceHolder108.Invoke(SingletonHolder272.Invoke(itemsTable));
            // Keeps this initial value unless the item table takes the multi-page branch, which
            // recomputes it.
            int pageCount = ResourceBlob.ReadInt32(2920);
            // Taken once and reused for both the file name and every extra page, so all outputs
            // from one run share one stamp.
            DateTime now = Sentinel088.Call();
            string timestamp = Sentinel053.Call(ref now, StringTable.Get(17275));
            // The same folder path is built twice. The second call runs only when the first
            // returns false.
            if (!Sentinel121.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(2924)), StringTable.Get(17314))))
            {
                SelfHolder141.Call(InstanceHolder1102.Call(SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(2928)), StringTable.Get(17314)));
            }

            string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(17349));
            string outputPath = string.Empty;
            // Everything that writes, saves or opens the document depends on this result. A
            // mismatch skips straight to returning the empty outputPath.
            if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(2932))
            {
                // The file name comes from the timestamp plus a suffix, passed through
                // NormalizeText before it is joined to the folder path.
                outputPath = InstanceHolder010.Call(
                    SingletonHolder712.Call((Environment.SpecialFolder)ResourceBlob.ReadInt32(2936)),
                    StringTable.Get(17314),
                    NormalizeText(InstanceHolder1102.Call(timestamp, StringTable.Get(17394))));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17421), StringTable.Get(17446));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17451), summary);

                string state = ReadCell(settingsTable, ResourceBlob.ReadInt32(2940), StringTable.Get(17474));
                // Only the first matching state sets a field. A state matching none of the three
                // leaves all three fields untouched.
                if (Sentinel026.Call(state, StringTable.Get(17483)))
                {
                    SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17486), StringTable.Get(17446));
                }
                else if (Sentinel026.Call(state, StringTable.Get(14832)))
                {
                    SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17515), StringTable.Get(17446));
                }
                else if (Sentinel026.Call(state, StringTable.Get(14838)))
                {
                    SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17538), StringTable.Get(17446));
                }

                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(8443), ReadCell(settingsTable, ResourceBlob.ReadInt32(2944), StringTable.Get(1280)));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17561), ReadCell(settingsTable, ResourceBlob.ReadInt32(2948), StringTable.Get(17568)));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17575), SelfHolder013.Call(ref rowCount));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17608), ReadCell(settingsTable, ResourceBlob.ReadInt32(2952), StringTable.Get(17639)));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17650), Sentinel053.Call(ref reportDate, StringTable.Get(17685)));
                SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(17706), note);
                // The clock is read again here, so this field can differ slightly from the
                // timestamp used in the file name.
                string generatedField = StringTable.Get(17725);
                now = Sentinel088.Call();
                SingletonHolder14.Invoke(pdfLibrary, generatedField, Sentinel053.Call(ref now, StringTable.Get(17685)));

                int row = ResourceBlob.ReadInt32(2956);
                // Tables above this size fill only the first page's rows in the template, then
                // export the rest in page-sized blocks.
                if (rowCount > ResourceBlob.ReadInt32(2960))
                {
                    while (row < rowCount && row <= ResourceBlob.ReadInt32(2976))
                    {
                        WriteRowFields(itemsTable, row);
                        row += ResourceBlob.ReadInt32(2972);
                    }

                    // Saves once before the extra pages are written, so the per-page calls below
                    // work against a file that already exists at outputPath.
                    SingletonHolder57.Invoke(pdfLibrary, outputPath);
                    // Rows already written to the template are subtracted first. The whole-page
                    // count comes from integer division, and one more page is added when the
                    // leftover rows reach the threshold.
                    int remainingRows = rowCount - ResourceBlob.ReadInt32(2980);
                    pageCount = InstanceHolder0032.Call(InstanceHolder056.Call(SingletonHolder76.Call(remainingRows / ResourceBlob.ReadInt32(2984))));
                    if (remainingRows % ResourceBlob.ReadInt32(2988) >= ResourceBlob.ReadInt32(2992))
                    {
                        pageCount += ResourceBlob.ReadInt32(2996);
                    }

                    int firstRow = ResourceBlob.ReadInt32(3000);
                    for (int page = ResourceBlob.ReadInt32(3004); page <= pageCount; page += ResourceBlob.ReadInt32(3016))
                    {
                        // Each page starts at firstRow. That offset moves by a fixed block size
                        // per iteration, so pages must be processed in ascending order.
                        WriteTextField(ExportTableToFile(firstRow, rowCount, page, itemsTable, timestamp), outputPath, ResourceBlob.ReadInt32(3008) != 0);
                        firstRow += ResourceBlob.ReadInt32(3012);
                    }
                }
                else
                {
                    // Smaller tables stop at their own row limit, which can differ from the limit
                    // used in the larger-table branch.
                    for (; row < rowCount && row <= ResourceBlob.ReadInt32(2968); row += ResourceBlob.ReadInt32(2964))
                    {
                        WriteRowFields(itemsTable, row);
                    }

                    SingletonHolder57.Invoke(pdfLibrary, outputPath);
                }

                // Walks pages from the count the library reports down to the lower bound, calling
                // SelfHolder072 on each in descending order.
                for (int page = SingletonHolder141.Invoke(pdfLibrary); page > ResourceBlob.ReadInt32(3024); page -= ResourceBlob.ReadInt32(3020))
                {
                    SelfHolder072.Invoke(pdfLibrary, page);
                }

                SharedHolder030.Invoke(pdfLibrary, "", "", ResourceBlob.ReadInt32(3028), Sentinel137.Invoke(
                    pdfLibrary,
                    ResourceBlob.ReadInt32(3032),
                    ResourceBlob.ReadInt32(3036),
                    ResourceBlob.ReadInt32(3040),
                    ResourceBlob.ReadInt32(3044),
                    ResourceBlob.ReadInt32(3048),
                    ResourceBlob.ReadInt32(3052),
                    ResourceBlob.ReadInt32(3056),
                    ResourceBlob.ReadInt32(3060)));
                // A second save after the page loop and the call above, so the opened file
                // includes those changes.
                SingletonHolder57.Invoke(pdfLibrary, outputPath);
                OpenDocument(outputPath);
            }

            return outputPath;
        }

        /// <summary>
        /// Writes one item row into seven template fields. Each field name is a fixed prefix joined
        /// to the row number, which pairs template slots with table rows by index.
        /// </summary>
        private void WriteRowFields(DataTable itemsTable, int row)
        {
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17746), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(9355)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17757), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(17782)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17805), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(9579)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17832), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(9507)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17845), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(17860)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17873), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(17890)));
            SingletonHolder14.Invoke(pdfLibrary, InstanceHolder1102.Call(StringTable.Get(17905), SelfHolder013.Call(ref row)), ReadCell(itemsTable, row, StringTable.Get(9409)));
        }

        /// <summary>
        /// All cell reads go through here: the table's rows, then the row at rowIndex, then the
        /// named column, then a conversion to string. An out-of-range rowIndex or an unknown column
        /// fails inside this chain.
        /// </summary>
        private static string ReadCell(DataTable table, int rowIndex, string column)
        {
            return InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(table), rowIndex), column));
        }
    }

    #endregion
}

#endregion

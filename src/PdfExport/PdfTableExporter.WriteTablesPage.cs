/*
 * Fills a PDF form template with rows from a DataTable and saves the result under a generated file
 * name. ExportTableToPdf builds the output path, opens the template through the shared pdfLibrary
 * instance, and writes each row into its own numbered set of form fields. It then sets a month
 * field, applies encryption with permission flags and saves. The path is returned even when the
 * template fails to open and nothing is saved.
 */
using System;
using System.Data;
using System.IO;
using DebenuPDFLibraryDLL1011;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        /// <summary>
        /// Rows run from startIndex up to but not including endIndex; availableRows is used only in
        /// the file name, not as a loop bound.
        /// </summary>
        private string ExportTableToPdf(int startIndex, int endIndex, int availableRows, DataTable dt, string path, string MonthLabel)
        {
            // The template is found relative to the application base directory, not the working
            // directory.
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.Get(24409));
            string basePath = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(5192));
            string folderName = StringTable.Get(22162);

            string[] nameParts = new string[ResourceBlob.ReadInt32(5196)];
            nameParts[ResourceBlob.ReadInt32(5200)] = DateTime.Now.ToString(StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(5204)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(5208)] = path;
            nameParts[ResourceBlob.ReadInt32(5212)] = StringTable.Get(10771);
            nameParts[ResourceBlob.ReadInt32(5216)] = availableRows.ToString();
            nameParts[ResourceBlob.ReadInt32(5220)] = StringTable.Get(24458);
            // Only the concatenated name parts go through NormalizeText; the base folder and
            // subfolder are combined unchanged.
            string outputPath = Path.Combine(basePath, folderName, NormalizeText(string.Concat(nameParts)));

            // Filling, encrypting and saving all depend on OpenFile returning the expected value;
            // otherwise the method skips straight to returning the path.
            if (pdfLibrary.OpenFile(templatePath, "") == ResourceBlob.ReadInt32(5224))
            {
                // k indexes the DataTable while availableIndex is appended to field titles; the
                // loop stops at whichever bound is reached first, so any extra rows are left out.
                for (int k = startIndex, availableIndex = ResourceBlob.ReadInt32(5228);
                     k < endIndex && availableIndex <= ResourceBlob.ReadInt32(5256);
                     k += ResourceBlob.ReadInt32(5248), availableIndex += ResourceBlob.ReadInt32(5252))
                {
                    DataRow row = dt.Rows[k];
                    string values = row[StringTable.Get(24338)].ToString();

                    char[] delimiterChars = new char[ResourceBlob.ReadInt32(5232)];
                    delimiterChars[ResourceBlob.ReadInt32(5236)] = (char)ResourceBlob.ReadInt32(5240);
                    // A row whose value has too few delimited pieces makes the index on the next
                    // line throw.
                    string[] valusArr = values.Split(delimiterChars);

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(24489) + availableIndex.ToString(), valusArr[ResourceBlob.ReadInt32(5244)]);
                    // These fields are trimmed, unlike the split value written above.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(16059) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9355)].ToString().Trim());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10079) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9465)].ToString().Trim());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10127) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9541)].ToString().Trim());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10110) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9507)].ToString().Trim());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(24528) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9579)].ToString().Trim());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(10046) + availableIndex.ToString(), dt.Rows[k][StringTable.Get(9409)].ToString().Trim());
                }

                // The month field has no numeric suffix, so it is written once after all rows.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6757), MonthLabel);
                // Both passwords are empty; the permission flags are packed from eight values by
                // EncodePermissions.
                pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(5260),
                    pdfLibrary.EncodePermissions(
                        ResourceBlob.ReadInt32(5264),
                        ResourceBlob.ReadInt32(5268),
                        ResourceBlob.ReadInt32(5272),
                        ResourceBlob.ReadInt32(5276),
                        ResourceBlob.ReadInt32(5280),
                        ResourceBlob.ReadInt32(5284),
                        ResourceBlob.ReadInt32(5288),
                        ResourceBlob.ReadInt32(5292)));
                pdfLibrary.SaveToFile(outputPath);
            }

            return outputPath;
        }
    }
}

/*
 * Fills a PDF template from rows of a DataTable and saves it under a file name built from the
 * title and batch number. ExportPages opens the template through the shared pdfLibrary, sets two
 * header values, then calls SetRowField once per column for each row in range. It then steps
 * through pages and saves. SetRowField does the per-cell work, combining a field prefix with the
 * current field index to name the target.
 */
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public string ExportPages(int firstRow, int rowCount, int batchNumber, DataTable table, string fileTitle, string primaryField, string secondaryField)
        {
            var templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), ResourceStrings.Get(18915));
            // The batch number goes into the file name, so each batch gets its own output file.
            // The whole name passes through CleanFileName.
            var outputPath = DefaultHolder119.Invoke(SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(3508)), ResourceStrings.Get(18039), CleanFileName(SelfInstanceHolder075.Invoke(fileTitle, ResourceStrings.Get(9919), SingletonHolder138.Invoke(ref batchNumber), ResourceStrings.Get(18964))));
            // Filling and saving happen only when this call returns the expected code. Otherwise
            // nothing is written, but the path is still returned.
            if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(3512))
            {
                int row = firstRow;
                int fieldIndex = EmbeddedBlob.ReadInt32(3516);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(18995), primaryField);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(18846), secondaryField);
                // Rows stop at rowCount or at a bound computed from batchNumber, whichever comes
                // first. fieldIndex advances on its own step, separately from row.
                for (; row < rowCount && row <= batchNumber * EmbeddedBlob.ReadInt32(3528) + EmbeddedBlob.ReadInt32(3532); row += EmbeddedBlob.ReadInt32(3520), fieldIndex += EmbeddedBlob.ReadInt32(3524))
                {
                    SetRowField(ResourceStrings.Get(19016), fieldIndex, table, row, ResourceStrings.Get(18700));
                    SetRowField(ResourceStrings.Get(17773), fieldIndex, table, row, ResourceStrings.Get(9355));
                    SetRowField(ResourceStrings.Get(17832), fieldIndex, table, row, ResourceStrings.Get(9579));
                    SetRowField(ResourceStrings.Get(17859), fieldIndex, table, row, ResourceStrings.Get(9507));
                    SetRowField(ResourceStrings.Get(17872), fieldIndex, table, row, ResourceStrings.Get(17887));
                    SetRowField(ResourceStrings.Get(17900), fieldIndex, table, row, ResourceStrings.Get(17917));
                    SetRowField(ResourceStrings.Get(17932), fieldIndex, table, row, ResourceStrings.Get(9409));
                    SetRowField(ResourceStrings.Get(17784), fieldIndex, table, row, ResourceStrings.Get(17809));
                }

                // Counts pages downward from the value the library reports and stops at a fixed
                // lower limit.
                for (var page = SingletonHolder0332.Call(pdfLibrary); page > EmbeddedBlob.ReadInt32(3540); page -= EmbeddedBlob.ReadInt32(3536))
                {
                    PdfPageSelector.Call(pdfLibrary, page);
                }

                InstanceHolder51.Call(pdfLibrary, "sO1GTkqWN6crKIgMqHA1UAZsOcDNYXKc", "ywDYpq3PpKSBaBUMjYecBd30gngpOkdR", EmbeddedBlob.ReadInt32(3544), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(3548), EmbeddedBlob.ReadInt32(3552), EmbeddedBlob.ReadInt32(3556), EmbeddedBlob.ReadInt32(3560), EmbeddedBlob.ReadInt32(3564), EmbeddedBlob.ReadInt32(3568), EmbeddedBlob.ReadInt32(3572), EmbeddedBlob.ReadInt32(3576)));
                SelfInstanceHolder035.Call(pdfLibrary, outputPath);
            }

            // Returned on both branches, even when the template did not open.
            return outputPath;
        }

        private void SetRowField(string fieldPrefix, int fieldIndex, DataTable table, int row, string column)
        {
            // fieldIndex is a value parameter, so passing it by ref only touches this local copy,
            // never the caller's counter.
            SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(fieldPrefix, SingletonHolder138.Invoke(ref fieldIndex)), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), row), column)));
        }
    }
}

/*
 * Fills one page of a PDF form from rows of a DataTable and writes the page to a file.
 * RenderPdfPages first picks a template name and a line limit, then builds an output path from the
 * current time, the given name and the page number. Only when loading the template into the shared
 * pdfLibrary field returns the expected code does it fill the header fields, fill one line of
 * fields per row, run the per-field calls, and save. The output path is returned even when that
 * load check fails and nothing is saved.
 */
using DebenuPDFLibraryDLL1011;
using System;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public string RenderPdfPages(int startRow, int endRow, int pageNumber, DataTable table, string name, int pageCount, bool omitExtraField)
        {
            string templateName = string.Empty;
            int maxLines = EmbeddedBlob.ReadInt32(6528);
            // The template name and the maxLines limit are chosen together, so each template keeps
            // its own number of row lines.
            if (Holder144.Invoke())
            {
                templateName = ResourceStrings.Get(26511);
                maxLines = EmbeddedBlob.ReadInt32(6532);
            }
            else
            {
                templateName = ResourceStrings.Get(26582);
                maxLines = EmbeddedBlob.ReadInt32(6536);
            }
            string templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), templateName);
            string folder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(6540));
            string subfolder = ResourceStrings.Get(25706);
            // nameParts and parts are the same array, so the write through parts lands in
            // nameParts before it is joined.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(6544)];
            string[] parts = nameParts;
            int dateIndex = EmbeddedBlob.ReadInt32(6548);
            DateTime now = SingletonHolder015.Invoke();
            parts[dateIndex] = Archive.Invoke(ref now, ResourceStrings.Get(4633));
            nameParts[EmbeddedBlob.ReadInt32(6552)] = ResourceStrings.Get(8183);
            nameParts[EmbeddedBlob.ReadInt32(6556)] = name;
            nameParts[EmbeddedBlob.ReadInt32(6560)] = ResourceStrings.Get(26645);
            nameParts[EmbeddedBlob.ReadInt32(6564)] = SingletonHolder138.Invoke(ref pageNumber);
            nameParts[EmbeddedBlob.ReadInt32(6568)] = ResourceStrings.Get(21470);
            // The joined file name goes through MakeSafeFileName before it is combined with the
            // folder and subfolder.
            string outputPath = DefaultHolder119.Invoke(folder, subfolder, MakeSafeFileName(StringJoiner.Invoke(nameParts)));
            // Every step inside this block acts on the template loaded into pdfLibrary by this
            // call, so it has to come first.
            if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(6572))
            {
                PDFLibrary pdf = pdfLibrary;
                string pageField = ResourceStrings.Get(26394);
                // The value shown in the page field is pageNumber shifted by a stored offset, not
                // pageNumber itself.
                int displayedPage = pageNumber + EmbeddedBlob.ReadInt32(6576);
                SingletonHolder056.Call(pdf, pageField, SingletonHolder138.Invoke(ref displayedPage));
                int pageCountResult = SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(26405), SingletonHolder138.Invoke(ref pageCount));
                // Three counters run together: rowIndex selects the table row, line selects the
                // form line the field names are built from, and lineNumber is the number written
                // on that line.
                int lineNumber = startRow + EmbeddedBlob.ReadInt32(6580);
                int rowIndex = startRow;
                int line = EmbeddedBlob.ReadInt32(6584);
                // The loop stops at whichever limit comes first, endRow or maxLines. When maxLines
                // is reached, the rows still left are not written by this call.
                while (rowIndex < endRow && line <= maxLines)
                {
                    // Each field name is a base string joined with the current line value, so each
                    // pass fills a separate line of fields.
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(26416), SingletonHolder138.Invoke(ref line)), SingletonHolder138.Invoke(ref lineNumber));
                    // Each column value is read from the row at rowIndex and passed through
                    // SingletonHolder136 before it is written.
                    int firstResult = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10046), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9409)))));
                    int secondResult = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10079), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9465)))));
                    SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10127), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9541)))));
                    int thirdResult = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(10110), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9507)))));
                    int fourthResult = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(16086), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9355)))));
                    int fifthResult = SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(24555), SingletonHolder138.Invoke(ref line)), SingletonHolder136.Call(SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(9579)))));
                    if (!omitExtraField)
                    {
                        // This field is set only when omitExtraField is false, and its value skips
                        // the SingletonHolder136 step used by the other columns.
                        SingletonHolder056.Call(pdfLibrary, Holder059.Invoke(ResourceStrings.Get(26427), SingletonHolder138.Invoke(ref line)), SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), rowIndex), ResourceStrings.Get(2219))));
                    }
                    rowIndex += EmbeddedBlob.ReadInt32(6588);
                    line += EmbeddedBlob.ReadInt32(6592);
                    lineNumber += EmbeddedBlob.ReadInt32(6596);
                }
                // fieldIndex counts down from the count returned by SingletonHolder0332 and calls
                // PdfPageSelector once for each index above the stored lower bound.
                for (int fieldIndex = SingletonHolder0332.Call(pdfLibrary); fieldIndex > EmbeddedBlob.ReadInt32(6604); fieldIndex -= EmbeddedBlob.ReadInt32(6600))
                {
                    PdfPageSelector.Call(pdfLibrary, fieldIndex);
                }
                int encryptResult = InstanceHolder51.Call(pdfLibrary, "", "", EmbeddedBlob.ReadInt32(6608), InstanceHolder09.Call(pdfLibrary, EmbeddedBlob.ReadInt32(6612), EmbeddedBlob.ReadInt32(6616), EmbeddedBlob.ReadInt32(6620), EmbeddedBlob.ReadInt32(6624), EmbeddedBlob.ReadInt32(6628), EmbeddedBlob.ReadInt32(6632), EmbeddedBlob.ReadInt32(6636), EmbeddedBlob.ReadInt32(6640)));
                // The result is saved to outputPath only after every field has been written and
                // the calls above have run.
                int saveResult = SelfInstanceHolder035.Call(pdfLibrary, outputPath);
            }
            return outputPath;
        }
    }
}

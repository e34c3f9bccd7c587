/*
 * Fills a PDF form template with a company block, a customer block and numbered fields for each
 * row of the table. It then flattens, encrypts and saves the result to a time-stamped file, and
 * appends extra pages when the row count passes a limit. The instance's pdfLibrary holds the
 * loaded document across all of these calls, so the order is fixed. Loading must succeed before
 * any field is set, and flattening and encryption come before SaveToFile. Only after saving does
 * each AppendDocument call extend the file, followed by OpenSupportMail.
 */
using System;
using System.Data;
using System.IO;
using DebenuPDFLibraryDLL1011;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public void WriteTableReport(DataTable table)
        {
            string templateName = string.Empty;
            // Both start from stored values; rowCount is replaced by the real row count before it
            // is used, while extraPageCount keeps its stored value unless the overflow branch
            // recomputes it.
            int rowCount = EmbeddedBlob.ReadInt32(7224);
            int extraPageCount = EmbeddedBlob.ReadInt32(7228);
            templateName = ResourceStrings.Get(27691);
            // The existence check and the creation each read their own special-folder value, and
            // the output path below reads a third, so the three offsets must agree for the file to
            // land in the created folder.
            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7232)), ResourceStrings.Get(27754))))
            {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7236)), ResourceStrings.Get(27754)));
            }
            string templatePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, templateName);
            string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7240));
            string subFolder = ResourceStrings.Get(27754);
            DateTime now = DateTime.Now;
            // The name joins a formatted timestamp, a separator, a column of one chosen table row
            // and a suffix, all passed through SanitizeFileName; because that row is indexed
            // directly, an empty table throws here before any PDF work.
            string outputFile = string.Concat(baseFolder, subFolder, SanitizeFileName(string.Concat(now.ToString(ResourceStrings.Get(27799)), ResourceStrings.Get(8183), table.Rows[EmbeddedBlob.ReadInt32(7244)][ResourceStrings.Get(27838)], ResourceStrings.Get(21470))));

            // If the second address column is DBNull, only the first is used; otherwise both go
            // into one format string, so a missing second line leaves no stray separator.
            string companyAddress = Convert.IsDBNull(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7248)][ResourceStrings.Get(14498)])
                ? Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7260)][ResourceStrings.Get(1238)])
                : string.Format(ResourceStrings.Get(27454), Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7252)][ResourceStrings.Get(1238)]), Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7256)][ResourceStrings.Get(14498)]));
            string companyFormat = ResourceStrings.Get(27469);
            // Array length and slot indices all come from stored offsets; a slot index outside the
            // length throws IndexOutOfRangeException.
            object[] companyValues = new object[EmbeddedBlob.ReadInt32(7264)];
            companyValues[EmbeddedBlob.ReadInt32(7268)] = Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7272)][ResourceStrings.Get(1219)]);
            companyValues[EmbeddedBlob.ReadInt32(7276)] = companyAddress;
            companyValues[EmbeddedBlob.ReadInt32(7280)] = Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7284)][ResourceStrings.Get(1253)]);
            companyValues[EmbeddedBlob.ReadInt32(7288)] = Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7292)][ResourceStrings.Get(1262)]);
            companyValues[EmbeddedBlob.ReadInt32(7296)] = Convert.ToString(GetCompanyInfo().Rows[EmbeddedBlob.ReadInt32(7300)][ResourceStrings.Get(1273)]);
            string companyText = string.Format(companyFormat, companyValues);

            // Same null-aware address join as the company block, but read from the table row.
            string customerAddress = Convert.IsDBNull(table.Rows[EmbeddedBlob.ReadInt32(7304)][ResourceStrings.Get(27861)])
                ? Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7316)][ResourceStrings.Get(27890)])
                : string.Format(ResourceStrings.Get(27454), Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7308)][ResourceStrings.Get(27890)]), Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7312)][ResourceStrings.Get(27861)]));
            // Company and customer blocks share one format string, so both come out with the same
            // layout.
            string customerFormat = ResourceStrings.Get(27469);
            object[] customerValues = new object[EmbeddedBlob.ReadInt32(7320)];
            customerValues[EmbeddedBlob.ReadInt32(7324)] = Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7328)][ResourceStrings.Get(27838)]);
            customerValues[EmbeddedBlob.ReadInt32(7332)] = customerAddress;
            customerValues[EmbeddedBlob.ReadInt32(7336)] = Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7340)][ResourceStrings.Get(27919)]);
            customerValues[EmbeddedBlob.ReadInt32(7344)] = Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7348)][ResourceStrings.Get(27942)]);
            customerValues[EmbeddedBlob.ReadInt32(7352)] = Convert.ToString(table.Rows[EmbeddedBlob.ReadInt32(7356)][ResourceStrings.Get(27967)]);
            string customerText = string.Format(customerFormat, customerValues);

            rowCount = table.Rows.Count;
            // Everything that writes output sits inside this check, so when loading returns any
            // other value the method ends silently with no file and no mail.
            if (pdfLibrary.LoadFromFile(templatePath, "") == EmbeddedBlob.ReadInt32(7360))
            {
                // At or below the limit the page field gets fixed text and no extra-page count is
                // computed.
                if (rowCount <= EmbeddedBlob.ReadInt32(7364))
                {
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(27988), ResourceStrings.Get(27997));
                }
                else
                {
                    int overflowRows = rowCount - EmbeddedBlob.ReadInt32(7368);
                    extraPageCount = Convert.ToInt32(Math.Round(Convert.ToDouble(overflowRows / EmbeddedBlob.ReadInt32(7372))));
                    if (overflowRows % EmbeddedBlob.ReadInt32(7376) >= EmbeddedBlob.ReadInt32(7380))
                    {
                        extraPageCount += EmbeddedBlob.ReadInt32(7384);
                    }
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(27988), string.Format(ResourceStrings.Get(28020), extraPageCount + EmbeddedBlob.ReadInt32(7388)));
                    // Marks one form field with a colour given as three double components.
                    pdfLibrary.SetFormFieldColor(EmbeddedBlob.ReadInt32(7392), EmbeddedBlob.ReadDouble(7396), EmbeddedBlob.ReadDouble(7404), EmbeddedBlob.ReadDouble(7412));
                }
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(27510), companyText);
                // Re-read so the printed date reflects the moment of filling, which can differ
                // from the timestamp in the file name.
                now = DateTime.Now;
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6757), now.ToString(ResourceStrings.Get(17712)));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(27073), customerText);

                int lineNumber = EmbeddedBlob.ReadInt32(7420);
                // The flag outlives each iteration: a row with both price and quantity zero leaves
                // it as the previous row set it.
                bool quantityShown = EmbeddedBlob.ReadInt32(7424) != 0;
                decimal total = default(decimal);
                foreach (DataRow row in table.Rows)
                {
                    // Field titles are a fixed prefix plus the running line number, so the
                    // template must name its row fields that way; every table row is written here,
                    // including rows past the first page.
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(10079), lineNumber.ToString()), Convert.ToString(row[ResourceStrings.Get(9465)]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(10110), lineNumber.ToString()), Convert.ToString(row[ResourceStrings.Get(9507)]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(24555), lineNumber.ToString()), Convert.ToString(row[ResourceStrings.Get(9579)]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(10046), lineNumber.ToString()), Convert.ToString(row[ResourceStrings.Get(9409)]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28047), lineNumber.ToString()), string.Format(ResourceStrings.Get(28072), Convert.ToDecimal(row[ResourceStrings.Get(28083)])));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28102), lineNumber.ToString()), string.Format(ResourceStrings.Get(28072), Convert.ToDecimal(row[ResourceStrings.Get(28133)])));
                    // Convert.ToDecimal and Convert.ToInt32 throw InvalidCastException on DBNull,
                    // so these columns must be filled in every row.
                    decimal unitPrice = Convert.ToDecimal(row[ResourceStrings.Get(28158)]);
                    int quantity = Convert.ToInt32(row[ResourceStrings.Get(28193)]);
                    // Price nonzero shows the price and quantity-only shows the quantity, each
                    // setting the flag; when both are zero the field is not touched here.
                    if (unitPrice != decimal.Zero || quantity != 0)
                    {
                        if (unitPrice == decimal.Zero)
                        {
                            pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28230), lineNumber.ToString()), string.Format(ResourceStrings.Get(28257), quantity));
                            quantityShown = EmbeddedBlob.ReadInt32(7428) != 0;
                        }
                        else
                        {
                            pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28230), lineNumber.ToString()), string.Format(ResourceStrings.Get(28072), unitPrice));
                            quantityShown = EmbeddedBlob.ReadInt32(7432) != 0;
                        }
                    }
                    // Only rows whose value passes this threshold add to the total, and they
                    // overwrite the field just written above with a line that shows either the
                    // quantity or fixed text.
                    if (Convert.ToInt32(row[ResourceStrings.Get(1324)]) > EmbeddedBlob.ReadInt32(7436))
                    {
                        decimal lineTotal = Convert.ToDecimal(row[ResourceStrings.Get(28266)]);
                        if (quantityShown)
                        {
                            pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28230), lineNumber.ToString()), string.Format(ResourceStrings.Get(28293), Convert.ToDecimal(row[ResourceStrings.Get(28318)]), quantity));
                        }
                        else
                        {
                            pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28230), lineNumber.ToString()), string.Format(ResourceStrings.Get(28339), Convert.ToDecimal(row[ResourceStrings.Get(28318)]), ResourceStrings.Get(28362)));
                        }
                        pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28367), lineNumber.ToString()), string.Format(ResourceStrings.Get(28072), Convert.ToDecimal(row[ResourceStrings.Get(28394)])));
                        pdfLibrary.SetFormFieldValueByTitle(string.Concat(ResourceStrings.Get(28415), lineNumber.ToString()), string.Format(ResourceStrings.Get(28426), lineTotal));
                        // The running total covers just the rows that passed the threshold and is
                        // handed on to WriteTablePages for the appended pages.
                        total = total + lineTotal;
                    }
                    lineNumber += EmbeddedBlob.ReadInt32(7440);
                }
                // A zero or negative total leaves the total field empty instead of printing it.
                if (total > decimal.Zero)
                {
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6790), string.Format(ResourceStrings.Get(28426), total));
                }
                // Walking from the highest index downward keeps the indices still to visit valid
                // as flattened fields drop out of the form field list.
                for (int fieldIndex = pdfLibrary.FormFieldCount(); fieldIndex > EmbeddedBlob.ReadInt32(7448); fieldIndex -= EmbeddedBlob.ReadInt32(7444))
                {
                    pdfLibrary.FlattenFormField(fieldIndex);
                }
                // Both password arguments are empty strings; the strength and the eight permission
                // flags are all stored values.
                pdfLibrary.Encrypt("", "", EmbeddedBlob.ReadInt32(7452), pdfLibrary.EncodePermissions(EmbeddedBlob.ReadInt32(7456), EmbeddedBlob.ReadInt32(7460), EmbeddedBlob.ReadInt32(7464), EmbeddedBlob.ReadInt32(7468), EmbeddedBlob.ReadInt32(7472), EmbeddedBlob.ReadInt32(7476), EmbeddedBlob.ReadInt32(7480), EmbeddedBlob.ReadInt32(7484)));
                // The first page is saved before the loop below, because AppendDocument works on
                // the saved file.
                pdfLibrary.SaveToFile(outputFile);
                if (rowCount > EmbeddedBlob.ReadInt32(7488))
                {
                    int firstRow = EmbeddedBlob.ReadInt32(7492);
                    // The loop runs from a stored start page up to extraPageCount inclusive;
                    // firstRow advances by a fixed step per page, so each call gets the next slice
                    // of rows plus both text blocks and the total.
                    for (int page = EmbeddedBlob.ReadInt32(7496); page <= extraPageCount; page += EmbeddedBlob.ReadInt32(7508))
                    {
                        AppendDocument(WriteTablePages(firstRow, rowCount, page, extraPageCount, table, companyText, customerText, total), outputFile, EmbeddedBlob.ReadInt32(7500) != 0);
                        firstRow += EmbeddedBlob.ReadInt32(7504);
                    }
                }
                // Called only after the template loaded and the file was saved and extended.
                OpenSupportMail(outputFile);
            }
        }
    }
}

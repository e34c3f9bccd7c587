/*
 * Fills a PDF form template with the rows of a table and saves it as a protected file named from
 * the current time and a value taken from the table. Numeric settings come from
 * ResourceBlob.ReadInt32 and ReadDouble by offset, and format strings, field titles and column
 * names come from StringTable.GetString, so the method's behaviour depends on those tables. It
 * first builds two address strings, one from CompanyInfo and one from the table. It then loads the
 * template into the class's pdfLibrary member, fills header fields and one set of numbered fields
 * per row, flattens the form, encrypts it and saves it. For larger tables it passes continuation
 * content from ExportTableToPdf to WriteTextField page by page against the saved file, and calls
 * OpenDocument last.
 */
using System;
using System.Data;
using System.IO;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Core;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        public void ExportToPdf(DataTable dataTable)
        {
            var templateName = string.Empty;
            var rowCount = ResourceBlob.ReadInt32(7240);
            var extraPages = ResourceBlob.ReadInt32(7244);
            templateName = StringTable.GetString(27664);
            // The folder is built from a special-folder value plus a subfolder string and is
            // created when missing, so that later writing under it does not fail.
            if (!Directory.Exists(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(7248)) + StringTable.GetString(27727)))
            {
                Directory.CreateDirectory(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(7252)) + StringTable.GetString(27727));
            }

            string templatePath = AppDomain.CurrentDomain.BaseDirectory + templateName;
            string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(7256));
            string subFolder = StringTable.GetString(27727);
            DateTime now = DateTime.Now;
            // The file name is a formatted timestamp, a separator, one column of one table row and
            // a suffix, run through NormalizeText. Indexing Rows throws if the table has fewer
            // rows than the index that was read.
            string outFilePDF = Path.Combine(baseFolder, subFolder,
                NormalizeText(string.Concat(
                    now.ToString(StringTable.GetString(27772)),
                    StringTable.GetString(8183),
                    dataTable.Rows[ResourceBlob.ReadInt32(7260)][StringTable.GetString(27811)].ToString(),
                    StringTable.GetString(21443))));

            // If the second street column is empty, only the first column is used. Otherwise both
            // columns are combined with a format string. GetCompanyInfo is called again for every
            // value it supplies.
            string companyStreet = string.IsNullOrEmpty(CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7264)][StringTable.GetString(14471)].ToString())
                ? CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7276)][StringTable.GetString(1238)].ToString().Trim()
                : string.Format(StringTable.GetString(27427),
                    CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7268)][StringTable.GetString(1238)].ToString().Trim(),
                    CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7272)][StringTable.GetString(14471)].ToString().Trim());

            // Five trimmed values, the middle one being companyStreet, are placed into a single
            // format string to make the company address block.
            string companyAddress = string.Format(StringTable.GetString(27442),
                CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7288)][StringTable.GetString(1219)].ToString().Trim(),
                companyStreet,
                CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7300)][StringTable.GetString(1253)].ToString().Trim(),
                CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7308)][StringTable.GetString(1262)].ToString().Trim(),
                CompanyInfo.GetCompanyInfo().Rows[ResourceBlob.ReadInt32(7316)][StringTable.GetString(1273)].ToString().Trim());

            // The customer street and address repeat the company pattern, using columns of the
            // exported table in place of CompanyInfo.
            string street = string.IsNullOrEmpty(dataTable.Rows[ResourceBlob.ReadInt32(7320)][StringTable.GetString(27834)].ToString())
                ? dataTable.Rows[ResourceBlob.ReadInt32(7332)][StringTable.GetString(27863)].ToString().Trim()
                : string.Format(StringTable.GetString(27427),
                    dataTable.Rows[ResourceBlob.ReadInt32(7324)][StringTable.GetString(27863)].ToString().Trim(),
                    dataTable.Rows[ResourceBlob.ReadInt32(7328)][StringTable.GetString(27834)].ToString().Trim());

            string address = string.Format(StringTable.GetString(27442),
                dataTable.Rows[ResourceBlob.ReadInt32(7344)][StringTable.GetString(27811)].ToString().Trim(),
                street,
                dataTable.Rows[ResourceBlob.ReadInt32(7356)][StringTable.GetString(27892)].ToString().Trim(),
                dataTable.Rows[ResourceBlob.ReadInt32(7364)][StringTable.GetString(27915)].ToString().Trim(),
                dataTable.Rows[ResourceBlob.ReadInt32(7372)][StringTable.GetString(27940)].ToString().Trim());

            rowCount = dataTable.Rows.Count;

            // The template is opened with an empty password. Everything below runs only if
            // LoadFromFile returns the expected value. Otherwise nothing is saved or opened,
            // although the folder may already exist.
            if (pdfLibrary.LoadFromFile(templatePath, "") == ResourceBlob.ReadInt32(7376))
            {
                // Small tables get fixed text in the page-count field. Larger ones get a computed
                // page figure and a background colour for one form field, chosen by index.
                if (rowCount <= ResourceBlob.ReadInt32(7380))
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27961), StringTable.GetString(27970));
                }
                else
                {
                    int extraRows = rowCount - ResourceBlob.ReadInt32(7384);
                    // The division is done in integers before the cast to decimal, so the quotient
                    // is already truncated. The remainder test below decides whether leftover rows
                    // add one more page.
                    extraPages = Convert.ToInt32(Math.Ceiling((decimal)(extraRows / ResourceBlob.ReadInt32(7388))));
                    if (extraRows % ResourceBlob.ReadInt32(7392) >= ResourceBlob.ReadInt32(7396))
                    {
                        extraPages += ResourceBlob.ReadInt32(7400);
                    }

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27961),
                        string.Format(StringTable.GetString(27993), extraPages + ResourceBlob.ReadInt32(7404)));

                    // The three doubles are the colour components that the library applies to the
                    // form field at this index.
                    pdfLibrary.SetFormFieldBackgroundColor(ResourceBlob.ReadInt32(7408),
                        ResourceBlob.ReadDouble(7412), ResourceBlob.ReadDouble(7420), ResourceBlob.ReadDouble(7428));
                }

                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27483), companyAddress);

                PDFLibrary library = pdfLibrary;
                string dateField = StringTable.GetString(6757);
                // The time is read again here, so the printed date can differ slightly from the
                // timestamp in the file name.
                now = DateTime.Now;
                library.SetFormFieldValueByTitle(dateField, now.ToString(StringTable.GetString(17685)));

                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(27046), address);

                // itemIndex is appended to each base field title, so every row writes to its own
                // numbered set of template fields. It advances once per row at the end of the
                // loop.
                int itemIndex = ResourceBlob.ReadInt32(7436);

                // usePercent is changed only when a row has a discount, so a row without one
                // reuses the flag left by an earlier row.
                bool usePercent = ResourceBlob.ReadInt32(7440) != 0;

                decimal total = default(decimal);

                foreach (DataRow row in dataTable.Rows)
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(10079) + itemIndex.ToString(),
                        row[StringTable.GetString(9465)].ToString().Trim());

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(10110) + itemIndex.ToString(),
                        row[StringTable.GetString(9507)].ToString().Trim());

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(24528) + itemIndex.ToString(),
                        row[StringTable.GetString(9579)].ToString().Trim());

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(10046) + itemIndex.ToString(),
                        row[StringTable.GetString(9409)].ToString().Trim());

                    // Convert.ToDecimal parses the cell text with the current culture and throws
                    // FormatException on text that is not a number.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28020) + itemIndex.ToString(),
                        string.Format(StringTable.GetString(28045), Convert.ToDecimal(row[StringTable.GetString(28056)].ToString())));

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28075) + itemIndex.ToString(),
                        string.Format(StringTable.GetString(28045), Convert.ToDecimal(row[StringTable.GetString(28106)].ToString())));

                    decimal discount = Convert.ToDecimal(row[StringTable.GetString(28131)].ToString());
                    int discountCount = Convert.ToInt32(row[StringTable.GetString(28166)].ToString());

                    // If only the count is nonzero, the count format is used. If the discount
                    // amount is nonzero, the amount format is used. Both branches also set which
                    // discount format applies below.
                    if (discount != decimal.Zero || discountCount != 0)
                    {
                        if (discount == decimal.Zero)
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28203) + itemIndex.ToString(),
                                string.Format(StringTable.GetString(28230), discountCount));
                            usePercent = ResourceBlob.ReadInt32(7444) != 0;
                        }
                        else
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28203) + itemIndex.ToString(),
                                string.Format(StringTable.GetString(28045), discount));
                            usePercent = ResourceBlob.ReadInt32(7448) != 0;
                        }
                    }

                    // Only rows whose quantity column exceeds the threshold get price and amount
                    // fields and add to the total. Their discount field, which has the same title
                    // as the one written above, is overwritten.
                    if (Convert.ToInt32(row[StringTable.GetString(1324)].ToString()) > ResourceBlob.ReadInt32(7452))
                    {
                        decimal amount = Convert.ToDecimal(row[StringTable.GetString(28239)].ToString());

                        if (usePercent)
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28203) + itemIndex.ToString(),
                                string.Format(StringTable.GetString(28266),
                                    Convert.ToDecimal(row[StringTable.GetString(28291)].ToString()), discountCount));
                        }
                        else
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28203) + itemIndex.ToString(),
                                string.Format(StringTable.GetString(28312),
                                    Convert.ToDecimal(row[StringTable.GetString(28291)].ToString()), StringTable.GetString(28335)));
                        }

                        pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28340) + itemIndex.ToString(),
                            string.Format(StringTable.GetString(28045), Convert.ToDecimal(row[StringTable.GetString(28367)].ToString())));

                        pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(28388) + itemIndex.ToString(),
                            string.Format(StringTable.GetString(28399), amount));

                        // total accumulates only the amounts of qualifying rows, and it is written
                        // out only when positive.
                        total = total + amount;
                    }

                    itemIndex += ResourceBlob.ReadInt32(7456);
                }

                if (total > decimal.Zero)
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6790),
                        string.Format(StringTable.GetString(28399), total));
                }

                // The loop starts at the last field index and moves downward, so fields not yet
                // visited keep their indices as flattening removes fields from the form.
                for (int x = pdfLibrary.FormFieldCount(); x > ResourceBlob.ReadInt32(7464); x -= ResourceBlob.ReadInt32(7460))
                {
                    pdfLibrary.FlattenFormField(x);
                }

                // Encryption is applied after the fields are flattened and before saving, together
                // with permission flags encoded from eight values, so the saved file carries both.
                pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(7468),
                    pdfLibrary.EncodePermissions(
                        ResourceBlob.ReadInt32(7472), ResourceBlob.ReadInt32(7476),
                        ResourceBlob.ReadInt32(7480), ResourceBlob.ReadInt32(7484),
                        ResourceBlob.ReadInt32(7488), ResourceBlob.ReadInt32(7492),
                        ResourceBlob.ReadInt32(7496), ResourceBlob.ReadInt32(7500)));

                pdfLibrary.SaveToFile(outFilePDF);

                // Tables above the limit get continuation pages, one per pass, until extraPages is
                // reached. startRow advances by a fixed step for each page.
                if (rowCount > ResourceBlob.ReadInt32(7504))
                {
                    int startRow = ResourceBlob.ReadInt32(7508);
                    for (int page = ResourceBlob.ReadInt32(7512); page <= extraPages; page += ResourceBlob.ReadInt32(7524))
                    {
                        // Each pass builds page content from the current startRow, together with
                        // the row count, page numbers, both addresses and the total, and writes it
                        // against the file saved above.
                        WriteTextField(
                            ExportTableToPdf(startRow, rowCount, page, extraPages, dataTable, companyAddress, address, total),
                            outFilePDF,
                            ResourceBlob.ReadInt32(7516) != 0);
                        startRow += ResourceBlob.ReadInt32(7520);
                    }
                }

                // The document is opened only after the main page and any continuation pages have
                // been written.
                OpenDocument(outFilePDF);
            }
        }
    }
}

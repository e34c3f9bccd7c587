/*
 * Fills a PDF form template with rows from a DataTable, then writes one summary field. It flattens
 * all form fields, encrypts the document with encoded permission flags, and saves it under a
 * folder in a system special directory. The returned path is built before the template is loaded,
 * so it comes back even when nothing was saved.
 */
using System;
using System.Data;
using System.IO;

namespace Singletons
{
    internal partial class CustomerPdfWriter : IDisposable
    {
        /// <summary>
        /// rowIndex is passed by value, so the rows consumed here do not advance the caller's
        /// index.
        /// </summary>
        public string WriteTableToPdf(int pageNbr, DataTable dataTable, int rowIndex, string header, int merchantId, string sheetUser, int currentStep)
        {
            string templateName = StringResources.GetString(5637);
            string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, templateName);
            string formsDirectory = Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(10780));
            string formFolder = StringResources.GetString(4054);
            // The name joins a timestamp, the header, sheetUser and merchantId, and NormalizeText
            // is applied before it is used as a path.
            string formName = DateTime.Now.ToString(StringResources.GetString(785)) + StringResources.GetString(5684) + header + StringResources.GetString(629) + sheetUser + StringResources.GetString(629) + merchantId.ToString() + StringResources.GetString(5687);
            string pdfName = Path.Combine(formsDirectory, formFolder, this.NormalizeText(formName));
            // Filling and saving happen only when LoadFromFile returns 1.
            if (this.pdfLibrary.LoadFromFile(templatePath, "") == 1)
            {
                int line = IntConstants.GetFlag(10824);
                // Stops at whichever runs out first: lines up to pageNbr, or table rows. For
                // example, with ten line slots and four rows left, four fields are filled.
                while (line <= pageNbr && rowIndex < dataTable.Rows.Count)
                {
                    // The field title takes the line number; the value combines three trimmed
                    // columns of the current row.
                    this.pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(120939), StringResources.GetString(126330), line),
                        string.Format(StringResources.GetString(11381),
                            dataTable.Rows[rowIndex][StringResources.GetString(50106)].ToString().Trim(),
                            dataTable.Rows[rowIndex][StringResources.GetString(50125)].ToString().Trim(),
                            dataTable.Rows[rowIndex][StringResources.GetString(50089)].ToString().Trim()));
                    rowIndex = rowIndex + 1;
                    line = line + 1;
                }
                this.pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5723), string.Format(StringResources.GetString(5732), sheetUser, merchantId, currentStep));
                // Indices run from FormFieldCount down to 1; with zero fields nothing is
                // flattened.
                for (int fieldIndex = this.pdfLibrary.FormFieldCount(); fieldIndex > 0; fieldIndex = fieldIndex - 1)
                {
                    this.pdfLibrary.FlattenFormField(fieldIndex);
                }
                this.pdfLibrary.Encrypt("", "", IntConstants.GetFlag(10844), this.pdfLibrary.EncodePermissions(
                    IntConstants.GetFlag(10848),
                    IntConstants.GetFlag(10852),
                    IntConstants.GetFlag(10856),
                    IntConstants.GetFlag(10860),
                    IntConstants.GetFlag(10864),
                    IntConstants.GetFlag(10868),
                    IntConstants.GetFlag(10872),
                    IntConstants.GetFlag(10876)));
                this.pdfLibrary.SaveToFile(pdfName);
            }
            // The caller must check that the file exists, since a failed load still returns this
            // path.
            return pdfName;
        }
    }
}

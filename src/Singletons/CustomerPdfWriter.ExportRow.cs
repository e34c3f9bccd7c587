/*
 * Fills a PDF form template with customer details taken from the first row of a table and line
 * details taken from a single row, then writes the result to a folder under the user's Documents
 * folder and shows it. All PDF work goes through the class's shared pdfLibrary instance in a fixed
 * order: open the template, set the form fields, drop every page after the first, encrypt, save,
 * then display. If the template cannot be opened, nothing is saved or shown and the method returns
 * quietly.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;

namespace Singletons
{
    internal partial class CustomerPdfWriter : IDisposable
    {
        /// <summary>
        /// Every customer and header value is read from table.Rows[0], so an empty table throws
        /// before anything is written; per-line values come only from row. Any missing column
        /// throws as well.
        /// </summary>
        public void ExportRow(DataRow row, DataTable table)
        {
            string subRootFolder = string.Empty;
            subRootFolder = StringResources.GetString(131212);

            // The output folder has to exist before SaveOutputFile writes into it.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringResources.GetString(131269))))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringResources.GetString(131269)));
            }

            string templatePath = Path.Combine(Application.StartupPath.ToString(), subRootFolder);
            string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string overlayFolder = StringResources.GetString(131269);

            string[] fileNameParts = new string[6];
            DateTime now = DateTime.Now;
            // The file name is joined from six parts: a timestamp, a separator, a value from the
            // table, the same separator, a value from the row, and a closing string. NormalizeText
            // is applied only to this joined name, not to the folder parts.
            fileNameParts[0] = now.ToString(StringResources.GetString(785));
            fileNameParts[1] = StringResources.GetString(5684);
            fileNameParts[2] = table.Rows[0][StringResources.GetString(130302)].ToString();
            fileNameParts[3] = StringResources.GetString(5684);
            fileNameParts[4] = row[StringResources.GetString(11086)].ToString();
            fileNameParts[5] = StringResources.GetString(5687);
            string outputPath = Path.Combine(documentsFolder, overlayFolder, NormalizeText(string.Concat(fileNameParts)));

            // The emptiness test runs on the untrimmed value, so a value made only of spaces still
            // takes the second branch. Concat adds no spacing of its own; any separator has to
            // come from the prefix resource.
            string customerName = string.IsNullOrEmpty(table.Rows[0][StringResources.GetString(11645)].ToString())
                ? table.Rows[0][StringResources.GetString(11660)].ToString().Trim()
                : string.Concat(StringResources.GetString(131308), table.Rows[0][StringResources.GetString(11660)].ToString().Trim(), table.Rows[0][StringResources.GetString(11645)].ToString().Trim());

            string customerFormat = StringResources.GetString(131323);
            object[] customerParts = new object[5];
            customerParts[0] = table.Rows[0][StringResources.GetString(8336)].ToString().Trim();
            customerParts[1] = customerName;
            customerParts[2] = table.Rows[0][StringResources.GetString(11692)].ToString().Trim();
            customerParts[3] = table.Rows[0][StringResources.GetString(11701)].ToString().Trim();
            customerParts[4] = table.Rows[0][StringResources.GetString(11712)].ToString().Trim();
            // The format string receives five arguments, so it may use placeholders {0} to {4}; a
            // higher index throws FormatException.
            string customerText = string.Format(customerFormat, customerParts);

            // The template is opened with an empty password. Any return code other than success
            // skips every step below.
            if (pdfLibrary.OpenInputFile(templatePath, "") == (int)PDFErrors.ePDFSuccess)
            {
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131364), customerText);
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(8606), table.Rows[0][StringResources.GetString(130355)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(9533), table.Rows[0][StringResources.GetString(130302)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(8647), table.Rows[0][StringResources.GetString(130443)].ToString());

                string itemFieldTitle = StringResources.GetString(130330);
                string[] itemParts = new string[5];
                itemParts[0] = table.Rows[0][StringResources.GetString(130497)].ToString();
                itemParts[1] = StringResources.GetString(651);
                itemParts[2] = table.Rows[0][StringResources.GetString(130512)].ToString();
                itemParts[3] = StringResources.GetString(626);
                itemParts[4] = table.Rows[0][StringResources.GetString(130529)].ToString();
                // This single field holds three table values joined by two separator resources.
                pdfLibrary.SetFormFieldValueByTitle(itemFieldTitle, string.Concat(itemParts));

                // From here the fields are filled from the individual row rather than from the
                // table's first row.
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131383), row[StringResources.GetString(11086)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131418), row[StringResources.GetString(11050)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131451), row[StringResources.GetString(49592)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131476), row[StringResources.GetString(11075)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131495), row[StringResources.GetString(11111)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(131512), row[StringResources.GetString(11134)].ToString());

                // Pages are removed from the last one down to page 2. Going downward means the
                // numbering of the pages not yet visited stays the same after each delete.
                for (int pageNoS = pdfLibrary.GetPageCount(); pageNoS > 1; pageNoS--)
                {
                    pdfLibrary.DeletePage(pageNoS);
                }

                // Both password arguments are empty. The third argument and the eight permission
                // flags passed to EncodePermissions all come from IntConstants.
                pdfLibrary.Encrypt("", "", IntConstants.GetFlag(13520), pdfLibrary.EncodePermissions(
                    IntConstants.GetFlag(13524),
                    IntConstants.GetFlag(13528),
                    IntConstants.GetFlag(13532),
                    IntConstants.GetFlag(13536),
                    IntConstants.GetFlag(13540),
                    IntConstants.GetFlag(13544),
                    IntConstants.GetFlag(13548),
                    IntConstants.GetFlag(13552)));

                // ShowDocument is reached only after the save call, so it always receives the path
                // that was just written.
                pdfLibrary.SaveOutputFile(outputPath);
                ShowDocument(outputPath);
            }
        }
    }
}

/*
 * Fills one page of a PDF form template with a sale's customer, dealer and date fields and a run
 * of firearm rows, then flattens, encrypts and saves it under a timestamped file name.
 * GenerateReport works through the shared pdfLibrary instance, which holds the loaded document
 * between calls. The steps therefore run in a fixed order: load the template, set field values,
 * flatten, encrypt, save. The start and end index and the page number let one firearm list be
 * split across several output files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// Returns the full output path. The name is built before the template is loaded, so the
        /// same path comes back even when the load check fails and nothing is saved.
        /// </summary>
        private string GenerateReport(int startIndex, int endIndex, int pageNumber, List<TempFirearm_Model> firearms, string customerName, string customerNumber, string dealerName, string dealerLicense, DateTime saleDate)
        {
            var templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.GetString(3776));
            var outputFolder = Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(292));
            var separator = StringResources.GetString(656);
            string[] fileNameParts = new string[IntConstants.GetFlag(296)];
            var now = DateTime.Now;
            fileNameParts[IntConstants.GetFlag(300)] = now.ToString(StringResources.GetString(785));
            fileNameParts[IntConstants.GetFlag(304)] = StringResources.GetString(629);
            fileNameParts[IntConstants.GetFlag(308)] = customerName;
            fileNameParts[IntConstants.GetFlag(312)] = StringResources.GetString(629);
            fileNameParts[IntConstants.GetFlag(316)] = customerNumber;
            fileNameParts[IntConstants.GetFlag(320)] = StringResources.GetString(3857);
            fileNameParts[IntConstants.GetFlag(324)] = pageNumber.ToString();
            fileNameParts[IntConstants.GetFlag(328)] = StringResources.GetString(3868);
            // Only the file-name part is trimmed, and the folder and separator are joined in front
            // of it afterward. The name combines the current timestamp, customer name, customer
            // number and page number with fixed text between them.
            var outputPath = string.Concat(outputFolder, separator, string.Concat(fileNameParts).Trim());

            // Every field write, along with flattening, encryption and saving, happens only when
            // the load result equals the expected code.
            if (pdfLibrary.LoadFromFile(templatePath, StringResources.GetString(280)) == IntConstants.GetFlag(332))
            {
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(806), customerName);

                int month = saleDate.Month;
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(3695), month.ToString(StringResources.GetString(1359)));

                int day = saleDate.Day;
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(3724), day.ToString(StringResources.GetString(1359)));

                int year = saleDate.Year;
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(3749), year.ToString());

                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1063), customerNumber);
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1082), dealerName);
                pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1103), dealerLicense);

                // index walks the firearm slice while row counts form rows, and the loop stops at
                // whichever runs out first. Items past the row limit are left off this page, and
                // field names depend on row, not index.
                for (int index = startIndex, row = IntConstants.GetFlag(336);
                     index < endIndex && row <= IntConstants.GetFlag(352);
                     index += IntConstants.GetFlag(344), row += IntConstants.GetFlag(348))
                {
                    var firearm = firearms[index];

                    // The number shown is index plus a fixed offset, so numbering continues across
                    // pages instead of restarting with each page's first row.
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(3893), row),
                        string.Format(StringResources.GetString(3906), index + IntConstants.GetFlag(340)));
                    // The importer is appended after a separator only when it is non-empty;
                    // otherwise the manufacturer stands alone.
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(3915), row),
                        string.IsNullOrEmpty(firearm.Importer)
                            ? firearm.Manufacturer.ToString()
                            : string.Concat(firearm.Manufacturer.ToString(), StringResources.GetString(860), firearm.Importer.ToString()));
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(3946), row),
                        firearm.Model.ToString());
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(3963), row),
                        firearm.SerialNumber.ToString());
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(3994), row),
                        firearm.Caliber.ToString());
                    pdfLibrary.SetFormFieldValueByTitle(
                        string.Format(StringResources.GetString(4023), row),
                        firearm.Type.ToString());
                }

                // Walks from the highest field index downward, so a field removed by flattening
                // does not shift the indices still to be visited.
                for (var fieldIndex = pdfLibrary.FormFieldCount();
                     fieldIndex > IntConstants.GetFlag(360);
                     fieldIndex -= IntConstants.GetFlag(356))
                {
                    pdfLibrary.FlattenFormField(fieldIndex);
                }

                // Encryption comes after flattening and before saving, so the saved file carries
                // the permission set encoded from these flag values.
                pdfLibrary.Encrypt(
                    "",
                    "",
                    IntConstants.GetFlag(364),
                    pdfLibrary.EncodePermissions(
                        IntConstants.GetFlag(368),
                        IntConstants.GetFlag(372),
                        IntConstants.GetFlag(376),
                        IntConstants.GetFlag(380),
                        IntConstants.GetFlag(384),
                        IntConstants.GetFlag(388),
                        IntConstants.GetFlag(392),
                        IntConstants.GetFlag(396)));

                pdfLibrary.SaveToFile(outputPath);
            }

            return outputPath;
        }
    }
}

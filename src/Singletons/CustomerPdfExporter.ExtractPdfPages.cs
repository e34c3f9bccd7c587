/*
 * Fills one copy of a PDF form template with up to 39 rows of a backup-status grid, then encrypts
 * it and saves it under the desktop's Document folder. It relies on the class's shared pdfLibrary
 * instance, which holds whichever document was last loaded.
 */
using System;
using System.Data;
using System.IO;
using DebenuPDFLibraryDLL1011;
using System.Windows.Forms;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        #region Methods
        /// <summary>
        /// Returns the output path even when the template fails to load, in which case nothing is
        /// written. The caller picks the row window, so a grid larger than 39 rows needs one call
        /// per page.
        /// </summary>
        private string ExtractPdfPages(int intStartRow, int intEndRow, int PageLimit, DataTable tblGrid, string reportName, string formValue)
        {
            string PDFTemplatePath = AppDomain.CurrentDomain.BaseDirectory + "//Forms//Daily_Report_PDF.pdf";
            // The name is today's date as M_d_yy, the report name and PageLimit, cleaned by
            // GetSafeFileName.
            string outputPDFFile = Path.Combine(Environment.GetFolderPath
                (Environment.SpecialFolder.Desktop), "Document", GetSafeFileName(DateTime.Now.
                ToString("M_d_yy") + "_" + reportName + "_" + PageLimit.ToString() + ".pdf"));
            if (pdfLibrary.LoadFromFile(PDFTemplatePath, "") == 1)
            {
                // j numbers the form's row fields from 1 to 39, so rows past the 39th in the
                // window are left out.
                for (int i = intStartRow, j = 1; i < intEndRow && j <= 39; i += 1, j += 1)
                {
                    // Only the part before the first space goes into the date field.
                    string[] Pdf_Data = Convert.ToString(tblGrid.Rows[i]["Backup timestamps"]).Split(new char[] { ' ' });
                    pdfLibrary.SetFormFieldValueByTitle("1.Backup Date_2 .Backup timestamps list_" + j.ToString(), Pdf_Data[0]);
                    pdfLibrary.SetFormFieldValueByTitle("2.Backup Status_3 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["StatusDate"]).Trim());
                    pdfLibrary.SetFormFieldValueByTitle("1.Backup Date_3 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["Status"]).Trim());
                    pdfLibrary.SetFormFieldValueByTitle("2.Backup Status_4 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["Corrupted_2"]).Trim());
                    pdfLibrary.SetFormFieldValueByTitle("1.Backup Date_4 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["Corrupted_3"]).Trim());
                    pdfLibrary.SetFormFieldValueByTitle("2.Backup Status_5 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["Corrupted_4"]).Trim());
                    pdfLibrary.SetFormFieldValueByTitle("1.Backup Date_5 .Backup timestamps list_" + j.ToString(),
                        Convert.ToString(tblGrid.Rows[i]["Corrupted_5"]).Trim());
                }
                pdfLibrary.SetFormFieldValueByTitle("V", formValue);
                pdfLibrary.Encrypt("", "", 1, pdfLibrary.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
                pdfLibrary.SaveToFile(outputPDFFile);
            }
            return outputPDFFile;
        }
        #endregion
    }
}

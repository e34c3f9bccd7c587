/*
 * Fills a PDF form template with transfer records from a DataTable and saves the result to the
 * desktop. The exporter's shared pdfLibrary loads the template and receives seven numbered fields
 * per row. Surplus fields are then removed and the file is saved; its path is returned.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;

using TelvoLio.Core;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Utility;

namespace Singletons {
    internal sealed partial class CustomerPdfExporter : IDisposable {

        /// <summary>
        /// recordCount is an exclusive row index, not a count from recordStart. Rows also stop at
        /// numberPerPage * 72 + 71, so numberPerPage 0 allows indices up to 71 and 1 allows up to
        /// 143.
        /// </summary>
        public string ExportTableToPdf(int recordStart, int recordCount, int numberPerPage, DataTable pdfTable, string pdfSaveTopName) {

            string pdfTemplate = string.Concat(Path.GetDirectoryName(Application.ExecutablePath), "\\TransferTemplate.pdf");
            // Example: pdfSaveTopName "Batch" and numberPerPage 2 give "Batch_2.pdf" on the
            // desktop, after SanitizeFileName.
            string pdfFilename = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "\\",
                SanitizeFileName(string.Concat(pdfSaveTopName, "_", numberPerPage.ToString(), ".pdf")));

            // Filling and saving happen only when OpenFile returns 0; the path is returned either
            // way.
            if (this.pdfLibrary.OpenFile(pdfTemplate, "") == 0) {
                int cnt = recordStart;
                // Field suffixes start at 1 whatever recordStart is, so row recordStart fills
                // Account1, Dealer1 and so on.
                int count = 1;

                // Fill up to and including records provided and not exceeding number per page
                // or end of records provided
                while (cnt < recordCount && cnt <= (numberPerPage * 72 + 71)) {
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("Account", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["TransferACCOUNT"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("Dealer", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["DealerNAME"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("BuyerName", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["BuyerNAME"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("Address", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["BuyerADDRESS"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("City", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["BuyerCITY"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("State", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["BuyerSTATE"]));
                    pdfLibrary.SetFormFieldValueByTitle(string.Concat("Zip", count.ToString()), LibraryHelper.Instance.GetStringFromObject(pdfTable.Rows[cnt]["BuyerZIPCODE"]));
                    cnt += 1;
                    count += 1;
                }

                // Remove extra form fields
                for (int j = pdfLibrary.GetFormFieldCount(); j > 9; j -= 8) {
                    // Indices run down from the field count in steps of 8 while above 9; a count
                    // of 25 removes fields 25 and 17, then stops.
                    int r = pdfLibrary.FDFRemoveFormField(j);
                }

                int frm = pdfLibrary.FDFApp("", "", 2, pdfLibrary.FDFOptions(0, 0, 0, 0, 0, 0, 0, 0));

                // Save form to disk
                int lret = pdfLibrary.SaveToFile(pdfFilename);
            }

            return pdfFilename;
        }
    }
}

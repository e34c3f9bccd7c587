using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter
    {
        /// <summary>
        /// Writes the transfer receipt of a manual 4473 disposition: the first rows of the window's settings table and
        /// of the transfer's record fill the template fields of their column names, then the invoice number, the
        /// shipping, the transfer fee and their total. The receipt is saved under the user's TransferReceipts folder
        /// and opened, as the gunsmith return receipt is.
        /// </summary>
        public void Export(DataTable settings, DataTable transfer, string invoice, double shipping, double transferFee)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\TransferReceipts\\";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string outputFile = folder + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";
            if (pdfLibrary.LoadFromFile("BlankForms\\TransferReceipt.pdf", "") == 1)
            {
                foreach (DataTable table in new[] { settings, transfer })
                {
                    if (table.Rows.Count == 0)
                        continue;
                    foreach (DataColumn column in table.Columns)
                    {
                        pdfLibrary.SetFormFieldValueByTitle(column.ColumnName, Convert.ToString(table.Rows[0][column]));
                    }
                }
                pdfLibrary.SetFormFieldValueByTitle("Invoice", invoice);
                pdfLibrary.SetFormFieldValueByTitle("Shipping", shipping.ToString("0.00", CultureInfo.InvariantCulture));
                pdfLibrary.SetFormFieldValueByTitle("TransferFee", transferFee.ToString("0.00", CultureInfo.InvariantCulture));
                pdfLibrary.SetFormFieldValueByTitle("Total", (shipping + transferFee).ToString("0.00", CultureInfo.InvariantCulture));
                pdfLibrary.SaveToFile(outputFile);
                OpenExportedFile(outputFile);
            }
            else
            {
                MessageBox.Show("PDF Document Error, please contact support@vendor.example for further assistance");
            }
        }
    }
}

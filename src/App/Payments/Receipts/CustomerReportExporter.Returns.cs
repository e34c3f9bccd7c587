using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter : IDisposable
    {
        /// <summary>
        /// Writes the receipt of a firearm returned by the gunsmith: the return table's columns
        /// (date, gunsmith number, licence, dealer, address, telephone) fill the template fields of
        /// the same names, the returned row's serial number its SerialNumber field. The receipt is
        /// saved under the user's GunsmithReturns folder and opened, as the disposition packet is.
        /// </summary>
        public void Export(DataRow returned, DataTable returnTable)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\GunsmithReturns\\";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string outputFile = folder + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";
            if (pdfLibrary.LoadFromFile("BlankForms\\GunsmithReturn.pdf", "") == 1)
            {
                foreach (DataColumn column in returnTable.Columns)
                {
                    pdfLibrary.SetFormFieldValueByTitle(column.ColumnName, Convert.ToString(returnTable.Rows[0][column]));
                }
                if (returned.Table.Columns.Contains("SerialNumber"))
                {
                    pdfLibrary.SetFormFieldValueByTitle("SerialNumber", Convert.ToString(returned["SerialNumber"]));
                }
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

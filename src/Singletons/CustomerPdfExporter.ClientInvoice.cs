/*
 * Fills a PDF form template with one customer's invoice data, trims it to one page, encrypts it
 * and saves it under a ClientInvoices folder in Documents. GenerateReport drives the shared
 * pdfLibrary in order: load, set fields by title, delete extra pages, encrypt, save, then hand the
 * saved path to OpenSupportMail. Header fields come from the Customer_Info and the first table
 * row, and each row fills a numbered set of line fields.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TelvoLio.Models;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter
    {
        
        /// <summary>
        /// ds needs at least one row, since the header reads Rows[0] and an empty table throws
        /// before anything is saved; Bill picks between two resource texts for the status fields.
        /// </summary>
        public void GenerateReport(DataTable ds, Customer_Info c, double customerDue, double companyDue, int invoiceId, bool Bill)
        {

            // Creates the folder on first use so the later save has a directory to write into.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\ClientInvoices"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\ClientInvoices");

            string companyLogo = @"FFL_Contact/FFLlogofull.png";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\ClientInvoices";
            string pdfFile = path + DateTime.Now.ToString("MM-dd-yyyy") + @".pdf";
            // Everything below runs only when loading returns 1; any other result falls through to
            // the message box.
            if (pdfLibrary.LoadFromFile(companyLogo, "") == 1)
            {
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6555), ResourceStrings.Get(6568));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6591), ResourceStrings.Get(6604));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6693), c.CompanyName);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6710), ds.Rows[0][ResourceStrings.Get(6725)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6746), c.LIC_NUMBER);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6757), DateTime.Now.ToString());
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6766), c.ADD_LineOne);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6781), $"{c.ADD_City}, {c.ADD_State} {c.ADD_Zip}");
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6790), companyDue.ToString("C", CultureInfo.CurrentCulture));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(5440), companyDue.ToString("C", CultureInfo.CurrentCulture));

                // 1-based suffix appended to the line-field titles, so the third row fills the
                // fields whose titles end in 3.
                int qty = 1;
                foreach (DataRow r in ds.Rows)
                {
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6806) + qty, ResourceStrings.Get(6835));
                    // The shown number is the row's column value plus an offset read from the
                    // embedded data.
                    int number = Convert.ToInt32(r[ResourceStrings.Get(6899)]) + EmbeddedBlob.ReadInt32(804);
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6884) + qty, number.ToString());
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6912) + qty, r[ResourceStrings.Get(6935)].ToString());
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6950) + qty, customerDue.ToString("C", CultureInfo.CurrentCulture));
                    // Unit price times the row's integer column, e.g. customerDue 2.50 and a value
                    // of 4 give 10.00, formatted as currency.
                    double lineTotal = customerDue * Convert.ToInt32(r[ResourceStrings.Get(6935)]);
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6977) + qty, lineTotal.ToString("C", CultureInfo.CurrentCulture));

                    qty = qty + 1;
                }

                if (Bill)
                {
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6996), ResourceStrings.Get(7007));
                    // When Bill is true this field is cleared rather than given a text.
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(7032), string.Empty);
                }
                else
                {
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6996), ResourceStrings.Get(7047));
                    pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(7032), ResourceStrings.Get(7070));
                }

                // Removes the template's pages after the first, from the last one down, so the
                // numbers of the pages still to visit stay valid; page 1 holds the filled form.
                for (int i = pdfLibrary.GetPageCount(); i > 1; i--) pdfLibrary.DeletePage(i);

                // Both passwords are empty strings; the encryption level and the eight permission
                // values come from the embedded data.
                pdfLibrary.Encrypt("", "", EmbeddedBlob.ReadInt32(820),
                    pdfLibrary.EncodePermissions(EmbeddedBlob.ReadInt32(824), EmbeddedBlob.ReadInt32(828),
                        EmbeddedBlob.ReadInt32(832), EmbeddedBlob.ReadInt32(836), EmbeddedBlob.ReadInt32(840),
                        EmbeddedBlob.ReadInt32(844), EmbeddedBlob.ReadInt32(848), EmbeddedBlob.ReadInt32(852)));

                pdfLibrary.SaveToFile(pdfFile);

                OpenSupportMail(pdfFile);
                // Returning here keeps the message below for the case where loading fails.
                return;
            }

            MessageBox.Show(ResourceStrings.Get(7790));
        }
    }
}

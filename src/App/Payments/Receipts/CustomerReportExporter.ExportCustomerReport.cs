/*
 * Fills a PDF form template with one customer's details, a row of fields per item and fee amounts,
 * then flattens, encrypts and saves it under a timestamped name in a folder in the user profile,
 * and passes that path to OpenExportedFile. Every PDF step goes through the shared pdfLibrary
 * field, so the template must load first and the later calls run in order: fill, flatten, encrypt,
 * save.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using DebenuPDFLibraryDLL1011;

using TelvoLio.Core;
using TelvoLio.Models;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter : IDisposable
    {
        /// <summary>
        /// items needs at least one row, because its first row supplies the license number.
        /// heightParts needs two entries whenever includeHeight is true. extraItems must not be
        /// null, since its row count is read for every item row.
        /// </summary>
        public void ExportCustomerReport(DataTable items,
            Customer_Info customer, string[] heightParts, bool includeHeight, double unitPrice,
            double totalAmount, int quantity, bool feeWaived, DataTable extraItems)
        {
            // The folder is created up front so the later save has somewhere to write; nothing is
            // created when it already exists.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\DispoPackets\\"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\DispoPackets\\");
            }
            string templateFile = "BlankForms\\DispoPacket.pdf";
            string s2 = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string s3 = "\\DispoPackets\\";
            DateTime now = DateTime.Now;
            // The name carries the local time only to the second, so two exports within the same
            // second resolve to the same path.
            string outputFile = s2 + s3 + now.ToString("yyyyMMdd_HHmmss") + ".pdf";
            // Only a return of 1 counts as a successful load. The template path is relative, so it
            // resolves against the process's current directory.
            if (pdfLibrary.LoadFromFile(templateFile, "") == 1)
            {
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt", "INDIVIDUAL");
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_2", "X");
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_3", customer.FullName);
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_4", Converters.ToString(items.Rows[0]["licenseNumber"]));
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_5", customer.BusinessName);
                // The time is read again so this field shows the moment of filling, formatted with
                // the current culture's default pattern.
                now = DateTime.Now;
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_6", now.ToString());
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_7", customer.CustomerId);
                string[] contactParts = new string[5];
                contactParts[0] = customer.Email;
                contactParts[1] = " / ";
                contactParts[2] = customer.Phone;
                contactParts[3] = ", ";
                contactParts[4] = customer.Address;
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_8", string.Concat(contactParts));
                if (includeHeight)
                {
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_9", "X");
                    // This is quantity times unitPrice rounded to a whole number: 4 × 2.5 gives
                    // "10%".
                    double amount = quantity * unitPrice;
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_10", amount.ToString("0", CultureInfo.InvariantCulture) + "%");
                    // A trailing apostrophe is added to the first part, so "5" is written as "5'".
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_11", string.Concat("", heightParts[0], "'"));
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_12", "" + heightParts[1]);
                }

                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_13", totalAmount.ToString("0", CultureInfo.InvariantCulture));
                pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_14", totalAmount.ToString("0", CultureInfo.InvariantCulture));
                // Each row's field titles are a prefix joined to this counter, which steps by 14.
                // Two item rows use 283 and 297, giving titles such as "NDiscl1Txt_42283". Four
                // extra rows would then take 311, 325, 339 and 353.
                int fieldIndex = 283;
                foreach (DataRow row in items.Rows)
                {
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_42" + fieldIndex.ToString(), "X");
                    // The stored value is zero-based, so an "ait" of 0 is written as "1".
                    int lineNumber = Convert.ToInt32(row["ait"]) + 1;
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_43" + fieldIndex.ToString(), lineNumber.ToString());
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_44" + fieldIndex.ToString(), Converters.ToString(row["noOfUnits"]));
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_45" + fieldIndex.ToString(), unitPrice.ToString("0", CultureInfo.InvariantCulture));
                    // Units are converted to an int, then multiplied and rounded: 12.4 × 3 = 37.2
                    // is written as "37".
                    double lineTotal = unitPrice * Convert.ToInt32(row["noOfUnits"]);
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_46" + fieldIndex.ToString(), lineTotal.ToString("0", CultureInfo.InvariantCulture));
                    fieldIndex += 14;
                    // Extra items are written only when the table holds more than three rows, and
                    // then all of them are written once, after the last item row, each taking its
                    // own block of 14.
                    if (extraItems.Rows.Count > 3 && row == items.Rows[items.Rows.Count - 1])
                    {
                        foreach (DataRow extraRow in extraItems.Rows)
                        {
                            pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_42" + fieldIndex.ToString(), Converters.ToString(extraRow["label"]));
                            lineNumber = Convert.ToInt32(row["ait"]) + 1;
                            pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_43" + fieldIndex.ToString(), lineNumber.ToString());
                            pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_44" + fieldIndex.ToString(), "1");
                            pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_45" + fieldIndex.ToString(), Converters.ToString(extraRow["caliber"]));
                            pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_46" + fieldIndex.ToString(), Converters.ToString(extraRow["caliber"]));
                            fieldIndex += 14;
                        }
                    }
                }
                // The flag only changes the second field, which is left blank when the fee is
                // waived.
                if (feeWaived)
                {
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_531", "$814.46");
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_542", string.Empty);
                }
                else
                {
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_531", "$814.46");
                    pdfLibrary.SetFormFieldValueByTitle("NDiscl1Txt_542", "$8.20");
                }

                // Counting down from the last index means that if flattening removes a field, no
                // field not yet visited changes position.
                for (int i = pdfLibrary.FormFieldCount(); i > 0; i -= 1)
                {
                    pdfLibrary.FlattenFormField(i);
                }

                // Encryption follows flattening, so the saved file holds the filled values as
                // fixed page content.
                pdfLibrary.Encrypt("", "", 5, pdfLibrary.EncodePermissions(1, 1, 1, 1, 1, 1, 1, 1));
                pdfLibrary.SaveToFile(outputFile);
                OpenExportedFile(outputFile);
            }
            else
            {
                // This runs only when the template fails to load. No file is written, though the
                // output folder may already exist.
                MessageBox.Show("PDF Document Error, please contact support@vendor.example for further assistance");
            }
        }
    }
}

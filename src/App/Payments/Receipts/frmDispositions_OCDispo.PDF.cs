/*
 * Fills a PDF form template with a customer's details and one block of fields per charge row, then
 * locks and saves it. The template is loaded from a path in DefaultValues and checked before any
 * field is set. Header fields come from the customer and the first charge row, and line fields
 * come from every row. All fields are then flattened and the document is encrypted and saved. The
 * result goes to a time-stamped file in the user's application-data folder, and that file is
 * opened at the end.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using System.Globalization;

namespace App.Payments.Receipts
{
    internal sealed partial class CustomerReportExporter : IDisposable
    {
        public void ExportCustomerReport(DataTable dtCharges, Customer_Info ciCustomer, Double dSaleTaxRate,
            Double dServiceChargeRateRate, Int32 iServiceChargeTaxId, bool bAddNFAChargesToInvoice)
        {
            // The output folder sits under the roaming application-data path and is created on
            // demand, so the save at the end has somewhere to write.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + DefaultValues.GetString(4603)))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + DefaultValues.GetString(4603));
            }

            string sTemplatePath = DefaultValues.GetString(6511);
            string sPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The file name joins the folder, the current time in a fixed format and a suffix, so
            // each export normally gets a new file.
            string sFilePath = sPath + DefaultValues.GetString(4603) + DateTime.Now.ToString(DefaultValues.GetString(4703)) + DefaultValues.GetString(6586);
            // The library returns 1 for a successful load. Any other value skips all form work and
            // falls through to the message box at the end.
            if (pdfLibrary.LoadFromFile(sTemplatePath, "") == 1)
            {
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6625), DefaultValues.GetString(6638));
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6661), DefaultValues.GetString(6674));
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6763), ciCustomer.sCompanyName);
                // This reads row 0, so dtCharges must hold at least one row or this line throws.
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6780), Convert.ToString(dtCharges.Rows[0][DefaultValues.GetString(6795)]));
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6816), ciCustomer.FFLNumber);
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6827), DateTime.Now.ToString());
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6836), ciCustomer.sAddress);
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6851), ciCustomer.sCity + DefaultValues.GetString(1269) + ciCustomer.sStateCode + DefaultValues.GetString(1266) + ciCustomer.sZipCode);
                // Invariant culture keeps the decimal separator as a period whatever the machine's
                // locale. The same rate fills two fields.
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6860), dServiceChargeRateRate.ToString(DefaultValues.GetString(6871), CultureInfo.InvariantCulture));
                pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(5510), dServiceChargeRateRate.ToString(DefaultValues.GetString(6871), CultureInfo.InvariantCulture));

                // Line fields are numbered from 1 by appending this counter to a base title, so
                // the third row fills the fields ending in "3".
                int iItemCount = 1;
                foreach (DataRow dRow in dtCharges.Rows)
                {
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6876) + iItemCount.ToString(), DefaultValues.GetString(6905));

                    // The printed quantity is the column value plus a resolved constant offset.
                    int iQuantity = Convert.ToInt32(dRow[DefaultValues.GetString(6969)]) + ConstantResolver.GetInt32(868);
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6954) + iItemCount.ToString(), iQuantity.ToString());

                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(6982) + iItemCount.ToString(), Convert.ToString(dRow[DefaultValues.GetString(7005)]));

                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7020) + iItemCount.ToString(), dSaleTaxRate.ToString(DefaultValues.GetString(6871), CultureInfo.InvariantCulture));

                    // The total multiplies the sale tax rate by the column shown just above,
                    // converted to a whole number. For example, a rate of 1.5 and a value of 4
                    // give 6.
                    double dLineTotal = dSaleTaxRate * Convert.ToInt32(dRow[DefaultValues.GetString(7005)]);
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7047) + iItemCount.ToString(), dLineTotal.ToString(DefaultValues.GetString(6871), CultureInfo.InvariantCulture));

                    iItemCount = iItemCount + 1;
                }

                // The flag only chooses the text of two fields. When it is true, the second field
                // is left blank.
                if (bAddNFAChargesToInvoice)
                {
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7066), DefaultValues.GetString(7077));
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7102), string.Empty);
                }
                else
                {
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7066), DefaultValues.GetString(7117));
                    pdfLibrary.SetFormFieldValueByTitle(DefaultValues.GetString(7102), DefaultValues.GetString(7140));
                }

                // Fields are flattened from the highest index down to 1, so lower indices stay
                // valid as each field turns into static page content.
                for (int i = pdfLibrary.FormFieldCount(); i > 0; i--)
                {
                    pdfLibrary.FlattenFormField(i);
                }

                // Both passwords are empty, so the file opens without a prompt, while the encoded
                // permission flags still limit what a reader may do.
                pdfLibrary.Encrypt("", "", ConstantResolver.GetInt32(884),
                    pdfLibrary.EncodePermissions(ConstantResolver.GetInt32(888), ConstantResolver.GetInt32(892), ConstantResolver.GetInt32(896), ConstantResolver.GetInt32(900),
                        ConstantResolver.GetInt32(904), ConstantResolver.GetInt32(908), ConstantResolver.GetInt32(912), ConstantResolver.GetInt32(916)));

                pdfLibrary.SaveToFile(sFilePath);
                // Returning here keeps the failure message below from showing after a successful
                // export.
                OpenExportedFile(sFilePath);
                return;
            }

            // This is reached only when the template fails to load, and no file is written in that
            // case.
            DialogResult drResult = MessageBox.Show(DefaultValues.GetString(7860));
        }
    }
}

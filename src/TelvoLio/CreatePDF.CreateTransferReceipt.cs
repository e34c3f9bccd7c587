/*
 * Fills a PDF form template with transfer details from the first row of a DataTable and from a
 * list of firearms, saves it under the user's Documents folder and opens it. All work goes through
 * the class's shared pdfLibrary field, so the order matters: load the template, draw the optional
 * image on page 1, set fields, encrypt, save, launch. If the template fails to load, nothing is
 * filled or saved. Totals come from the per-unit cost, the firearm count, a tax rate read from the
 * table and the shipping cost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using TelvoLio.Utility;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Expects transDT to have at least one row with the transRes* and sotaxID columns, and
        /// firearmList to be non-null. An empty list gives blank firearm fields and a subtotal of
        /// 0.
        /// </summary>
        public void createTransferReceipt(DataTable transDT, List<Firearm_Model> firearmList, FFL_Image_Model image, string invNumber, double shipCost, double costPer)
        {
            // The folder must exist before SaveToFile writes into it, and CreateDirectory also
            // creates the missing parent folder.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), @"FFL Tools\", @"Manufacturing")))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), @"FFL Tools\", @"Manufacturing"));
            }

            // Local variables  
            string templateFile = Path.Combine(Utilities.getApplicationFolderNamePublic(), @"Resources\transferReceiptTelvoLio.pdf");

            string folderPath = @"FFL Tools\Manufacturing\";
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            // The file name is the month name, day and year, then the invoice number, then every
            // make joined by underscores. For example, invoice 12 with makes A and B gives
            // "<date>_12_A_B.pdf".
            string[] aContent = new string[] { DateTime.Now.ToString("MMMM-dd-yyyy"), "_", invNumber, "_", string.Join("_", firearmList.Select(fi => fi.make)), ".pdf" };
            string outputFile = Path.Combine(path, folderPath, String.Join("", aContent));
            // Only a return of 1 counts as a successful load. Any other value skips the whole fill
            // and save without notice.
            if (pdfLibrary.LoadFromFile(templateFile, "") == 1)
            {
                // Any exception while adding or drawing the image is swallowed, so the form fields
                // are still filled and saved.
                try
                {
                    if (image != null)
                    {
                        pdfLibrary.SelectImage(pdfLibrary.AddImageFromString(image.Image, 0));
                        pdfLibrary.SelectPage(1);
                        // Converts pixels at 96 per inch to PDF points at 72 per inch, so a
                        // 192-pixel width becomes 144 points (two inches).
                        var tW = pdfLibrary.ImageWidth() / 96.0 * 72.0;
                        var tH = pdfLibrary.ImageHeight() / 96.0 * 72.0;
                        int ok = pdfLibrary.DrawImage(228, 220, tW, tH);
                    }
                }
                catch
                {
                }

                var x = pdfLibrary.SetFormFieldValueByTitle("fldDateOfDisp", DateTime.Now.ToString("MMMM'.' dd',' yyyy"));
                int a1 = pdfLibrary.SetFormFieldValueByTitle("fldFlName", Utilities.getCompanyInfo().Rows[0]["Companyname"].ToString());
                // Each recipient field gets its label prefix only when the column is non-blank.
                // Otherwise it is set to an empty string.
                int a2 = pdfLibrary.SetFormFieldValueByTitle("fldFlNameB", !string.IsNullOrWhiteSpace(transDT.Rows[0]["transResName"].ToString()) ? "Name: " + transDT.Rows[0]["transResName"].ToString() : string.Empty);
                int a3 = pdfLibrary.SetFormFieldValueByTitle("fldAddress", !string.IsNullOrWhiteSpace(transDT.Rows[0]["transResAddress"].ToString()) ? "Address: " + transDT.Rows[0]["transResAddress"].ToString() : string.Empty);
                int a4 = pdfLibrary.SetFormFieldValueByTitle("fldAddress2", !string.IsNullOrWhiteSpace(transDT.Rows[0]["transResCity"].ToString()) ? "City: " + transDT.Rows[0]["transResCity"].ToString() : string.Empty);
                int a5 = pdfLibrary.SetFormFieldValueByTitle("fldCounty", !string.IsNullOrWhiteSpace(transDT.Rows[0]["transResState"].ToString()) ? "State: " + transDT.Rows[0]["transResState"].ToString() : string.Empty);
                int a6 = pdfLibrary.SetFormFieldValueByTitle("fldZipcode", !string.IsNullOrWhiteSpace(transDT.Rows[0]["transResZipcode"].ToString()) ? "Zip: " + transDT.Rows[0]["transResZipcode"].ToString() : string.Empty);
                var b1 = pdfLibrary.SetFormFieldValueByTitle("fldTFLLic", invNumber);
                var b2 = pdfLibrary.SetFormFieldValueByTitle("fldDescription", string.Join(Environment.NewLine, firearmList.Select(fi => fi.make)));
                var b3 = pdfLibrary.SetFormFieldValueByTitle("fldSAND", string.Join(Environment.NewLine, firearmList.Select(fi => fi.SN)));
                DebenuPDFLibraryDLL1011.PDFLibrary ext1 = pdfLibrary;
                string parameterName = "fldCaliber";
                // Each list is joined on its own and the three results are then concatenated. With
                // two firearms this gives "cal1\ncal2, model1\nmodel2 type1\ntype2", so the comma
                // and space appear once between the groups, not once per firearm.
                string newOptionList = string.Concat(new string[5]
                {
                  string.Join(Environment.NewLine, firearmList.Select(fi => fi.caliber)),
                  ", ",
                  string.Join(Environment.NewLine, firearmList.Select(fi => fi.model)),
                  " ",
                  string.Join(Environment.NewLine, firearmList.Select(fi => fi.type))
                });
                int num1 = ext1.SetFormFieldValueByTitle(parameterName, newOptionList);
                int num2 = 0;
                // Row fields are numbered from 0, so the first firearm fills fldQty0, fldModel0
                // and fldPrice0.
                foreach (Firearm_Model firearm in firearmList)
                {
                    // The model goes on a second line only when it is non-blank.
                    string description = !string.IsNullOrWhiteSpace(firearm.model) ? firearm.make + "\r\n" + firearm.model : firearm.make;
                    this.pdfLibrary.SetFormFieldValueByTitle(string.Format("fldQty{0}", num2), "1");
                    DebenuPDFLibraryDLL1011.PDFLibrary ext2 = pdfLibrary;
                    string input3 = string.Format("fldModel{0}", num2);
                    string input4 = string.Concat(new string[7] { description, " ", firearm.caliber, " ", firearm.SN, " ", firearm.type });
                    int num3 = ext2.SetFormFieldValueByTitle(input3, input4);
                    this.pdfLibrary.SetFormFieldValueByTitle(string.Format("fldPrice{0}", num2), string.Format("{0:C2}", costPer));
                    ++num2;
                }
                // Subtotal example: three firearms at 100 give 300. A rate of 0.07 adds 21 and
                // shipping of 15 brings the total to 336.
                double number = costPer * firearmList.Count();
                // The rate is a fraction printed with the percent format, so 0.07 shows as 7.00%.
                // When sotaxID is blank, 0.0 is used.
                double num4 = !string.IsNullOrWhiteSpace(transDT.Rows[0]["sotaxID"].ToString()) ? Convert.ToDouble(transDT.Rows[0]["sotaxID"].ToString()) : 0.0;
                double num5 = number * num4;
                double num6 = number + num5 + shipCost;
                int num7 = pdfLibrary.SetFormFieldValueByTitle("fldUnitPrice", (string.Format("{0:C2}", number)));
                int num8 = pdfLibrary.SetFormFieldValueByTitle("fldTax", (string.Format("{0:0.00%}", num4)));

                // fldTotal receives the tax amount (num5), not the grand total, which goes into
                // fldTotalCost.
                int num9 = pdfLibrary.SetFormFieldValueByTitle("fldTotal", (string.Format("{0:C2}", num5)));
                int num10 = pdfLibrary.SetFormFieldValueByTitle("fldShipping", (string.Format("{0:C2}", shipCost)));
                int num11 = pdfLibrary.SetFormFieldValueByTitle("fldTotalCost", (string.Format("{0:C2}", num6)));

                // The raw sotaxID text, the same value used as the tax rate, is also written into
                // this field.
                int num12 = pdfLibrary.SetFormFieldValueByTitle("fldLicenselast6", transDT.Rows[0]["sotaxID"].ToString());
                // Encrypts with empty passwords and a permission set from EncodePermissions before
                // saving, so the saved file carries those permissions.
                int num13 = pdfLibrary.Encrypt("", "", 1, pdfLibrary.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
                int num14 = pdfLibrary.SaveToFile(outputFile);
                // Launching after SaveToFile opens the file just written at outputFile.
                LaunchFile(outputFile);
            }
        }

        #endregion
    }
}

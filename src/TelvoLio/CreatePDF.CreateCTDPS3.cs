/*
 * Fills the form fields of a PDF template with values from a CTFirearm, saves the result under a
 * timestamped name in a PDFs folder on the desktop, and opens it. Both methods work through the
 * shared PDFDoc1 object, which each one loads before using. A second method lists a PDF's form
 * field names with their indexes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        public void createCTDPS3(CTFirearm ctFirearm)
        {
            // The desktop PDFs folder must exist before the filled form is saved into it.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "PDFs")))
            {
                DirectoryInfo di = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "PDFs"));
            }
            //Source pdf
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\ATFP.5300.11.pdf");
            //New pdf, written below
            string newPDFFileLocation = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string newPDFFileName = "\\PDFs\\ATFP.5300.11";
            string newPDFFileFullPath;

            DateTime t = DateTime.Now;
            // The name is the desktop path plus "\PDFs\ATFP.5300.11", followed directly by the
            // cleaned "yyyyMMddhhmmss_DealerLine2.pdf" suffix with no separator. Only that suffix
            // goes through CleanFileName; the folder part does not.
            newPDFFileFullPath = newPDFFileLocation + newPDFFileName + CleanFileName(t.ToString("yyyyMMddhhmmss") + "_" + ctFirearm.DealerLine2() + ".pdf");

            if (File.Exists(newPDFFileFullPath))
            {
                // If deletion fails, the user is asked to close the file, and the delete is tried
                // again after the dialog is dismissed.
                try { File.Delete(newPDFFileFullPath); } catch
                {
                    //The file is open - inform user.
                    DialogResult result = MessageBox.Show("Please close the existing file: " + newPDFFileFullPath);
                    File.Delete(newPDFFileFullPath);
                }
            }

            // Fields are filled and the file is saved only when loading the template returns 1.
            if (PDFDoc1.LoadFromFile(source, "") == 1)
            {
                int XferedFromFFL = PDFDoc1.SetField("XferedFromFFL" + "[0]", ctFirearm.ManufacturerName());
                int XferedToFFL = PDFDoc1.SetField("XferedToFFL" + "[0]", ctFirearm.DealerName());
                int XferedToAddress1 = PDFDoc1.SetField("XferedToAddress1" + "[0]", ctFirearm.DealerLine1());
                int XferedToAddress2 = PDFDoc1.SetField("XferedToAddress2" + "[0]", ctFirearm.DealerLine2());
                int CityStateZip = PDFDoc1.SetField("CityStateZip" + "[0]", ctFirearm.DealerCSZ());
                PDFDoc1.SetField("Phone" + "[0]", ctFirearm.Phone);
                int FederalReMe = PDFDoc1.SetField("FederalReMe" + "[0]", ctFirearm.DealerLicenseNumber());
                // Only one of the three reporting boxes gets an "X", chosen by an exact match of
                // ReportedTo to "State", "Federal" or "Local". Any other value leaves all three
                // boxes empty.
                int StateRe = PDFDoc1.SetField("StateRe" + "[0]", ctFirearm.ReportedTo() == "State" ? "X".ToString() : String.Empty);
                int FederalRe = PDFDoc1.SetField("FederalRe" + "[0]", ctFirearm.ReportedTo() == "Federal" ? "X".ToString() : String.Empty);
                int LocalRe = PDFDoc1.SetField("LocalRe" + "[0]", ctFirearm.ReportedTo() == "Local" ? "X".ToString() : String.Empty);
                int Quantity = PDFDoc1.SetField("Quantity" + "[0]", ctFirearm.Quantity);
                int Manufacturer = PDFDoc1.SetField("Manufacturer" + "[0]", ctFirearm.Manufacturer);
                int Caliber = PDFDoc1.SetField("Caliber" + "[0]", ctFirearm.Caliber);
                int Model = PDFDoc1.SetField("Model" + "[0]", ctFirearm.Model);
                int Type = PDFDoc1.SetField("Type" + "[0]", ctFirearm.Type);
                int Other = PDFDoc1.SetField("Other" + "[0]", ctFirearm.Other);
                int Serial = PDFDoc1.SetField("Serial" + "[0]", ctFirearm.SerialNumber);
                int DiscrepancyDesc = PDFDoc1.SetField("DiscrepancyDesc" + "[0]", ctFirearm.DiscrepancyDesc);
                PDFDoc1.SetField("SignatureTitle" + "[0]", ctFirearm.SignatureTitle);
                int createPDF = PDFDoc1.SaveToFile(newPDFFileFullPath);
                // The new file is opened whatever SaveToFile returned.
                openPDF(newPDFFileFullPath);
            }
        }

        public void findFieldsinPDF(string fileName)
        {
            // The source is read from the PDFs folder under the application base directory. The
            // copy and the .txt list below use paths relative to the current working directory,
            // which may be a different place.
            string targ = AppDomain.CurrentDomain.BaseDirectory + "PDFs\\" + fileName;
            string fieldNames = String.Empty;
            string csvtargPath = Path.Combine("PDFs", fileName);

            if (PDFDoc1.LoadFromFile(targ, "") == 1)
            {
                for (int i = 0; i < PDFDoc1.GetFormFieldCount(); ++i)
                {
                    // Each field adds one line of the form "name:index", so the index can be
                    // matched to the field's position.
                    fieldNames = String.Concat(new string[] {
                        fieldNames,
                        PDFDoc1.GetFormFieldName(i),
                        ":",
                        i.ToString(), Environment.NewLine
                    });
                }
                int total = PDFDoc1.FormFieldCount();
                int saved = PDFDoc1.SaveToFile(csvtargPath);
                File.WriteAllText("PDFs\\" + fileName + ".txt", fieldNames);
            }

        }
    }
}

/*
 * Builds PDF facesheets from templates in the application's Templates folder, using one PDF
 * library instance created in the constructor and shared by every method. ExportFirearmForm writes
 * a firearm's values into named form fields and saves a dated copy under the user's Documents
 * folder. FillFormFields draws a stack of boxes onto the same template and saves it to Documents.
 * Both hand the saved path to OpenSupportMail, while AppendPages lists a template's field titles
 * to a text file. Each method reloads its template, so they need no set order, but all must run
 * before Dispose.
 */
using DebenuPDFLibraryDLL1011;
using System;
using System.IO;
using System.Windows.Forms;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Every method loads its template into this one instance, so each LoadFromFile replaces
        /// whatever document the previous call left loaded.
        /// </summary>
        private PDFLibrary pdfLibrary;
        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// The library file is resolved against the application's base directory, not the current
        /// working directory.
        /// </summary>
        public CustomerPdfExporter()
        {
            // The native library must match the process bitness, as in TelvoLio.CreatePDF.
            if (Environment.Is64BitProcess)
            {
                pdfLibrary = new PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF_LIBRARY_64BIT_PLACEHOLDER"));
            }
            else
            {
                pdfLibrary = new PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF_LIBRARY_32BIT_PLACEHOLDER"));
            }
        }

        /// <summary>
        /// After this the library reference is null, so any later export call throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            if (!disposedValue)
            {
                pdfLibrary = null;
                disposedValue = true;
            }
        }

        private static string CleanFileName(string filename)
        {
            return TelvoLio.CreatePDF.CleanFileName(filename);
        }

        /// <summary>
        /// ExportFirearmForm passes the whole name, extension included, through the shared cleaner.
        /// </summary>
        private static string SanitizeFileName(string filename)
        {
            return TelvoLio.CreatePDF.CleanFileName(filename);
        }

        public void ExportFirearmForm(TelvoLio.CTFirearm oFirearm)
        {
            // The output folder is created first so SaveToFile has an existing directory to write
            // into.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "05f-68 Facesheets")))
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "05f-68 Facesheets"));

            string sTemplate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Templates\68-Facesheet.pdf");
            string sDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The leading and trailing separators let the plain Concat below join Documents path,
            // folder and file name.
            string sUpload = @"\05f-68 Facesheets\";

            string strUploadFile;
            DateTime sInspDate = DateTime.Now;
            // The name is today's date as eight digits, an underscore and the serial number, so
            // two exports of one firearm on the same day share a file.
            strUploadFile = string.Concat(sDocuments, sUpload, SanitizeFileName(string.Concat(sInspDate.ToString("yyyyMMdd"), "_", oFirearm.SerialNo, ".pdf")));
            // An existing file is deleted so a same-day re-export replaces it.
            if (File.Exists(strUploadFile))

            {
                try
                {
                    File.Delete(strUploadFile);
                }
                catch
                {
                    // The message shows the path, then deletion is tried once more; if that also
                    // fails the exception leaves the method.
                    DialogResult sResult = MessageBox.Show(string.Concat("Could not open file: ", strUploadFile));
                    File.Delete(strUploadFile);
                }
            }

            // Only a result of 1 continues; otherwise nothing is saved or opened.
            if (pdfLibrary.LoadFromFile(sTemplate, "") == 1)
            {
                int i;
                // Fields are matched by title, so these strings must equal the template's field
                // titles; i is overwritten on each call.
                i = pdfLibrary.SetFormFieldValueByTitle("Manufacturer", oFirearm.Manufacturer);
                i = pdfLibrary.SetFormFieldValueByTitle("Importer", oFirearm.Importer);
                i = pdfLibrary.SetFormFieldValueByTitle("Model", oFirearm.Model);
                i = pdfLibrary.SetFormFieldValueByTitle("SerialNo", oFirearm.SerialNo);
                i = pdfLibrary.SetFormFieldValueByTitle("FirearmType", oFirearm.FirearmType);
                i = pdfLibrary.SetFormFieldValueByTitle("CaliberGauge", oFirearm.CaliberGauge);
                i = pdfLibrary.SetFormFieldValueByTitle("CapacitySize", oFirearm.CapacitySize);
                // The three condition fields act as checkboxes: one gets "Yes" for "New", "Used"
                // or "Other" (case-sensitive), and all three stay empty for any other value or
                // null.
                i = pdfLibrary.SetFormFieldValueByTitle("ConditionNew", string.Equals(oFirearm.Condition, "New") ? "Yes" : string.Empty);
                i = pdfLibrary.SetFormFieldValueByTitle("ConditionUsed", string.Equals(oFirearm.Condition, "Used") ? "Yes" : string.Empty);
                i = pdfLibrary.SetFormFieldValueByTitle("ConditionOther", string.Equals(oFirearm.Condition, "Other") ? "Yes" : string.Empty);
                i = pdfLibrary.SetFormFieldValueByTitle("AcquiredFrom", oFirearm.AcquiredFrom);
                i = pdfLibrary.SetFormFieldValueByTitle("Address", oFirearm.AcquiredFromAddress);
                i = pdfLibrary.SetFormFieldValueByTitle("City", oFirearm.AcquiredFromCity);
                i = pdfLibrary.SetFormFieldValueByTitle("State", oFirearm.AcquiredFromState);
                i = pdfLibrary.SetFormFieldValueByTitle("Zip", oFirearm.AcquiredFromZip);
                i = pdfLibrary.SetFormFieldValueByTitle("License", oFirearm.AcquiredFromLicense);
                i = pdfLibrary.SetFormFieldValueByTitle("Cost", oFirearm.Cost);
                i = pdfLibrary.SetFormFieldValueByTitle("StockNumber", oFirearm.StockNumber);
                i = pdfLibrary.SetFormFieldValueByTitle("OtherNotes", oFirearm.OtherNotes);
                pdfLibrary.SaveToFile(strUploadFile);
                OpenSupportMail(strUploadFile);
            }
        }

        public void AppendPages(string sFileName)
        {
            // sFileName names both the template read here and the copy written under Forms.
            string sTemplate = string.Concat(AppDomain.CurrentDomain.BaseDirectory, @"\Templates\", sFileName);
            string sFieldList = string.Empty;
            // This path is relative, so Forms is resolved against the current working directory.
            string sPDFfile = Path.Combine("Forms", sFileName);
            if (pdfLibrary.LoadFromFile(sTemplate, "") == 1)
            {
                int iField = 1;
                // Indices run from 1 up to FormFieldCount minus one; with 3 fields, only indices 1
                // and 2 are listed.
                while (iField < pdfLibrary.FormFieldCount())
                {
                    // Each pass appends one "title = index" line to the text built so far.
                    string[] sParts = new string[5];
                    sParts[0] = sFieldList;
                    sParts[1] = pdfLibrary.GetFormFieldTitle(iField);
                    sParts[2] = " = ";
                    sParts[3] = iField.ToString();
                    sParts[4] = Environment.NewLine;
                    sFieldList = string.Concat(sParts);
                    iField += 1;
                }
                // A blank page is added before saving; neither returned value is used.
                int iPage = pdfLibrary.NewPage();
                int iSaved = pdfLibrary.SaveToFile(sPDFfile);
                // The list is written to the file name plus ".txt", e.g. "form.pdf.txt", beside
                // the saved PDF.
                File.WriteAllText(string.Concat(@"Forms\", sFileName, ".txt"), sFieldList);
            }
        }

        public void FillFormFields()
        {
            string sTemplate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Templates\68-Facesheet.pdf");
            // The output has a fixed name in the Documents root, so each call overwrites the last.
            string sPDFfile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "68-Facesheet.pdf");
            if (pdfLibrary.LoadFromFile(sTemplate, "") == 1)
            {
                pdfLibrary.SetPageSize("Letter");
                int iOrigin = pdfLibrary.SetOrigin(1);
                int iFont = pdfLibrary.AddStandardFont(4);
                pdfLibrary.SetLineColor(0.0, 0.0, 0.0);
                int iWidth = pdfLibrary.SetLineWidth(1.0);
                // Nine boxes at x 34, width 540: seven 10 high at y 10 to 70, then two 14 high at
                // 80 and 94, each starting where the previous ends (70+10=80, 80+14=94).
                int iBox1 = pdfLibrary.DrawBox(34.0, 10.0, 540.0, 10.0, 0);
                pdfLibrary.DrawBox(34.0, 20.0, 540.0, 10.0, 0);
                int iBox3 = pdfLibrary.DrawBox(34.0, 30.0, 540.0, 10.0, 0);
                int iBox4 = pdfLibrary.DrawBox(34.0, 40.0, 540.0, 10.0, 0);
                int iBox5 = pdfLibrary.DrawBox(34.0, 50.0, 540.0, 10.0, 0);
                pdfLibrary.DrawBox(34.0, 60.0, 540.0, 10.0, 0);
                int iBox7 = pdfLibrary.DrawBox(34.0, 70.0, 540.0, 10.0, 0);
                int iBox8 = pdfLibrary.DrawBox(34.0, 80.0, 540.0, 14.0, 0);
                int iBox9 = pdfLibrary.DrawBox(34.0, 94.0, 540.0, 14.0, 0);
                pdfLibrary.SaveToFile(sPDFfile);
                OpenSupportMail(sPDFfile);
            }
        }
    }
}

/*
 * Fills a PDF form template with the signer, approver, license details and up to 24 firearm rows,
 * keeps only its first page, encrypts it with a permission set and saves it under the common
 * application data folder. The generated file path is returned whether or not the template loaded
 * and the file was written.
 */
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using System;
using System.Collections.Generic;

namespace TelvoLio
{
	public partial class CreatePDF : IDisposable
	{
        private string PrintPDF(int StartPurpose, int EndPurpose, int DispositionID, List<TempFirearm_Model> FirearmList, string OutgoingDisposFFL, string OutgoingDisposFFLType, string ShowApprover, string PrintSig,
            DateTime SigDate)
        {
            string templatePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DispositionTemplate.pdf");
            var applicationDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string folderName = "\\Dispositions\\";
            string[] nameParts = new string[8];
            // The 12-hour clock with an AM/PM marker gives the name a timestamp down to the
            // second, so the name has the shape timestamp-FFL-type_Disposition_ID.PDF.
            nameParts[0] = DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss-tt");
            nameParts[1] = "-";
            nameParts[2] = OutgoingDisposFFL;
            nameParts[3] = "-";
            nameParts[4] = OutgoingDisposFFLType;
            nameParts[5] = "_Disposition_";
            nameParts[6] = DispositionID.ToString();
            nameParts[7] = ".PDF";

            // The folder name carries its own leading and trailing backslashes, so plain
            // concatenation yields a valid path.
            string filePath = string.Concat(applicationDir, folderName, string.Concat(nameParts));
            // A return value of 1 means the template loaded; on any other value no field is set
            // and no file is saved.
            if (this.PDFDoc1.LoadFromFile(templatePath, "") == 1)
            {
                this.PDFDoc1.SetFormFieldValueByTitle("FFL", OutgoingDisposFFL);
                // Month and day are zero-padded to two digits, so March gives "03".
                this.PDFDoc1.SetFormFieldValueByTitle("SigMonth", SigDate.Month.ToString("00"));
                this.PDFDoc1.SetFormFieldValueByTitle("SigDay", SigDate.Day.ToString("00"));
                this.PDFDoc1.SetFormFieldValueByTitle("SigYear", SigDate.Year.ToString());
                this.PDFDoc1.SetFormFieldValueByTitle("FFLType", OutgoingDisposFFLType);
                this.PDFDoc1.SetFormFieldValueByTitle("Approver", ShowApprover);
                this.PDFDoc1.SetFormFieldValueByTitle("PrintName", PrintSig);

                int i;
                int line;
                for (i = StartPurpose, line = 1; i < EndPurpose && line <= 24; i++, line++)
                {
                    // The shown row number is one-based, so index 24 prints as 25.
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("LineNo{0}", line), string.Format("{0}", i + 1));

                    string manufacturer;
                    // The importer is appended after " / " only when it is non-empty.
                    if (!string.IsNullOrEmpty(FirearmList[i].Importer))
                    {
                        manufacturer = string.Concat(FirearmList[i].Manufacturer.Trim(), " / ", FirearmList[i].Importer.Trim());
                    }
                    else
                    {
                        manufacturer = FirearmList[i].Manufacturer.Trim();
                    }
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("Manufacturer{0}", line), manufacturer);
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("Model{0}", line), FirearmList[i].Model.Trim());
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("Serial{0}", line), FirearmList[i].SerialNumber.Trim());
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("Type{0}", line), FirearmList[i].Type.Trim());
                    this.PDFDoc1.SetFormFieldValueByTitle(string.Format("Caliber{0}", line), FirearmList[i].Caliber.Trim());
                }
                // Pages are deleted from the last one down so that removing a page never shifts
                // the numbers of pages still to delete, leaving only page 1.
                for (int j = this.PDFDoc1.PageCount(); j > 1; j--)
                {
                    this.PDFDoc1.DeletePage(j);
                }

                // Both passwords are empty.
                this.PDFDoc1.Encrypt("", "", 1, this.PDFDoc1.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
                this.PDFDoc1.SaveToFile(filePath);
            }

            return filePath;
        }
    }
}

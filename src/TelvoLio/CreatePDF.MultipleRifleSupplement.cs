/*
 * Fills the multiple-rifle PDF template with one batch of firearms and saves it under a dated,
 * last-name-based file. The shared pdfLibrary loads the template, gets the form fields filled, has
 * pages removed, is encrypted and then saved. The output path is returned even when the template
 * fails to load.
 */
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.IO;

namespace TelvoLio
{


    public partial class CreatePDF : IDisposable
    {
        //this is for making copies of the original multiple rifle file
        public string supMRPDFForms(int faCounter, int faNumber, int xp, List<Firearm_Model> multipleRifleInfo, string lastname)
        {
            //Here we'll build the Firearms (file 4473-E-MR)
            string masterPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"PDFForms\4473-E-MR.pdf");

            string dirUrl = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string newDir = "PDFForms";
            // The name parts are today's date, ") ", the last name, " AR-" and xp.
            string[] n = { DateTime.Now.ToString("yyyy-MM-dd"), ") ", lastname, " AR-", Convert.ToString(xp), ".pdf" };

            string newpdfFileName = CreateDirectory.Run(dirUrl, newDir, String.Concat(n));

            // Filling and saving happen only when LoadFromFile returns 1. Rows take every seventh
            // firearm, starting at faCounter and staying below faNumber, into field suffixes 0 to
            // 7. For example, faCounter 2 and faNumber 20 put items 2, 9 and 16 into rows 0, 1 and
            // 2.
            if (pdfLibrary.LoadFromFile(masterPDF, "") == 1)
            {

                //It worked!

                //this is the loop for the number of lines we find on the master doc.
                for (int pdfL = faCounter, pdfM = 0; pdfL < faNumber && pdfM <= 7; pdfL = pdfL + 7, pdfM = pdfM + 1)
                {
                    //hit the middle firearm type

                    pdfLibrary.SetFormFieldValueByTitle("faType" + pdfM, multipleRifleInfo[pdfL].TypeName.ToUpper());

                    //model
                    pdfLibrary.SetFormFieldValueByTitle("faModel" + pdfM, multipleRifleInfo[pdfL].Model.ToUpper());

                    //manf
                    pdfLibrary.SetFormFieldValueByTitle("faMfg" + pdfM, multipleRifleInfo[pdfL].Manufacturer_FullName != null ? multipleRifleInfo[pdfL].Manufacturer_FullName.ToUpper() : "");

                    //serialno
                    pdfLibrary.SetFormFieldValueByTitle("faSerialNo" + pdfM, multipleRifleInfo[pdfL].SerialNumber.ToUpper());

                    //caliber
                    pdfLibrary.SetFormFieldValueByTitle("faCaliber" + pdfM, multipleRifleInfo[pdfL].CaliberName.ToUpper());

                    // The acquisition date is taken from the record's creation time.
                    pdfLibrary.SetFormFieldValueByTitle("faAcqDate" + pdfM, multipleRifleInfo[pdfL].DateTimeCreated.ToString("MM/dd/yyyy"));


                }
                // Pages are removed from the last page downward in steps of two. With four pages,
                // pages 4 and 2 go and the original pages 1 and 3 remain.
                for (int pdfL2 = pdfLibrary.PageCount(); pdfL2 > 0; pdfL2 = pdfL2 - 2)
                {
                    pdfLibrary.removePage(pdfL2);
                }

                // Encryption uses empty passwords plus the permission value built by
                // EncodePermissions.
                pdfLibrary.Encrypt("", "", 1, pdfLibrary.EncodePermissions(1, 0, 0, 0, 1, 0, 0, 1));
                pdfLibrary.SaveToFile(newpdfFileName);
            }
            return newpdfFileName;
        }
    }
}

/*
 * Fills a supplemental responsible-person PDF form from a template and saves it in a dispositions
 * folder under the user's Documents, returning the output path. It loads the template into the
 * shared PDFDoc1, writes the names of people past the first RPNumber into numbered fields, cuts
 * the document to page 1, applies permissions and saves.
 */
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using System;
using System.Drawing.Printing;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        public string SuplimentalRPForm(int maxperSup, System.Collections.Generic.List<Responsible_Person_Model> responsiblePersons, int RPNumber, string transfereeName, int xp, string copy, int extraSupPages)
        {
            var pdfSource = "\\telvolio\\reporttemplates\\atf\\suplementalrpName.pdf";
            string sourcePath = AppDomain.CurrentDomain.BaseDirectory + pdfSource;
            string Desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string PathfFileName = "\\dispositions\\";
            string[] parts = new string[8];
            parts[0] = DateTime.Now.ToString("MMddyyhh.mms");
            parts[1] = "follow_up_99999_";
            parts[2] = transfereeName;
            parts[3] = "_";
            parts[4] = copy;
            parts[5] = "_";
            parts[6] = xp.ToString();
            parts[7] = ".pdf";



            // The name is a timestamp followed by the transferee name, copy and xp, so calls in
            // the same second with equal arguments target the same file.
            string finalFFlNaName = Desktop + PathfFileName + string.Concat(parts);

            if (PDFDoc1.LoadFromFile(sourcePath, "") == 1)
            {
                

                int pageWriteCount = 1;

                int RPPage = 0;
                // The first RPNumber people are skipped: with RPNumber 2 and five people, the
                // third to fifth go into RPName1 to RPName3.
                foreach (var rp in responsiblePersons)
                {
                    if (RPPage < RPNumber)
                    {
                        RPPage++;
                        continue;
                    }

                    string fieldName = string.Format("RPName{0}", pageWriteCount);


                    string[] partsNparts = new string[7];
                    partsNparts[0] = rp.FirstName;
                    partsNparts[1] = " ";
                    partsNparts[2] = rp.MiddleName;
                    partsNparts[3] = " ";
                    partsNparts[4] = rp.LastName;
                    partsNparts[5] = " ";
                    partsNparts[6] = rp.Suffix;
                    // string.Concat treats null parts as empty, so a missing middle name leaves
                    // two adjacent spaces.
                    int finalNamesText = PDFDoc1.SetFormFieldValueByTitle(fieldName, string.Concat(partsNparts));


                    pageWriteCount++;



                }



               int finalNamesTextCurr = PDFDoc1.SetFormFieldValueByTitle("current", string.Format("supName.0000", copy, xp, extraSupPages));


                // Deleting from the last page down keeps lower page numbers valid until only page
                // 1 remains.
                for (int pgClr = PDFDoc1.GetPageCount(); pgClr > 1; pgClr--)
                {
                    PDFDoc1.DeletePage(pgClr);
                }


                int encryptResult = PDFDoc1.Encrypt("", "", 1, PDFDoc1.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));

                PDFDoc1.SaveToFile(finalFFlNaName);






            }

            // The path is returned even when the template fails to load and nothing is saved.
            return finalFFlNaName;
        }
    }
}

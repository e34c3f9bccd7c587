/*
 * Fills a supplemental responsible-person PDF form and saves it to the desktop. It loads a
 * template from the working directory, writes the people after the first RPNumber entries into
 * numbered txtRP fields, sets a page label, keeps only the first two pages, encrypts the file and
 * saves it. The save path is returned even when the template fails to load.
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
        private PDFLibrary pdfLibrary;

        public string SuplimentalRPForm(int maxperSup, List<Responsible_Person_Model> responsiblePersons, int RPNumber, string transfereeName, int xp, string copy, int extraSupPages)
        {
            string filename = "SuppRPFormNewHeader.pdf";
            string path = Path.Combine(Directory.GetCurrentDirectory(), filename);
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string fileName = "SuppRP.pdf";

            // The timestamp and transfereeName are joined with no separator between them.
            string savePath2 = Path.Combine(desktop, String.Concat(new string[]
            {
                "SuppRP",
                DateTime.Now.ToString("MMddyyyy_hh-mm-sstt"),
                transfereeName,
                "_",
                copy,
                "_",
                xp.ToString(),
                ".pdf"
            }));

            if (this.pdfLibrary.LoadFromFile(path, "") == 1)
            {
                int startPage = 1;
                // Counts entries already skipped; with RPNumber 3 and five people, the first three
                // are passed over and the fourth and fifth go to txtRP1 and txtRP2.
                int endRP = 0;

                foreach (Responsible_Person_Model rp in responsiblePersons)
                {
                    if (endRP < RPNumber)
                    {
                        endRP += 1;
                    }
                    else
                    {
                        this.pdfLibrary.SetFormFieldValueByTitle(string.Format("txtRP{0}", startPage), String.Concat(new string[]
                        {
                            rp.Name,
                            " ",
                            rp.Principal,
                            " ",
                            rp.Residence,
                            " ",
                            rp.Date_of_birth
                        }));

                        // Despite its name, this numbers the next form field, not a page.
                        startPage++;
                    }
                }

                int wpsupID = this.pdfLibrary.SetFormFieldValueByTitle("txtPage", string.Format("{0} - Page {1} of {2}", copy, xp, extraSupPages));

                // Deletes from the last page down to page 3, so deleting a page never shifts the
                // lower page numbers the loop has still to reach.
                for (int i = this.pdfLibrary.PageCount(); i > 2; i--)
                {
                    int removed = this.pdfLibrary.DeletePage(i);
                }

                int pageset = this.pdfLibrary.Encrypt("", "", 1, this.pdfLibrary.EncodePermissions(1, 1, 0, 0, 1, 1, 0, 1));
                this.pdfLibrary.SaveToFile(savePath2);
            }

            return savePath2;
        }
    }
}

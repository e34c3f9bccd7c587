/*
 * Fills a blank multiple-rifle PDF form through the shared PDFDoc1 document from the Debenu PDF
 * library and saves it under the common documents folder. The report model supplies the header
 * fields, and the first 20 rifles fill the numbered row fields on the main form. When more than 20
 * rifles are given, further pages are built by GenerateMultipleRifleFormPage and attached to the
 * saved file with AddAttachment. The finished file is then passed to ProcessPDF.
 */
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelvoLio
{
    public partial class CreatePDF: IDisposable
    {
        /// <summary>
        /// Fills the multiple-rifle form from the report and rifle list, then saves it under
        /// CommonDocuments\TelvoLio. Nothing is written if the blank template fails to load.
        /// </summary>
        public void createMultipleRifleForm(Multiple_Report_Model reportModel, List<Firearm_Model> multipleRifleInfo, int F4473Id)
        {
            //if the directory doesn't exist then create it.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\TelvoLio")){
                 // Creates the folder that the final output path points into.
                 var di = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\TelvoLio");
            }

            //PDF Creation
            int count = multipleRifleInfo.Count;
            // Row index shared by both branches; the for loop resets it, while the while loop
            // advances it from zero.
            int i = 0;
            

            //make 20 rows the max number we can add to a page
            int end = 20;
            string blankPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MultipleRifleForm.pdf");
            string blank = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            string folder = "TelvoLio";
            string fileFormat = "Multiple Rifles Sale Log {0} {1} {2}.pdf";
            DateTime now = DateTime.Now;
            // The output name joins a yyyyMMdd HHmmss timestamp, the form id and the buyer name,
            // and is run through CleanFileName before being combined with the folder.
            string final = Path.Combine(blank, folder, CleanFileName(string.Format(fileFormat, now.ToString("yyyyMMdd HHmmss"), F4473Id, reportModel.BuyerName)));
            // A result other than 1 also skips ProcessPDF.
            if (PDFDoc1.LoadFromFile(blankPath, "") == 1)
            {
                DateTime tempDate = reportModel.ReportDate;
                int message = PDFDoc1.SetFormFieldValueByTitle($"Report Date", tempDate.ToString("MM/dd/yyyy"));
                int message2 = PDFDoc1.SetFormFieldValueByTitle($"Your Store Name", reportModel.CompanyName);
                int message3 = PDFDoc1.SetFormFieldValueByTitle($"License Number", reportModel.LicenseNumber);
                // The two purpose checkboxes are set opposite each other from ForPurchase: true
                // checks Resale and turns Personal off, and false does the reverse.
                int messagei = PDFDoc1.SetFormFieldValueByTitle($"Your Purposes Resale", reportModel.ForPurchase ? $"Yes" : $"Off");
                int messagej = PDFDoc1.SetFormFieldValueByTitle($"Your Purposes Personal", reportModel.ForPurchase ? $"Off" : $"Yes");

                // Your Date is left untouched when TransferDate is null.
                DateTime? maxDate = reportModel.TransferDate;
                if (maxDate.HasValue)
                {
                    int messageA = PDFDoc1.SetFormFieldValueByTitle($"Your Date", maxDate.Value.ToString("MM/dd/yyyy"));
                }
                int messagef = PDFDoc1.SetFormFieldValueByTitle($"Your Address", reportModel.BusinessPhysicalAddress1);
                int messagew = PDFDoc1.SetFormFieldValueByTitle($"Your Address2", reportModel.CompanyPhysicalAddress2);
                int messaghree = PDFDoc1.SetFormFieldValueByTitle($"Your City", reportModel.BusinessCity);
                int message5 = PDFDoc1.SetFormFieldValueByTitle($"Your State", reportModel.BusinessState);

                int? purchaseType = reportModel.PurchaseType;
                // Can Purchase? is checked only when PurchaseType is 1, while Purchase2 is turned
                // off only when it is 2, so a null or any other value checks Purchase2.
                int messagethree = PDFDoc1.SetFormFieldValueByTitle($"Can Purchase?", purchaseType == 1 ? $"Yes" : $"Off");
                int messaged = PDFDoc1.SetFormFieldValueByTitle($"Purchase2", purchaseType == 2 ? $"Off" : $"Yes");

                int messageu = PDFDoc1.SetFormFieldValueByTitle($"Quantity", reportModel.Quantity.ToString());
                int messagea = PDFDoc1.SetFormFieldValueByTitle($"SalePrice", reportModel.SalePrice.ToString());
                int messaget = PDFDoc1.SetFormFieldValueByTitle($"MarkedPrice", reportModel.MarkedPrice.ToString());
                int messageg = PDFDoc1.SetFormFieldValueByTitle($"Your Pictures Page2", reportModel.PicturePage2.ToString());
                int messageh = PDFDoc1.SetFormFieldValueByTitle($"Your Pictures Page4", reportModel.PicturePage4.ToString());

                int messa = PDFDoc1.SetFormFieldValueByTitle($"Your Phone", reportModel.CompanyPhone);
                int messageo = PDFDoc1.SetFormFieldValueByTitle($"Your BusinessZIP", reportModel.BusinessZIP);
                int messagee = PDFDoc1.SetFormFieldValueByTitle($"Your Employee", reportModel.BusinessFfl);

                DateTime saleDate = reportModel.SaleDate;
                int messages = PDFDoc1.SetFormFieldValueByTitle($"Sale Date", saleDate.ToString("MM/dd/yyyy"));
                int messaczz = PDFDoc1.SetFormFieldValueByTitle($"Additional Info", reportModel.AdditionalInformation);
                int messagep = PDFDoc1.SetFormFieldValueByTitle($"Sales Price", reportModel.SalesPrice);
                int messajj = PDFDoc1.SetFormFieldValueByTitle($"Your Requirements", reportModel.Requirements);

                tempDate = reportModel.ReportDate;
                int messagez = PDFDoc1.SetFormFieldValueByTitle($"Report Date 2", tempDate.ToString("MM/dd/yyyy"));

                // Up to 20 rifles fit the main form, in row fields whose titles carry indexes 0 to
                // 19.
                if (count <= end)
                {
                    // With count at most 20, the i <= 19 check agrees with the count check; an
                    // empty list fills no rows but still saves the header fields.
                    for (i = 0; i < count && i <= 19; i += 1)
                    {
                        PDFDoc1.SetFormFieldValueByTitle($"itemTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).ItemNo}");
                        PDFDoc1.SetFormFieldValueByTitle($"manufacturerTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Manufacturer}");
                        PDFDoc1.SetFormFieldValueByTitle($"modelTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Model}");
                        PDFDoc1.SetFormFieldValueByTitle($"serialNumberTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).SerialNumber}");
                        PDFDoc1.SetFormFieldValueByTitle($"typeTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).FirearmType}");
                        DateTime acquireDate = multipleRifleInfo.ElementAt(i).AcquireDate;
                        PDFDoc1.SetFormFieldValueByTitle($"acquireDateTextBox[{i}]", acquireDate.ToString("MM/dd/yyyy"));
                    }
                    PDFDoc1.SaveToFile(final);
                }
                else
                {
                    // Here count is above 20, so this loop fills all 20 rows and leaves i at 20.
                    while (i < count && i < end)
                    {

                        PDFDoc1.SetFormFieldValueByTitle($"itemTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).ItemNo}");
                        PDFDoc1.SetFormFieldValueByTitle($"manufacturerTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Manufacturer}");
                        PDFDoc1.SetFormFieldValueByTitle($"modelTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Model}");
                        PDFDoc1.SetFormFieldValueByTitle($"serialNumberTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).SerialNumber}");
                        PDFDoc1.SetFormFieldValueByTitle($"typeTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).FirearmType}");
                        DateTime acquireDate = multipleRifleInfo.ElementAt(i).AcquireDate;
                        PDFDoc1.SetFormFieldValueByTitle($"acquireDateTextBox[{i}]", acquireDate.ToString("MM/dd/yyyy"));

                        i += 1;
                    }
                    // Form fields at indexes 11 through 17 are made visible only on this path,
                    // before the main form is saved.
                    PDFDoc1.SetFormFieldVisible(11, 1);
                    PDFDoc1.SetFormFieldVisible(12, 1);
                    PDFDoc1.SetFormFieldVisible(13, 1);
                    PDFDoc1.SetFormFieldVisible(14, 1);
                    PDFDoc1.SetFormFieldVisible(15, 1);
                    PDFDoc1.SetFormFieldVisible(16, 1);
                    PDFDoc1.SetFormFieldVisible(17, 1);
                    // pageCountTextBox receives the total rifle count.
                    int status = PDFDoc1.SetFormFieldValueByTitle($"pageCountTextBox", string.Format("{0}", count));
                    PDFDoc1.SaveToFile(final);

                    if (count > end)
                    {
                        int pagecount = count - end;
                        // pagecount / 5 is integer division before the cast, so Math.Ceiling gets
                        // a whole number: for 33 rifles, 13 extra give 2, and since 13 % 5 is 3
                        // the check below raises it to 3.
                        int totalpages = (int)Math.Ceiling((double)(pagecount / 5));
                        // A remainder of exactly 1 adds no page: 26 rifles give 6 extra, 6 / 5 is
                        // 1 and 6 % 5 is 1, so totalpages stays 1.
                        if (pagecount % 5 >= 2)
                        {
                            totalpages += 1;
                        }
                        int z = 0;
                        // The loop runs totalpages + 1 times: with totalpages at 3 it calls
                        // GenerateMultipleRifleFormPage four times, with z at 0, 20, 40 and 60
                        // alongside z1, count and totalpages.
                        for (int z1 = 0; z1 <= totalpages; z1++)
                        {
                            string outPath = GenerateMultipleRifleFormPage(z, count, totalpages, z1, multipleRifleInfo, reportModel.BuyerName);
                            // Each generated page file is attached to the final file that was
                            // already saved, passing false as the third argument.
                            AddAttachment(outPath, final, false);

                            z += 20;
                        }
                    }
                }
                // Runs on the saved output in both branches, after any attachments.
                ProcessPDF(final);
            }
        }
    }
}

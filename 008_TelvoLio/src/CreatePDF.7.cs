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
                 var di = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\TelvoLio");
            }

            //PDF Creation
            int count = multipleRifleInfo.Count;
            int i = 0;
            

            //make 20 rows the max number we can add to a page
            int end = 20;
            // The blank form is read from the application's own folder, not from the output
            // folder.
            string blankPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MultipleRifleForm.pdf");
            string blank = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            string folder = "TelvoLio";
            string fileFormat = "Multiple Rifles Sale Log {0} {1} {2}.pdf";
            DateTime now = DateTime.Now;
            // The second-resolution timestamp, the form id and the buyer name go into the file
            // name, so repeated runs for the same buyer get separate files.
            string final = Path.Combine(blank, folder, GetFilePDF(string.Format(fileFormat, now.ToString("yyyyMMdd HHmmss"), F4473Id, reportModel.BuyerName)));
            // The library returns 1 on success. The return codes of the field setters below are
            // not checked.
            if (_pdfEditor.LoadFromFile(blankPath, "") == 1)
            {
                DateTime tempDate = reportModel.ReportDate;
                int message = _pdfEditor.SetFormFieldValueByTitle($"Report Date", tempDate.ToString("MM/dd/yyyy"));
                int message2 = _pdfEditor.SetFormFieldValueByTitle($"Your Store Name", reportModel.CompanyName);
                int message3 = _pdfEditor.SetFormFieldValueByTitle($"License Number", reportModel.LicenseNumber);
                // The two purpose boxes always get opposite values, "Yes" ticking one and "Off"
                // clearing the other, so exactly one is ticked.
                int messagei = _pdfEditor.SetFormFieldValueByTitle($"Your Purposes Resale", reportModel.ForPurchase ? $"Yes" : $"Off");
                int messagej = _pdfEditor.SetFormFieldValueByTitle($"Your Purposes Personal", reportModel.ForPurchase ? $"Off" : $"Yes");

                // With no transfer date the "Your Date" field stays as in the template.
                DateTime? maxDate = reportModel.TransferDate;
                if (maxDate.HasValue)
                {
                    int messageA = _pdfEditor.SetFormFieldValueByTitle($"Your Date", maxDate.Value.ToString("MM/dd/yyyy"));
                }
                int messagef = _pdfEditor.SetFormFieldValueByTitle($"Your Address", reportModel.BusinessPhysicalAddress1);
                int messagew = _pdfEditor.SetFormFieldValueByTitle($"Your Address2", reportModel.CompanyPhysicalAddress2);
                int messaghree = _pdfEditor.SetFormFieldValueByTitle($"Your City", reportModel.BusinessCity);
                int message5 = _pdfEditor.SetFormFieldValueByTitle($"Your State", reportModel.BusinessState);

                int? purchaseType = reportModel.PurchaseType;
                // "Can Purchase?" is ticked only for type 1. "Purchase2" is ticked for every value
                // except 2, and a null type counts as not 2.
                int messagethree = _pdfEditor.SetFormFieldValueByTitle($"Can Purchase?", purchaseType == 1 ? $"Yes" : $"Off");
                int messaged = _pdfEditor.SetFormFieldValueByTitle($"Purchase2", purchaseType == 2 ? $"Off" : $"Yes");

                int messageu = _pdfEditor.SetFormFieldValueByTitle($"Quantity", reportModel.Quantity.ToString());
                int messagea = _pdfEditor.SetFormFieldValueByTitle($"SalePrice", reportModel.SalePrice.ToString());
                int messaget = _pdfEditor.SetFormFieldValueByTitle($"MarkedPrice", reportModel.MarkedPrice.ToString());
                int messageg = _pdfEditor.SetFormFieldValueByTitle($"Your Pictures Page2", reportModel.PicturePage2.ToString());
                int messageh = _pdfEditor.SetFormFieldValueByTitle($"Your Pictures Page4", reportModel.PicturePage4.ToString());

                int messa = _pdfEditor.SetFormFieldValueByTitle($"Your Phone", reportModel.CompanyPhone);
                int messageo = _pdfEditor.SetFormFieldValueByTitle($"Your BusinessZIP", reportModel.BusinessZIP);
                int messagee = _pdfEditor.SetFormFieldValueByTitle($"Your Employee", reportModel.BusinessFfl);

                DateTime saleDate = reportModel.SaleDate;
                int messages = _pdfEditor.SetFormFieldValueByTitle($"Sale Date", saleDate.ToString("MM/dd/yyyy"));
                int messaczz = _pdfEditor.SetFormFieldValueByTitle($"Additional Info", reportModel.AdditionalInformation);
                int messagep = _pdfEditor.SetFormFieldValueByTitle($"Sales Price", reportModel.SalesPrice);
                int messajj = _pdfEditor.SetFormFieldValueByTitle($"Your Requirements", reportModel.Requirements);

                tempDate = reportModel.ReportDate;
                int messagez = _pdfEditor.SetFormFieldValueByTitle($"Report Date 2", tempDate.ToString("MM/dd/yyyy"));

                // The first page has row fields indexed 0 to 19, so up to 20 rifles need no extra
                // pages.
                if (count <= end)
                {
                    for (i = 0; i < count && i <= 19; i += 1)
                    {
                        _pdfEditor.SetFormFieldValueByTitle($"itemTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).ItemNo}");
                        _pdfEditor.SetFormFieldValueByTitle($"manufacturerTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Manufacturer}");
                        _pdfEditor.SetFormFieldValueByTitle($"modelTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Model}");
                        _pdfEditor.SetFormFieldValueByTitle($"serialNumberTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).SerialNumber}");
                        _pdfEditor.SetFormFieldValueByTitle($"typeTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).FirearmType}");
                        DateTime acquireDate = multipleRifleInfo.ElementAt(i).AcquireDate;
                        _pdfEditor.SetFormFieldValueByTitle($"acquireDateTextBox[{i}]", acquireDate.ToString("MM/dd/yyyy"));
                    }
                    _pdfEditor.SaveToFile(final);
                }
                else
                {
                    while (i < count && i < end)
                    {

                        _pdfEditor.SetFormFieldValueByTitle($"itemTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).ItemNo}");
                        _pdfEditor.SetFormFieldValueByTitle($"manufacturerTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Manufacturer}");
                        _pdfEditor.SetFormFieldValueByTitle($"modelTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).Model}");
                        _pdfEditor.SetFormFieldValueByTitle($"serialNumberTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).SerialNumber}");
                        _pdfEditor.SetFormFieldValueByTitle($"typeTextBox[{i}]", $"{multipleRifleInfo.ElementAt(i).FirearmType}");
                        DateTime acquireDate = multipleRifleInfo.ElementAt(i).AcquireDate;
                        _pdfEditor.SetFormFieldValueByTitle($"acquireDateTextBox[{i}]", acquireDate.ToString("MM/dd/yyyy"));

                        i += 1;
                    }
                    // These fields are made visible only when rifles spill onto extra pages.
                    _pdfEditor.SetFormFieldVisible(11, 1);
                    _pdfEditor.SetFormFieldVisible(12, 1);
                    _pdfEditor.SetFormFieldVisible(13, 1);
                    _pdfEditor.SetFormFieldVisible(14, 1);
                    _pdfEditor.SetFormFieldVisible(15, 1);
                    _pdfEditor.SetFormFieldVisible(16, 1);
                    _pdfEditor.SetFormFieldVisible(17, 1);
                    // This field receives the total number of rifles.
                    int status = _pdfEditor.SetFormFieldValueByTitle($"pageCountTextBox", string.Format("{0}", count));
                    // The first page is saved before the loop so the file at final exists when
                    // extra pages are copied onto it.
                    _pdfEditor.SaveToFile(final);

                    if (count > end)
                    {
                        int pagecount = count - end;
                        // The division is integer division before the cast. For example, 33 rifles
                        // gives 13 extra, 13 / 5 = 2, and remainder 3 adds one, so 3. With 21
                        // rifles this gives 0.
                        int totalpages = (int)Math.Ceiling((double)(pagecount / 5));
                        if (pagecount % 5 >= 2)
                        {
                            totalpages += 1;
                        }
                        int z = 0;
                        // The bound is inclusive, so totalpages + 1 pages are generated. 33 rifles
                        // gives four pages and 21 rifles gives one.
                        for (int z1 = 0; z1 <= totalpages; z1++)
                        {
                            string outPath = GenerateMultipleRifleFormPage(z, count, totalpages, z1, multipleRifleInfo, reportModel.BuyerName);
                            CopyPage(outPath, final, false);

                            // z steps by 20 per page and is passed as the first argument.
                            z += 20;
                        }
                    }
                }
                Close(final);
            }
        }
    }
}

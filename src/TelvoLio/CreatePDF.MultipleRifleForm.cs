/*
 * Fills a multiple-rifle report PDF template from a report model and a list of firearms, saves it
 * to a dated file in an ATFTools folder on the desktop, and then opens that file. Seller, buyer
 * and preparer fields are written first. Up to six rifles go straight into the form's rows; with
 * more, five rows are filled, seven fields are hidden, a continuation note is written, and
 * continuation pages are produced in groups of 24 through generateXML and TryDeleteFile. The
 * shared pdfLibrary field holds the loaded template from the load call through every field write
 * to the save, so each save must follow all writes to the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        #region Multiple Rifle Form
        /// <summary>
        /// Name, Make, Manufacturer and Serial are upper-cased without a null check, so they must
        /// be non-null for every rifle written to a row. Model may be null and is written as an
        /// empty string. F4473Id and reportModel.SellerLic both become part of the output file
        /// name.
        /// </summary>
        public void createMultipleRifleForm(Models.Multiple_Report_Model reportModel, List<Models.Firearm_Model> multipleRifleInfo, int F4473Id)
        {
            // Creates the output folder when it is missing, so that the later SaveToFile has a
            // folder to write into.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\ATFTools\"))
            {
                DirectoryInfo di = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\ATFTools\");
            }

            int i = multipleRifleInfo.Count;
            int pages = 0;

            // The blank template is read from the folder that holds the running executable, not
            // from the output folder.
            string FilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\MultipleRifle.pdf";
            string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string FolderName = @"\ATFTools\";
            string FileFormat = @"MultipleRifle_{0}_{1}_{2}.pdf";

            string newPath;

            // With F4473Id 42, the result is the desktop path plus
            // \ATFTools\MultipleRifle_<MM-dd-yyyy>_42_<SellerLic>.pdf, using the current local
            // date.
            newPath = DesktopPath + FolderName + String.Format(FileFormat, DateTime.Now.ToString("MM-dd-yyyy"), F4473Id, reportModel.SellerLic).Trim();

            // Load the PDF from a file
            if (pdfLibrary.LoadFromFile(FilePath, "") == 1)
            {
                // Reached only when LoadFromFile returns 1; for any other result the method ends
                // without saving or launching anything.
                pdfLibrary.SetFormFieldValueByTitle("lblReportDate", reportModel.ReportDate.ToString("MM/dd/yyyy"));

                /* Seller Information */
                pdfLibrary.SetFormFieldValueByTitle("lblTransSellerName5", reportModel.SellerName);
                pdfLibrary.SetFormFieldValueByTitle("lblTransSellerNumber5", reportModel.SellerFFL);
                // The Yes and No boxes are written as a pair, so exactly one of them holds "X".
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerCorporateYes5", reportModel.IsCorporate ? "X" : "");
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerCorporateNo5", reportModel.IsCorporate ? "" : "X");
                // When no transfer date is set, the field keeps whatever the template already
                // holds.
                if (reportModel.DateOfTransfer.HasValue)
                {
                    pdfLibrary.SetFormFieldValueByTitle("lblTransferDate5", reportModel.DateOfTransfer.Value.ToString("MM/dd/yyyy"));
                }

                /* Buyer Information */
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerName5", reportModel.BuyerName);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerAdd5", reportModel.BuyerAddress);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerCity5", reportModel.BuyerCity);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerState5", reportModel.BuyerState);
                // Only the value 1 marks Male; null, 2 or any other value marks Female.
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerMale5", reportModel.BuyerSex.GetValueOrDefault() == 1 ? "X" : "");
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerFemale5", reportModel.BuyerSex.GetValueOrDefault() == 1 ? "" : "X");
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerHeightFt5", reportModel.BuyerHeightFeet.ToString());
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerHeightIn5", reportModel.BuyerHeightInches.ToString());
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerWeight5", reportModel.BuyerWeight.ToString());
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerRace5", reportModel.BuyerRace.ToString());
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerEthnicity5", reportModel.BuyerEthnicity.ToString());
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerBirthCity5", reportModel.BuyerBirthCity);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerBirthState5", reportModel.BuyerBirthState);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerBirthCountry5", reportModel.BuyerBirthCountry);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerDOB5", reportModel.BuyerDateOfBirth.ToString("MM/dd/yyyy"));
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerIdType5", reportModel.BuyerIdType);
                pdfLibrary.SetFormFieldValueByTitle("lblTransBuyerIdNumber5", reportModel.BuyerIdNumber);
                pdfLibrary.SetFormFieldValueByTitle("lblPreparerName5", reportModel.PreparerName);
                pdfLibrary.SetFormFieldValueByTitle("lblPreparerDate5", reportModel.ReportDate.ToString("MM/dd/yyyy"));

                // lets do multiple rifles now
                int iRifleColumn = 0;
                // Six or fewer rifles fit into rows 0 to 5. An empty list skips the loop, and the
                // form is saved with only the seller and buyer data.
                if (i <= 6)
                {
                    for (; iRifleColumn < i && iRifleColumn <= 5; iRifleColumn += 1)
                    {
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Name_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Name.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Make_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Make.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Model_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Model != null ? multipleRifleInfo[iRifleColumn].Model.ToUpper() : "");
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Manufacturer_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Manufacturer.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_SerialNo_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Serial.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Date_{iRifleColumn}", multipleRifleInfo[iRifleColumn].DispositionDate.ToString("MM/dd/yyyy"));
                    }

                    // lets put the file back again
                    pdfLibrary.SaveToFile(newPath);
                }
                else
                {
                    // With seven or more rifles, only rows 0 to 4 are filled; the remaining rifles
                    // move to continuation pages.
                    for (; iRifleColumn < i && iRifleColumn < 5; iRifleColumn += 1)
                    {
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Name_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Name.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Make_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Make.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Model_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Model != null ? multipleRifleInfo[iRifleColumn].Model.ToUpper() : "");
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Manufacturer_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Manufacturer.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_SerialNo_{iRifleColumn}", multipleRifleInfo[iRifleColumn].Serial.ToUpper());
                        pdfLibrary.SetFormFieldValueByTitle($"lblRifle_Date_{iRifleColumn}", multipleRifleInfo[iRifleColumn].DispositionDate.ToString("MM/dd/yyyy"));
                    }

                    // Hides the fields at indexes 60 to 66 by setting their visibility to 0 before
                    // the continuation note is written.
                    pdfLibrary.SetFormFieldVisible(60, 0);
                    pdfLibrary.SetFormFieldVisible(61, 0);
                    pdfLibrary.SetFormFieldVisible(62, 0);
                    pdfLibrary.SetFormFieldVisible(63, 0);
                    pdfLibrary.SetFormFieldVisible(64, 0);
                    pdfLibrary.SetFormFieldVisible(65, 0);
                    pdfLibrary.SetFormFieldVisible(66, 0);
                    // The count is the total number of rifles, not the number left over; 9 rifles
                    // gives "SEE ATTACHED CONTINUATION SHEET - 9 RIFLES".
                    pdfLibrary.SetFormFieldValueByTitle("lblRifleContinued", String.Format("SEE ATTACHED CONTINUATION SHEET - {0} RIFLES", i));

                    // lets put the file back again
                    pdfLibrary.SaveToFile(newPath);

                    // any remaining rifles we run here and make continuation pages for
                    if (i > 5)
                    {
                        // Counts the rifles beyond the five rows already written. This branch is
                        // reached only when i is 7 or more, so iPages is at least 2.
                        int iPages = i - 5;
                        // iPages / 24 is integer division done before the conversion, so Floor
                        // changes nothing; together with the remainder test, pages is the ceiling
                        // of iPages / 24. For example, 34 rifles give iPages 29, so pages is 1 + 1
                        // = 2, while 29 rifles give iPages 24 and exactly 1 page.
                        pages = Convert.ToInt32(Math.Floor(Convert.ToDouble(iPages / 24)));
                        if (iPages % 24 >= 1)
                        {
                            pages += 1;
                        }

                        // Index 5 is the first rifle not placed on the main form. Each page moves
                        // the start forward by 24, so page 1 starts at index 5 and page 2 at index
                        // 29.
                        int firstRifle = 5;
                        for (int X = 1; X <= pages; X += 1)
                        {
                            // The main form must already be saved at newPath before this loop
                            // runs, because each page's generated result is passed together with
                            // that path to TryDeleteFile.
                            string pdfxml = generateXML(firstRifle, i, X, multipleRifleInfo, reportModel.SellerLic);
                            TryDeleteFile(pdfxml, newPath, true);
                            firstRifle = firstRifle + 24;
                        }
                    }
                }

                // Both branches have saved to newPath by this point, so the opened file holds all
                // of the written fields.
                LaunchFile(newPath);
            }
        }
        #endregion
    }
}

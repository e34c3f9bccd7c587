/*
 * Fills a PDF form template for one buyer or responsible person, saves it into a per-user forms
 * folder and opens it. createForm23 first makes sure the forms folder exists and finds the
 * template in the program folder. It loads the template into the class's pdfLibrary, sets fields
 * by title, then saves and launches the result; that load, set, save order is required because
 * each call works on the document pdfLibrary holds. The first person (rpCounter zero) gets name,
 * address, item, officer and questionnaire fields from current4473. Later responsible persons get
 * only their name besides the manufacturer and item fields. Field titles, separators and formats
 * come from StringResources by number.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelvoLio.Dapper;
using TelvoLio.Models;
using TelvoLio.Utility;
using Singletons;

namespace TelvoLio
{
   public    partial class CreatePDF : IDisposable 
   {
        
        #region Functions

        #region Form 23
   
        /// <summary>
        /// Fills one form copy. current4473 and person are read whatever rpCounter is, since the
        /// output file name uses current4473.ID and person.person_LastName, so neither may be null.
        /// Leo_Info is read only when rpCounter is zero. formNumber and rpCounter go into the file
        /// name, so different values give different files.
        /// </summary>
        public void createForm23(Responsible_Person_Model person, NFA_Info_Model nfa_Info, 
            TempFirearm_Model  nfaItem, Leos_Model Leo_Info, string seller, F4473 current4473, string ManNameAndAddress, string State,
        int rpCounter, int formNumber)
        {
            // Makes sure the forms folder under the user's application data exists before the
            // output path that points into it is built. Separators are stripped from both ends of
            // the folder string from resource 5805, so Path.Combine keeps it inside that folder.
            string formsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResources.GetString(5805).Trim(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            if (!Directory.Exists(formsDirectory))
                Directory.CreateDirectory(formsDirectory);

            // The template is looked up next to the running program, not in the forms folder, so
            // it must ship with the application.
            string sliderOne = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.GetString(5842));
            // Stays empty unless the template loads, because the output name is only built inside
            // the load branch below.
            string outputFile = string.Empty;

            // Holds the text for the buyer field. The first person gets name plus address; any
            // other person gets the name line only.
            StringBuilder Buyers_Info = new StringBuilder(); 

            // These start empty so that, for a responsible person other than the first, the type,
            // make, model, serial and date fields are written blank rather than skipped.
            string  nfaType = string.Empty;
            string  nfaMake = string.Empty;
            string nfaModel = string.Empty;
            string nfaSerialNumber = string.Empty;
            string Complete_Date = string.Empty;
            // Left unassigned here and set before each use, once in the first-person branch and
            // again in the questionnaire section.
            DateTime dt;

            // Zero selects the person described by current4473; any other count (for example 2)
            // takes the name from person and leaves every item field built here empty.
            if (rpCounter == 0)
            {
                // Joins first, middle and last name and suffix with separator 626 and ends with
                // separator 4144. Empty parts still get their separators, so an empty middle name
                // leaves two separators side by side.
                Buyers_Info.Append(string.Concat(current4473.firstName, StringResources.GetString(626), current4473.middleName, StringResources.GetString(626), current4473.lastName
                        , StringResources.GetString(626), current4473.nameSuffix, StringResources.GetString(4144)));
                // Street, then separator 4144, city, separator 651, state, separator 626 and zip,
                // following the name line in the same builder.
                Buyers_Info.Append(string.Concat(current4473.addressStreet, StringResources.GetString(4144), current4473.addressCity
                        , StringResources.GetString(651), current4473.addressState, StringResources.GetString(626), current4473.addressZip));

                   nfaType = nfa_Info.NFAType;
                   nfaMake = nfa_Info.Make;
                   nfaModel = nfa_Info.Model;
                   nfaSerialNumber = current4473.serialNumber;
                   dt = current4473.completionDate;
                   // Formatted with the format string from resource 2262; the same format is used
                   // again for the questionnaire date field.
                   Complete_Date = dt.ToString(StringResources.GetString(2262));
            }
            else
            {
                // Only the name is taken from person; no address is appended for responsible
                // persons after the first.
                Buyers_Info.Append(string.Concat(person.person_FirstName, StringResources.GetString(626), person.person_MiddleName, StringResources.GetString(626), person.person_LastName
                        , StringResources.GetString(626), person.person_Suffix, StringResources.GetString(4144)));
            }


            // The fields are filled only when the load returns 1.
            if (pdfLibrary.LoadFromFile(sliderOne, "") == 1)
            {

                // The format gets current4473.ID, rpCounter, the person's last name and formNumber
                // as arguments 0 to 3 in that order.
                string fileNameFormat = StringResources.GetString(5899);

                // The file lands inside the forms folder made above. Trim strips spaces the format
                // leaves at either end, such as when the last name is empty.
                outputFile = Path.Combine(formsDirectory,
                    string.Format(fileNameFormat, current4473.ID, rpCounter, person.person_LastName, formNumber).Trim());

                #region Form Population

                #region Page 1
                // SetFormValueReturn is overwritten by every call, so after the block it holds
                // only the result of the last field set.
                int SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5958), StringResources.GetString(5973));

                // Manufacturer
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5976),
                    string.Concat(nfa_Info.MfgName, StringResources.GetString(4144), nfa_Info.MfgAddr, StringResources.GetString(4144), nfa_Info.MfgFFL,
                    StringResources.GetString(651), nfa_Info.Caliber, StringResources.GetString(626), nfa_Info.Gauge));

                // Buyer Info
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6003), Buyers_Info.ToString());

                // NFA Type, Make, Model
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6038), nfaType);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6057), nfaMake);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1909), nfaModel);

                // The item fields come from nfaItem and are set for every person, unlike the
                // nfa_Info type, make and model values, which are blank after the first.
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6068), nfaItem.FirearmName);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4540), ManNameAndAddress);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4526), nfaItem.FirearmType);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4574), nfaItem.FirearmQuantity);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4599), nfaItem.FirearmBarrelLength);

                // Serial number and completion date
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1396), nfaSerialNumber);
                SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5556), Complete_Date);

                #region Responsible Person Info

                // Officer, physical, residence, questionnaire and identifier fields are filled
                // only for the first person; for the others these template fields stay as loaded.
                if (rpCounter == 0)
                {

                    // law enforcement officer info
                    if (Leo_Info.person_Name != null)
                    {
                        // A non-null officer name is the only test; title, phone and address parts
                        // are joined even when some of them are null.
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4944), Leo_Info.person_Name);
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4977),
                           string.Concat(Leo_Info.person_Title, StringResources.GetString(651), Leo_Info.person_Phone));
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5002),
                            string.Concat(Leo_Info.person_Address, StringResources.GetString(4144), Leo_Info.person_City, StringResources.GetString(651),
                            Leo_Info.person_State, StringResources.GetString(626), Leo_Info.person_Zip));
                    }
                    else
                    {
                        // Writing empty strings clears the three officer fields explicitly when no
                        // officer name is present.
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4944), string.Empty);
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4977), string.Empty);
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5002), string.Empty);
                    }

                    // Date of Birth, Height, Weight
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6091), current4473.DOB_Month.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6096), current4473.DOB_Day.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6101), current4473.DOB_Year.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6106), current4473.Height_feet.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6111), current4473.Height_inches.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6116), current4473.Weight_lbs.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6121), current4473.Zip_Code.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6126), current4473.Zip_Plus4.ToString());

                    // For the first person these two fields get the same values written earlier
                    // from nfaSerialNumber and Complete_Date.
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1396), current4473.serialNumber);

                    dt = current4473.completionDate;
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5556), dt.ToString(StringResources.GetString(2262)));

                    // One residence code value goes to two different field titles, 1412 and 5563.
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1412), current4473.Residence_Code.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5563), current4473.Residence_Code.ToString());

                    // Question answers
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1429), current4473.Question_11a.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1445), current4473.Question_11b.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1467), current4473.Question_11c.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1434), current4473.Question_11d.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1450), current4473.Question_11e.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1478), current4473.Question_11f.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1499), current4473.Question_11g.ToString());
                    // Question_11h is passed as it stands, while the other answers go through
                    // ToString.
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1530), current4473.Question_11h);

                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1240), State);
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1253), current4473.Citizenship);

                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6131), current4473.Citizenship_Code.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(6136), current4473.Alien_Code.ToString());
                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5602), current4473.Exception_Code.ToString());

                    // A match with flag 1200 writes fixed text 4813 into field 5609; any other
                    // code writes the exception text into field 5614.
                    if (current4473.Exception_Code == IntConstants.GetFlag(1200))
                    {
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5609), StringResources.GetString(4813));
                    }
                    else
                    {
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5614), current4473.Exception_Text.ToString());
                    }

                    SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1555), current4473.Alien_Number);

                    // With a UPIN, its field is filled and field 5621 gets text 4813; with a null
                    // or empty UPIN, field 5621 gets text 5634 and the UPIN field is left as
                    // loaded.
                    if (!string.IsNullOrEmpty(current4473.UPIN))
                    {
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1403), current4473.UPIN);
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5621), StringResources.GetString(4813));
                    }
                    else
                    {
                        SetFormValueReturn = pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5621), StringResources.GetString(5634));
                    }
                }

                #endregion


                #endregion  

                #endregion

            }

            // Saving must come before LaunchFile, which opens the same path.
            int saveReturn = pdfLibrary.SaveToFile(outputFile);

            LaunchFile(outputFile);

              }

        #endregion

        #endregion

   }
}

/*
 * Fills a fillable PDF template with details of a buyer or responsible person and of one firearm
 * item, saves the result under the user's Documents folder and passes the saved path to openPDF.
 * It first makes sure the output folder exists, then builds the responsible-person text and, only
 * when rpCounter is 0, premise and birth values taken from nfa_Info and current4473. Once the
 * template loads, each field is located by a title read from appSettings, and the text written
 * into it is joined with separator tokens that also come from settings. The personal block (law
 * enforcement, questions, physical data, citizenship, ID) is written only for rpCounter 0, while
 * other counters get the shared fields with premise and birth fields set to empty strings. All
 * steps act on the shared PDFDoc1 instance, so it must be loaded before any field is set and
 * before it is saved.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using TelvoLio.Models;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// rpCounter selects the data source: 0 means the buyer from current4473, and any other
        /// value means the given person. The filename still reads person.Last_Name in every case,
        /// so person is dereferenced even when rpCounter is 0.
        /// </summary>
        public void createForm23(Responsible_Person_Model person, NFA_Info_Model nfa_Info, TempFirearm_Model nfaItem, Leos_Model Leo_Info, string seller, F4473 current4473, string ManNameAndAddress, string State, int rpCounter, int formNumber)
        {
            // The UploadLogFolder setting is appended straight onto the Documents path with no
            // separator added, so the setting itself must supply the leading separator. The same
            // concatenation is repeated when the filename is built below.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + ConfigurationManager.AppSettings["UploadLogFolder"]))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + ConfigurationManager.AppSettings["UploadLogFolder"]);


            // The template path is the application base directory plus the SaveLastNameLocation
            // setting, joined the same way with no separator added.
            string template_Filepath = AppDomain.CurrentDomain.BaseDirectory + ConfigurationManager.AppSettings["SaveLastNameLocation"];

            // The filename is set only if the template loads, so SaveToFile below receives an
            // empty string when loading does not return 1.
            string filename = "";

            StringBuilder sb = new StringBuilder();
            // These start empty so that, for rpCounter other than 0, fields 4 to 6, 12 and 13 are
            // written as empty strings. ApprovedDate is assigned and read only inside the
            // rpCounter 0 branch.
            string Tradename = "";
            string ImporterAddress = "";
            string ImporterCity = "";
            string ImporterState = "";
            string ImporterZip = "";
            DateTime ApprovedDate;


            if (rpCounter == 0)
            {
                // The name line is First, Middle, Last and Suffix joined by the SaveLastNameToken
                // setting and ended with RecordLineToken. Empty parts still get their separator,
                // so a missing middle name leaves two tokens side by side.
                sb.Append(current4473.Form1_First_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + current4473.Form1_Middle_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + current4473.Form1_Last_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + current4473.Form1_Suffix + ConfigurationManager.AppSettings["RecordLineToken"]);
                // The buyer's address follows on the next line, with RecordDivisionToken after the
                // city and SaveLastNameToken between state and zip. The same layout is reused for
                // the mailing and department addresses.
                sb.Append(current4473.Form1_Address + ConfigurationManager.AppSettings["RecordLineToken"] + current4473.Form1_City + ConfigurationManager.AppSettings["RecordDivisionToken"] + current4473.Form1_State + ConfigurationManager.AppSettings["SaveLastNameToken"] + current4473.Form1_Zip);

                Tradename = nfa_Info.LegalName;
                ImporterAddress = nfa_Info.PremiseAddress;
                ImporterCity = nfa_Info.PremiseCity;
                // The Importer names are reused here: ImporterState holds the buyer's birth place
                // and ImporterZip holds the buyer's date of birth.
                ImporterState = current4473.Form1_Birth_Place;
                ApprovedDate = current4473.Form1_DOB;
                // The date of birth is turned into text with the Form5320DateFormat setting, and
                // that text is later written to the DateOfBirth field.
                ImporterZip = ApprovedDate.ToString(ConfigurationManager.AppSettings["Form5320DateFormat"]);
            }
            else
            {
                // For additional persons only the name line is built, with no address line, and it
                // uses the same separators as the buyer branch.
                sb.Append(person.First_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + person.Middle_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + person.Last_Name + ConfigurationManager.AppSettings["SaveLastNameToken"] + person.Suffix + ConfigurationManager.AppSettings["RecordLineToken"]);
            }

            // Fields are filled only when LoadFromFile returns 1. Saving and opening run after
            // this block either way.
            if (PDFDoc1.LoadFromFile(template_Filepath, "") == 1)
            {
                string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string folder = ConfigurationManager.AppSettings["UploadLogFolder"];
                string nameFormat = ConfigurationManager.AppSettings["Form5320FileNameFormat"];
                // The format placeholders receive, in order, the 4473 ID, rpCounter, the person's
                // last name and formNumber. For example, ID 42, counter 1 and form number 2 fill
                // {0}, {1} and {3} with 42, 1 and 2. CleanFileName is applied only to the
                // formatted name, not to the folder part.
                filename = myDocuments + folder + CleanFileName(string.Format(nameFormat, current4473.ID, rpCounter, person.Last_Name, formNumber));

                // Common Fields for the form report

                int form1 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320FormTitle"], ConfigurationManager.AppSettings["Form5320FormTitleValue"]);
                // The licensee block written here is always the mailing address from nfa_Info,
                // whatever the counter is.
                int form2 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320NameandAddress"], nfa_Info.TradeName + ConfigurationManager.AppSettings["RecordLineToken"] + nfa_Info.MailingAddress + ConfigurationManager.AppSettings["RecordLineToken"] + nfa_Info.MailingCity + ConfigurationManager.AppSettings["RecordDivisionToken"] + nfa_Info.MailingState + ConfigurationManager.AppSettings["SaveLastNameToken"] + nfa_Info.MailingZip);
                // This writes the text built above: name and address for the buyer, or the name
                // line alone for other persons.
                int form3 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320ResponsiblePerson"], sb.ToString());
                int form4 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LegalName"], Tradename);
                int form5 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320PremiseAddress"], ImporterAddress);
                int form6 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320PremiseCity"], ImporterCity);
                int form7 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Type"], nfaItem.Type);
                int form8 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Maker"], ManNameAndAddress);
                int form9 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Caliber"], nfaItem.Caliber);
                int form10 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320ModelName"], nfaItem.Model);
                int form11 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Serial"], nfaItem.SerialNumber);
                // For rpCounter 0 these two fields are written again by form25 and form26 with the
                // same source values.
                int form12 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320PlaceOfBirth"], ImporterState);
                int form13 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320DateOfBirth"], ImporterZip);


                // Everything below this point describes the buyer, so it is skipped for additional
                // responsible persons.
                if (rpCounter == 0)
                {
                    // Check if Assigned law enforcement is null, Proceed with Leo information if not.
                    if (Leo_Info.Department_Name != null)
                    {
                        // The chief line is name and title joined by RecordDivisionToken, and the
                        // address uses the same layout as the other addresses.
                        int form14 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoName"], Leo_Info.Department_Name);
                        int form15 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoChief"], Leo_Info.Chief_Name + ConfigurationManager.AppSettings["RecordDivisionToken"] + Leo_Info.Chief_Title);
                        int form16 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoAddress"], Leo_Info.Department_Address + ConfigurationManager.AppSettings["RecordLineToken"] + Leo_Info.Department_City + ConfigurationManager.AppSettings["RecordDivisionToken"] + Leo_Info.Department_State + ConfigurationManager.AppSettings["SaveLastNameToken"] + Leo_Info.Department_Zip);
                    }
                    else
                    {
                        // With no department name, all three law-enforcement fields are cleared
                        // rather than left as they are in the template.
                        int form14 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoName"], String.Empty);
                        int form15 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoChief"], String.Empty);
                        int form16 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320LeoAddress"], String.Empty);
                    }

                    // Remaining Common Fields that require rpCounter == 0

                    int form17 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_a"], current4473.Form1_Question_a.ToString());
                    int form18 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_b"], current4473.Form1_Question_b.ToString());
                    int form19 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_c"], current4473.Form1_Question_c.ToString());
                    int form20 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_d"], current4473.Form1_Question_d.ToString());
                    int form21 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_e"], current4473.Form1_Question_e.ToString());
                    int form22 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_f"], current4473.Form1_Question_f.ToString());
                    int form23 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_g"], current4473.Form1_Question_g.ToString());
                    int form24 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_h"], current4473.Form1_Question_h.ToString());
                    int form25 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320PlaceOfBirth"], current4473.Form1_Birth_Place);
                    int form26 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320DateOfBirth"], current4473.Form1_DOB.ToString(ConfigurationManager.AppSettings["Form5320DateFormat"]));
                    // Question i is written to two separate fields, Question_i and Question_i2,
                    // with the same value.
                    int form27 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_i"], current4473.Form1_Question_i.ToString());
                    int form28 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Question_i2"], current4473.Form1_Question_i.ToString());
                    int form29 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320HeightFeet"], current4473.Form1_Height_Feet.ToString());
                    int form30 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320HeightInches"], current4473.Form1_Height_Inches.ToString());
                    int form31 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Weight"], current4473.Form1_Weight.ToString());
                    int form32 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320RaceAmericanIndian"], current4473.Form1_Race_American_Indian.ToString());
                    int form33 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320RaceAsian"], current4473.Form1_Race_Asian.ToString());
                    int form34 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320RaceBlack"], current4473.Form1_Race_Black.ToString());
                    int form35 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320RaceWhite"], current4473.Form1_Race_White.ToString());
                    int form36 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320SSN"], current4473.Form1_SSN);
                    int form37 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320State"], State);
                    int form38 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320UPIN"], current4473.Form1_UPIN);
                    int form39 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Ethnicity"], current4473.Form1_Ethnicity.ToString());
                    int form40 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Sex"], current4473.Form1_Sex.ToString());
                    int form41 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320Citizenship"], current4473.Form1_Citizenship.ToString());

                    // A citizenship code of 1 puts the CheckMarkToken value in the US field. Any
                    // other code writes the Other_Citizenship value to the other-citizenship field
                    // and leaves the US field untouched.
                    if (current4473.Form1_Citizenship == 1)
                    {
                        int form42 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320CitizenUS"], ConfigurationManager.AppSettings["CheckMarkToken"]);
                    }
                    else
                    {
                        int form42 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320CitizenOther"], current4473.Form1_Other_Citizenship.ToString());
                    }

                    // The alien registration number is written whatever the citizenship code is.
                    int form43 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320AlienRegistrationNumber"], current4473.Form1_Alien_Number);

                    // An Other_ID of 0 means none: only the check field is set, to
                    // NotApplicableToken, and the OtherID text field is not written.
                    if (current4473.Form1_Other_ID != 0)
                    {
                        int form44 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320OtherID"], current4473.Form1_Other_ID.ToString());
                        int form45 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320OtherIDCheck"], ConfigurationManager.AppSettings["CheckMarkToken"]);
                    }
                    else
                    {
                        int form45 = PDFDoc1.SetFormFieldValueByTitle(ConfigurationManager.AppSettings["Form5320OtherIDCheck"], ConfigurationManager.AppSettings["NotApplicableToken"]);
                    }
                }
            }

            // Saving happens even when the template did not load, in which case filename is still
            // empty.
            int shs = PDFDoc1.SaveToFile(filename);
            // The same path that was just saved is passed to openPDF.
            openPDF(filename);
        }
    }
}

/*
 * Fills a PDF form template with transfer data and saves it as a numbered Form 4 file under the
 * common application-data folder, returning that path and the form serial number. All database
 * reads happen first through one short-lived DataAccess: store, licence, item, officer and state.
 * PDFDoc1 is then filled field by field. Entity transferees get a numbered list of responsible
 * persons, continuation pages when the list passes a threshold, and one createForm23 call per
 * person after ProcessPDF. Other transferees get personal details from the F4473 record instead.
 */
using DebenuPDFLibraryDLL1011;
using Dapper;
using TelvoLio.Models;
using System;
using System.Collections.Generic;
using System.IO;

namespace TelvoLio
{
	public partial class CreatePDF : IDisposable
	{
		/// <summary>
		/// formNumber goes into the output file name and is passed on to createForm23. If the
		/// template does not load, nothing is filled or saved, and the returned exportName is
		/// empty.
		/// </summary>
		public Form4Return createForm4(F4473 current4473, TempFirearm_Model nfaItem, NFA_Info_Model nfa_Info, List<Responsible_Person_Model> responsiblePersons, int formNumber)
		{
			Store_Model csMain;
			FFL_List_Model current_FFL;
			Firearms_NFA_Model nfaInfom;
			Leos_Model leo;
			// Starts as an empty State_Model so that RESIDENCE_STATE and createForm23 can read
			// State_Name even when no state lookup runs.
			State_Model nfaState = new State_Model();

			// The output folder is created up front because both SaveToFile calls later write into
			// it.
			if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TelvoLio"))
			{
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TelvoLio");
			}

			// This path is handed to LoadFromFile as the template. It is built from the
			// application base directory plus ".pdf".
			string dw = AppDomain.CurrentDomain.BaseDirectory + ".pdf";

			// Stays empty unless the template loads. It then holds the output path, which is
			// returned as exportName.
			string responsiblePersonCertification = string.Empty;

			{
				// The finally block disposes the DataAccess even if a lookup throws. No database
				// access happens after this block.
				DataAccess database = new DataAccess();
				try
				{
					csMain = Utility.Utility.getCurrentStoreDetail(database);

					var csSingle = csMain.License_Number.Split('-');

					// The store's licence number is split on '-' and its first three parts are passed to
					// the lookup. Fewer than three parts throws IndexOutOfRangeException.
					current_FFL = Utility.Utility.getFFLBySplit(database, csSingle[0], csSingle[1], csSingle[2]);

					// A nonzero TempFirearm_ID selects the lookup by that ID. Otherwise Firearm_ID
					// goes to the type lookup.
					if (nfaItem.TempFirearm_ID != 0)
					{
						nfaInfom = Utility.Utility.getNFArmByID(database, nfaItem.TempFirearm_ID);
					}
					else
					{
						nfaInfom = Utility.Utility.getNFArmByType(database, nfaItem.Firearm_ID);
					}
					leo = Utility.Utility.getLeoByID(database, nfa_Info.Responsible_Person_ID);

					// The last two characters of the licensee address are used as the state name
					// for lookup, so an address ending "Austin TX" gives "TX". A one-character
					// address makes Substring throw ArgumentOutOfRangeException.
					if (!string.IsNullOrEmpty(current4473.FFL_Licensee_Address))
					{
						nfaState = Utility.Utility.getStateByName(database, current4473.FFL_Licensee_Address.Substring(current4473.FFL_Licensee_Address.Length - 2));
					}
				}
				finally
				{
					if ((database != null))
					{
						database.Dispose();
					}
				}
			}

			// Holds the transferor address block, which is written to TRANSFEROR_ADDRESS and also
			// passed to createForm23.
			string xKChkApplyDt = string.Empty;

			// indentPixels is used as the number of responsible persons the main form holds.
			// responsibleRow is used as the number per continuation page.
			int indentPixels = 40;

			int responsibleRow = 25;

			// A null License_Name puts placeholder text in the address. Otherwise Business_Name,
			// when present, replaces License_Name on the first line.
			if (current_FFL.License_Name != null)
			{
				string licenseeAddress;
				if (string.IsNullOrEmpty(current_FFL.Business_Name))
				{
					licenseeAddress = current_FFL.License_Name + "\n" + current_FFL.Premise_Street + "\n" + current_FFL.Premise_City + ", " + current_FFL.Premise_State + "      " + current_FFL.Premise_Zip_Code;
				}
				else
				{
					licenseeAddress = current_FFL.Business_Name + "\n" + current_FFL.Premise_Street + "\n" + current_FFL.Premise_City + ", " + current_FFL.Premise_State + "      " + current_FFL.Premise_Zip_Code;
				}
				xKChkApplyDt = licenseeAddress;
			}
			else
			{
				xKChkApplyDt = "NO_LICENSEE_ON_FILE";
			}

			// A return of 1 from LoadFromFile is treated as success. All filling, saving and
			// follow-up forms happen only in this branch.
			if (PDFDoc1.LoadFromFile(dw, "") == 1)
			{
				// Transaction number, last name and formNumber pass through cleanFileName before
				// being joined to the folder path.
				responsiblePersonCertification = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TelvoLio" + Utility.Utility.cleanFileName(string.Format(@"\Form4_{0}_{1}_{2}.pdf", current4473.Transaction_Number, current4473.Last_Name, formNumber));

				PDFDoc1.SetFormFieldValueByTitle("FIREARM_TYPE_CHECK", nfaItem.Firearm_Type == "FIREARM_TYPE_VALUE" ? "CHECKED" : "UNCHECKED");
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_NAME_ADDRESS", nfa_Info._Form4_Serial_Number + "\n" + nfa_Info._Form4Street + "\n" + nfa_Info.Mailing_City + ", " + nfa_Info._Form4State + "      " + nfa_Info.Mailing_Zip);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_TYPE_CHECK", nfa_Info.Transferee_Type == "ENTITY_TYPE_VALUE" ? "ENTITY_CHECKED" : "ENTITY_UNCHECKED");
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_PHONE", nfa_Info.Private_Phone);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_NAME", csMain.Store_Name);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_TRADE_NAME", csMain.Store_Trade_Name);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_ADDRESS", xKChkApplyDt);
				PDFDoc1.SetFormFieldValueByTitle("SERIAL_NUMBER", nfaItem.Serial_Number);

				// The maker block has three lines: make uppercased (with " / importer" when an
				// importer is set), maker name with an optional trade name, then street, city and
				// state. makerDetails is reused for createForm23.
				string makerTradeName = !string.IsNullOrEmpty(nfaInfom.Maker_Trade_Name) ? " " + nfaInfom.Maker_Trade_Name : string.Empty;
				string makeAndImporter = string.IsNullOrEmpty(nfaItem.Importer) ? nfaItem.Make : nfaItem.Make + "  /  " + nfaItem.Importer;
				string makerDetails = makeAndImporter.ToUpper() + "\n" + nfaInfom.Maker_Name + makerTradeName + "\n" + nfaInfom.Maker_Street + " " + nfaInfom.Maker_City + "      " + nfaInfom.Maker_State;

				PDFDoc1.SetFormFieldValueByTitle("MAKER_NAME_ADDRESS", makerDetails);
				PDFDoc1.SetFormFieldValueByTitle("FIREARM_TYPE", nfaItem.Firearm_Type);
				PDFDoc1.SetFormFieldValueByTitle("FIREARM_MODEL", nfaItem.Model);
				PDFDoc1.SetFormFieldValueByTitle("FIREARM_CALIBER", nfaItem.Caliber);
				PDFDoc1.SetFormFieldValueByTitle("BARREL_LENGTH", nfaInfom.Barrel_Length);
				PDFDoc1.SetFormFieldValueByTitle("OVERALL_LENGTH", nfaInfom.Overall_Length);
				PDFDoc1.SetFormFieldValueByTitle("ADDITIONAL_DESCRIPTION", nfaInfom.Additional_Description);

				// These fields are filled only when the transferee licence has at least six
				// dash-separated parts. For example, "1-23-456-07-8X-90123" gives "123456", "07",
				// "8X" and "90123". Shorter numbers leave these fields, the EIN and the SOT class
				// unset.
				string[] licenseParts = nfa_Info.Transferee_FFL_Number.Split('-');
				if (licenseParts.Length > 5)
				{
					PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_FFL_1", licenseParts[0] + licenseParts[1] + licenseParts[2]);
					PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_FFL_2", licenseParts[3]);
					PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_FFL_3", licenseParts[4]);
					PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_FFL_4", licenseParts[5]);
					PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_EIN", nfa_Info.Transferee_EIN);
					// The SOT class is chosen from the fourth licence part. Seven codes map onto
					// three values, and any other code leaves the field unset.
					if (nfa_Info.Is_SOT == "SOT_FLAG_VALUE")
					{
						switch (licenseParts[3].Trim())
						{
							case "TYPE_A":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_1");
								break;
							case "TYPE_B":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_1");
								break;
							case "TYPE_C":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_2");
								break;
							case "TYPE_D":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_3");
								break;
							case "TYPE_E":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_1");
								break;
							case "TYPE_F":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_2");
								break;
							case "TYPE_G":
								PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_SOT_CLASS", "VALUE_3");
								break;
						}
					}
				}

				// The store licence is split again with no length check, so it must have at least
				// six parts or indexing throws.
				licenseParts = csMain.License_Number.Split('-');
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_FFL_1", licenseParts[0] + licenseParts[1] + licenseParts[2]);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_FFL_2", licenseParts[3]);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_FFL_3", licenseParts[4]);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_FFL_4", licenseParts[5]);
				PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_PHONE", csMain.Store_Phone);

				// The transferor class comes from getCurrentLicenseType, not from the split
				// licence, using the same code-to-value mapping as the transferee.
				switch (Utility.Utility.getCurrentLicenseType())
				{
					case "TYPE_A":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_1");
						break;
					case "TYPE_B":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_1");
						break;
					case "TYPE_C":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_2");
						break;
					case "TYPE_D":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_3");
						break;
					case "TYPE_E":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_1");
						break;
					case "TYPE_F":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_2");
						break;
					case "TYPE_G":
						PDFDoc1.SetFormFieldValueByTitle("TRANSFEROR_SOT_CLASS", "VALUE_3");
						break;
				}

				PDFDoc1.SetFormFieldValueByTitle("TRANSFEREE_EMAIL", nfa_Info.Email_Address);
				PDFDoc1.SetFormFieldValueByTitle("LEO_NOTIFIED", nfa_Info.Name_to_LEO);
				// A null Leo_Name is taken to mean no officer record, and the three officer fields
				// are written as empty strings.
				if (leo.Leo_Name != null)
				{
					PDFDoc1.SetFormFieldValueByTitle("LEO_NAME", leo.Leo_Name);
					PDFDoc1.SetFormFieldValueByTitle("LEO_TITLE_AGENCY", leo.Leo_Title + ", " + leo.Leo_Agency);
					PDFDoc1.SetFormFieldValueByTitle("LEO_ADDRESS", leo.Leo_Street + "\n" + leo.Leo_City + ", " + leo.Leo_State + "      " + leo.Leo_Zip);
				}
				else
				{
					PDFDoc1.SetFormFieldValueByTitle("LEO_NAME", string.Empty);
					PDFDoc1.SetFormFieldValueByTitle("LEO_TITLE_AGENCY", string.Empty);
					PDFDoc1.SetFormFieldValueByTitle("LEO_ADDRESS", string.Empty);
				}
				PDFDoc1.SetFormFieldValueByTitle("FORM_SERIAL_NUMBER", nfa_Info._Form4_Serial_Number);
				PDFDoc1.SetFormFieldValueByTitle("FIXED_FIELD", "FIXED_TEXT");
				// The "/" in these custom formats is replaced by the current culture's date
				// separator.
				PDFDoc1.SetFormFieldValueByTitle("SIGNED_DATE", current4473.Signed_Date.ToString("dd/MM/yy"));
				PDFDoc1.SetFormFieldValueByTitle("APPROVED_TITLE", nfa_Info.Title_of_Approved);
				PDFDoc1.SetFormFieldValueByTitle("JOB_TITLE", nfa_Info.Job_Title);
				PDFDoc1.SetFormFieldValueByTitle("PERSON_TO_RECEIVE", nfa_Info.Responsible_Person_to_Receive);
				PDFDoc1.SetFormFieldValueByTitle("RESPONSIBLE_PHONE", nfa_Info.Responsible_Person_Phone);
				PDFDoc1.SetFormFieldValueByTitle("EFILE_TRANSACTION_ID", nfa_Info.E_File_Transaction_ID);
				PDFDoc1.SetFormFieldValueByTitle("ACKNOWLEDGEMENT_DATE", nfa_Info._Acknowledgement_Date.ToString("dd/MM/yy"));
				PDFDoc1.SetFormFieldValueByTitle("APPROVED_DATE", nfa_Info._Approved_Date.ToString("dd/MM/yy"));
				PDFDoc1.SetFormFieldValueByTitle("APPROVED_ID_EXPIRATION", nfa_Info.Approved_ID_Exp);
				PDFDoc1.SetFormFieldValueByTitle("FIREARM_TYPE_CHECK_2", nfaItem.Firearm_Type == "FIREARM_TYPE_VALUE" ? "CHECKED" : "UNCHECKED");
				// CURRENT_DATE is the day the PDF is generated, not a stored value.
				PDFDoc1.SetFormFieldValueByTitle("CURRENT_DATE", DateTime.Today.ToString("dd/MM/yy"));

				// For entity transferees, persons fill fields "f0", "f1" and so on in list order.
				// Each field holds name, title, phone and SSN separated by six spaces.
				if (nfa_Info.Transferee_Type == "ENTITY_TYPE_VALUE")
				{
					PDFDoc1.SetFormFieldValueByTitle("RESPONSIBLE_COUNT", responsiblePersons.Count.ToString());
					int responsibleCount = responsiblePersons.Count;
					int fieldIndex = 0;
					foreach (Responsible_Person_Model person in responsiblePersons)
					{
						PDFDoc1.SetFormFieldValueByTitle("f" + fieldIndex, person.Responsible_Person_Name + "      " + person.Responsible_Person_Title_of_Authority + "      " + person.Responsible_Person_Phone + "      " + person.Responsible_Person_SSN);
						fieldIndex += 1;
					}
					// The main form is saved before continuation pages are added, because
					// AddAttachment is given this saved file's path.
					PDFDoc1.SaveToFile(responsiblePersonCertification);

					// Continuation pages appear only above 40 persons. The page count is the
					// overflow divided by 25, rounded up. For 70 persons the overflow is 30,
					// integer division gives 1, and the remainder of 5 adds one more page, for 2
					// pages.
					if (responsibleCount > indentPixels)
					{
						int overflow = responsibleCount - indentPixels;
						int continuationPages = Convert.ToInt32(Math.Floor(Convert.ToDouble((responsibleCount - indentPixels) / responsibleRow)));
						if (overflow % responsibleRow >= 1)
						{
							continuationPages += 1;
						}
						string[] continuationTemplates = new string[] { "CONTINUATION_TEMPLATE_1", "CONTINUATION_TEMPLATE_2", "CONTINUATION_TEMPLATE_3" };
						// For each of the three templates, pages 1 to continuationPages are built
						// by SuplimentalRPForm. startIndex resets to 40 for each template and
						// advances 25 per page, so page 2 starts at person 65.
						for (int templateIndex = 0; templateIndex < continuationTemplates.Length; templateIndex++)
						{
							string template = continuationTemplates[templateIndex];
							int startIndex = indentPixels;
							for (int page = 1; page <= continuationPages; page++)
							{
								AddAttachment(SuplimentalRPForm(responsibleRow, responsiblePersons, startIndex, nfa_Info._Form4_Serial_Number, page, template, continuationPages), responsiblePersonCertification, false);
								startIndex += responsibleRow;
							}
						}
					}
				}
				else
				{
					// Non-entity transferees get personal fields from the 4473 record, followed by
					// a single save at the end of this branch.
					PDFDoc1.SetFormFieldValueByTitle("HEIGHT_FEET", current4473.Height_Feet.ToString());
					PDFDoc1.SetFormFieldValueByTitle("HEIGHT_INCHES", current4473.Height_Inches.ToString());
					PDFDoc1.SetFormFieldValueByTitle("WEIGHT", current4473.Weight.ToString());
					PDFDoc1.SetFormFieldValueByTitle("SEX", current4473.Sex.ToString());
					PDFDoc1.SetFormFieldValueByTitle("ETHNICITY", current4473.Ethnicity.ToString());
					PDFDoc1.SetFormFieldValueByTitle("RACE_AMERICAN_INDIAN", current4473.Race_American_Indian.ToString());
					PDFDoc1.SetFormFieldValueByTitle("RACE_ASIAN", current4473.Race_Asian.ToString());
					PDFDoc1.SetFormFieldValueByTitle("RACE_BLACK", current4473.Race_Black.ToString());
					PDFDoc1.SetFormFieldValueByTitle("BIRTH_CITY", current4473.Birth_City);
					PDFDoc1.SetFormFieldValueByTitle("BIRTH_DATE", current4473.Birth_Date.ToString("dd/MM/yy"));
					PDFDoc1.SetFormFieldValueByTitle("RACE_PACIFIC_ISLANDER", current4473.Race_Pacific_Islander.ToString());
					PDFDoc1.SetFormFieldValueByTitle("RACE_PACIFIC_ISLANDER_2", current4473.Race_Pacific_Islander.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21A", current4473.Question_21a.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21B", current4473.Question_21b.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21C", current4473.Question_21c.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21D", current4473.Question_21d.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21E", current4473.Question_21e.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21F", current4473.Question_21f.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21G", current4473.Question_21g.ToString());
					PDFDoc1.SetFormFieldValueByTitle("RESIDENCE_ADDRESS", current4473.Residence_Address);
					PDFDoc1.SetFormFieldValueByTitle("RESIDENCE_STATE", nfaState.State_Name);
					PDFDoc1.SetFormFieldValueByTitle("RESIDENCE_COUNTY", current4473.Residence_County);
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21H", current4473.Question_21h.ToString());
					PDFDoc1.SetFormFieldValueByTitle("QUESTION_21I", current4473.Question_21i.ToString());
					PDFDoc1.SetFormFieldValueByTitle("CITIZENSHIP_STATUS", current4473.Citizenship_Status.ToString());
					// A Citizenship_Status of 1 ticks the check box. Any other value writes the
					// trimmed country, and Trim throws NullReferenceException if
					// Citizenship_Country is null.
					if (current4473.Citizenship_Status == 1)
					{
						PDFDoc1.SetFormFieldValueByTitle("CITIZENSHIP_CHECK", "VALUE_3");
					}
					else
					{
						PDFDoc1.SetFormFieldValueByTitle("CITIZENSHIP_COUNTRY", current4473.Citizenship_Country.Trim());
					}
					PDFDoc1.SetFormFieldValueByTitle("SOCIAL_SECURITY_NUMBER", current4473.Social_Security_Number);
					// A non-empty alien number is written and its box ticked. Otherwise the box is
					// set to the off value.
					if (!string.IsNullOrEmpty(current4473.Alien_Number))
					{
						PDFDoc1.SetFormFieldValueByTitle("ALIEN_NUMBER", current4473.Alien_Number);
						PDFDoc1.SetFormFieldValueByTitle("ALIEN_NUMBER_CHECK", "VALUE_3");
					}
					else
					{
						PDFDoc1.SetFormFieldValueByTitle("ALIEN_NUMBER_CHECK", "VALUE_OFF");
					}
					PDFDoc1.SaveToFile(responsiblePersonCertification);
				}

				// ProcessPDF runs on the saved file in both branches, before any createForm23
				// call.
				ProcessPDF(responsiblePersonCertification);

				if (nfa_Info.Transferee_Type == "ENTITY_TYPE_VALUE")
				{
					// formIndex counts from 1, giving each person's form its own number alongside
					// formNumber.
					int formIndex = 1;
					foreach (Responsible_Person_Model person in responsiblePersons)
					{
						createForm23(person, nfa_Info, nfaItem, leo, xKChkApplyDt, current4473, makerDetails, nfaState.State_Name, formIndex, formNumber);
						formIndex += 1;
					}
				}
			}

			// The result is built whether or not the template loaded. Serial_Number always comes
			// from nfa_Info.
			Form4Return rtn = new Form4Return();

			rtn.exportName = responsiblePersonCertification;

			rtn.Serial_Number = nfa_Info._Form4_Serial_Number;

			return rtn;
		}
	}
}

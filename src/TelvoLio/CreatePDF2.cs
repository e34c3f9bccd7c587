/*
 * Fills a PDF application form for an NFA item transfer from a purchase record, the item, its NFA
 * details and a list of responsible persons, then saves and opens the result. Store, FFL, NFA
 * firearm, agency and state records are read first through one DataAccess, which is disposed in a
 * finally block, and a combined licensee address line is built from them. If the template beside
 * the executable loads, fields are set by title from these records. The applicant type decides
 * between listing responsible persons, with extra page copies when there are more than the first
 * page takes, and filling purchaser answers from the purchase record. Either path saves to a
 * per-form file and launches it, and the responsible-person path then calls addMyWIP2 once per
 * person before the output path is returned in a Form4Return.
 */
using DebenuPDFLibraryDLL1011;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TelvoLio.Models;
using Singletons;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
		/// <summary>
		/// Reads the supporting records, fills the loaded template and returns the saved file path
		/// in Status. Status is empty when the template fails to load, because xfaRader is only set
		/// inside that branch. formNumber is one of the output file name format arguments and is
		/// also passed on to addMyWIP2.
		/// </summary>
		public Form4Return createForm4(F4473 current4473, TempFirearm_Model nfaItem, NFA_Info_Model nfa_Info, List<Responsible_Person_Model> responsiblePersons, int formNumber)
		{
			Store_Model myStore;
			FFL_List_Model myFFL;
			Firearms_NFA_Model nfaFA;
			Leos_Model myLeos;
			// Starts as an empty model so the state name read in the purchaser branch has an
			// object even when AOC is empty and no state query runs.
			State_Model AOCStateItem = new State_Model();
			// Makes sure the output folder under a special folder exists before any save call
			// writes into it.
			if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(400)), StringResources.GetString(4054))))
			{
				Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(404)), StringResources.GetString(4054)));
			}
			// Template path: the executable's directory joined with a fixed relative resource
			// string. It is opened by pdfLibrary.LoadFromFile below.
			string sExePath = string.Concat(Path.GetDirectoryName(Application.ExecutablePath), StringResources.GetString(4089));
			string xfaRader = string.Empty;

			// One DataAccess serves every lookup and is disposed in the finally block even if a
			// lookup throws. The exception still propagates, so the form is never filled from
			// partial data.
			DataAccess da = new DataAccess();
			try
			{
				myStore = da.GetFirearmsStore();
				// The store licence number is split on one separator character, and three of its
				// parts select the FFL record. The licence must have enough parts for those
				// indexes, or the lookup line throws IndexOutOfRangeException.
				string[] storeLicence = myStore.LicenseNumber.Split(new char[] { (char)IntConstants.GetFlag(416) });
				myFFL = da.GetFFLByLICNum(storeLicence[IntConstants.GetFlag(420)], storeLicence[IntConstants.GetFlag(424)], storeLicence[IntConstants.GetFlag(428)]);
				// A known NFAKey looks up the NFA record directly; without one the record is found
				// through the item's FirearmIndex.
				if (!string.IsNullOrEmpty(nfaItem.NFAKey))
				{
					nfaFA = da.GetFirearmsNFA(nfaItem.NFAKey);
				}
				else
				{
					nfaFA = da.GetFirearmsNFAByFirearm(nfaItem.FirearmIndex);
				}
				myLeos = da.GetLeosInfoByIndex(nfa_Info.AgencyIndex);
				// The state is looked up from the trailing characters of AOC. A non-empty AOC
				// shorter than that count makes Substring throw ArgumentOutOfRangeException.
				if (!string.IsNullOrEmpty(current4473.AOC))
				{
					AOCStateItem = da.GetStateByAoc(current4473.AOC.Substring(current4473.AOC.Length - IntConstants.GetFlag(432)));
				}
			}
			finally
			{
				if (da != null)
				{
					da.Dispose();
				}
			}
			string myLicence = string.Empty;
			// myNameX is how many responsible persons the first page takes, and bySeal is how many
			// each extra page copy takes. Both feed the page-copy count below.
			int myNameX = IntConstants.GetFlag(436);
			int bySeal = IntConstants.GetFlag(440);
			// A null LicenseName is treated as no FFL match, and a fixed resource text is used in
			// place of an address.
			if (myFFL.LicenseName != null)
			{
				string fflAddress;
				// The business name is preferred as the first address line. The licence name is
				// used only when the business name is null or empty, and both layouts use the same
				// separators.
				if (string.IsNullOrEmpty(myFFL.BusinessName))
				{
					fflAddress = string.Concat(myFFL.LicenseName, StringResources.GetString(4144), myFFL.AddressLine1, StringResources.GetString(4144), myFFL.City, StringResources.GetString(651), myFFL.State, StringResources.GetString(626), myFFL.PostalCode);
				}
				else
				{
					fflAddress = string.Concat(myFFL.BusinessName, StringResources.GetString(4144), myFFL.AddressLine1, StringResources.GetString(4144), myFFL.City, StringResources.GetString(651), myFFL.State, StringResources.GetString(626), myFFL.PostalCode);
				}
				myLicence = fflAddress;
			}
			else
			{
				myLicence = StringResources.GetString(4147);
			}
			// All filling happens only when the template loads with the expected result code.
			// Otherwise the method goes straight to the return with an empty Status.
			if (pdfLibrary.LoadFromFile(sExePath, "") == IntConstants.GetFlag(524))
			{
				// The output file name is built from a format template with FirearmKey,
				// FirearmsCustomerIndex and formNumber. Path.GetFileName keeps only the last
				// segment before it is appended to the output folder.
				xfaRader = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)IntConstants.GetFlag(528)), StringResources.GetString(4054), Path.GetFileName(string.Format(StringResources.GetString(4178), current4473.FirearmKey, current4473.FirearmsCustomerIndex, formNumber)));
				// Registration type, and applicant type two lines down, each map to one of two
				// fixed values. Any value other than the matched one gets the second value.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4227), nfaItem.RegistrationType == StringResources.GetString(4252) ? StringResources.GetString(4292) : StringResources.GetString(4285));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4295), string.Concat(nfa_Info.Address, StringResources.GetString(4144), nfa_Info.AddressLine2, StringResources.GetString(4144), nfa_Info.City, StringResources.GetString(651), nfa_Info.State, StringResources.GetString(626), nfa_Info.Zip));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4326), nfa_Info.ApplicantType == StringResources.GetString(4355) ? StringResources.GetString(4385) : StringResources.GetString(4364));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4396), nfa_Info.TransfereePhone);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4429), myStore.BusinessName);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4462), myStore.Address);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4495), myLicence);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4526), nfaItem.SerialNumber);
				// importerAddress adds the NFA record's second address line, with a separator,
				// only when it is present, so an empty Address2 adds nothing. The maker is
				// upper-cased and, when an importer is set, joined to the manufacturer.
				// makerAddress is reused later for addMyWIP2.
				string importerAddress = !string.IsNullOrEmpty(nfaFA.Address2) ? string.Concat(StringResources.GetString(4537), nfaFA.Address2) : string.Empty;
				string maker = string.IsNullOrEmpty(nfaItem.Importer) ? nfaItem.Manufacturer : string.Concat(nfaItem.Manufacturer, StringResources.GetString(860), nfaItem.Importer);
				string makerAddress = string.Concat(maker.ToUpper(), StringResources.GetString(4144), nfaFA.Address, importerAddress, StringResources.GetString(4144), nfaFA.City, StringResources.GetString(4537), nfaFA.State, StringResources.GetString(626), nfaFA.Zip);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4540), makerAddress);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4565), nfaItem.RegistrationType);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4574), nfaItem.Quantity);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4599), nfaItem.BarrelLength);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4624), nfaFA.Type);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4637), nfaFA.Caliber);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4652), nfaFA.Model);

				// The first three transferor licence parts are joined with no separator, and other
				// parts fill separate fields. The whole block is skipped unless the split yields
				// more parts than a configured threshold, which guards the indexing.
				string[] licenceParts = nfa_Info.TransferorLicense.Split(new char[] { (char)IntConstants.GetFlag(624) });
				if (licenceParts.Length > IntConstants.GetFlag(628))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4673), string.Concat(licenceParts[IntConstants.GetFlag(632)], licenceParts[IntConstants.GetFlag(636)], licenceParts[IntConstants.GetFlag(640)]));
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4692), licenceParts[IntConstants.GetFlag(644)]);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4709), licenceParts[IntConstants.GetFlag(648)]);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4728), licenceParts[IntConstants.GetFlag(652)]);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4747), nfa_Info.EmployerIdNumber);
					// Licence-type mapping runs only for one LicenseStatus value. The trimmed type
					// code is matched against three groups, each of which sets one fixed value,
					// and an unmatched code leaves the field unset.
					if (nfa_Info.LicenseStatus == StringResources.GetString(4756))
					{
						string licenceType = licenceParts[IntConstants.GetFlag(656)].Trim();
						if (licenceType == StringResources.GetString(4759) || licenceType == StringResources.GetString(4769) || licenceType == StringResources.GetString(4784))
						{
							pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4794), StringResources.GetString(4807));
						}
						else if (licenceType == StringResources.GetString(4774) || licenceType == StringResources.GetString(4789))
						{
							pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4794), StringResources.GetString(4810));
						}
						else if (licenceType == StringResources.GetString(4764) || licenceType == StringResources.GetString(4779))
						{
							pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4794), StringResources.GetString(4813));
						}
					}
				}

				// The store licence is split again with its own separator key. There is no length
				// check here, so this relies on the same licence string already having been split
				// and indexed for the FFL lookup.
				licenceParts = myStore.LicenseNumber.Split(new char[] { (char)IntConstants.GetFlag(680) });
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4816), string.Concat(licenceParts[IntConstants.GetFlag(684)], licenceParts[IntConstants.GetFlag(688)], licenceParts[IntConstants.GetFlag(692)]));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4835), licenceParts[IntConstants.GetFlag(696)]);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4852), licenceParts[IntConstants.GetFlag(700)]);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4871), licenceParts[IntConstants.GetFlag(704)]);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4890), myStore.PhoneNumber);
				// The store licence type comes from Config rather than from the licence string,
				// and it uses the same three code groups as the transferor mapping.
				string storeLicenceType = Config.LicenseType;
				if (storeLicenceType == StringResources.GetString(4759) || storeLicenceType == StringResources.GetString(4769) || storeLicenceType == StringResources.GetString(4784))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4899), StringResources.GetString(4807));
				}
				else if (storeLicenceType == StringResources.GetString(4774) || storeLicenceType == StringResources.GetString(4789))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4899), StringResources.GetString(4810));
				}
				else if (storeLicenceType == StringResources.GetString(4764) || storeLicenceType == StringResources.GetString(4779))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4899), StringResources.GetString(4813));
				}

				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4912), nfa_Info.ResidenceCounty);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4931), nfa_Info.ResidenceState);
				// A null AgencyName is treated as no agency record. The three agency fields are
				// then written as empty strings explicitly rather than left at their template
				// values.
				if (myLeos.AgencyName != null)
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4944), myLeos.AgencyName);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4977), string.Concat(myLeos.Title, StringResources.GetString(651), myLeos.Phone));
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5002), string.Concat(myLeos.Address, StringResources.GetString(4144), myLeos.City, StringResources.GetString(651), myLeos.State, StringResources.GetString(626), myLeos.Zip));
				}
				else
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4944), string.Empty);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(4977), string.Empty);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5002), string.Empty);
				}
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5021), nfa_Info.Address);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5070), StringResources.GetString(5083));
				// Uses the same date format resource as the other date fields. The DateTime.Now
				// field below stamps the fill time, not the purchase date.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5164), current4473.DateOfPurchase.ToString(StringResources.GetString(2262)));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5181), nfa_Info.SerialNumber);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5196), nfa_Info.Model);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5213), nfa_Info.Caliber);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5234), nfa_Info.Month);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5249), nfa_Info.Year);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5266), nfa_Info.Type);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5279), nfa_Info.BarrelLength);
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5294), nfa_Info.OverallLength);
				// The same registration-type mapping as the first field, written to a second field
				// title.
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5305), nfaItem.RegistrationType == StringResources.GetString(4252) ? StringResources.GetString(4292) : StringResources.GetString(4285));
				pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5328), DateTime.Now.ToString(StringResources.GetString(2262)));
				// The matched applicant type lists the responsible persons and their count. Any
				// other type fills purchaser details from current4473 instead.
				if (nfa_Info.ApplicantType == StringResources.GetString(4355))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5349), responsiblePersons.Count.ToString());
					int resp = responsiblePersons.Count;
					// cx numbers the name fields. It starts at a configured value and steps once
					// per person, so each person is written under a distinct field title built
					// from the template string.
					int cx = IntConstants.GetFlag(752);
					foreach (var rp in responsiblePersons)
					{
						string fieldName = string.Format(string.Format(StringResources.GetString(5366), cx));
						pdfLibrary.SetFormFieldValueByTitle(fieldName, string.Concat(rp.FirstName, StringResources.GetString(626), rp.MiddleName, StringResources.GetString(626), rp.LastName, StringResources.GetString(626), rp.Suffix));
						cx += IntConstants.GetFlag(788);
					}
					// Saved before the extra-page loop, so the output file exists when xfaRader is
					// passed to TryDeleteFile with each AddPageCopy result.
					pdfLibrary.SaveToFile(xfaRader);
					if (resp > myNameX)
					{
						// remainder is the number of persons left after the first page. addNewDoc
						// is remainder divided by bySeal using integer division, applied before
						// Math.Floor, and one more copy is added when the leftover reaches a
						// configured minimum. For example, with myNameX at 4, bySeal at 6 and 17
						// persons, remainder is 13 and 13 / 6 gives 2. Then 13 % 6 is 1, so a
						// third copy is added only if that minimum is 1 or less.
						int remainder = resp - myNameX;
						int addNewDoc = Convert.ToInt32(Math.Floor(Convert.ToDouble((resp - myNameX) / bySeal)));
						if (remainder % bySeal >= IntConstants.GetFlag(796))
						{
							addNewDoc += IntConstants.GetFlag(800);
						}
						// Each of the three text-box names runs its own copy loop. cou restarts at
						// myNameX for each name, so every pass begins with the first person past
						// the first page and advances by bySeal per copy, while i runs up to
						// addNewDoc inclusive.
						string[] textbox = { StringResources.GetString(5381), StringResources.GetString(5398), StringResources.GetString(5481) };
						foreach (string s in textbox)
						{
							int cou = myNameX;
							for (int i = IntConstants.GetFlag(824); i <= addNewDoc; i += IntConstants.GetFlag(832))
							{
								// AddPageCopy gets the batch size, the person list, the start
								// index, the address, the copy number, the field name and the
								// total. Its result and the saved path go to TryDeleteFile,
								// together with a flag that is true when a configured value is
								// nonzero.
								TryDeleteFile(AddPageCopy(bySeal, responsiblePersons, cou, nfa_Info.Address, i, s, addNewDoc), xfaRader, IntConstants.GetFlag(828) != 0);
								cou += bySeal;
							}
						}
					}
				}
				else
				{
					// Purchaser path: questions and personal details are written from current4473,
					// with ToString used on each non-string value.
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5500), current4473.QuestionA.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5507), current4473.QuestionB.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5514), current4473.QuestionC.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5521), current4473.QuestionD.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5528), current4473.QuestionE.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5535), current4473.QuestionF.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5542), current4473.QuestionG.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5549), current4473.QuestionH.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1396), current4473.BirthPlace);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5556), current4473.DateOfBirth.ToString(StringResources.GetString(2262)));
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1412), current4473.HeightFeet.ToString());
					// HeightFeet is written under two field titles, the one above and this one.
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5563), current4473.HeightFeet.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1429), current4473.HeightInches.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1445), current4473.Weight.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1467), current4473.Gender.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1434), current4473.Race.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1450), current4473.Citizenship.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1478), current4473.IdentificationType.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1499), current4473.ResidenceYears.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1530), current4473.ResidenceCity);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1240), AOCStateItem.Name);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1253), current4473.NameOfCounty);
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5588), current4473.QuestionI.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5595), current4473.QuestionJ.ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5602), current4473.QuestionK.ToString());
					// When QuestionK equals the configured value, a fixed answer goes to one
					// field. Otherwise the trimmed CountryOfCitizenship fills a different field,
					// and Trim throws NullReferenceException if that property is null.
					if (current4473.QuestionK == IntConstants.GetFlag(840))
					{
						pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5609), StringResources.GetString(4813));
					}
					else
					{
						pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5614), current4473.CountryOfCitizenship.Trim());
					}
					pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1555), current4473.ResidenceStreetAddress);
					// A non-empty AlienNumber fills its field and sets the related field to one
					// fixed value. Otherwise that related field gets a different fixed value.
					if (!string.IsNullOrEmpty(current4473.AlienNumber))
					{
						pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(1403), current4473.AlienNumber);
						pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5621), StringResources.GetString(4813));
					}
					else
					{
						pdfLibrary.SetFormFieldValueByTitle(StringResources.GetString(5621), StringResources.GetString(5634));
					}
					// Each branch saves on its own, so the output file exists before LaunchFile
					// runs.
					pdfLibrary.SaveToFile(xfaRader);
				}
				// The file is launched after saving and before the per-person second-page step, so
				// that step runs after the file has been opened.
				LaunchFile(xfaRader);

				#region Second Page Table
				// For the responsible-person applicant type, addMyWIP2 runs once per person. It
				// receives a counter cd, which starts and steps by configured values, plus the FFL
				// text, maker address and state name gathered earlier.
				if (nfa_Info.ApplicantType == StringResources.GetString(4355))
				{
					int cd = IntConstants.GetFlag(844);
					foreach (var rp in responsiblePersons)
					{
						addMyWIP2(rp, nfa_Info, nfaItem, myLeos, myLicence, current4473, makerAddress, AOCStateItem.Name, cd, formNumber);
						cd += IntConstants.GetFlag(848);
					}
				}
				#endregion
			}
			// Status carries the output path, which is empty when the template did not load, and
			// XFDF carries nfa_Info.Address.
			Form4Return r2 = new Form4Return();
			r2.Status = xfaRader;
			r2.XFDF = nfa_Info.Address;

			return r2;

		}
	}
}

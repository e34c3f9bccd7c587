/*
 * Turns a flat set of named inputs into an employee request and writes the returned employee back
 * out as named outputs. ApplyRequestFields copies each single-valued input into the request,
 * turning enumerated text into the integer codes declared below, and calls ApplyEarnings last for
 * the indexed earnings inputs. ApplyCustomFields handles indexed custom fields separately. The
 * value of GetQbxmlMode decides how earnings are handled: mode 1, logged as an update, drives each
 * earnings row by an explicit behavior, and mode 0, logged as an add, appends rows. On the way
 * back, WriteResponse logs the response and then writes either the fields once followed by the
 * earnings rows, or the earnings rows alone with the fields repeated per row.
 */
using System;
using System.Windows.Forms;

namespace QuickBooksConnector
{
	class EmployeeMessageHandler : QbXmlBuilder
	{
		/// <summary>
		/// Employee type codes. ApplyRequestFields maps input text to these values and WriteFields
		/// maps them back to text, so the two lists must stay in step when a code is added.
		/// </summary>
		private const int etUnspecified = 0;
		private const int etRegular = 1;
		private const int etOfficer = 2;
		private const int etStatutory = 3;
		private const int etOwner = 4;
		
		/// <summary>
		/// Gender codes, shared by the input mapping in ApplyRequestFields and the output switch in
		/// WriteFields.
		/// </summary>
		private const int gUnspecified = 0;
		private const int gMale = 1;
		private const int gFemale = 2;
		
		/// <summary>
		/// Pay period codes for the payperiod input. WriteFields also compares the sick and
		/// vacation accrual periods with ppNotSet to detect an unset period.
		/// </summary>
		private const int ppNotSet = 0;
		private const int ppDaily = 1;
		private const int ppWeekly = 2;
		private const int ppBiweekly = 3;
		private const int ppSemimonthly = 4;
		private const int ppMonthly = 5;
		private const int ppQuarterly = 6;
		private const int ppYearly = 7;
		
		/// <summary>
		/// Accrual period codes for sick and vacation time. They reuse the numbers 1 to 3, as
		/// ppDaily to ppBiweekly do, but they are only passed to the accrual setters, never to KK.
		/// </summary>
		private const int ppBeginningOfYear = 1;
		private const int ppEveryHourOnPaycheck = 2;
		private const int ppEveryPaycheck = 3;
		
		/// <summary>
		/// Codes for whether time data drives paychecks. Input text can reach only tdUseTimeData
		/// and tdDoNotUseTimeData, while WriteFields can also write tdNotSet back as "NotSet".
		/// </summary>
		private const int tdNotSet = 0;
		private const int tdUseTimeData = 1;
		private const int tdDoNotUseTimeData = 2;
		
		/// <summary>
		/// Builds the XML fragment that lists every accepted input name with its description. Names
		/// ending in '#' are the indexed earnings inputs that ApplyEarnings reads row by row. The
		/// earningsbehavior entry is included only in mode 1, because only that mode reads a
		/// behavior for each row.
		/// </summary>
		protected internal virtual System.String GetInputSpec()
		{
			// The address inputs come from AddressInputXml with an empty prefix, which matches the
			// empty prefix that ApplyRequestFields passes to BuildAddressString.
			System.String o_FromQBD = (System.String) ("<input name='accountnumber'                  desc='The account number for this employee.'/>" + QbXmlBuilder.AddressInputXml("", "Employee") + "<input name='alternatephone'                 desc='An alternate phone number for the employee.'/><input name='earningsid#'                    desc='Id of the employee earnings entry.'/><input name='earningsrate#'                  desc='Employee Earnings rate. Used for payroll. Format Float.'/><input name='earningsratepercent#'           desc='Employee Earnings ratepercent. Used for payroll. Format Float.'/><input name='earningswageid#'                desc='A reference id to the wage. Used for payroll.'/><input name='earningswagename#'              desc='A reference name to the wage. Used for payroll.'/>" + (GetQbxmlMode() == 1?"<input name='earningsbehavior#'   desc='The behavior for the earning. This is required for updating earnings. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>":"") + "<input name='salutation'                     desc='A salutation, such as Mr., Mrs., etc.'/><input name='firstname'                      desc='First name of the employee.'/><input name='middleinitial'                  desc='Middle initial of the employee.'/><input name='lastname'                       desc='Last name of the employee.'/><input name='jobtitle'                       desc='Job title of the employee.'/><input name='email'                          desc='The email address of the employee.'/><input name='employeetype'                   desc='The type of employee. A default value of etRegular will be assigned after Add operations if the field is not specified. This property is allowed in Add operations, and not used in Update operations.' /><input name='gender'                         desc='The gender of the Employee: gMale or gFemale. This property is allowed in Add operations, and not used in Update operations.' /><input name='hireddate'                      desc='The date the employee was hired. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.'/><input name='isactive'                       desc='Boolean indicating whether this object is currently enabled for use by QuickBooks.' /><input name='notes'                          desc='This property may contain any notes you wish to make concerning the transaction.' /><input name='payperiod'                      desc='Indicates how often employees are paid. The default value is whatever the QuickBooks user has set in the QuickBooks Employee Preferences.' /><input name='payrollclassid'                 desc='A reference to the class into which this employee payroll falls. Id/Name Reference Properties.'/><input name='payrollclassname'               desc='A reference to the class into which this employee payroll falls. Id/Name Reference Properties.'/><input name='phone'                          desc='The phone number of the employee.'/><input name='printas'                        desc='The name to be printed.'/><input name='mobilephone'                    desc='The employees mobile phone number.'/><input name='pager'                          desc='The employee pager number.'/><input name='pagerpin'                       desc='A personal identification number for the employees pager.'/><input name='fax'                            desc='The employees fax number.'/><input name='birthdate'                      desc='The employees date of birth.'/><input name='timedataforpaychecks'           desc='Indicates whether time data is used to create paychecks for this employee.' /><input name='sicktimeaccrualperiod'          desc='Sicktime hours accrual period.' value='BeginningOfYear,EveryHourOnPaycheck,EveryPaycheck' /><input name='sicktimeaccrualstartdate'       desc='Sicktime accrual start date. Minimum QBXMLVersion \"5.0\". The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.'/><input name='sicktimeaccrued'                desc='Sicktime hours accrued. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. The integrated application has no permission to access personal data. The QuickBooks administrator can grant permission to access personal data through the Integrated Application preferences.'/><input name='sicktimeavailable'              desc='Sicktime hours available. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. The integrated application has no permission to access personal data. The QuickBooks administrator can grant permission to access personal data through the Integrated Application preferences.' /><input name='sicktimemaximum'                desc='Sicktime maximum hours. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported'/><input name='sicktimeyearlyreset'            desc='Sicktime hours resets each year. Default false.' values='true,false' def='false' /><input name='sicktimeused'                   desc='Sicktime hours used. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. Minimum QBXMLVersion \"5.0\". '/><input name='vacationtimeaccrualperiod'      desc='Vacationtime hours accrual period.' value='BeginningOfYear,EveryHourOnPaycheck,EveryPaycheck' /><input name='vacationtimeaccrualstartdate'   desc='Vacationtime accrual start date. Minimum QBXMLVersion \"5.0\". The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.'/><input name='vacationtimeaccrued'            desc='Vacationtime hours accrued. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.'/><input name='vacationtimeavailable'          desc='Vacationtime hours available. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.' /><input name='vacationtimemaximum'            desc='VacationTime maximum hours. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.'/><input name='vacationtimeyearlyreset'        desc='Vacationtime hours resets each year. Default false.' values='true,false' def='false' /><input name='vacationtimeused'               desc='Vacationtime hours used. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. Minimum QBXMLVersion \"5.0\".'/>");
			return o_FromQBD;
		}
		
		/// <summary>
		/// Applies the indexed earnings inputs to aRequest. It first decides how many rows to walk.
		/// For each row it resolves the target index and then sets the rate, rate percent, wage id
		/// and wage name that are given. An error on any row stops the method, and rows already
		/// handled keep their changes.
		/// </summary>
		private void  ApplyEarnings(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			// Number of rows to walk. It stays 0 for any mode other than 0 or 1, so in those modes
			// no earnings input is read and the closing clear-flag check cannot fire.
			int earningsBehaviorAttrs = 0;
			
			if (GetQbxmlMode() == 1)
			{
				// In mode 1 the value jU gives for earningsbehavior alone sets the row count. Rows
				// that supply only rates or wages beyond that count are never reached.
				earningsBehaviorAttrs = aDataFile.jU("earningsbehavior");
			}
			else if (GetQbxmlMode() == 0)
			{
				// In mode 0 the loop runs to the larger of the jU values for wage names and wage
				// ids, so a row that gives only one of the two is still reached. For example, 3
				// names and 2 ids give 3 rows.
				int wageNameCount = aDataFile.jU("earningswagename");
				int wageIDCount = aDataFile.jU("earningswageid");
				earningsBehaviorAttrs = wageNameCount > wageIDCount?wageNameCount:wageIDCount;
				// Called once before the loop, so it precedes every y() call that the mode-0 rows
				// make below.
				aRequest.P();
			}
			
			for (int i = 0; i < earningsBehaviorAttrs; i++)
			{
				System.String earningsID = aDataFile.Hv("earningsid", i);
				System.String wageName = aDataFile.Hv("earningswagename", i);
				System.String wageID = aDataFile.Hv("earningswageid", i);
				System.String ratePercent = aDataFile.Hv("earningsratepercent", i);
				System.String rate = aDataFile.Hv("earningsrate", i);
				System.String behavior = aDataFile.Hv("earningsbehavior", i);
				
				// index starts as the loop position. In mode 1 it is replaced by the value of b()
				// for ADD, or by the parsed earningsid for other behaviors. The setters below may
				// therefore target a slot different from i.
				int index = i;
				
				if (GetQbxmlMode() == 1)
				{
					// In mode 1, a row for which mj(behavior) holds raises error 500 and aborts
					// the rest of the loop rather than skipping that row.
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The earningsbehavior must be specified for updating earnings.");
					}
					else if (behavior.ToUpper().Equals("ADD"))
					{
						// For ADD, index is read from b() before y() is called. The new row's
						// setters therefore use the value b() had before the append; for example,
						// if b() is 2, the row is written at index 2. ADD rows ignore earningsid.
						index = aRequest.b();
						aRequest.y();
					}
					else if (!StringHelpers.mj(earningsID))
					{
						// -1 marks an id that did not parse. Int32.Parse throws on non-numeric or
						// overflowing text, the catch swallows that, and the check below turns it
						// into error 500. For example, with b() returning 5, "7" fails the
						// upper-bound test and "2" passes and becomes the index.
						int _earningsID = - 1;
						try
						{
							_earningsID = System.Int32.Parse(earningsID);
							index = _earningsID;
						}
						catch (System.Exception)
						{
						}
						
						if (_earningsID == - 1 || _earningsID >= aRequest.b())
						{
							throw ErrorFactory.CreateError("500", "The earningsid {0} is not a proper id.", earningsID);
						}
					}
					else
					{
						// Any mode-1 behavior other than ADD, including UPDATE and DELETE, needs
						// an earningsid for which mj does not hold.
						throw ErrorFactory.CreateError("500", "The earningsid must be specified to update or delete earnings items.");
					}
					
					// DELETE calls T(index) and skips the setters. Because it runs only after the
					// id check above, a delete always needs a valid earningsid.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						aRequest.T(index);
						continue;
					}
				}
				else if (GetQbxmlMode() == 0)
				{
					// In mode 0 each row must carry a wage name or a wage id. Otherwise error 500
					// aborts the loop, and the rows before it are already applied.
					if (StringHelpers.mj(wageName) && StringHelpers.mj(wageID))
					{
						throw ErrorFactory.CreateError("500", "Either the earningswagename or the earningswageid must be provided.");
					}
					// Each mode-0 row calls y() once, and index stays equal to the loop position
					// i.
					aRequest.y();
				}
				
				// Rate and rate percent are tested with HasValue, while wage id and wage name are
				// tested with mj. Each setter is called only when its input passes its test, so
				// omitted inputs cause no call for that row.
				if (HasValue(rate))
				{
					aRequest.F(index, rate);
				}
				
				if (HasValue(ratePercent))
				{
					aRequest.r(index, ratePercent);
				}
				
				if (!StringHelpers.mj(wageID))
				{
					aRequest.O(index, wageID);
				}
				
				if (!StringHelpers.mj(wageName))
				{
					aRequest.h(index, wageName);
				}
			}
			
			// Only in mode 1, only when at least one row was walked, and only when b() returns 0
			// afterwards, is the ClearEarningsFlag entry added through Kz.
			if (GetQbxmlMode() == 1 && earningsBehaviorAttrs > 0 && aRequest.b() == 0)
			{
				aRequest.Kz("ClearEarningsFlag=True");
			}
		}
		
		/// <summary>
		/// Copies every single-valued input into aRequest, one setter per input, and applies
		/// earnings last. Inputs that fail their HasValue or mj test set nothing. Enumerated inputs
		/// that are present but not recognised raise error 500 before any later field is set.
		/// </summary>
		protected internal void  ApplyRequestFields(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			if (!StringHelpers.mj(aDataFile.jq("name")))
				aRequest.m(aDataFile.jq("name"));
			if (HasValue(aDataFile.jq("accountnumber")))
				aRequest.y(aDataFile.jq("accountnumber"));
			// The address is set on every call, whether or not any address input is present.
			// BuildAddressString receives the empty prefix and aRequest.S(), and its result is
			// passed to V.
			aRequest.V(BuildAddressString(aDataFile, "", aRequest.S()));
			if (HasValue(aDataFile.jq("alternatephone")))
				aRequest.P(aDataFile.jq("alternatephone"));
			if (HasValue(aDataFile.jq("email")))
				aRequest.c(aDataFile.jq("email"));
			// Salutation, the name parts, job title and later fields such as PrintAs and Fax are
			// stored as "Key=value" strings through Kz. WriteFields reads them back with Kz using
			// the same keys, so the spelling must match on both sides.
			if (HasValue(aDataFile.jq("salutation")))
				aRequest.Kz("Salutation=" + aDataFile.jq("salutation"));
			if (HasValue(aDataFile.jq("firstname")))
				aRequest.Kz("FirstName=" + aDataFile.jq("firstname"));
			if (HasValue(aDataFile.jq("middleinitial")))
				aRequest.Kz("MiddleInitial=" + aDataFile.jq("middleinitial"));
			if (HasValue(aDataFile.jq("lastname")))
				aRequest.Kz("LastName=" + aDataFile.jq("lastname"));
			if (HasValue(aDataFile.jq("jobtitle")))
				aRequest.Kz("JobTitle=" + aDataFile.jq("jobtitle"));
			// Employee type is lowercased and then matched against either the plain name or the
			// et-prefixed constant name. For example, "ETOfficer" becomes "etofficer" and sets
			// etOfficer (2).
			if (!StringHelpers.mj(aDataFile.jq("employeetype")))
			{
				System.String employeeType = aDataFile.jq("employeetype").ToLower();
				
				if (employeeType.Equals("unspecified"))
					aRequest.i(etUnspecified);
				else if (employeeType.Equals("regular"))
					aRequest.i(etRegular);
				else if (employeeType.Equals("officer"))
					aRequest.i(etOfficer);
				else if (employeeType.Equals("statutory"))
					aRequest.i(etStatutory);
				else if (employeeType.Equals("owner"))
					aRequest.i(etOwner);
				else if (employeeType.Equals("etunspecified"))
					aRequest.i(etUnspecified);
				else if (employeeType.Equals("etregular"))
					aRequest.i(etRegular);
				else if (employeeType.Equals("etofficer"))
					aRequest.i(etOfficer);
				else if (employeeType.Equals("etstatutory"))
					aRequest.i(etStatutory);
				else if (employeeType.Equals("etowner"))
					aRequest.i(etOwner);
				else
					throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "EmployeeType", "Unspecified, Regular, Officer, Statutory, Owner");
			}
			// Gender follows the same matching scheme: "Female" and "gFemale" both lowercase to a
			// match and set gFemale (2).
			if (!StringHelpers.mj(aDataFile.jq("gender")))
			{
				System.String gender = aDataFile.jq("gender").ToLower();
				
				if (gender.Equals("unspecified"))
					aRequest.g(gUnspecified);
				else if (gender.Equals("male"))
					aRequest.g(gMale);
				else if (gender.Equals("female"))
					aRequest.g(gFemale);
				else if (gender.Equals("gunspecified"))
					aRequest.g(gUnspecified);
				else if (gender.Equals("gmale"))
					aRequest.g(gMale);
				else if (gender.Equals("gfemale"))
					aRequest.g(gFemale);
				else
					throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "Gender", "Unspecified, Male, Female");
			}
			// Dates go through FormatDate before they are set. The release date and birth date
			// below do the same, the latter inside its Kz string.
			if (HasValue(aDataFile.jq("hireddate")))
				aRequest.h(FormatDate(aDataFile.jq("hireddate")));
			// isactive is tested with mj rather than HasValue and is converted through
			// BoolConverter.d before being passed to J.
			if (!StringHelpers.mj(aDataFile.jq("isactive")))
				aRequest.J(BoolConverter.d(aDataFile.jq("isactive")));
			if (HasValue(aDataFile.jq("notes")))
				aRequest.Ks(aDataFile.jq("notes"));
			// Pay period is lowercased and matched against the plain or pp-prefixed name. For
			// example, "PPBiweekly" becomes "ppbiweekly" and sets 3. No text maps to ppNotSet, so
			// input can never set code 0.
			if (!StringHelpers.mj(aDataFile.jq("payperiod")))
			{
				System.String payPeriod = aDataFile.jq("payperiod").ToLower();
				
				if (payPeriod.Equals("daily"))
					aRequest.KK(ppDaily);
				else if (payPeriod.Equals("weekly"))
					aRequest.KK(ppWeekly);
				else if (payPeriod.Equals("biweekly"))
					aRequest.KK(ppBiweekly);
				else if (payPeriod.Equals("semimonthly"))
					aRequest.KK(ppSemimonthly);
				else if (payPeriod.Equals("monthly"))
					aRequest.KK(ppMonthly);
				else if (payPeriod.Equals("quarterly"))
					aRequest.KK(ppQuarterly);
				else if (payPeriod.Equals("yearly"))
					aRequest.KK(ppYearly);
				else if (payPeriod.Equals("ppdaily"))
					aRequest.KK(ppDaily);
				else if (payPeriod.Equals("ppweekly"))
					aRequest.KK(ppWeekly);
				else if (payPeriod.Equals("ppbiweekly"))
					aRequest.KK(ppBiweekly);
				else if (payPeriod.Equals("ppsemimonthly"))
					aRequest.KK(ppSemimonthly);
				else if (payPeriod.Equals("ppmonthly"))
					aRequest.KK(ppMonthly);
				else if (payPeriod.Equals("ppquarterly"))
					aRequest.KK(ppQuarterly);
				else if (payPeriod.Equals("ppyearly"))
					aRequest.KK(ppYearly);
				else
					throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "PayPeriod", "Daily, Weekly, Biweekly, Semimonthly, Monthly, Quarterly, Yearly");
			}
			if (HasValue(aDataFile.jq("payrollclassid")))
				aRequest.Kw(aDataFile.jq("payrollclassid"));
			if (HasValue(aDataFile.jq("payrollclassname")))
				aRequest.Kf(aDataFile.jq("payrollclassname"));
			if (HasValue(aDataFile.jq("phone")))
				aRequest.KU(aDataFile.jq("phone"));
			if (HasValue(aDataFile.jq("releaseddate")))
				aRequest.Kq(FormatDate(aDataFile.jq("releaseddate")));
			if (HasValue(aDataFile.jq("ssn")))
				aRequest.Kc(aDataFile.jq("ssn"));
			if (HasValue(aDataFile.jq("printas")))
				aRequest.Kz("PrintAs=" + aDataFile.jq("printas"));
			if (HasValue(aDataFile.jq("mobilephone")))
				aRequest.Kz("Mobile=" + aDataFile.jq("mobilephone"));
			if (HasValue(aDataFile.jq("pager")))
				aRequest.Kz("Pager=" + aDataFile.jq("pager"));
			if (HasValue(aDataFile.jq("pagerpin")))
				aRequest.Kz("PagerPIN=" + aDataFile.jq("pagerpin"));
			if (HasValue(aDataFile.jq("fax")))
				aRequest.Kz("Fax=" + aDataFile.jq("fax"));
			if (HasValue(aDataFile.jq("birthdate")))
				aRequest.Kz("BirthDate=" + FormatDate(aDataFile.jq("birthdate")));
			// Time data text is lowercased and matched with or without the td prefix. For example,
			// "DoNotUseTimeData" sets tdDoNotUseTimeData (2).
			if (!StringHelpers.mj(aDataFile.jq("timedataforpaychecks")))
			{
				System.String timeDataForPaychecks = aDataFile.jq("timedataforpaychecks").ToLower();
				
				if (timeDataForPaychecks.Equals("usetimedata"))
					aRequest.Km(tdUseTimeData);
				else if (timeDataForPaychecks.Equals("donotusetimedata"))
					aRequest.Km(tdDoNotUseTimeData);
				else if (timeDataForPaychecks.Equals("tdusetimedata"))
					aRequest.Km(tdUseTimeData);
				else if (timeDataForPaychecks.Equals("tddonotusetimedata"))
					aRequest.Km(tdDoNotUseTimeData);
				else
					throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "TimeDataForPaychecks", "UseTimeData, DoNotUseTimeData");
			}
			// The sick-time block runs only when one of these six sick-time inputs has a value.
			// sicktimeyearlyreset is not among them, so a reset flag given with no other sick-time
			// input is not applied.
			if (HasValue(aDataFile.jq("sicktimeaccrualperiod")) || HasValue(aDataFile.jq("sicktimeaccrualstartdate")) || HasValue(aDataFile.jq("sicktimeaccrued")) || HasValue(aDataFile.jq("sicktimemaximum")) || HasValue(aDataFile.jq("sicktimeavailable")) || HasValue(aDataFile.jq("sicktimeused")))
			{
				System.String sickTimeAccrualPeriod = aDataFile.jq("sicktimeaccrualperiod");
				// The accrual period is compared as given, without lowercasing. A value that
				// matches none of the three names sets nothing and raises no error.
				if (!StringHelpers.mj(sickTimeAccrualPeriod))
				{
					if (sickTimeAccrualPeriod.Equals("BeginningOfYear"))
						aRequest.KT(ppBeginningOfYear);
					else if (sickTimeAccrualPeriod.Equals("EveryHourOnPaycheck"))
						aRequest.KT(ppEveryHourOnPaycheck);
					else if (sickTimeAccrualPeriod.Equals("EveryPaycheck"))
						aRequest.KT(ppEveryPaycheck);
				}
				// Hour values such as "2:30" are passed through as text; only the accrual start
				// date goes through FormatDate.
				if (HasValue(aDataFile.jq("sicktimeaccrualstartdate")))
					aRequest.Kn(FormatDate(aDataFile.jq("sicktimeaccrualstartdate")));
				if (HasValue(aDataFile.jq("sicktimeaccrued")))
					aRequest.Kr(aDataFile.jq("sicktimeaccrued"));
				if (HasValue(aDataFile.jq("sicktimemaximum")))
					aRequest.Ko(aDataFile.jq("sicktimemaximum"));
				if (HasValue(aDataFile.jq("sicktimeavailable")))
					aRequest.Kl(aDataFile.jq("sicktimeavailable"));
				if (HasValue(aDataFile.jq("sicktimeused")))
					aRequest.Kb(aDataFile.jq("sicktimeused"));
				// The yearly reset flag is tested with mj and converted with BoolConverter.d, the
				// same way isactive is.
				System.String sickTimeYearlyReset = aDataFile.jq("sicktimeyearlyreset");
				if (!StringHelpers.mj(sickTimeYearlyReset))
					aRequest.Ka(BoolConverter.d(sickTimeYearlyReset));
			}
			// The vacation-time block mirrors the sick-time block, with the same entry condition
			// and the same handling of the accrual period. It uses its own setters: Ki, Ke, KD,
			// Kh, Kg, KX and KJ.
			if (HasValue(aDataFile.jq("vacationtimeaccrualperiod")) || HasValue(aDataFile.jq("vacationtimeaccrualstartdate")) || HasValue(aDataFile.jq("vacationtimeaccrued")) || HasValue(aDataFile.jq("vacationtimemaximum")) || HasValue(aDataFile.jq("vacationtimeavailable")) || HasValue(aDataFile.jq("vacationtimeused")))
			{
				System.String vacationTimeAccrualPeriod = aDataFile.jq("vacationtimeaccrualperiod");
				if (!StringHelpers.mj(vacationTimeAccrualPeriod))
				{
					if (vacationTimeAccrualPeriod.Equals("BeginningOfYear"))
						aRequest.Ki(ppBeginningOfYear);
					else if (vacationTimeAccrualPeriod.Equals("EveryHourOnPaycheck"))
						aRequest.Ki(ppEveryHourOnPaycheck);
					else if (vacationTimeAccrualPeriod.Equals("EveryPaycheck"))
						aRequest.Ki(ppEveryPaycheck);
				}
				if (HasValue(aDataFile.jq("vacationtimeaccrualstartdate")))
					aRequest.Ke(FormatDate(aDataFile.jq("vacationtimeaccrualstartdate")));
				if (HasValue(aDataFile.jq("vacationtimeaccrued")))
					aRequest.KD(aDataFile.jq("vacationtimeaccrued"));
				if (HasValue(aDataFile.jq("vacationtimemaximum")))
					aRequest.Kh(aDataFile.jq("vacationtimemaximum"));
				if (HasValue(aDataFile.jq("vacationtimeavailable")))
					aRequest.Kg(aDataFile.jq("vacationtimeavailable"));
				if (HasValue(aDataFile.jq("vacationtimeused")))
					aRequest.KX(aDataFile.jq("vacationtimeused"));
				System.String vacationTimeYearlyReset = aDataFile.jq("vacationtimeyearlyreset");
				if (!StringHelpers.mj(vacationTimeYearlyReset))
					aRequest.KJ(BoolConverter.d(vacationTimeYearlyReset));
			}
			// Earnings are applied after every single-valued field, so a failing earnings row
			// raises its error only once those fields are already set.
			ApplyEarnings(aDataFile, aRequest);
		}
		
		/// <summary>
		/// Prepares custom field handling on aRequest. It adds an IncludeRetElements entry through
		/// Kz on every call, even when there are no custom fields. It calls ws(MH()) once before
		/// the loop when jU gives a positive value, and once more after the loop if at least one
		/// named row was passed to n.
		/// </summary>
		protected internal void  ApplyCustomFields(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			int customFieldNameCount = aDataFile.jU("customfield_name");
			
			bool queryCustomFieldAttrs = false;
			aRequest.Kz("IncludeRetElements=ListID,EditSequence,DataExtRet");
			
			if (customFieldNameCount > 0)
			{
				aRequest.ws(aRequest.MH());
			}
			
			for (int i = 0; i < customFieldNameCount; i++)
			{
				System.String name = aDataFile.Hv("customfield_name", i);
				if (!StringHelpers.mj(name))
				{
					System.String value_Renamed = aDataFile.Hv("customfield_value", i);
					// A missing value becomes the empty string, so n always receives text. Rows
					// whose name satisfies mj are skipped entirely and do not count toward the
					// second ws call.
					value_Renamed = value_Renamed != null?value_Renamed:"";
					aRequest.n(name, value_Renamed);
					queryCustomFieldAttrs = true;
				}
			}
			
			if (queryCustomFieldAttrs)
			{
				aRequest.ws(aRequest.MH());
			}
		}
		
		/// <summary>
		/// Writes the response with a new FieldFilter. WriteFields writes every field when the
		/// filter's c() is 0.
		/// </summary>
		protected internal void  ProcessWithDefaults(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			WriteResponse(aDataFile, aRequest, new FieldFilter<System.String>());
		}
		
		/// <summary>
		/// Logs first, then branches on outputitem. The exact text "earnings" hands all writing to
		/// WriteEarnings with per-row field writes and returns without the final XU(). Any other
		/// value writes the fields once, then the earnings rows without field repeats, then calls
		/// XU() once.
		/// </summary>
		protected internal void  WriteResponse(RequestContext3 aDataFile, EmployeeRecord aRequest, FieldFilter<System.String> aQueryItemTags)
		{
			LogResponse(aDataFile, aRequest);
			
			System.String outputItem = aDataFile.jq("outputitem");
			if (!StringHelpers.mj(outputItem) && outputItem.Equals("earnings"))
			{
				WriteEarnings(aDataFile, aRequest, true, aQueryItemTags);
				return ;
			}
			
			WriteFields(aDataFile, aRequest, aQueryItemTags);
			WriteEarnings(aDataFile, aRequest, false, aQueryItemTags);
			aDataFile.XU();
		}
		
		/// <summary>
		/// Writes each field of aRequest under its output name. Every block uses the same gate:
		/// either the filter's c() is 0, or Contains reports the tag. Some tags differ from the
		/// output names. MiddleName gates middleinitial and EmployeeAddress gates the address
		/// fields. EmployeePayrollInfo gates payperiod, timedataforpaychecks and both payroll class
		/// outputs, and ListID gates id.
		/// </summary>
		private void  WriteFields(RequestContext3 aDataFile, EmployeeRecord aRequest, FieldFilter<System.String> aQueryItemTags)
		{
			int queryFieldCount = aQueryItemTags.c();
			
			if (queryFieldCount == 0 || aQueryItemTags.Contains("AccountNumber"))
				aDataFile.Hf("accountnumber", aRequest.c());
			// Name, hired date, released date, birth date, time created and time modified are
			// skipped when mj holds for their value. Most other outputs are written as returned,
			// even when empty.
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("Name")) && !StringHelpers.mj(aRequest.J()))
				aDataFile.Hf("name", aRequest.J());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Salutation"))
				aDataFile.Hf("salutation", aRequest.Kz("Salutation"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("FirstName"))
				aDataFile.Hf("firstname", aRequest.Kz("FirstName"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("MiddleName"))
				aDataFile.Hf("middleinitial", aRequest.Kz("MiddleInitial"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("LastName"))
				aDataFile.Hf("lastname", aRequest.Kz("LastName"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("JobTitle"))
				aDataFile.Hf("jobtitle", aRequest.Kz("JobTitle"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("EmployeeAddress"))
				SetAddressFields(aDataFile, "", aRequest.S());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("AltPhone"))
				aDataFile.Hf("alternatephone", aRequest.d());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Email"))
				aDataFile.Hf("email", aRequest.T());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("EmployeeType"))
			{
				// Employee type codes outside 0 to 4 match no case, so no employeetype output is
				// written for them.
				switch (aRequest.r())
				{
					
					case etUnspecified: 
						aDataFile.Hf("employeetype", "Unspecified");
						break;
					
					case etRegular: 
						aDataFile.Hf("employeetype", "Regular");
						break;
					
					case etOfficer: 
						aDataFile.Hf("employeetype", "Officer");
						break;
					
					case etStatutory: 
						aDataFile.Hf("employeetype", "Statutory");
						break;
					
					case etOwner: 
						aDataFile.Hf("employeetype", "Owner");
						break;
					}
			}
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Gender"))
			{
				switch (aRequest.Hc())
				{
					
					case gUnspecified: 
						aDataFile.Hf("gender", "Unspecified");
						break;
					
					case gMale: 
						aDataFile.Hf("gender", "Male");
						break;
					
					case gFemale: 
						aDataFile.Hf("gender", "Female");
						break;
					}
			}
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("HiredDate")) && !StringHelpers.mj(aRequest.HS()))
				aDataFile.Hf("hireddate", aRequest.HS());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("IsActive"))
				aDataFile.Hf("isactive", System.Convert.ToString(aRequest.Hd()));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Notes"))
				aDataFile.Hf("notes", aRequest.HP());
			// The three outputs under this tag follow the payperiod switch; payroll class id and
			// name are written without any emptiness test.
			if (queryFieldCount == 0 || aQueryItemTags.Contains("EmployeePayrollInfo"))
			{
				switch (aRequest.Hy())
				{
					
					case ppNotSet: 
						aDataFile.Hf("payperiod", "NotSet");
						break;
					
					case ppDaily: 
						aDataFile.Hf("payperiod", "Daily");
						break;
					
					case ppWeekly: 
						aDataFile.Hf("payperiod", "Weekly");
						break;
					
					case ppBiweekly: 
						aDataFile.Hf("payperiod", "Biweekly");
						break;
					
					case ppSemimonthly: 
						aDataFile.Hf("payperiod", "Semimonthly");
						break;
					
					case ppMonthly: 
						aDataFile.Hf("payperiod", "Monthly");
						break;
					
					case ppQuarterly: 
						aDataFile.Hf("payperiod", "Quarterly");
						break;
					
					case ppYearly: 
						aDataFile.Hf("payperiod", "Yearly");
						break;
					}
				switch (aRequest.MP())
				{
					
					case tdNotSet: 
						aDataFile.Hf("timedataforpaychecks", "NotSet");
						break;
					
					case tdUseTimeData: 
						aDataFile.Hf("timedataforpaychecks", "UseTimeData");
						break;
					
					case tdDoNotUseTimeData: 
						aDataFile.Hf("timedataforpaychecks", "DoNotUseTimeData");
						break;
					}
				aDataFile.Hf("payrollclassid", aRequest.Hb());
				aDataFile.Hf("payrollclassname", aRequest.HT());
			}
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Phone"))
				aDataFile.Hf("phone", aRequest.HJ());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("SSN"))
				aDataFile.Hf("ssn", aRequest.Md());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("ListID"))
				aDataFile.Hf("id", aRequest.MH());
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("ReleasedDate")) && !StringHelpers.mj(aRequest.MM()))
				aDataFile.Hf("releaseddate", aRequest.MM());
			if (queryFieldCount == 0 || aQueryItemTags.Contains("PrintAs"))
				aDataFile.Hf("printas", aRequest.Kz("PrintAs"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Mobile"))
				aDataFile.Hf("mobilephone", aRequest.Kz("Mobile"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Pager"))
				aDataFile.Hf("pager", aRequest.Kz("Pager"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("PagerPIN"))
				aDataFile.Hf("pagerpin", aRequest.Kz("PagerPIN"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("Fax"))
				aDataFile.Hf("fax", aRequest.Kz("Fax"));
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("BirthDate")) && !StringHelpers.mj(aRequest.Kz("BirthDate")))
				aDataFile.Hf("birthdate", aRequest.Kz("BirthDate"));
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("TimeCreated")) && !StringHelpers.mj(aRequest.Kz("TimeCreated")))
				aDataFile.Hf("timecreated", aRequest.Kz("TimeCreated"));
			if ((queryFieldCount == 0 || aQueryItemTags.Contains("TimeModified")) && !StringHelpers.mj(aRequest.Kz("TimeModified")))
				aDataFile.Hf("timemodified", aRequest.Kz("TimeModified"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("EditSequence"))
				aDataFile.Hf("editsequence", aRequest.Kz("EditSequence"));
			if (queryFieldCount == 0 || aQueryItemTags.Contains("SickHours"))
			{
				// An unset accrual period writes an empty string, and codes above 3 write nothing.
				// The yearly reset is always written as lowercase "true" or "false", matching the
				// values GetInputSpec lists for that input.
				if (aRequest.ML() == ppNotSet)
					aDataFile.Hf("sicktimeaccrualperiod", "");
				else if (aRequest.ML() == ppBeginningOfYear)
					aDataFile.Hf("sicktimeaccrualperiod", "BeginningOfYear");
				else if (aRequest.ML() == ppEveryHourOnPaycheck)
					aDataFile.Hf("sicktimeaccrualperiod", "EveryHourOnPaycheck");
				else if (aRequest.ML() == ppEveryPaycheck)
					aDataFile.Hf("sicktimeaccrualperiod", "EveryPaycheck");
				aDataFile.Hf("sicktimeaccrued", aRequest.MU());
				aDataFile.Hf("sicktimeavailable", aRequest.Ma());
				aDataFile.Hf("sicktimeused", aRequest.MS());
				aDataFile.Hf("sicktimemaximum", aRequest.Me());
				// The start date is written only when mj does not hold for it; the hour values
				// above are written as returned.
				if (!StringHelpers.mj(aRequest.MK()))
					aDataFile.Hf("sicktimeaccrualstartdate", aRequest.MK());
				aDataFile.Hf("sicktimeyearlyreset", aRequest.Mc()?"true":"false");
			}
			if (queryFieldCount == 0 || aQueryItemTags.Contains("VacationHours"))
			{
				// Vacation hours follow the same pattern as the sick hours block above, using My,
				// Mb, Mq, MN, Mv, Mo and MT.
				if (aRequest.My() == ppNotSet)
					aDataFile.Hf("vacationtimeaccrualperiod", "");
				else if (aRequest.My() == ppBeginningOfYear)
					aDataFile.Hf("vacationtimeaccrualperiod", "BeginningOfYear");
				else if (aRequest.My() == ppEveryHourOnPaycheck)
					aDataFile.Hf("vacationtimeaccrualperiod", "EveryHourOnPaycheck");
				else if (aRequest.My() == ppEveryPaycheck)
					aDataFile.Hf("vacationtimeaccrualperiod", "EveryPaycheck");
				aDataFile.Hf("vacationtimeaccrued", aRequest.Mb());
				aDataFile.Hf("vacationtimeavailable", aRequest.Mq());
				aDataFile.Hf("vacationtimeused", aRequest.MN());
				aDataFile.Hf("vacationtimemaximum", aRequest.Mv());
				if (!StringHelpers.mj(aRequest.Mo()))
					aDataFile.Hf("vacationtimeaccrualstartdate", aRequest.Mo());
				aDataFile.Hf("vacationtimeyearlyreset", aRequest.MT()?"true":"false");
			}
			// Custom field values from MI() are written after all standard fields and are not
			// gated by the filter. LogResponse logs the same MI() value.
			SetCustomFieldValues(aDataFile, aRequest.MI());
		}
		
		/// <summary>
		/// Writes one set of earnings outputs for each row from 0 up to b() minus 1. The row
		/// position is used as earningsid#, which is the id ApplyEarnings accepts back for UPDATE
		/// and DELETE in mode 1. When aDataFileResetNeeded is true, each row is followed by a full
		/// WriteFields and an XU(). For example, 3 rows give 3 XU() calls, and none at all when b()
		/// is 0.
		/// </summary>
		private void  WriteEarnings(RequestContext3 aDataFile, EmployeeRecord aRequest, bool aDataFileResetNeeded, FieldFilter<System.String> aQueryItemTags)
		{
			int count = aRequest.b();
			for (int i = 0; i < count; i++)
			{
				// The position is converted with Convert.ToString, so row 2 is written as "2",
				// which Int32.Parse in ApplyEarnings reads back as 2.
				aDataFile.Hf("earningsid#", System.Convert.ToString(i));
				aDataFile.Hf("earningsrate#", aRequest.n(i));
				aDataFile.Hf("earningsratepercent#", aRequest.r(i));
				aDataFile.Hf("earningswageid#", aRequest.l(i));
				aDataFile.Hf("earningswagename#", aRequest.b(i));
				if (aDataFileResetNeeded)
				{
					WriteFields(aDataFile, aRequest, aQueryItemTags);
					aDataFile.XU();
				}
			}
		}
		
		/// <summary>
		/// Does nothing unless a logfile input is present. Mode 1 logs "Update request" with Hr()
		/// and mode 0 logs "Add request" with Hr(). Any other mode logs the text from
		/// StringHelpers.rr(this) followed by "request sent". The text is passed to
		/// LogManager.Q(logFile).A with 3 as the first argument.
		/// </summary>
		protected internal void  LogRequest(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			System.String logFile = aDataFile.jq("logfile");
			
			if (!StringHelpers.mj(logFile))
			{
				System.String prefixText = "";
				
				if (GetQbxmlMode() == 1)
				{
					prefixText = prefixText + "Update request:\r\n" + aRequest.Hr() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					prefixText = prefixText + "Add request:\r\n" + aRequest.Hr() + "\r\n";
				}
				else
				{
					prefixText = prefixText + StringHelpers.rr(this) + " request sent\r\n";
				}
				
				LogManager.Q(logFile).A(3, "\r\n" + prefixText);
			}
		}
		
		/// <summary>
		/// Called first by WriteResponse. When a logfile input is present, it logs MI() under a
		/// "Response:" heading through the same LogManager call and first argument as LogRequest.
		/// </summary>
		protected internal void  LogResponse(RequestContext3 aDataFile, EmployeeRecord aRequest)
		{
			System.String logFile = aDataFile.jq("logfile");
			
			if (!StringHelpers.mj(logFile))
			{
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + aRequest.MI());
			}
		}
		
		/// <summary>
		/// A static description of the output names that WriteFields and WriteEarnings produce,
		/// built once at class initialization from the shared address output and custom field
		/// fragments. Unlike GetInputSpec, it does not depend on the mode and never lists
		/// earningsbehavior.
		/// </summary>
		public static System.String OutputSpec = "<output name='accountnumber'                 desc='The account number for this employee.'/><output name='name'                          desc='The name of the employee.'/>" + QbXmlBuilder.AddressOutputXml("", "Employee") + "<output name='alternatephone'                desc='An alternate phone number for the employee.'/><output name='earningsid#'                   desc='Id of the employee earnings entry.'/><output name='earningsrate#'                 desc='Employee Earnings rate. Used for payroll. Format Float.'/><output name='earningsratepercent#'          desc='Employee Earnings ratepercent. Used for payroll. Format Float.'/><output name='earningswageid#'               desc='A reference id to the wage. Used for payroll.'/><output name='earningswagename#'             desc='A reference name to the wage. Used for payroll.'/><output name='email'                         desc='The email address of the employee.'/><output name='salutation'                    desc='A salutation, such as Mr., Mrs., etc.'/><output name='firstname'                     desc='First name of the employee.'/><output name='middleinitial'                 desc='Middle initial of the employee.'/><output name='lastname'                      desc='Last name of the employee.'/><output name='jobtitle'                      desc='Job title of the employee.'/><output name='employeetype'                  desc='The type of employee.'/><output name='gender'                        desc='The gender of the Employee: gMale or gFemale.'/><output name='hireddate'                     desc='The date the employee was hired.'/><output name='ssn'                           desc='The social security number for the employee.'/><output name='isactive'                      desc='This property indicates whether this object is currently enabled for use by QuickBooks.'/><output name='notes'                         desc='This property may contain any notes you wish to make concerning the transaction.'/><output name='payperiod'                     desc='Indicates how often employees are paid. The default value is whatever the QuickBooks user has set in the QuickBooks Employee Preferences.'/><output name='payrollclassid'                desc='A reference to the class into which this employee payroll falls. Id/Name Reference Properties.'/><output name='payrollclassname'              desc='A reference to the class into which this employee payroll falls. Id/Name Reference Properties.'/><output name='phone'                         desc='The phone number of the employee.'/><output name='printas'                       desc='The name to be printed.'/><output name='mobilephone'                   desc='The employees mobile phone number.'/><output name='pager'                         desc='The employee pager number.'/><output name='pagerpin'                      desc='A personal identification number for the employees pager.'/><output name='fax'                           desc='The employees fax number.'/><output name='birthdate'                     desc='The employees date of birth.'/><output name='id'                            desc='A RefId is an alphanumerical identifier assigned by the server whenever an object is added to QuickBooks.'/><output name='releaseddate'                  desc='The date the employee was released (if he/she was released).'/><output name='timedataforpaychecks'          desc='Indicates whether time data is used to create paychecks for this employee.'/><output name='timecreated'                   desc='The time the employee was created.'/><output name='timemodified'                  desc='The time the employee was modified.'/><output name='editsequence'                  desc='An identifier for this copy of the object.'/><output name='sicktimeaccrualperiod'         desc='Sicktime hours accrual period.'/><output name='sicktimeaccrualstartdate'      desc='Sicktime accrual start date. Minimum QBXMLVersion \"5.0\". The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.'/><output name='sicktimeaccrued'               desc='Sicktime hours accrued. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. The integrated application has no permission to access personal data. The QuickBooks administrator can grant permission to access personal data through the Integrated Application preferences.'/><output name='sicktimeavailable'             desc='Sicktime hours available. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. The integrated application has no permission to access personal data. The QuickBooks administrator can grant permission to access personal data through the Integrated Application preferences.'/><output name='sicktimemaximum'               desc='Sicktime maximum hours. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported'/><output name='sicktimeyearlyreset'        desc='Sicktime hours resets each year. Default false.'/><output name='sicktimeused'                  desc='Sicktime hours used. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. Minimum QBXMLVersion \"5.0\". '/><output name='vacationtimeaccrualperiod'     desc='Vacationtime hours accrual period.'/><output name='vacationtimeaccrualstartdate ' desc='Vacationtime accrual start date. Minimum QBXMLVersion \"5.0\". The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.'/><output name='vacationtimeaccrued'           desc='Vacationtime hours accrued. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.'/><output name='vacationtimeavailable'         desc='Vacationtime hours available. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.'/><output name='vacationtimemaximum'           desc='VacationTime maximum hours. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported.'/><output name='vacationtimeyearlyreset'    desc='Vacationtime hours resets each year. Default false.'/><output name='vacationtimeused'              desc='Vacationtime hours used. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\". Seconds are not supported. Minimum QBXMLVersion \"5.0\".'/>" + QbXmlBuilder.CustomFieldOutputSpec;
	}
}

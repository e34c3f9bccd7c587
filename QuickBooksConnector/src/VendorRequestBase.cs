/*
 * Maps request parameters onto a VendorRecord and copies the record's fields back to the request
 * as output rows, for the vendor handlers that derive from it. The add handler calls
 * MapRequestFields to fill the record, LogRequest before sending, then ApplyCustomFields and
 * WriteAllFields after the record's request is prepared. WriteFieldsExcept logs the response,
 * writes each field whose QuickBooks element name passes the filter, adds custom field values from
 * the response XML and then calls DoneAddingData. The static schema strings describe the inputs
 * and outputs shared by these handlers, and LogRequest picks its label from GetQbxmlMode, which
 * subclasses override.
 */
using System;
using QuickBooksConnector;

namespace QuickBooksConnector
{
	/**
	  Base class for adding/updating/getting a vendor.
	*/

	internal class VendorRequestBase : QbXmlBuilder
	{
		/**
		  Param attributes for Add/Update
		*/
		public static String InputSchema =
			"<input name=accountnumber             desc='The account number for this vendor.'/>" +
			"<input name=company                 desc='The name of the company.'/>" +
			"<input name=contact                 desc='The name of the contact.'/>" +
			"<input name=creditlimit             desc='The credit limit for this vendor. If it is equal to 0, there is no credit limit.'/>" +
			"<input name=alternatecontact        desc='The name of the alternate contact.'/>" +
			"<input name=phone                   desc='The telephone number of the vendor.'/>" +
			"<input name=fax                     desc='The Fax number of the vendor.'/>" +
			"<input name=isactive                desc='This boolean property indicates whether this vendor is currently enabled for use by QuickBooks.'/>" +
			"<input name=alternatephone          desc='The alternate telephone number of the vendor.'/>" +
			"<input name=firstname               desc='A first name.'/>" +
			"<input name=middleinitial           desc='A middle initial.'/>" +
			"<input name=lastname                desc='A last name.'/>" +
			"<input name=salutation              desc='A saulutation such as Mr, Mrs.'/>" +
			"<input name=email                   desc='The Email address of the vendor.'/>" +
			"<input name=Cc                      desc='An additional email adress for a vendor.'/>" +
			"<input name=notes                   desc='Notes on this vendor.'/>" + QbXmlBuilder.AddressInputXml("", "Vendor") + QbXmlBuilder.AddressInputXml("Shipping", "Vendor") +
			"<input name=eligiblefor1099         desc='Boolean indicating whether this vendor is eligible for 1099.'/>" +
			"<input name=currencyname            desc='Name of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>" +
			"<input name=currencyid              desc='Id of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>" +
			"<input name=type                    desc='Type refers to a type of Vendor predefined within QuickBooks.'/>" +
			"<input name=typeid                  desc='Type refers to a type of Vendor predefined within QuickBooks.'/>" +
			"<input name=terms                   desc='A reference to terms of payment for this Customer or Vendor.'/>" +
			"<input name=taxidentity             desc='The Federal Employer Identification Number (EIN); a string that identifies a 1099 recipient to the IRS. This property must be specified for Add operations if EligibleFor1099 is set to true.'/>" +
			"<input name=salestaxcountry           desc='Identifies the country collecting applicable sales taxes. Only available in international editons of QuickBooks.'/>" +
			"<input name=nameoncheck             desc='The name to be printed on checks.'/>";

		/**
		  rsb:info block for "get".
		*/
		public static String OutputSchema =
			"<output name=accountnumber            desc='The account number for this vendor.'/>" +
			"<output name=id                       desc='The vendor ID.'/>" +
			"<output name=name                     desc='The name of the vendor.'/>" +
			"<output name=company                  desc='The company name of the vendor.'/>" +
			"<output name=contact                  desc='The name of the contact.'/>" +
			"<output name=creditlimit              desc='The credit limit for this vendor. If it is equal to 0, there is no credit limit.'/>" +
			"<output name=alternatecontact               desc='The name of the alternate contact.'/>" +
			"<output name=phone                    desc='The telephone number of the vendor.'/>" +
			"<output name=fax                      desc='The Fax number of the vendor.'/>" +
			"<output name=isactive                 desc='This property indicates whether this vendor is currently enabled for use by QuickBooks.'/>" +
			"<output name=alternatephone                 desc='The alternate telephone number of the vendor.'/>" +
			"<output name=firstname                desc='A first name.'/>" +
			"<output name=middleinitial            desc='A middle initial.'/>" +
			"<output name=lastname                 desc='A last name.'/>" +
			"<output name=salutation               desc='A saulutation such as Mr, Mrs.'/>" +
			"<output name=email                    desc='The Email address of the vendor.'/>" +
			"<output name=Cc                       desc='An additional email adress for a vendor.'/>" +
			"<output name=notes                    desc='Notes on this vendor.'/>" + QbXmlBuilder.AddressOutputXml("", "Vendor") + QbXmlBuilder.AddressOutputXml("Shipping", "Vendor") +
			"<output name=balance                  desc='Open balance for this vendor.'/>" +
			"<output name=eligiblefor1099          desc='Whether this vendor is eligible for 1099.'/>" +
			"<output name=currencyname             desc='Name of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>" +
			"<output name=currencyid               desc='Id of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>" +
			"<output name=vendortype               desc='VendorType refers to a type of Vendor predefined within QuickBooks.'/>" +
			"<output name=terms                    desc='A reference to terms of payment for this Customer or Vendor.'/>" +
			"<output name=taxidentity              desc='The Federal Employer Identification Number (EIN); a string that identifies a 1099 recipient to the IRS. This property must be specified for Add operations if EligibleFor1099 is set to true.'/>" +
			"<output name=salestaxcountry             desc='Identifies the country collecting applicable sales taxes. Only available in international editons of QuickBooks.'/>" +
			"<output name=nameoncheck              desc='The name to be printed on checks.'/>" +
			"<output name=timecreated              desc='The time the vendor was created.'/>" +
			"<output name=timemodified             desc='The time the vendor was modified.'/>" +
			"<output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>" +
			QbXmlBuilder.CustomFieldOutputSpec;

		/// <summary>
		/// Most parameters are copied only when they are not null, so an absent parameter leaves
		/// the record's current value while an empty but present one is still passed on. isactive,
		/// eligiblefor1099, currencyname and currencyid are instead tested with
		/// StringHelpers.isNull. Any exception, including one from a setter or from
		/// BoolConverter.Parse, is rethrown wrapped in AdapterException.
		/// </summary>
		protected internal void MapRequestFields(RequestContext3 oAction, VendorRecord oNewData)
		{
			try
			{
				if(oAction.GetParam("name") != null) { oNewData.SetName(oAction.GetParam("name")); }
				if(oAction.GetParam("accountnumber") != null) { oNewData.SetAccountNumber(oAction.GetParam("accountnumber")); }
				if(oAction.GetParam("company") != null) { oNewData.SetCompany(oAction.GetParam("company")); }
				if(oAction.GetParam("contact") != null) { oNewData.SetContact(oAction.GetParam("contact")); }
				if(oAction.GetParam("creditlimit") != null) { oNewData.SetCreditLimit(oAction.GetParam("creditlimit")); }
				if(oAction.GetParam("alternatecontact") != null) { oNewData.SetAltContact(oAction.GetParam("alternatecontact")); }
				if(oAction.GetParam("phone") != null) { oNewData.SetPhone(oAction.GetParam("phone")); }
				if(oAction.GetParam("alternatephone") != null) { oNewData.SetAltPhone(oAction.GetParam("alternatephone")); }
				// Name parts, salutation, Cc, sales tax country and currency have no setters here
				// and go through Config as "Key=value" strings, with the parameter value appended
				// as it stands.
				if(oAction.GetParam("firstname") != null) { oNewData.Config("FirstName=" + oAction.GetParam("firstname")); }
				if(oAction.GetParam("middleinitial") != null) { oNewData.Config("MiddleInitial=" + oAction.GetParam("middleinitial")); }
				if(oAction.GetParam("lastname") != null) { oNewData.Config("LastName=" + oAction.GetParam("lastname")); }
				if(oAction.GetParam("salutation") != null) { oNewData.Config("Salutation=" + oAction.GetParam("salutation")); }
				if(oAction.GetParam("fax") != null) { oNewData.SetFax(oAction.GetParam("fax")); }
				// Using isNull rather than a null check means a value that isNull rejects leaves
				// the active flag untouched instead of being handed to BoolConverter.Parse.
				if(!StringHelpers.isNull(oAction.GetParam("isactive"))) { oNewData.SetActive(BoolConverter.Parse(oAction.GetParam("isactive"))); }
				if(oAction.GetParam("email") != null) { oNewData.SetEmail(oAction.GetParam("email")); }
				if(oAction.GetParam("Cc") != null) { oNewData.Config("Cc=" + oAction.GetParam("Cc")); }
				if(oAction.GetParam("notes") != null) { oNewData.SetNotes(oAction.GetParam("notes")); }
				if(!StringHelpers.isNull(oAction.GetParam("eligiblefor1099"))) { oNewData.SetEligibleFor1099(BoolConverter.Parse(oAction.GetParam("eligiblefor1099"))); }
				if(oAction.GetParam("type") != null) { oNewData.SetVendorType(oAction.GetParam("type")); }
				if(oAction.GetParam("typeid") != null) { oNewData.SetVendorTypeId(oAction.GetParam("typeid")); }
                if (oAction.GetParam("taxidentity") != null) { oNewData.SetTaxIdent(oAction.GetParam("taxidentity")); }
                if (oAction.GetParam("salestaxcountry") != null) { oNewData.Config("SalesTaxCountry=" + oAction.GetParam("salestaxcountry")); }
                if (oAction.GetParam("terms") != null) { oNewData.SetTerms(oAction.GetParam("terms")); }
				if(oAction.GetParam("termsid") != null) { oNewData.SetTermsId(oAction.GetParam("termsid")); }
				if(oAction.GetParam("nameoncheck") != null) { oNewData.SetNameOnCheck(oAction.GetParam("nameoncheck")); }
				if(!StringHelpers.isNull(oAction.GetParam("currencyname"))) { oNewData.Config("CurrencyName=" + oAction.GetParam("currencyname")); }
				if(!StringHelpers.isNull(oAction.GetParam("currencyid"))) { oNewData.Config("CurrencyId=" + oAction.GetParam("currencyid")); }
				
				// Billing uses the "" prefix with the GetAddress/SetAddress pair, while shipping
				// uses the "Shipping" prefix and is read and written through
				// Config("ShipAddress"). In both cases the record's current value is passed to
				// BuildAddressString along with the prefix.
				oNewData.SetAddress(BuildAddressString(oAction, "", oNewData.GetAddress()));
				oNewData.Config("ShipAddress=" + BuildAddressString(oAction, "Shipping", oNewData.Config("ShipAddress")));
			}
			catch(Exception oExc)
			{
				throw new AdapterException(oExc);
			}
		}

		/// <summary>
		/// Custom fields come as two parallel indexed lists, customfield_name and
		/// customfield_value. The count is taken from the names, and value i is paired with name i.
		/// IncludeRetElements is configured first, whether or not any custom fields are given.
		/// </summary>
		protected internal void ApplyCustomFields(RequestContext3 oAction, VendorRecord oNewData)
		{
			int iCustomFieldCount = oAction.GetCount("customfield_name");
			bool bHasCustomFields = false;

			oNewData.Config("IncludeRetElements=ListID,EditSequence,DataExtRet");

			if(iCustomFieldCount > 0)
			{
				oNewData.SetId(oNewData.GetId());
			}

			for(int i=0; i<iCustomFieldCount; i++)
			{
				string strName = oAction.GetData("customfield_name", i);

				// A name that isNull rejects is skipped together with the value at the same index;
				// the loop then moves on to the next index.
				if(!StringHelpers.isNull(strName))
				{
					string strValue = oAction.GetData("customfield_value", i);
					// A name whose value is null still sets the custom field, using an empty
					// string as its value.
					strValue = strValue != null ? strValue : "";
					oNewData.SetCustomField(strName, strValue);

					bHasCustomFields = true;
				}				
			}

			// The id is reassigned to its own value only when at least one named custom field was
			// set; with no names, only the IncludeRetElements setting is applied.
			if(bHasCustomFields)
			{
				oNewData.SetId(oNewData.GetId());
			}
		}

			
		/// <summary>
		/// An empty filter has a count of 0, which makes every filtered block in WriteFieldsExcept
		/// write its field.
		/// </summary>
		protected internal void WriteAllFields(RequestContext3 oAction, VendorRecord oData)
		{
			WriteFieldsExcept(oAction, oData, new FieldFilter<string>());
		}

		/// <summary>
		/// The filter works as an include list. A block writes its output only when the filter is
		/// empty or contains that block's QuickBooks element name. For example, a filter of
		/// {"Phone", "Fax"} writes phone and fax, plus the unfiltered eligiblefor1099 and custom
		/// field values. The response is logged first, and DoneAddingData closes the output at the
		/// end.
		/// </summary>
		protected internal void WriteFieldsExcept(RequestContext3 oAction, VendorRecord oData, FieldFilter<string> arrFilter)
		{
			LogResponse(oAction, oData);
			int iFilterCount = arrFilter.Count();

			if(iFilterCount == 0 || arrFilter.Contains("ListID"))
			{
				oAction.SetData("id", oData.GetId());
			}

			if(iFilterCount == 0 || arrFilter.Contains("AccountNumber"))
			{
				oAction.SetData("accountnumber", oData.GetAccountNumber());
			}

			if(iFilterCount == 0 || arrFilter.Contains("CompanyName"))
			{
				oAction.SetData("company", oData.GetCompany());
			}

			if(iFilterCount == 0 || arrFilter.Contains("Contact"))
			{
				oAction.SetData("contact", oData.GetContact());
			}

			if(iFilterCount == 0 || arrFilter.Contains("CreditLimit"))
			{
				oAction.SetData("creditlimit", oData.GetCreditLimit());
			}

			if(iFilterCount == 0 || arrFilter.Contains("AltContact"))
			{
				oAction.SetData("alternatecontact", oData.GetAltContact());
			}

			if(iFilterCount == 0 || arrFilter.Contains("Phone"))
			{
				oAction.SetData("phone", oData.GetPhone());
			}

			if(iFilterCount == 0 || arrFilter.Contains("Fax"))
			{
				oAction.SetData("fax", oData.GetFax());
			}

			if(iFilterCount == 0 || arrFilter.Contains("IsActive"))
			{
				oAction.SetData("isactive", StringHelpers.getStringFromBool(oData.GetActive()));
			}

			if(iFilterCount == 0 || arrFilter.Contains("AltPhone"))
			{
				oAction.SetData("alternatephone", oData.GetAltPhone());
			}

			if(iFilterCount == 0 || arrFilter.Contains("FirstName"))
			{
				oAction.SetData("firstname", oData.Config("FirstName"));
			}

			// The middleinitial output is controlled by the element name "MiddleName", and notes
			// by "Note"; filters must use these keys, not the output names.
			if(iFilterCount == 0 || arrFilter.Contains("MiddleName"))
			{
				oAction.SetData("middleinitial", oData.Config("MiddleInitial"));
			}

			if(iFilterCount == 0 || arrFilter.Contains("LastName"))
			{
				oAction.SetData("lastname", oData.Config("LastName"));
			}

			if(iFilterCount == 0 || arrFilter.Contains("Salutation"))
			{
				oAction.SetData("salutation", oData.Config("Salutation"));
			}

			if(iFilterCount == 0 || arrFilter.Contains("Note"))
			{
				oAction.SetData("notes", oData.GetNotes());
			}

			if(iFilterCount == 0 || arrFilter.Contains("Email"))
			{
				oAction.SetData("email", oData.GetEmail());
			}

			// The output is written as lowercase "cc", while the input parameter is read as "Cc".
			if(iFilterCount == 0 || arrFilter.Contains("Cc"))
			{
				oAction.SetData("cc", oData.Config("Cc"));
			}

			if(iFilterCount == 0 || arrFilter.Contains("Balance"))
			{
				// A null balance is written as an empty string, so the balance output is always
				// set.
				oAction.SetData("balance", (oData.GetBalance() == null) ? "" : oData.GetBalance());
			}

			if(iFilterCount == 0 || arrFilter.Contains("NameOnCheck"))
			{
				oAction.SetData("nameoncheck", oData.GetNameOnCheck());
			}

			if(iFilterCount == 0 || arrFilter.Contains("VendorTaxIdent"))
			{
				oAction.SetData("taxidentity", oData.GetTaxIdent());
			}

			if(iFilterCount == 0 || arrFilter.Contains("SalesTaxCountry"))
			{
				oAction.SetData("salestaxcountry", oData.Config("SalesTaxCountry"));
			}

			// Address outputs use the same "" and "Shipping" prefixes that MapRequestFields reads,
			// and they come from the same sources: GetAddress and Config("ShipAddress").
			if(iFilterCount == 0 || arrFilter.Contains("VendorAddress"))
			{
				SetAddressFields(oAction, "", oData.GetAddress());
			}

			if(iFilterCount == 0 || arrFilter.Contains("ShipAddress"))
			{
				SetAddressFields(oAction, "Shipping", oData.Config("ShipAddress"));
			}

			if(iFilterCount == 0 || arrFilter.Contains("Name"))
			{
				oAction.SetData("name", oData.GetName());
			}

			if(iFilterCount == 0 || arrFilter.Contains("EditSequence"))
			{
				oAction.SetData("editsequence", oData.Config("EditSequence"));
			}

			// eligiblefor1099 ignores the filter and is always written, as the literal strings
			// "True" or "False".
			if(oData.GetEligibleFor1099())
			{
				oAction.SetData("eligiblefor1099", "True");
			}
			else
			{
				oAction.SetData("eligiblefor1099", "False");
			}

			// Each reference element writes a name and an id together, so one filter key yields
			// two outputs.
			if(iFilterCount == 0 || arrFilter.Contains("VendorTypeRef"))
			{
				oAction.SetData("type", oData.GetVendorType());
				oAction.SetData("typeid", oData.GetVendorTypeId());
			}

			if(iFilterCount == 0 || arrFilter.Contains("TermsRef"))
			{
				oAction.SetData("terms", oData.GetTerms());
				oAction.SetData("termsid", oData.GetTermsId());
			}

			if(iFilterCount == 0 || arrFilter.Contains("CurrencyRef"))
			{
				oAction.SetData("currencyname", oData.Config("CurrencyName"));
				oAction.SetData("currencyid", oData.Config("CurrencyId"));
			}

			// Config indexes 0 to 2 become output suffixes 1 to 3; for example,
			// PrefillAccountId[1] is written as prefillaccountid2.
			if(iFilterCount == 0 || arrFilter.Contains("PrefillAccountRef"))
			{
				oAction.SetData("prefillaccountid1", oData.Config("PrefillAccountId[0]"));
				oAction.SetData("prefillaccountname1", oData.Config("PrefillAccountName[0]"));
				oAction.SetData("prefillaccountid2", oData.Config("PrefillAccountId[1]"));
				oAction.SetData("prefillaccountname2", oData.Config("PrefillAccountName[1]"));
				oAction.SetData("prefillaccountid3", oData.Config("PrefillAccountId[2]"));
				oAction.SetData("prefillaccountname3", oData.Config("PrefillAccountName[2]"));
			}

			// Time Created
			if(iFilterCount == 0 || arrFilter.Contains("TimeCreated"))
			{
				// Unlike most fields, the timestamps are skipped when isNull rejects them, so the
				// output may have no timecreated or timemodified entry at all.
				if(!StringHelpers.isNull(oData.Config("TimeCreated")))
				{
					oAction.SetData("timecreated", oData.Config("TimeCreated"));
				}
			}

			// Time Modified
			if(iFilterCount == 0 || arrFilter.Contains("TimeModified"))
			{
				if(!StringHelpers.isNull(oData.Config("TimeModified")))
				{
					oAction.SetData("timemodified", oData.Config("TimeModified"));
				}
			}

			// Custom field values are read from the response XML whatever the filter holds, and
			// they must be written before DoneAddingData ends the output.
			SetCustomFieldValues(oAction, oData.GetResponseXML());

			oAction.DoneAddingData();
		}

		/// <summary>
		/// Logging happens only when a logfile parameter is given. Mode 1 logs "Update request:"
		/// and mode 0 logs "Add request:", each with the record's request XML. Any other mode logs
		/// only the action name followed by "request sent". The entry is written at debug level 3
		/// with a leading line break.
		/// </summary>
		protected internal void LogRequest(RequestContext3 oAction, VendorRecord oNewData)
		{
			string strLogFile = oAction.GetParam("logfile");

			if(! StringHelpers.isNull(strLogFile))
			{
				string strLog = "";

				if(GetQbxmlMode() == 1)
				{
					strLog += "Update request:\r\n" + oNewData.GetRequestXML() + "\r\n";
				}
				else if(GetQbxmlMode() == 0)
				{
					strLog += "Add request:\r\n" + oNewData.GetRequestXML() + "\r\n";
				}
				else
				{
					strLog += StringHelpers.getActionName(this)  + " request sent\r\n";
				}

				var oLog = LogManager.GetLogFile(strLogFile);
				oLog.DebugInfo(3, "\r\n" + strLog);
			}
		}

		/// <summary>
		/// Writes the record's response XML to the same logfile at debug level 3. It is called at
		/// the start of WriteFieldsExcept, so it logs whatever response the record holds when
		/// output begins.
		/// </summary>
		protected internal void LogResponse(RequestContext3 oAction, VendorRecord oNewData)
		{
			string strLogFile = oAction.GetParam("logfile");

			if(! StringHelpers.isNull(strLogFile))
			{
				var oLog = LogManager.GetLogFile(strLogFile);
				oLog.DebugInfo(3, "\r\nResponse:\r\n" + oNewData.GetResponseXML());
			}
		}
	}
}

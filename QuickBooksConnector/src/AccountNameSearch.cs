/*
 * Builds and runs one of two kinds of lookup from the values the request context returns, then
 * emits each result through BuildFilteredResponse. When namematchtype is exactly "EXACT", it sends
 * a single request for one name. Any other value runs a modified-date search over a ResultBuffer
 * and emits the buffered entries, up to an optional maxresults cap. Both paths filter their output
 * with the element list parsed from includeretelements. BuildDescriptor returns the metadata text
 * listing the inputs this search accepts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace QuickBooksConnector
{
	//-----------------------------------------------------------------------//
	//          Class: AccountNameSearch
	//------------------------------------------------------------------------
	//		Searches QuickBooks by full name, or by modified date range.
	//-----------------------------------------------------------------------//
	internal class AccountNameSearch :
	PriceLevelRequestBase, IRequest
	{
		//****************************< Run >********************************//
		//	List entry point into query. Processes incoming request to make QBXML compliant
		//	request.
		//******************************************************************//
		public void ExecuteQuery(RequestContext3  context) 
		{
			 ResultBuffer resultSet;
			 string namematchtype;
			 string includeRetElements;
			 FieldFilter<string> retElements;
			 string startdate;
			 string enddate;
			 string maxresults;
			 RequestXmlWriter request;
			 
			 // resultSet is only used by the date-range branch; the EXACT branch sends its own
			 // RequestXmlWriter instead.
			 resultSet = new 	 ResultBuffer();
			 namematchtype = context.jq("namematchtype");
			 request = new 	 RequestXmlWriter();
			 includeRetElements = context.jq("includeretelements");
			 retElements = new 	 FieldFilter<string>();
			 // retElements is filled here, before the branch, so the single-name path and every
			 // row of the date-range path are filtered by the same list.
			 QbXmlBuilder.SplitIntoList(includeRetElements, retElements);
			
			// If retrieving by name, search only on name.
			if (object.Equals(namematchtype, "EXACT")) 
			{
				// Only the exact, case-sensitive string "EXACT" reaches this branch; object.Equals
				// also accepts a null namematchtype, which, like "exact", goes to the else branch.
				string name = context.jq("name");

				if (StringHelpers.mj(name)) 
				{
					// The error is raised before any connection settings are applied, so nothing
					// is sent when mj is true for the name.
					throw 
						ErrorFactory.CreateError("500", "Please enter the {0} fullname to search for in QuickBooks.", new object[]{ "PriceLevel" });
				}

				try 
				{
					// Connection settings are applied and the request logged before jh receives
					// the name and before BuildFilteredResponse runs on the same writer.
					this.ApplyConnectionSettingsToRequestXmlWriter(context, request);
					LogRequest(context, request);

					// Get fullname
					request.jh(name);

					BuildFilteredResponse(context, request, "", retElements);
				}
				catch (System.Exception ex) 
				{
					// Exceptions for which IsNotFoundError returns true are swallowed, so an
					// unmatched name ends the query without an error; any other exception,
					// including one from the settings or log calls, is rethrown wrapped in
					// AdapterException.
					if (!IsNotFoundError(ex)) 
					{
						throw new AdapterException(ex);
					}
				}
			}
			else 
			{
				resultSet.c(22);

				// Fix up start / end dates and send request.
				startdate = this.GetDateTimeText(context, context.jq("startdate"));
				// The deprecated startdate/enddate aliases are read first and replaced by
				// startmodifieddate/endmodifieddate when mj is false for those, so startdate=A
				// together with startmodifieddate=B sends B.
				enddate = this.GetDateTimeText(context, context.jq("enddate"));

				if (!StringHelpers.mj(context.jq("startmodifieddate")))
				{
					startdate = this.GetDateTimeText(context, context.jq("startmodifieddate"));
				}

				if (!StringHelpers.mj(context.jq("endmodifieddate")))
				{
					enddate = this.GetDateTimeText(context, context.jq("endmodifieddate"));
				}

				if (!StringHelpers.mj(includeRetElements))
				{
					resultSet.Jh("IncludeRetElements=" + includeRetElements);
				}

				maxresults = context.jq("maxresults");
			
				// maxresults goes to ApplyListSearchFilters and is also parsed below to cap the
				// output locally.
				ApplyListSearchFilters(context, resultSet, startdate, enddate, maxresults);

				this.ApplyDefaultConnectionSettings(context, resultSet);

                int maxCount = 0;
				int count = 0;

				if (!StringHelpers.mj(maxresults))
				{
					// maxCount stays 0 when mj is true for maxresults, and the loop only breaks
					// when maxCount is above 0, so 0 or a negative value applies no cap.
					maxCount = (int)BoolConverter.u(maxresults);
				}
				
				// Logging runs before F() is called on resultSet, and entries are read only after
				// that call.
				this.LogSearchRequest(context, resultSet);
				resultSet.F();
				
				int index = 0;
				while (index < resultSet.m())
				{
					// Example: maxresults=2 with five buffered entries emits the entries at index
					// 0 and 1 as rows "1" and "2", then breaks.
					if (maxCount > 0 && count >= maxCount)
					{
						break;
					}

					// Each entry gets its own new writer, set to EnforceMaxLength=False before W
					// receives the entry at that index.
					request = new 	 RequestXmlWriter();
					request.r("EnforceMaxLength=False");
					request.W(resultSet.x(index));
					context.jM(null);
					
					// count is incremented before the call, so the first row is labelled "1", not
					// "0".
					count++;
					BuildFilteredResponse(context, request, string.Concat(count), retElements);
					
					index++;
				}
			}

		}
		//****************************< Describe >********************************//
		//	Provides metadata describing this query's inputs, outputs, and requirements.
		//******************************************************************//
		public string BuildDescriptor() 
		{
			 XmlBuilder xmlResponse;
			// The fragments go to XI in document order: the opening rsb:info tag, the shared
			// namespace and common input specs, one input element per accepted parameter, the
			// PriceLevelRequestBase response spec, then the closing tag.
			xmlResponse = new 	 XmlBuilder();
			xmlResponse.XI("<rsb:info" +  
                           "                        desc='Searches Accounts in QuickBooks by name.'>");
			xmlResponse.XI(QbXmlBuilder.NamespaceDeclaration);
			xmlResponse.XI(QbXmlBuilder.CommonInputSpec);
		
			xmlResponse.XI("<input name='name'               desc='Full or partial customer name.' />");
			xmlResponse.XI("<input name='activestatus'       desc='Whether or not the account is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
			xmlResponse.XI("<input name='isactive'      \t\t  desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
			xmlResponse.XI("<input name='startdate'          desc='An alias for startmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='enddate'            desc='An alias for endmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
			xmlResponse.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
			xmlResponse.XI(PriceLevelRequestBase.ResponseSpec);
			xmlResponse.XI("</rsb:info>");
			
			return xmlResponse.ToString();
		}
	}
}

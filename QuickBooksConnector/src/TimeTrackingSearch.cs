/*
 * Runs a time-tracking search against QuickBooks and writes each returned row as one output
 * result, across several calls when paging is on. A first call builds and runs a query in a
 * ResultBuffer, stores that buffer in QbXmlBuilder.OpenConnections under the caller's
 * connectionguid, and returns a rows@next token while rows remain. A later call that passes both
 * rows@next and that connectionguid pages through the stored buffer instead of querying again. The
 * connection is closed once maxresults is reached, no rows remain, or any step fails.
 */
using System;

namespace QuickBooksConnector
{
internal class TimeTrackingSearch:TimeTrackingRequestBase, IRequest
{
	private static string CommandName = "searchtimetrackings";

	public void Execute(RequestContext3 context)
	{
		// Count of rows delivered so far across all pages; a continuation call restores it from
		// the rows@next token.
		int i=0;
		var rowsNext = context.GetInput("rows@next");
		var connectionGuid = context.GetInput("connectionguid");
		System.Exception error = null;
		var results = new ResultBuffer();
		var includeRetElements = context.GetInput("includeretelements");
		var includedElements = new FieldFilter<System.String>();
		// Parsed before the branch because both the first-page and later-page loops pass this
		// filter when writing each row.
		QbXmlBuilder.SplitIntoList(includeRetElements, includedElements);

		try
		{
			var maxresults=0;

			var pageSize = 0;
			var qbxmlVersionText = context.GetInput("qbxmlversion");
			var maxResultsText = context.GetInput("maxresults");
			var pageSizeText = context.GetInput("pagesize");
			if (StringHelpers.IsNullOrEmpty(pageSizeText) == false)
			{
				try
				{
					pageSize = (int) BoolConverter.ParseNumber(pageSizeText);
				}
				catch (System.Exception ex)
				{
					// Any parse failure is reported as one error naming PageSize, whatever
					// ParseNumber threw.
					throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
				}
			}
			var qbVersion = ParseAmountOrMinusOne(qbxmlVersionText);
			// Paging needs qbXML 5.0 or later, so any version below 5.0 turns paging off by
			// forcing pageSize to 0.
			if (qbVersion < 5.0)
			{
				pageSize = 0;
			}

			// maxresults is only parsed when paging is on; with pageSize 0 it stays 0, so the row
			// cap in the loops below does not apply, while the raw text still reaches the filters.
			// A page size is set only when maxresults would not fit in one page, e.g. pagesize 10
			// with maxresults 5 leaves the buffer unpaged.
			if (pageSize > 0)
			{
				if (StringHelpers.IsNullOrEmpty(maxResultsText) == false)
				{
					maxresults = (int) BoolConverter.ParseNumber(maxResultsText);
				}
				if (maxresults <= 0 || maxresults > pageSize)
				{
					results.SetPageSize(pageSize);
				}
			}


			var isNewQuery = true;
			// A call continues an earlier query only when rows@next is given and connectionguid
			// names a buffer still held in OpenConnections; a token without a live connection, or
			// a live connection without a token, is an error.
			if (StringHelpers.IsNullOrEmpty(rowsNext) == false && StringHelpers.IsNullOrEmpty(connectionGuid) == false && QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid))
			{
				isNewQuery = false;
			}
			else {
				if (StringHelpers.IsNullOrEmpty(rowsNext) == false)
				{
					throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
				}
				if (StringHelpers.IsNullOrEmpty(connectionGuid) == false && QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid))
				{
					throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
				}
			}

			if (isNewQuery == true)
			{
				// Registered before running so a later call with this guid can find the same
				// buffer to page through.
				QbXmlBuilder.OpenConnections.Set(connectionGuid, results);
				ApplyConnectionSettings(context, results, connectionGuid);

				results.SetQueryType(15);

				// Parameters
				var employee = context.GetInput("employee");
				var employeeId = context.GetInput("employeeid");
				// startdate and enddate are aliases; starttxndate and endtxndate override them
				// when given, and date fills both ends only if neither end is set, e.g.
				// date=2011-01-05 alone searches that one day.
				var startDate = FormatDate(context.GetInput("startdate"));
				var endDate = FormatDate(context.GetInput("enddate"));

				if (StringHelpers.IsNullOrEmpty(context.GetInput("starttxndate")) == false)
				{
					startDate = FormatDate(context.GetInput("starttxndate"));
				}
				if (StringHelpers.IsNullOrEmpty(context.GetInput("endtxndate")) == false)
				{
					endDate = FormatDate(context.GetInput("endtxndate"));
				}

				if (StringHelpers.IsNullOrEmpty(context.GetInput("date")) == false && StringHelpers.IsNullOrEmpty(startDate) && StringHelpers.IsNullOrEmpty(endDate))
				{
					startDate = FormatDate(context.GetInput("date"));
					endDate = FormatDate(context.GetInput("date"));
				}

				var startModifiedDate = GetDateTimeText(context, context.GetInput("startmodifieddate"));
				var endModifiedDate = GetDateTimeText(context, context.GetInput("endmodifieddate"));

				if (StringHelpers.IsNullOrEmpty(includeRetElements) == false)
				{
					results.Config("IncludeRetElements=" + includeRetElements);
				}

				ApplyTransactionSearchFilters(context, results, (string)null, employee, employeeId, "", "", startDate, endDate, startModifiedDate, endModifiedDate, maxResultsText);

				LogSearchRequest(context, results);

				if (pageSize > 0)
				{
					if (maxresults <= 0 || maxresults > pageSize)
					{
						results.SetPageSize(pageSize);
					}
				}

				results.Run();

				// Each row clears the previous outputs, is counted, and is written as one result.
				// rows@next is set to the running count only while the cap is unmet and the buffer
				// still has rows, so the final row carries no token.
				for (int j = 0; j < results.RowCount(); j++)
				{
					if (maxresults > 0 && i >= maxresults)
					{
						break;
					}
					var row = new RequestBuilder();
					row.Config("EnforceMaxLength=False");
					row.LoadXml(results.GetRow(j));

					context.ResetOutputs(null);

					i++;

		
					if (maxresults != i)
					{
						if (results.RemainingCount() != 0)
						{
							context.SetOutput("rows@next", "" + i);
						}
					}

					WriteFieldsExcluding(context, row, includedElements);
				}

				// Closes when the cap was reached or nothing remains; otherwise the buffer stays
				// registered for the next call.
				if ((maxresults == i && maxresults != 0) || results.RemainingCount() == 0)
				{
					CloseConnection2(context, results, connectionGuid);
				}
			}
			else {
				// This call's own pagesize input must still be positive, or the connection is
				// closed with no rows written.
				results = (ResultBuffer) QbXmlBuilder.OpenConnections.Get(connectionGuid);
				if (pageSize <= 0 || !(results.RemainingCount() > 0))
				{
					CloseConnection2(context, results, connectionGuid);
					return;
				}

				if (maxresults <= 0 || i < maxresults)
				{
					var nextRowText = context.GetInput("rows@next");
					// Numbering resumes from the token. With maxresults 25 and pagesize 10, the
					// second call starts at 10 and writes rows 11 to 20; the third starts at 20,
					// stops after row 25 and closes.
					i = int.Parse(nextRowText);
					results.NextPage();

					for (int j = 0; j < results.RowCount(); j++)
					{
						if (maxresults <= 0 || i < maxresults)
						{
							var row = new RequestBuilder();
							row.Config("EnforceMaxLength=False");
							row.LoadXml(results.GetRow(j));
			
							context.ResetOutputs(null);

							i++;

							if (maxresults != i)
							{
								if (results.RemainingCount() != 0)
								{
									context.SetOutput("rows@next", "" + i);
								}
							}
							WriteFieldsExcluding(context, row, includedElements);
						}
						else
						{
							break;
						}
					}

					if ((maxresults == i && maxresults != 0) || results.RemainingCount() == 0)
					{
						CloseConnection2(context, results, connectionGuid);
					}
				}
				else {
					CloseConnection2(context, results, connectionGuid);
				}
			}
		}
		catch (Exception ex)
		{
			// The error is held so the finally block can close the connection first and then
			// rethrow it as an AdapterException around the unwrapped exception.
			error = ex;
		}
		finally
		{
			if (error != null)
			{
				CloseConnection2(context, results, connectionGuid);

				throw new AdapterException(StringHelpers.UnwrapException(error));
			}
		}
	}
	
    public string GetDescription()
    {
        // Builds the metadata listing this search's inputs and the shared time-tracking output
        // fields.
        var info = new XmlBuilder();
        info.AppendLine("<rsb:info                   desc='Searches TimeTracking in QuickBooks by name.'>");
        info.AppendLine(QbXmlBuilder.NamespaceDeclaration);
        info.AppendLine(QbXmlBuilder.CommonInputSpec);
        info.AppendLine("<input name='maxresults'          desc='The maximum number of results returned by this search.' />");
        info.AppendLine("<input name='employee'            desc='The employee name the transaction is recorded under.'/>");
        info.AppendLine("<input name='employeeid'          desc='The employee id the transaction is recorded under.'/>");
        info.AppendLine("<input name='startdate'           desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
        info.AppendLine("<input name='enddate'             desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
        info.AppendLine("<input name='starttxndate'        desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
        info.AppendLine("<input name='endtxndate'          desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
        info.AppendLine("<input name='startmodifieddate'   desc='Earliest modified datetime to search for.'/>");
        info.AppendLine("<input name='endmodifieddate'     desc='Latest modified datetime to search for.'/>");
        info.AppendLine("<input name='pagesize'            desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
        info.AppendLine("<input name='includeretelements' desc='Elements to include in the response.' />");
        info.AppendLine("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
        info.AppendLine("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
        info.AppendLine(TimeTrackingRequestBase.TimeOutputFieldSpec);
        info.AppendLine("</rsb:info>");

        return info.ToString();
    }
}
}

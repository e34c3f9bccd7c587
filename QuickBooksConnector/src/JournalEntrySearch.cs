/*
 * Runs a journal entry search against the QuickBooks company file and emits each qualifying
 * response through the request context, with optional paging across calls. A first call builds and
 * runs the query on a ResultBuffer and stores that buffer in QbXmlBuilder.OpenConnections under
 * the connectionguid. A follow-up call that sends that guid plus rows@next pulls the next page
 * from the stored buffer. Each response is loaded into an EntryBuilder, checked against outputitem
 * and passed to ProcessItems with a continuation token. The stored connection is closed when the
 * limit is hit, when no rows remain, or when anything fails.
 */
using System;

using QuickBooksConnector;


namespace QuickBooksConnector {
	class JournalEntrySearch : JournalEntryBase, IRequest {

		private static string ActionName = "searchjournalentries";

		/// <summary>
		/// Searches Journal Entries in QuickBooks by ref number, transaction dates, and/or entity name.
		/// </summary>
		/// <param name="api">The API containing the connection to the QuickBooks company file.</param>
		public void Execute(RequestContext3 api)
		{
			// Number of results emitted so far. It doubles as the rows@next token, so a
			// continuation call resets it from that input before counting further.
			int iterations = 0;

			string rowsNext = api.GetInput("rows@next");
			string cguid = api.GetInput("connectionguid");
			Exception ex = null;
			ResultBuffer qbxmlOps = new ResultBuffer();
			string includeRetElements = api.GetInput("includeretelements");
			// Parsed once, outside the try block, and shared by both output loops through
			// ProcessItems.
			var includeRetElemsMap = new FieldFilter<string>();
			QbXmlBuilder.SplitIntoList(includeRetElements, includeRetElemsMap);
			try {
				// Both remain 0 unless pagesize is supplied; a zero maxResults means no early stop
				// in the loops.
				int maxResults = 0;
				int pageSize = 0;

				#region Handle Paging

				// get the qbxml version we're working with
				string qbxmlVersion = api.GetInput("qbxmlversion");

				// get any preferences provided
				string maxResultsStr = api.GetInput("maxresults");
				string pageSizeStr = api.GetInput("pagesize");
				
				if (StringHelpers.IsNullOrEmpty(pageSizeStr)) {
					// no paging is turned off, skip any paging options

				} else {
					// validate the "page size" input
					try {
						// A value that cannot be converted raises the non-integral error, which is
						// then closed out and rewrapped as an AdapterException by the catch and
						// finally blocks.
						pageSize = (int)BoolConverter.ToNumber(pageSizeStr);
					}
					catch (Exception unused1)
					{
						throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", "PageSize");
					}
				}

				// qbXML versions prior to 5.0 are incompatible with paging
				double qbxmlVersionVal = ParseAmountOrMinusOne(qbxmlVersion);
				// Versions under 5.0 zero the page size, which also leaves maxresults unread, so
				// such a search has no result limit in the loops below.
				if (qbxmlVersionVal < 5.0)
				{
					pageSize = 0;
				}

				// add maxResults and pageSize (if paging)
				if (pageSize > 0)
				{
					if (!StringHelpers.IsNullOrEmpty(maxResultsStr))
					{
						// This is the only place maxresults is converted to a number.
						maxResults = (int) BoolConverter.ToNumber(maxResultsStr);
					}
					// Example: pagesize 25 with maxresults 10 sets no page size because the limit
					// fits in one page; maxresults 40, or none at all, sets a page size of 25.
					if ((maxResults <= 0) || maxResults > pageSize){
						qbxmlOps.SetPageSize(pageSize);
					}
				}

				#endregion

				#region Determine If/How to Build qbXML

				// A continuation needs both rows@next and a connectionguid already in
				// OpenConnections. Either one alone is an error, and having neither starts a fresh
				// search.
				bool buildQbxml = true;

				// handle retrieval of next page of results
				// if action is retrieval of next page, don't rebuild request
				if (!StringHelpers.IsNullOrEmpty(rowsNext) && !StringHelpers.IsNullOrEmpty(cguid) && QbXmlBuilder.OpenConnections.ContainsKey(cguid)) {
					buildQbxml = false;
				} else {

					// if only one arg is null or empty, an error condition exists
					if (!StringHelpers.IsNullOrEmpty(rowsNext)) {
						throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.");
					}else if (!StringHelpers.IsNullOrEmpty(cguid) && QbXmlBuilder.OpenConnections.ContainsKey(cguid)) {
						throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.");
					}
				}
				#endregion

				// generate the qbxml if appropriate
				if (buildQbxml){

					// Stored before Run so a later rows@next call with this guid can find the
					// buffer, and so the failure path closes under the same guid.
					QbXmlBuilder.OpenConnections.Put(cguid, qbxmlOps);
					ApplyConnectionSettings(api, qbxmlOps, cguid);
					qbxmlOps.SetRequestType(17);

					// check for a reference number
					string referenceNumber = api.GetInput("referencenumber");
					string lineEntityName = api.GetInput("lineentityname");
					string lineEntityId = api.GetInput("lineentityid");
					string lineAccount = api.GetInput("lineaccount");
					string lineAccountId = api.GetInput("lineaccountid");
					// The deprecated startdate/enddate values are overridden by
					// starttxndate/endtxndate when those are non-empty.
					string startDate = this.FormatDate(api.GetInput("startdate"));
					string endDate = this.FormatDate(api.GetInput("enddate"));
					if (!StringHelpers.IsNullOrEmpty(api.GetInput("starttxndate"))) {
						startDate = this.FormatDate(api.GetInput("starttxndate"));
					}
					if (!StringHelpers.IsNullOrEmpty(api.GetInput("endtxndate"))) {
						endDate = this.FormatDate(api.GetInput("endtxndate"));
					}
					// The single date input is used only when both formatted bounds are still
					// empty. It then fills both, giving a one-day range.
					if (!StringHelpers.IsNullOrEmpty(api.GetInput("date")) && StringHelpers.IsNullOrEmpty(startDate) && StringHelpers.IsNullOrEmpty(endDate)) {
						startDate = this.FormatDate(api.GetInput("date"));
						endDate = this.FormatDate(api.GetInput("date"));
					}
					// Modified-date bounds are formatted through GetDateTimeText with the request
					// context, separately from the transaction dates.
					string startModifiedDate = this.GetDateTimeText(api, api.GetInput("startmodifieddate"));
					string endModifiedDate = this.GetDateTimeText(api, api.GetInput("endmodifieddate"));


					var maxReturned = api.GetInput("includeretelements");

					if (!StringHelpers.IsNullOrEmpty(maxReturned)) {
						// The raw text is passed into the query config, while the map parsed
						// earlier filters what ProcessItems writes.
						qbxmlOps.AddConfig("IncludeRetElements=" + maxReturned);
					}

					// The line entity and line account values are passed in the same argument
					// positions that other transaction searches use for their own name and id
					// filters.
					ApplyTransactionSearchFilters(api, qbxmlOps, referenceNumber, lineEntityName, lineEntityId, lineAccount, lineAccountId, startDate, endDate, startModifiedDate, endModifiedDate, maxResultsStr);

					qbxmlOps.SetFlag(false);

					this.LogSearchRequest(api, qbxmlOps);

					// Set paging if appropriate
					if (pageSize > 0)
					{
						// The same page size rule as in the paging region, repeated right before
						// Run.
						if ((maxResults <= 0) || maxResults > pageSize)
						{
							qbxmlOps.SetPageSize(pageSize);
						}
					}

					qbxmlOps.Run();
				}

				#region execute and output
				if(buildQbxml){

					// Walks the responses of the first page, stopping once a positive maxResults
					// has been reached.
					for (int qbxmlIndex = 0; qbxmlIndex < qbxmlOps.ResponseCount(); qbxmlIndex++) {
						if (maxResults > 0 && iterations >= maxResults) {
							break;
						}

						// create a temp SS to allow us to check for rows
						var loopSS = new EntryBuilder();
						loopSS.Config("EnforceMaxLength=False");
						loopSS.SetResponseXml(qbxmlOps.GetResponse(qbxmlIndex));

						// allow the ss to be disposed when we're done
						api.SetCurrentResponse(null);

						// With outputitem lineitem, a response counts only if LineCount is above
						// 0. With transaction, every response counts. Any other value counts
						// nothing.
						if ((api.GetInput("outputitem").Equals("lineitem") && loopSS.LineCount() > 0) || api.GetInput("outputitem").Equals("transaction")) {
							// record that we found another result
							iterations++;

							// The token is the running count while more results can follow. The
							// result that hits maxResults, or any result when nothing remains,
							// gets an empty token. Example: maxResults 2 yields "1" then "".
							if ((maxResults != iterations) && (qbxmlOps.RemainingCount() != 0)) {
								ProcessItems(api, loopSS, Convert.ToString(iterations), includeRetElemsMap);
							} else {
								ProcessItems(api, loopSS, "", includeRetElemsMap);
							}
						}else{
							// A skipped response with rows still remaining still pushes a row
							// holding rows@next, so the caller can continue the search.
							if (qbxmlOps.RemainingCount() > 0) {
								api.SetOutput("rows@next", Convert.ToString(iterations));
								api.PushOutput();
							}
						}
					}

					// check to see if there are any remaining items to add after the qbxml loop has ran
					if ((maxResults == iterations) && (maxResults != 0) || (qbxmlOps.RemainingCount()) == 0) {
						//-- push segments further down the pipeline
						CloseConnection2(api, qbxmlOps, cguid);
					}
				} else {
					// On a continuation, the buffer saved by the first call replaces the new one
					// created above. Paging settings are re-read from this call, so a missing
					// pagesize or a version below 5.0 closes the connection instead of fetching.
					qbxmlOps = (ResultBuffer) QbXmlBuilder.OpenConnections.Get(cguid);

					if (pageSize > 0 && qbxmlOps.RemainingCount() > 0) {
						if (maxResults > 0 && iterations >= maxResults) {
							CloseConnection2(api, qbxmlOps, cguid);
						} else {
							// rows@next comes back in as string but we need an int
							string rows = api.GetInput("rows@next");
							// Parsing the token resumes the count where the previous call stopped.
							// Example: "25" makes the next emitted result "26" and keeps the
							// maxResults check cumulative.
							iterations = int.Parse(rows);

							// The next page is requested before ResponseCount and GetResponse are
							// read from the buffer.
							qbxmlOps.FetchNextPage();
							for (int qbxmlIndex = 0; qbxmlIndex < qbxmlOps.ResponseCount(); qbxmlIndex++) {
						
								if (maxResults > 0 && iterations >= maxResults) {
									break;
								}

								// create a temp SS to allow us to check for rows
								var loopSS = new EntryBuilder();
								loopSS.Config("EnforceMaxLength=False");
								loopSS.SetResponseXml(qbxmlOps.GetResponse(qbxmlIndex));

								// allow the ss to be disposed when we're done
								api.SetCurrentResponse(null);

								if ((api.GetInput("outputitem").Equals("lineitem") && loopSS.LineCount() > 0) || api.GetInput("outputitem").Equals("transaction")) {
									// record that we found another result
									iterations++;

									if ((maxResults != iterations) && (qbxmlOps.RemainingCount() != 0)) {
										ProcessItems(api, loopSS, Convert.ToString(iterations), includeRetElemsMap);
									} else {
										ProcessItems(api, loopSS, "", includeRetElemsMap);
									}
								}else{
									if (qbxmlOps.RemainingCount() > 0) {
										api.SetOutput("rows@next", Convert.ToString(iterations));
										api.PushOutput();
									}
								}
							}

							// && binds tighter than ||, so the connection closes when a nonzero
							// maxResults equals the count, or whenever nothing remains.
							if ((maxResults == iterations) && (maxResults != 0) || (qbxmlOps.RemainingCount()) == 0) {
								//-- push segments further down the pipeline
								CloseConnection2(api, qbxmlOps, cguid);
							}
						}
					} else {
						// Reached when paging is off for this call or no rows remain; the
						// connection is closed and nothing is emitted.
						CloseConnection2(api, qbxmlOps, cguid);
					}
				}
				#endregion
			} catch (Exception ex2) {
				// The saved exception makes the finally block close the connection and throw an
				// AdapterException built from StringHelpers.Unwrap in place of the original, for
				// both input errors and query errors.
				ex = ex2;
				throw;
			} finally {
				if (ex != null) {

					CloseConnection2(api, qbxmlOps, cguid);

					// wrap in an AdapterException
					throw new AdapterException(StringHelpers.Unwrap(ex));
				}
			}
		}

		/// <summary>
		/// rs_info() call.
		/// </summary>
		/// <returns>An rs_info xml string.</returns>
		public string GetDescriptor()
		{
			// Assembles the rs_info XML from the shared namespace and common inputs, this search's
			// own inputs with their defaults and values, and the JournalEntryBase output fields.
			// Its aliases and its outputitem values match those that Execute reads.
			XmlBuilder builder = new XmlBuilder();

			builder.Append("<rsb:info                        desc='Searches Journal Entries in QuickBooks by ref number, transaction dates, and/or entity name.'>");
			builder.Append(QbXmlBuilder.NamespaceDeclaration);
			builder.Append(QbXmlBuilder.CommonInputSpec);
			builder.Append("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			builder.Append("<input name='referencenumber'          desc='The Journal Entry reference number.' />");
			builder.Append("<input name='lineentityname'     desc='Entity name Journal Entry(s) are recorded under.'/>");
			builder.Append("<input name='lineentityid'       desc='Entity name Journal Entry(s) are recorded under.'/>");
			builder.Append("<input name='lineaccount'        desc='Account name of a credit or debit line.'/>");
			builder.Append("<input name='lineaccountid'      desc='Account id of a credit or debit line.'/>");
			builder.Append("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
			builder.Append("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
			builder.Append("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
			builder.Append("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
			builder.Append("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
			builder.Append("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			builder.Append("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
			builder.Append("<input name='includelineitems'    desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
			builder.Append("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			builder.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
			builder.Append("<input name='includeretelements' desc='Elements to include in the response.' />");
			builder.Append("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			builder.Append("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
			builder.Append(JournalEntryBase.OutputFields);
			builder.Append("</rsb:info>");

			string retstr = builder.ToString();

			return retstr;
		}
	}
}

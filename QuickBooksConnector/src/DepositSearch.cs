/*
 * Runs a deposit search that can be paged across several calls. The first call builds a
 * ResultBuffer from the request inputs and registers it through QbXmlBuilder.OpenConnections.c
 * under connectionguid, then hands each row to ProcessResponseCore. A later call with rows@next
 * and the same connectionguid gets that buffer back with OpenConnections.u and continues counting
 * from the number in rows@next. The buffer goes to CloseConnection2 when maxresults is met, when
 * querier.O() is 0 after a page, or on any error. BuildDepositSearchXml separately returns the
 * rsb:info text that describes the accepted inputs and outputs.
 */
using System;

namespace QuickBooksConnector
{
    class DepositSearch : DepositRequestBase, IRequest
    {
        public void ExecuteDepositSearch(RequestContext3 d)
        {
            // Counts the rows emitted by this call. The continuation path resets it from rows@next
            // so that numbering carries on across pages.
            int ResultsReturned = 0;
            // rows@next marks a request for the next page, and on that path it is also the
            // starting count read with int.Parse. A non-numeric value throws FormatException,
            // which the outer catch turns into a closed connection and an AdapterException.
            string flag = d.jq("rows@next");
            string connectionGuid = d.jq("connectionguid");
            Exception thrownException = null;
            ResultBuffer querier = new ResultBuffer();

            // The includeretelements text is split into retElementsList for ProcessResponseCore.
            // On the first call it is also passed to the query word for word as
            // IncludeRetElements.
            string includeRetElements = d.jq("includeretelements");

            FieldFilter<string> retElementsList = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(includeRetElements, retElementsList);
            try
            {
                string requestXMLVersion = d.jq("qbxmlversion");
                int neededRows = 0;

                int maxResults = 0;
                string reqMaxResults = d.jq("maxresults");
                string pageSize = d.jq("pagesize");

                // Page size comes only from this request's pagesize, so a follow-up call without
                // it gets neededRows 0, and its stored connection is closed instead of read.
                if(!StringHelpers.mj(pageSize))
                {
                    try
                    {
                        neededRows = (int)BoolConverter.u(pageSize);
                    }
                    catch
                    {
                        // Every exception raised inside the outer try, this one included, is
                        // caught below. The connection is closed and the error is rethrown wrapped
                        // in AdapterException.
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", "PageSize");
                    }
                }

				// Paging needs qbXML 5.0 or later. For example, pagesize 50 with qbxmlversion 4.1
				// gives version 4.1, so neededRows drops to 0.
				double version = ParseAmountOrMinusOne(requestXMLVersion);
				if(version<5.0)
					neededRows = 0;
                
				if (neededRows > 0)
				{
					if (!StringHelpers.mj(reqMaxResults))
						maxResults = (int)BoolConverter.u(reqMaxResults);
					// F(neededRows) is called only when maxresults is unset, zero or above the
					// page size. With pagesize 50, maxresults 200 calls F(50), while maxresults 20
					// skips the call.
					if (maxResults <= 0 || maxResults > neededRows) {
						querier.F(neededRows);
					}
				}
				
				bool doInitial = true;

                // Continuation is chosen only when rows@next and connectionguid are both non-empty
                // and the guid is a key of OpenConnections. Any other combination goes to the
                // checks below or to a fresh query.
                if (!(StringHelpers.mj(flag) || StringHelpers.mj(connectionGuid) || !QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid)))
                {
                    doInitial = false;
                }
                else
                {
                    // rows@next was given, but the guid is empty or not open, so there is no
                    // stored buffer to continue from.
                    if (!StringHelpers.mj(flag))
						throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.");
                    // A guid that is open but has no rows@next is refused rather than starting a
                    // new search under a key that is already in use.
                    if (!(StringHelpers.mj(connectionGuid) || !QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid)))
						throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.");
                }
				

                if (doInitial) // do the initial query (it is different)
				{
					// The new buffer is registered under connectionGuid before any filter is set,
					// so the continuation branch and CloseConnection2 can reach it by that key.
					QbXmlBuilder.OpenConnections.c(connectionGuid,querier);
					ApplyConnectionSettings(d, querier, connectionGuid);
					
					querier.c(20);
					string refnumber = d.jq("referencenumber");

				    string entity = d.jq("entity");
				    string entityid = d.jq("entityid");

				    string deposittoarAccount = d.jq("deposittoaccount");
				    string deposittoarAccountID = d.jq("deposittoaccountid");
                    
				    // startdate and enddate are deprecated aliases, and starttxndate and
				    // endtxndate override them when non-empty.
				    string startDate   = this.FormatDate(d.jq("startdate"));
				    string endDate     = this.FormatDate(d.jq("enddate"));

                    if(!StringHelpers.mj(d.jq("starttxndate")) )
				        startDate   = this.FormatDate(d.jq("starttxndate"));
                    if(!StringHelpers.mj(d.jq("endtxndate")) )
				        endDate   = this.FormatDate(d.jq("endtxndate"));

                    // date is used only when both ends of the range are still empty, and then it
                    // fills both ends. For example, date 2011-05-01 searches from 2011-05-01 to
                    // 2011-05-01.
                    if (!StringHelpers.mj(d.jq("date")) && StringHelpers.mj(startDate) && StringHelpers.mj(endDate))
				    {
                        startDate = this.FormatDate(d.jq("date"));
                        endDate = this.FormatDate(d.jq("date"));
                    }

				    // Modified bounds go through GetDateTimeText, which also takes the request,
				    // rather than through FormatDate.
				    string startModifiedDate   = this.GetDateTimeText(d,d.jq("startmodifieddate"));
                    string endModifiedDate   = this.GetDateTimeText(d,d.jq("endmodifieddate"));

                    if(!StringHelpers.mj(includeRetElements))
				        querier.Jh("IncludeRetElements=" + includeRetElements);

                    //NOTE: We always want to provide the general filter options
				    ApplyTransactionSearchFilters(d, querier, refnumber, entity, entityid, deposittoarAccount,deposittoarAccountID, startDate, endDate,startModifiedDate,endModifiedDate, reqMaxResults);
                    
					querier.r(false);

					this.LogSearchRequest(d,querier);
					
					// Repeats the page-size call under the same condition as before. It now runs
					// after the filters and logging, and just before the zero-argument F call that
					// comes before rows are read.
					if(neededRows > 0) 
                    {
						if(maxResults <= 0 || maxResults > neededRows){
							querier.F(neededRows);
						}
                    }
				
                    querier.F();


                    // Stops at maxResults when it is positive. Otherwise it stops after every row
                    // that querier.m() reports.
                    for (int pos = 0; ((maxResults <= 0 || ResultsReturned < maxResults) && pos < querier.m()); ++pos)
                    {
                        DepositMessageBuilder xml = new DepositMessageBuilder();
                        xml.rU("EnforceMaxLength=False");
                        xml.rx(querier.x(pos));
                        d.jM(null);
                        ++ResultsReturned;

                        // The running count goes on as a token only while querier.O() is non-zero
                        // and the cap is not met. With maxresults 3, the rows get "1", "2" and
                        // then "".
                        if (maxResults != ResultsReturned && querier.O() != 0)
						{
							ProcessResponseCore(d, xml, (ResultsReturned+""), retElementsList);
                        }
                        else
						{
                            ProcessResponseCore(d, xml, "", retElementsList);
						}
                    }


                    // The buffer is released when the cap is met exactly or when O() is 0.
                    // Otherwise it stays registered for a rows@next call.
                    if ((maxResults == ResultsReturned && maxResults != 0) || querier.O() == 0)
                    {
                        CloseConnection2(d,querier,connectionGuid);
                    }

				} else {
					// On this path, the buffer created at the top is replaced by the stored one
					// and is never registered.
					querier = (ResultBuffer)QbXmlBuilder.OpenConnections.u(connectionGuid);
                    // This needs paging in this request and pending rows in the stored buffer.
                    // Otherwise the connection is closed and nothing is emitted.
                    if (neededRows > 0 && querier.O() > 0)
					{
						if (maxResults > 0 ? (maxResults <= ResultsReturned) : false)
						{
							CloseConnection2(d, querier, connectionGuid);
						}
						else
						{
							// Counting resumes from the token. With rows@next 50 and maxresults
							// 60, at most ten more rows are emitted.
							ResultsReturned = int.Parse(flag);
							querier.k();
	                        for (int pos = 0; ((maxResults <= 0 || ResultsReturned < maxResults) && pos < querier.m()); ++pos)
							{
								DepositMessageBuilder xml = new DepositMessageBuilder();
								xml.rU("EnforceMaxLength=False");
								xml.rx (querier.x(pos));
								d.jM(null);
								++ResultsReturned;

								if (maxResults != ResultsReturned && querier.O() != 0)
								{
									ProcessResponseCore(d, xml, (ResultsReturned+""), retElementsList);
								} 
								else 
								{
									ProcessResponseCore(d, xml, "", retElementsList);
								}
							}

	                        if ((maxResults == ResultsReturned && maxResults != 0) || querier.O() == 0)
							{
								CloseConnection2(d,querier,connectionGuid);
							}
						}
					} else {
						CloseConnection2(d,querier,connectionGuid);
					}
				}
			} catch (Exception x) {
                thrownException = x;
			} finally {
				if (thrownException != null) {
					// querier is whichever buffer was assigned when the failure happened, which is
					// the unregistered new one if the stored buffer had not yet been retrieved.
					CloseConnection2(d,querier,connectionGuid);
					throw new AdapterException(QuickBooksConnector.StringHelpers.nA(thrownException));
				}
			}
		}

		/// <summary>
		/// Returns the rsb:info description of this search as a string. ExecuteDepositSearch does
		/// not call it.
		/// </summary>
		public string BuildDepositSearchXml() { 
			XmlBuilder xm = new XmlBuilder();
			xm.XI("<rsb:info                        desc='Searches Deposits in QuickBooks by ref number, transaction dates, and/or customer name. Not supported when using QuickBooks Online Edition.'>");
			xm.XI(QbXmlBuilder.NamespaceDeclaration);
			xm.XI(QbXmlBuilder.CommonInputSpec);
							
			xm.XI("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			xm.XI("<input name='referencenumber'    desc='The Deposits reference number.' />");
			xm.XI("<input name='entity'             desc='An entity associated with the deposit.'/>");
			xm.XI("<input name='entityid'           desc='An entity associated with the deposit.'/>");
			xm.XI("<input name='deposittoaccount'            desc='Account to deposit funds to.' /> ");
			xm.XI("<input name='deposittoaccountid'          desc='Account to deposit funds to.' /> ");
            xm.XI("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            xm.XI("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            xm.XI("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            xm.XI("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            xm.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            xm.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			xm.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
            xm.XI("<input name='includelineitems'   desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            // The 5.0 requirement stated here matches the version check that sets neededRows to
            // zero.
            xm.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            xm.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            xm.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
            // rows@next and connectionguid together select the continuation branch.
            xm.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            xm.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");

			xm.XI(DepositRequestBase.HeaderOutputs);
			xm.XI(DepositRequestBase.LineItemOutputs);

			xm.XI("</rsb:info>");
			string str = xm.ToString();
			return str;
		}
	}
}

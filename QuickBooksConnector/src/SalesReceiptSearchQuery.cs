/*
 * Searches sales receipts in QuickBooks and writes the selected records as output rows, with
 * optional paging over several calls. ExecuteQuery collects paging, date, deposit-account and
 * shared filter inputs into a ResultBuffer and registers it in QbXmlBuilder.OpenConnections under
 * connectionguid. It disables line items on the query, finalizes it with closeQuery, and writes
 * rows through WriteResponse. A follow-up call with rows@next and the same connectionguid
 * continues from the stored buffer, restoring the row count from the token. The connection is
 * closed when maxresults is met, when sizeOfXmlds reports zero, when paging is off on a follow-up,
 * or on any error.
 */
using System;

namespace QuickBooksConnector
{
    internal class SalesReceiptSearchQuery : SalesReceiptMessage, IRequest
    {
        private static string id = "searchsalesreceipts";

        public void ExecuteQuery(RequestContext3 state)
        {
            // Rows written so far for this search, restored from the token on later pages, so
            // maxresults limits the whole search.
            int i = 0;
            string pageToken = state.getValue("rows@next");
            string connectionguid = state.getValue("connectionguid");
            // Keeps any failure so the finally block can close the connection before rethrowing
            // it.
            Exception colonial = null;

            ResultBuffer query = new ResultBuffer();

            string includeretelements = state.getValue("includeretelements");
            FieldFilter<string> returnElements = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(includeretelements, returnElements);

            // Row limit; 0 means unlimited, and it is set only when paging is on and maxresults is
            // given.
            int resultsReturned = 0;
            int pageSize = 0;

            string version = state.getValue(QbXmlBuilder.QbXmlVersion);
            string maxreps = state.getValue("maxresults");
            string pagesize = state.getValue("pagesize");

            try
            {
                if (!StringHelpers.IsEmpty(pagesize))
                {
                    // Non-numeric page sizes raise a "500" error about PageSize, which the outer
                    // catch wraps in an AdapterException.
                    try
                    {
                        pageSize = (int)BoolConverter.ParseNumber(pagesize);
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }

                // Paging is available only from version 5 onward; otherwise pageSize is reset to
                // 0.
                double dversion = ParseAmountOrMinusOne(version);
                if (dversion < 5)
                {
                    pageSize = 0;
                }

                // Without paging, maxresults is never parsed here and reaches the query only as
                // raw text through the filter call.
                if (pageSize > 0)
                {
                    if (!StringHelpers.IsEmpty(maxreps))
                    {
                        resultsReturned = (int)BoolConverter.ParseNumber(maxreps);
                    }

                    // Sets the page size as max results unless maxresults is a positive number no
                    // larger than it. Example: pagesize 100 with maxresults 30 sets nothing here
                    // and the loop stops at 30; with no maxresults it sets 100.
                    if (resultsReturned <= 0 || resultsReturned > pageSize)
                    {
                        query.setMaxResults(pageSize);
                    }
                }

                // Continuation needs a token and a connectionguid that is still registered; any
                // other case starts over or fails.
                bool newSearch = true;
                if (!StringHelpers.IsEmpty(pageToken) && !StringHelpers.IsEmpty(connectionguid) && QbXmlBuilder.OpenConnections.ContainsKey(connectionguid))
                {
                    newSearch = false;
                }
                else
                {
                    // A token is refused when its connection is not registered.
                    if (!StringHelpers.IsEmpty(pageToken))
                    {
                        throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                    }
                    // With an empty token, a guid that is still registered is refused rather than
                    // overwritten.
                    if (!StringHelpers.IsEmpty(connectionguid) && QbXmlBuilder.OpenConnections.ContainsKey(connectionguid))
                    {
                        throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                    }
                }

                if (newSearch)
                {
                    // The buffer is registered first so later pages can find it; if anything fails
                    // afterwards, the finally block closes it.
                    QbXmlBuilder.OpenConnections.Add(connectionguid, query);
                    ApplyConnectionSettings(state, query, connectionguid);

                    // Query kind code for this search.
                    query.setQueryType(7);

                    string referencenumber = state.getValue("referencenumber");
                    string customername = state.getValue("customername");
                    string customerid = state.getValue("customerid");
                    // The account filter comes from the deposit-account inputs, not from account.
                    string account = state.getValue("depositaccount");
                    string accountid = state.getValue("depositaccountid");

                    // txn start and end keys take priority over startdate and enddate, and date
                    // fills both ends only when neither is set.
                    string startdate = FormatDate(state.getValue("startdate"));
                    string enddate = FormatDate(state.getValue("enddate"));

                    if (!StringHelpers.IsEmpty(state.getValue(QbXmlBuilder.txnstartdate)))
                    {
                        startdate = FormatDate(state.getValue(QbXmlBuilder.txnstartdate));
                    }

                    if (!StringHelpers.IsEmpty(state.getValue(QbXmlBuilder.txnenddate)))
                    {
                        enddate = FormatDate(state.getValue(QbXmlBuilder.txnenddate));
                    }

                    if (!StringHelpers.IsEmpty(state.getValue("date")) && StringHelpers.IsEmpty(startdate) && StringHelpers.IsEmpty(enddate))
                    {
                        startdate = FormatDate(state.getValue("date"));
                        enddate = FormatDate(state.getValue("date"));
                    }

                    // Modified-date bounds go through GetDateTimeText, which takes the state as
                    // well as the value.
                    string startmodifieddate = GetDateTimeText(state, state.getValue("startmodifieddate"));
                    string endmodifieddate = GetDateTimeText(state, state.getValue("endmodifieddate"));


                    if (!StringHelpers.IsEmpty(includeretelements))
                    {
                        query.appendMiscDetail("IncludeRetElements=" + includeretelements);
                    }
                    // The shared filters receive the collected values along with the raw
                    // maxresults text.
                    ApplyTransactionSearchFilters(state, query, referencenumber, customername, customerid, account, accountid, startdate, enddate, startmodifieddate, endmodifieddate, maxreps);

                    // Set to false after ApplyTransactionSearchFilters has run, so it follows any
                    // line-item setting made in that step.
                    query.setQueryFieldEnableIncludeLineItems(false);
                    LogSearchRequest(state, query);
                    // Repeats the page-size cap as the last max-results call before closeQuery.
                    if (pageSize > 0)
                    {
                        if (resultsReturned <= 0 || resultsReturned > pageSize)
                        {
                            query.setMaxResults(pageSize);
                        }
                    }
                    // After closeQuery, results are read by index through getSize and getXML.
                    query.closeQuery();

                    int j = 0;

                    while (j < query.getSize())
                    {

                        // Stops when the row limit is reached; with no limit, every result is
                        // examined.
                        if (resultsReturned > 0 && i >= resultsReturned)
                        {
                            break;
                        }

                        // Each result's XML goes into a new record with EnforceMaxLength disabled,
                        // and the response is set to null before the record is considered.
                        IRequestWriter op = new IRequestWriter();
                        op.appendMiscDetail("EnforceMaxLength=False");
                        op.setQoxStringHolder(query.getXML(j));
                        state.setResponse(null);

                        // Only transaction output, or lineitem output for records with at least
                        // one line item, produces rows; any other outputitem value skips the
                        // record.
                        if ((state.getValue("outputitem").Equals("lineitem") && op.getNumberOfLineItems() > 0)
                            || state.getValue("outputitem").Equals("transaction"))
                        {
                            i++;

                            // Rows get the running count as their token, except the one that
                            // reaches maxresults or any row written while sizeOfXmlds is zero,
                            // which gets an empty token. Example: maxresults 4 yields tokens 1, 2,
                            // 3 and then an empty one.
                            if (!(resultsReturned == i || query.sizeOfXmlds() == 0))
                            {
                                WriteResponse(state, op, i + "", returnElements);
                            }
                            else
                            {
                                WriteResponse(state, op, "", returnElements);
                            }
                        }
                        else
                        {
                            // For a skipped record, the current count is saved in rows@next while
                            // results remain, and the state is reset.
                            if (query.sizeOfXmlds() > 0)
                            {
                                state.setValue("rows@next", "" + i);
                                state.reset();
                            }
                        }

                        j++;
                    }
                    // Closes on (limit met and nonzero) or on zero remaining results; otherwise
                    // the buffer waits for the next call.
                    if (resultsReturned == i && resultsReturned != 0 || query.sizeOfXmlds() == 0)
                    {
                        CloseConnection2(state, query, connectionguid);
                    }
                }
                else // Not a new search
                {
                    // Retrieves the buffer saved by the first call.
                    query = (ResultBuffer)QbXmlBuilder.OpenConnections.Get(connectionguid);

                    // A follow-up must also have paging active, which needs pagesize and a version
                    // of at least 5, and sizeOfXmlds above zero; otherwise it just closes the
                    // connection.
                    if (pageSize > 0 && query.sizeOfXmlds() > 0)
                    {
                        if (resultsReturned > 0 && i >= resultsReturned)
                        {
                            CloseConnection2(state, query, connectionguid);
                        }
                        else
                        {
                            string rsltss = state.getValue("rows@next");
                            // Restores the count from the token; a non-integer token throws and
                            // ends the search through the outer handler. Example: token 30 makes
                            // the next row number 31.
                            i = int.Parse(rsltss);

                            query.clearValues();

                            // Uses the same selection, token and limit rules as the first page.
                            for (int j = 0; j < query.getSize(); j++)
                            {
                                if (resultsReturned > 0 && i >= resultsReturned)
                                {
                                    break;
                                }

                                IRequestWriter op = new IRequestWriter();
                                op.appendMiscDetail("EnforceMaxLength=False");
                                op.setQoxStringHolder(query.getXML(j));
                                state.setResponse(null);

                                if ((state.getValue("outputitem").Equals("lineitem") && op.getNumberOfLineItems() > 0)
                                    || state.getValue("outputitem").Equals("transaction"))
                                {
                                    i++;

                                    if (!(resultsReturned == i || query.sizeOfXmlds() == 0))
                                    {
                                        WriteResponse(state, op, i + "", returnElements);
                                    }
                                    else
                                    {
                                        WriteResponse(state, op, "", returnElements);
                                    }
                                }
                                else
                                {
                                    if (query.sizeOfXmlds() > 0)
                                    {
                                        state.setValue("rows@next", "" + i);
                                        state.reset();
                                    }
                                }


                            }
                            // Same close rule as the first page.
                            if (resultsReturned == i && resultsReturned != 0 || query.sizeOfXmlds() == 0)
                            {
                                CloseConnection2(state, query, connectionguid);
                            }
                        }
                    }
                    else
                    {
                        CloseConnection2(state, query, connectionguid);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches the "500" errors raised above as well as failures from the query and
                // write calls.
                colonial = ex;
            }
            finally
            {
                // A failure closes the connection and rethrows the error as an AdapterException
                // with its description.
                if (colonial != null)
                {
                    CloseConnection2(state, query, connectionguid);
                    throw new AdapterException(StringHelpers.DescribeException(colonial));
                }
            }
        }

        /// <summary>
        /// Builds the XML descriptor from the shared namespace and common inputs, the sales-receipt
        /// search inputs, and OutputSpec.
        /// </summary>
        public string DescribeQuery()
        {
            XmlBuilder sb = new XmlBuilder();
            sb.Append("<rsb:info                     desc='Searches Sales Receipts in QuickBooks by ref number, transaction dates, and/or customer name.'>");
            sb.Append(QbXmlBuilder.NamespaceDeclaration);
            sb.Append(QbXmlBuilder.CommonInputSpec);
            sb.Append("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
            sb.Append("<input name='referencenumber'            desc='The Sales Receipt reference number.' />");
            sb.Append("<input name='customername'         desc='Customer name the Sales Receipt(s) are recorded under.'/>");
            sb.Append("<input name='customerid'           desc='Customer id the Sales Receipt(s) are recorded under.'/>");
            // depositaccount and depositaccountid feed the account filter slots read by
            // ExecuteQuery.
            sb.Append("<input name='depositaccount'       desc='Account the payment will be deposited to.'/>");
            sb.Append("<input name='depositaccountid'     desc='Account the payment will be deposited to.'/>");
            sb.Append("<input name='startdate'            desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.Append("<input name='enddate'              desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.Append("<input name='starttxndate'         desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            sb.Append("<input name='endtxndate'           desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            sb.Append("<input name='startmodifieddate'    desc='Earliest modified datetime to search for.'/>");
            sb.Append("<input name='endmodifieddate'      desc='Latest modified datetime to search for.'/>");
            sb.Append("<input name='maxresults'           desc='Maximum number of results to be returned from this search.'/>");
            sb.Append("<input name='includelineitems'     desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            sb.Append("<input name='pagesize'             desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            sb.Append("<input name='includeretelements' desc='Elements to include in the response.' />");
            sb.Append("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            sb.Append("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            sb.Append(OutputSpec);
            sb.Append("</rsb:info>");
            return sb.ToString();
        }
    }
}

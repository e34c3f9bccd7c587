/*
 * Runs an inventory adjustment search against QuickBooks and writes matching records back through
 * the request context, paging across calls when requested. Process parses pagesize, maxresults and
 * version, then decides whether the call starts a query or resumes one. A query is started by
 * registering a new ResultBuffer in OpenConnections under connectionguid and adding the reference,
 * customer, account, date and paid-status filters. A query is resumed by fetching the stored
 * buffer's next page when rows@next names an open connection. Each record becomes an
 * InventoryAdjustmentDeleteRequest, is filtered by outputitem, and is written through
 * ReadResponseRows with the split includeretelements list. GetDescription lists the accepted
 * inputs as XML.
 */
using System;

namespace QuickBooksConnector
{
    class InventoryAdjustmentSearch : InventoryAdjustmentBase, IRequest
    {
        /// <summary>
        /// Shares its paging protocol with the other searches. rows@next carries the running count
        /// between calls, and connectionguid keys the buffer that OpenConnections keeps alive
        /// between pages.
        /// </summary>
        public void Process(RequestContext3 parameterParser)
        {
            // Running count of written rows. It serves as each row's token, as the rows@next value
            // and as the check against maxresults.
            int numSent = 0;
            String nextStr = parameterParser.getParameter("rows@next");
            String conGuid = parameterParser.getParameter("connectionguid");
            Exception ex = null;

            // A new buffer for a first pass. A continuation swaps in the one already stored under
            // conGuid.
            ResultBuffer request = new ResultBuffer();

            // includeretelements is split into a list that is passed with each written row. It is
            // also sent unsplit as a request specifier on a first pass. Because this runs before
            // the try, anything thrown here is neither wrapped nor followed by a connection close.
            string includeRetElementsStr = parameterParser.getParameter("includeretelements");
            FieldFilter<string> additionalIncRetElements = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(includeRetElementsStr, additionalIncRetElements);

            try
            {
                // num stays 0 unless paging is active, because maxresults is only parsed inside
                // the pageSize > 0 branch. A num of 0 disables the count checks in both loops.
                int num = 0;
                int pageSize = 0;


                // Parse the Parameters
                string version = parameterParser.getParameter(QBObject.VERSION);
                String numStr = parameterParser.getParameter("maxresults");

                String pageSizeStr = parameterParser.getParameter("pagesize");
                if (!StringHelpers.isEmpty(pageSizeStr))
                {
                    try
                    {
                        // The value is converted as a double and truncated toward zero, so "10.7"
                        // gives 10. Conversion failure is reported as a non-integral PageSize.
                        pageSize = (int)(BoolConverter.toDouble(pageSizeStr));
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }

                double newVersion = ParseAmountOrMinusOne(version);
                // A version below 5.0 turns paging off by forcing pageSize to 0.
                if (newVersion < 5.0)
                {
                    pageSize = 0;
                }
                if (pageSize > 0)
                {
                    if (!StringHelpers.isEmpty(numStr))
                    {
                        num = (int)BoolConverter.toDouble(numStr);
                    }
                    // The page size caps each fetch unless maxresults is a positive number no
                    // larger than a page. For example, pagesize 20 with maxresults 15 leaves the
                    // cap unset here, while maxresults 0 or 40 sets it to 20.
                    if (num <= 0 || num > pageSize)
                    {
                        request.setMaxReturned(pageSize);
                    }
                }

                bool firstPass = true;
                // Continuation needs all three of rows@next, connectionguid and a live entry for
                // that guid. Partial combinations fall to the checks below.
                if (!StringHelpers.isEmpty(nextStr) && !StringHelpers.isEmpty(conGuid) && OpenConnections.ContainsKey(conGuid))
                {
                    firstPass = false;
                }
                else 
                {
                    // rows@next given but no open connection for it.
                    if (!StringHelpers.isEmpty(nextStr))
                    {
                        throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                    }
                    // The guid is still open, but rows@next was not supplied to say where to
                    // resume.
                    if (!StringHelpers.isEmpty(conGuid) && OpenConnections.ContainsKey(conGuid))
                    {
                        throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                    }
                }

                if (firstPass)
                {
                    // Registering before the filters are built lets the finally block close this
                    // guid if anything later fails.
                    OpenConnections.Add(conGuid, request);

                    ApplyConnectionSettings(parameterParser, request, conGuid);

                    // Starts the query request. Filters must be added before closeQueryRq ends it.
                    request.appendQueryRq(21);

                    //Set Parameters
                    String refNum = parameterParser.getParameter("referencenumber");
                    String custName = parameterParser.getParameter("customername");
                    String custID = parameterParser.getParameter("customerid");
                    String accName = parameterParser.getParameter("account");
                    String accID = parameterParser.getParameter("accountid");
                    // startdate and enddate are overridden by starttxndate and endtxndate when
                    // those are non-empty.
                    String startStr = FormatDate(parameterParser.getParameter("startdate"));
                    String endStr = FormatDate(parameterParser.getParameter("enddate"));

                    if (!StringHelpers.isEmpty(parameterParser.getParameter(CommandTag.STARTTXNDATE)))
                    {
                        startStr = FormatDate(parameterParser.getParameter(CommandTag.STARTTXNDATE));
                    }
                    if (!StringHelpers.isEmpty(parameterParser.getParameter(CommandTag.ENDTXNDATE)))
                    {
                        endStr = FormatDate(parameterParser.getParameter(CommandTag.ENDTXNDATE));
                    }

                    // date fills both bounds with one value only when neither bound was already
                    // set.
                    if (!StringHelpers.isEmpty(parameterParser.getParameter("date")) && StringHelpers.isEmpty(startStr) && StringHelpers.isEmpty(endStr))
                    {
                        startStr = FormatDate(parameterParser.getParameter("date"));
                        endStr = FormatDate(parameterParser.getParameter("date"));
                    }

                    // Modified bounds are converted with GetDateTimeText, which also receives the
                    // context.
                    String startModStr = GetDateTimeText(parameterParser, parameterParser.getParameter("startmodifieddate"));
                    String endModStr = GetDateTimeText(parameterParser, parameterParser.getParameter("endmodifieddate"));

                    if (!StringHelpers.isEmpty(includeRetElementsStr))
                    {
                        request.addRequestSpecifier("IncludeRetElements=" + includeRetElementsStr);
                    }

                    // Account name and id are passed to the shared filter helper along with
                    // maxresults.
                    ApplyTransactionSearchFilters(parameterParser, request, refNum, custName, custID, accName, accID, startStr, endStr, startModStr, endModStr, numStr);

                    // paidstatus is compared in lower case. all maps to 1, paid to 2, unpaid to 3,
                    // and any other value to 0.
                    string getPaidStatus = parameterParser.getParameter("paidstatus").ToLower();
                    if (getPaidStatus.Equals("all"))
                    {
                        request.setPaidStatus(1);
                    }
                    else if (getPaidStatus.Equals("paid"))
                    {
                        request.setPaidStatus(2);
                    }
                    else if (getPaidStatus.Equals("unpaid"))
                    {
                        request.setPaidStatus(3);
                    }
                    else
                    {
                        request.setPaidStatus(0);
                    }

                    // When ispaid is given it overrides paidstatus. true, t or 1 sets the same
                    // code as paid, and false, f or 0 the same as unpaid. These spellings are
                    // case-sensitive, and any other value keeps the paidstatus result.
                    if (!StringHelpers.isEmpty(parameterParser.getParameter("ispaid")))
                    {
                        String paidStatus = parameterParser.getParameter("ispaid");

                        if (paidStatus.Equals("true") || paidStatus.Equals("t") || paidStatus.Equals("1"))
                        {
                            request.setPaidStatus(2);
                        }
                        else if (paidStatus.Equals("false") || paidStatus.Equals("f") || paidStatus.Equals("0"))
                        {
                            request.setPaidStatus(3);
                        }
                    }

                    LogSearchRequest(parameterParser, request);

                    // The page cap is set again after the filters and paid status, so it is the
                    // last cap applied before the query closes.
                    if (pageSize > 0)
                    {
                        if (num <= 0 || num > pageSize)
                        {
                            request.setMaxReturned(pageSize);
                        }
                    }

                    request.closeQueryRq();

                    // Each returned record is considered in turn, stopping once num rows have been
                    // written when num is positive.
                    for (int i = 0; i < request.getNumQueryObjects(); i++)
                    {
                        if (num > 0 && numSent >= num)
                        {
                            break;
                        }

                        InventoryAdjustmentDeleteRequest om = new InventoryAdjustmentDeleteRequest();
                        // Length enforcement is disabled before the raw response is loaded into
                        // the record object.
                        om.setValues("EnforceMaxLength=False");
                        om.setValue(request.getQueryResponse(i));

                        // Resets the current parameters so outputitem is read from the base
                        // parameter set for each record.
                        parameterParser.setCurrentParameters(null);

                        // Only lineitem and transaction are matched here. A lineitem row requires
                        // at least one line, and any other outputitem value skips every record.
                        if ((parameterParser.getParameter("outputitem").Equals("lineitem") && om.lineItemCount() > 0)
                                     || parameterParser.getParameter("outputitem").Equals("transaction"))
                        {
                            numSent++;
                            // An empty token marks the final row, reached when num is hit or
                            // getNumReturned() is 0. Other rows pass their count, so the third row
                            // written carries "3".
                            if (num == numSent || request.getNumReturned() == 0)
                                ReadResponseRows(parameterParser, om, "", additionalIncRetElements);
                            else
                                ReadResponseRows(parameterParser, om, numSent + "", additionalIncRetElements);
                        }
                        else
                        {
                            // A skipped record still stores rows@next as the current count and
                            // signals success while getNumReturned() is positive.
                            if (request.getNumReturned() > 0)
                            {
                                parameterParser.putData("rows@next", numSent + "");
                                parameterParser.displaySuccess();
                            }
                        }
                    }

                    // Evaluated as (num == numSent && num != 0) || getNumReturned() == 0. If
                    // neither holds, the buffer remains open for a rows@next call.
                    if (num == numSent && num != 0 || request.getNumReturned() == 0)
                    {
                        CloseConnection2(parameterParser, request, conGuid);
                    }
                }
                else
                {
                    // The earlier buffer is resumed, but pageSize and num come from this call's
                    // own parameters.
                    request = (ResultBuffer)OpenConnections.Get(conGuid);
                    if (pageSize > 0 && request.getNumReturned() > 0)
                    {
                        if (num > 0 && numSent >= num)
                        {
                            CloseConnection2(parameterParser, request, conGuid);
                        }
                        else
                        {
                            string nStr = parameterParser.getParameter("rows@next");
                            // The count resumes from the caller's rows@next. For example, "20"
                            // makes the first row of this page 21. int.Parse throws on non-numeric
                            // text.
                            numSent = int.Parse(nStr);
                            // Loads the next page into the buffer before its records are read.
                            request.nextPage();


                            for (int i = 0; i < request.getNumQueryObjects(); i++)
                            {
                                if (num > 0 && numSent >= num)
                                {
                                    break;
                                }

                                InventoryAdjustmentDeleteRequest om = new InventoryAdjustmentDeleteRequest();
                                om.setValues("EnforceMaxLength=False");
                                om.setValue(request.getQueryResponse(i));

                                parameterParser.setCurrentParameters(null);

                                if ((parameterParser.getParameter("outputitem").Equals("lineitem") && om.lineItemCount() > 0)
                                             || parameterParser.getParameter("outputitem").Equals("transaction"))
                                {
                                    numSent++;
                                    // Both branches write through ReadResponseRows and differ only
                                    // in the token.
                                    if (num == numSent || request.getNumReturned() == 0)
                                        ReadResponseRows(parameterParser, om, "", additionalIncRetElements);
                                    else
                                        ReadResponseRows(parameterParser, om, numSent + "", additionalIncRetElements);
                                }
                                else
                                {
                                    if (request.getNumReturned() > 0)
                                    {
                                        parameterParser.putData("rows@next", numSent + "");
                                        parameterParser.displaySuccess();
                                    }
                                }
                            }

                            if (num == numSent && num != 0 || request.getNumReturned() == 0)
                            {
                                CloseConnection2(parameterParser, request, conGuid);
                            }
                        }
                    }
                    else
                    {
                        // Without paging in this call, or when getNumReturned() is 0, the
                        // connection is closed and nothing is written.
                        CloseConnection2(parameterParser, request, conGuid);
                    }
                }
            }
            catch (AttributeException ee)
            {
                // Only AttributeException is captured. Other exception types leave Process
                // unchanged, and the finally block skips the close because ex stays null.
                ex = ee;
            }
            finally
            {
                if (ex != null)
                {
                    // The connection is closed first, and then the stack trace text is rethrown
                    // inside an AdapterException.
                    CloseConnection2(parameterParser, request, conGuid);
                    throw new AdapterException(StringHelpers.getStackTrace(ex));
                }
            }
        }

        /// <summary>
        /// Returns the XML description of this command's inputs and output spec. The fragments
        /// appear in append order.
        /// </summary>
        public string GetDescription()
        {
            XmlBuilder sb = new XmlBuilder();
            sb.Append("<mirorel:info                        desc='Searches InventoryAdjustments in QuickBooks by ref number, payment status, transaction dates, and/or customer name.'>");
            sb.Append(QbXmlBuilder.NamespaceDeclaration);
            sb.Append(QbXmlBuilder.CommonInputSpec);
            sb.Append("<input name='referencenumber'    desc='Full or partial inventory adjustments reference number. This can be entered in the following formats: refstartswith*, *refendswith, *refcontains*, or refrange:range.' />");
            sb.Append("<input name='customername'       desc='Customer name inventory adjustment(s) are recorded under.'/>");
            sb.Append("<input name='customerid'         desc='Customer id inventory adjustment(s) are recorded under.'/>");
            sb.Append("<input name='account'            desc='Account name referencing the accounts recievable account.'/>");
            sb.Append("<input name='accountid'          desc='Account id referencing the accounts recievable account.'/>");
            sb.Append("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.Append("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.Append("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            sb.Append("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            sb.Append("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            sb.Append("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            sb.Append("<input name='paidstatus'         desc='Limits the search to paid or unpaid transactions only. Possible values to be entered: All, Paid, Unpaid.' default = 'All'/>");
            sb.Append("<input name='ispaid'              desc='Alternative method of specifying the paid status. Insert true, t, 1, false, f, or 0.'/>");
            sb.Append("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
            sb.Append("<input name='includelinkedtxns'  desc='Whether or not to include linked transactions in the response. Set to either true or false.' default='true'/>");
            sb.Append("<input name='includelineitems'   desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            sb.Append("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            sb.Append("<input name='includeretelements' desc='Elements to include in the response.' />");
            sb.Append("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            sb.Append("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            sb.Append(InventoryAdjustmentBase.OutputSpec);
            sb.Append("</mirorel:info>");
            return sb.ToString();
        }
    }
}

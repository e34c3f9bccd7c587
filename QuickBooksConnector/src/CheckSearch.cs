/*
 * Searches check transactions and writes each match through ApplyResponseLines; it also builds the
 * XML info block that describes the operation's inputs and outputs. ProcessCheckSearch registers a
 * new ResultBuffer in the shared QbXmlBuilder.OpenConnections map under the connectionguid input,
 * or resumes the stored buffer when rows@next and a registered guid both arrive. The row number
 * reached so far travels between calls in the rows@next token. CloseConnection2 runs when the cap
 * is met, when the buffer reports nothing remaining, or on error; otherwise the buffer waits for
 * the next call. Unlike the charge and credit searches, this search applies no paid-status filter.
 */
namespace QuickBooksConnector
{
    using System;

    internal class CheckSearch : CheckRequestBuilder, IRequest
    {
        /// <summary>
        /// Reads all criteria from the context and writes results to it. Every failure is rethrown
        /// as an AdapterException after the connection for connectionguid has been closed.
        /// </summary>
        public void ProcessCheckSearch(RequestContext3 context)
        {
            // Number of rows written for checks that pass the outputitem filter. A resumed call
            // seeds it from rows@next.
            int rowCount = 0;
            string nextToken = context.GetInput("rows@next");
            string connectionGuid = context.GetInput("connectionguid");
            // Keeps any caught exception until the finally block, which closes the connection
            // before throwing.
            Exception e = null;
            ResultBuffer search = new ResultBuffer();
            string includeRetElements = context.GetInput("includeretelements");
            FieldFilter<string> retElements = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(includeRetElements, retElements);
            try
            {
                int maxResults = 0;
                int pageSize = 0;
                string qbxmlVersion = context.GetInput("qbxmlversion");
                string maxResultsText = context.GetInput("maxresults");
                string pageSizeText = context.GetInput("pagesize");
                // An unparsable pagesize becomes a 500 error naming PageSize; an empty value
                // leaves paging off.
                if (!StringHelpers.IsNullOrEmpty(pageSizeText))
                {
                    try
                    {
                        pageSize = (int) BoolConverter.ParseNumber(pageSizeText);
                    }
                    catch (Exception)
                    {
                        string errorCode = "500";
                        string message = "A non-integral value was specified for {0}, which must be an integer.";
                        object[] args = new object[] { "PageSize" };
                        throw ErrorFactory.CreateError(errorCode, message, args);
                    }
                }
                // qbxmlversion below 5.0 forces pageSize to 0. For instance, version 3.0 with
                // pagesize 25 runs one unpaged query.
                if (ParseAmountOrMinusOne(qbxmlVersion) < 5.0)
                {
                    pageSize = 0;
                }
                // maxResults is read only when paging is on. With paging off it stays 0, so the
                // row loops have no cap here.
                if (pageSize > 0)
                {
                    if (!StringHelpers.IsNullOrEmpty(maxResultsText))
                    {
                        maxResults = (int) BoolConverter.ParseNumber(maxResultsText);
                    }
                    // A page size is set only when the cap is absent or larger than a page. For
                    // example, pagesize 25 with maxresults 10 sets no page size.
                    if ((maxResults <= 0) || (maxResults > pageSize))
                    {
                        search.SetPageSize(pageSize);
                    }
                }
                bool isNewSearch = true;
                // Resuming needs a non-empty rows@next plus a connectionguid still held in
                // OpenConnections.
                if (!(StringHelpers.IsNullOrEmpty(nextToken) || StringHelpers.IsNullOrEmpty(connectionGuid) || !QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid)))
                {
                    isNewSearch = false;
                }
                else
                {
                    // Fails when a token is sent for a guid that is empty or no longer registered.
                    if (!StringHelpers.IsNullOrEmpty(nextToken))
                    {
                        throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                    }
                    // Fails when a still-registered guid arrives without a token, which protects
                    // the open buffer from being replaced.
                    if (!StringHelpers.IsNullOrEmpty(connectionGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid))
                    {
                        throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                    }
                }
                if (isNewSearch)
                {
                    // Registered before execution, so the guid can be used to continue the search
                    // on a later call.
                    QbXmlBuilder.OpenConnections.Put(connectionGuid, search);
                    ApplyConnectionSettings(context, search, connectionGuid);
                    // Query type 9 sets this search apart from the charge and credit searches.
                    search.SetQueryType(9);
                    // The input names here are payee and account, not payeename and accountname,
                    // but they fill the same parameter positions of ApplyTransactionSearchFilters.
                    string referenceNumber = context.GetInput("referencenumber");
                    string payee = context.GetInput("payee");
                    string payeeId = context.GetInput("payeeid");
                    string account = context.GetInput("account");
                    string accountId = context.GetInput("accountid");
                    // starttxndate and endtxndate win over startdate and enddate when they are
                    // non-empty.
                    string startDate = this.FormatDate(context.GetInput("startdate"));
                    string endDate = this.FormatDate(context.GetInput("enddate"));
                    if (!StringHelpers.IsNullOrEmpty(context.GetInput("starttxndate")))
                    {
                        startDate = this.FormatDate(context.GetInput("starttxndate"));
                    }
                    if (!StringHelpers.IsNullOrEmpty(context.GetInput("endtxndate")))
                    {
                        endDate = this.FormatDate(context.GetInput("endtxndate"));
                    }
                    // date is used for both bounds only if it is set and both formatted bounds are
                    // still empty.
                    if (!((StringHelpers.IsNullOrEmpty(context.GetInput("date")) || !StringHelpers.IsNullOrEmpty(startDate)) || !StringHelpers.IsNullOrEmpty(endDate)))
                    {
                        startDate = this.FormatDate(context.GetInput("date"));
                        endDate = this.FormatDate(context.GetInput("date"));
                    }
                    string startModifiedDateTime = this.GetDateTimeText(context, context.GetInput("startmodifieddate"));
                    string endModifiedDateTime = this.GetDateTimeText(context, context.GetInput("endmodifieddate"));
                    // The raw includeretelements text is passed to the buffer only when supplied.
                    if (!StringHelpers.IsNullOrEmpty(includeRetElements))
                    {
                        search.AddConfig("IncludeRetElements=" + includeRetElements);
                    }
                    this.ApplyTransactionSearchFilters(context, search, referenceNumber, payee, payeeId, account, accountId, startDate, endDate, startModifiedDateTime, endModifiedDateTime, maxResultsText);
                    search.SetIncludeLinkedTxns(false);
                    // Logs the fully configured request before it is executed.
                    this.LogSearchRequest(context, search);
                    if (pageSize > 0)
                    {
                        if ((maxResults <= 0) || (maxResults > pageSize))
                        {
                            search.SetPageSize(pageSize);
                        }
                    }
                    // Runs the query. GetResultCount limits indexing into this page, and
                    // GetRemainingCount reports what lies beyond it.
                    search.Execute();
                    // The loop runs until the page is exhausted or, when maxResults is positive,
                    // until that many rows have been written.
                    for (int i = 0; (maxResults <= 0) || (rowCount < maxResults); i++)
                    {
                        if (i >= search.GetResultCount())
                        {
                            break;
                        }
                        // A new CheckDeleteRequest is used for each result. EnforceMaxLength is
                        // configured before the result is loaded into it.
                        CheckDeleteRequest check = new CheckDeleteRequest();
                        check.Config("EnforceMaxLength=False");
                        check.LoadResult(search.GetResult(i));
                        context.SetCurrentItem(null);
                        // Whether a check yields rows depends on outputitem: transaction always
                        // does, and lineitem or expenseitem only when the check has such items.
                        // The values are matched case-sensitively.
                        if ((context.GetInput("outputitem").Equals("lineitem") && (check.GetLineItemCount() > 0)) || (context.GetInput("outputitem").Equals("expenseitem") && (check.GetExpenseItemCount() > 0)) || context.GetInput("outputitem").Equals("transaction"))
                        {
                            rowCount++;
                            // A row gets its running number as the token unless it is the last.
                            // Reaching maxresults, or having nothing remaining, passes an empty
                            // string instead; with maxresults 2, the second row passes empty.
                            if ((maxResults != rowCount) && (search.GetRemainingCount() != 0))
                            {
                                this.ApplyResponseLines(context, check, rowCount.ToString(), retElements);
                            }
                            else
                            {
                                this.ApplyResponseLines(context, check, "", retElements);
                            }
                        }
                        else if (search.GetRemainingCount() > 0)
                        {
                            // While more results remain, a skipped check still pushes an item
                            // carrying rows@next, so a page with no written rows still returns a
                            // resume value.
                            context.SetOutput("rows@next", rowCount.ToString());
                            context.PushItem();
                        }
                    }
                    // Closes at a met non-zero cap or when nothing remains. Otherwise the buffer
                    // stays registered under the guid.
                    if ((maxResults == rowCount) && (maxResults != 0))
                    {
                        CloseConnection2(context, search, connectionGuid);
                    }
                    else if (search.GetRemainingCount() == 0)
                    {
                        CloseConnection2(context, search, connectionGuid);
                    }
                }
                else
                {
                    // Takes the stored buffer. Error handling from here on closes this stored
                    // search, not the new buffer.
                    search = (ResultBuffer) QbXmlBuilder.OpenConnections.Get(connectionGuid);
                    // Continues only when paging is on and results remain. A resuming call
                    // therefore needs pagesize and a qbxmlversion of at least 5.0 again, or the
                    // stored connection is closed.
                    if ((pageSize > 0) && (search.GetRemainingCount() > 0))
                    {
                        if ((maxResults > 0) && (rowCount >= maxResults))
                        {
                            CloseConnection2(context, search, connectionGuid);
                        }
                        else
                        {
                            string nextRows = context.GetInput("rows@next");
                            // Row numbering resumes from the token: a token of 25 makes the next
                            // written row 26. A non-numeric token ends in an AdapterException.
                            rowCount = int.Parse(nextRows);
                            // Moves the stored buffer to its next page; indexes restart at 0.
                            search.FetchNextPage();
                            for (int j = 0; (maxResults <= 0) || (rowCount < maxResults); j++)
                            {
                                if (j >= search.GetResultCount())
                                {
                                    break;
                                }
                                CheckDeleteRequest check2 = new CheckDeleteRequest();
                                check2.Config("EnforceMaxLength=False");
                                check2.LoadResult(search.GetResult(j));
                                context.SetCurrentItem(null);
                                if ((context.GetInput("outputitem").Equals("lineitem") && (check2.GetLineItemCount() > 0)) || (context.GetInput("outputitem").Equals("expenseitem") && (check2.GetExpenseItemCount() > 0)) || context.GetInput("outputitem").Equals("transaction"))
                                {
                                    rowCount++;
                                    if ((maxResults != rowCount) && (search.GetRemainingCount() != 0))
                                    {
                                        this.ApplyResponseLines(context, check2, rowCount.ToString(), retElements);
                                    }
                                    else
                                    {
                                        this.ApplyResponseLines(context, check2, "", retElements);
                                    }
                                }
                                else if (search.GetRemainingCount() > 0)
                                {
                                    context.SetOutput("rows@next", rowCount.ToString());
                                    context.PushItem();
                                }
                            }
                            if ((maxResults == rowCount) && (maxResults != 0))
                            {
                                CloseConnection2(context, search, connectionGuid);
                            }
                            else if (search.GetRemainingCount() == 0)
                            {
                                CloseConnection2(context, search, connectionGuid);
                            }
                        }
                    }
                    else
                    {
                        CloseConnection2(context, search, connectionGuid);
                    }
                }
            }
            catch (Exception ex)
            {
                e = ex;
            }
            finally
            {
                // Only on failure: the connection is closed and a new AdapterException carries the
                // message text from StringHelpers.GetMessage.
                if (e != null)
                {
                    CloseConnection2(context, search, connectionGuid);
                    throw new AdapterException(QuickBooksConnector.StringHelpers.GetMessage(e));
                }
            }
        }

        /// <summary>
        /// Builds the info XML for the check search. It lists the inputs this method reads and
        /// appends three output specs from CheckRequestBuilder, covering the check, expense and
        /// item outputs.
        /// </summary>
        public string BuildCheckSearchInfo()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.Append("<rsb:info                        desc='Searches Checks in QuickBooks by ref number, transaction dates, account name, and/or payee name.'>");
            builder.Append(QbXmlBuilder.NamespaceDeclaration);
            builder.Append(QbXmlBuilder.CommonInputSpec);
            // This input description promises star patterns for matching; how referencenumber is
            // matched is left to ApplyTransactionSearchFilters.
            builder.Append("<input name='referencenumber'          desc='Full or partial Check reference number. This can be entered in the following formats: refstartswith*, *refendswith, or just refcontains.' />");
            builder.Append("<input name='payee'              desc='The payee of the check.'/>");
            builder.Append("<input name='payeeid'            desc='The payee of the check.'/>");
            builder.Append("<input name='account'            desc='The name of the account funds are being drawn from.' /> ");
            builder.Append("<input name='accountid'          desc='The name of the account funds are being drawn from.' /> ");
            builder.Append("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            builder.Append("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            builder.Append("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            builder.Append("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            builder.Append("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            builder.Append("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            builder.Append("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
            builder.Append("<input name='includelineitems'   desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            builder.Append("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            builder.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem'/>");
            builder.Append("<input name='includeretelements' desc='Elements to include in the response.' />");
            builder.Append("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            builder.Append("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            builder.Append(CheckRequestBuilder.CheckOutputSpec);
            builder.Append(CheckRequestBuilder.ExpenseOutputSpec);
            builder.Append(CheckRequestBuilder.ItemOutputSpec);
            builder.Append("</rsb:info>");
            string info = builder.ToString();
            return info;
        }
    }
}

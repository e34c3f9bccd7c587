/*
 * Runs four kinds of QuickBooks search: credit memos, customers, deleted list entities and deleted
 * transactions. Each is an IRequest whose Run method performs the search and whose
 * BuildDescription method returns the rsb:info XML describing its inputs and outputs. The credit
 * memo and customer searches can span several calls. A first call stores its ResultBuffer in
 * QbXmlBuilder.OpenConnections under the connectionguid input, and a later call with rows@next and
 * the same guid takes that buffer back and resumes counting from the number in rows@next. The two
 * deleted searches read every page within one call and always close their buffer in a finally
 * block.
 */
using System;

namespace QuickBooksConnector
{

	// Summary:
	//     Searches Credit Memos in QuickBooks by ref number, transaction dates, and/or customer
	//     name.
    internal class CreditMemoSearch : CreditMemoMapper, IRequest
    {
        // Methods
        public void  Run(RequestContext3 argsInst)
        {
            // maxCount counts the rows emitted so far and is also the value written as the
            // rows@next token. On a continuation call it is reset from that token, so it counts
            // across calls rather than per call.
            int maxCount       = 0;
            // key, the rows@next input, and connGuid together decide whether this call starts a
            // new search or continues one held in QbXmlBuilder.OpenConnections.
            string key         = argsInst.jq("rows@next");
            string connGuid    = argsInst.jq("connectionguid");
            // An exception from the try block is held here so the finally block can close the
            // connection before rethrowing. A normal return leaves the connection alone unless one
            // of the explicit CloseConnection2 calls below ran.
            Exception exception1 = null;
            // A fresh buffer is made on every call, but on a continuation call it is replaced by
            // the stored one. Setup applied to it before that point, such as the early page-size
            // call, therefore only matters for a new search.
            ResultBuffer rgs        = new ResultBuffer();
            string    incRetElements          = argsInst.jq("includeretelements");
            FieldFilter<string> namePairs = new FieldFilter<string>();
            // namePairs is filled from includeretelements and passed to ReadResponseRows for every
            // emitted row, on both new and continued searches.
            QbXmlBuilder.SplitIntoList(incRetElements, namePairs);
            try
            {
                int maximumResultsInt    = 0;
                int pageSizeInt          = 0;
                // maximumResultsStr holds the qbxmlversion input, not maxresults. It is used only
                // to decide below whether paging is allowed.
                string maximumResultsStr = argsInst.jq("qbxmlversion");
                string maxResultString   = argsInst.jq("maxresults");
                string pageSize          = argsInst.jq("pagesize");
                if (!StringHelpers.mj(pageSize))
                {
                    try
                    {
                        // Any exception while converting pagesize is replaced by a 500 error
                        // naming PageSize. The outer catch then closes the connection and wraps
                        // that error in an AdapterException.
                        pageSizeInt = (int) BoolConverter.u(pageSize);
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }
                // Paging needs QBXML version 5.0 or higher, as the pagesize input description
                // states. A parsed version below 5.0 forces pageSizeInt to zero, so a version
                // parsing to 4.1 with pagesize 50 runs as a single query.
                double v = ParseAmountOrMinusOne(maximumResultsStr);
                if (v < 5.0)
                {
                    pageSizeInt = 0;
                }
                if (pageSizeInt > 0)
                {
                    // maxresults is parsed only when paging is on. Otherwise maximumResultsInt
                    // stays zero, no local row cap applies, and the maxresults text reaches the
                    // query only through ApplyTransactionSearchFilters. A conversion error here is
                    // not turned into the PageSize message; it goes straight to the outer catch.
                    if (!StringHelpers.mj(maxResultString))
                    {
                        maximumResultsInt = (int) BoolConverter.u(maxResultString);
                    }
                    // The page size is applied only when there is no cap or the cap exceeds it.
                    // With pagesize 50, maxresults 100 sets it, while maxresults 20 does not,
                    // since 20 rows fit within one page of 50.
                    if ((maximumResultsInt <= 0) || (maximumResultsInt > pageSizeInt))
                    {
                        rgs.F(pageSizeInt);
                    }
                }
                bool flag = true;
                // A call continues a stored search only when StringHelpers.mj is false for both
                // rows@next and connectionguid and OpenConnections already holds connectionguid.
                // Every other combination either starts a new search or fails in the checks below.
                if (!StringHelpers.mj(key) && !StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
                {
                    flag = false;
                }
                else
                {
                    // A rows@next token without a stored connection for the guid cannot be
                    // resumed, so it is rejected rather than starting a new search.
                    if (!StringHelpers.mj(key))
                    {
                        throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                    }
                    // Reaching here with the guid already stored means rows@next was not supplied.
                    // A second new search under a guid that is still open is therefore refused.
                    if (!StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
                    {
                        throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                    }
                }
                if (flag)
                {
                    // The new buffer is passed to OpenConnections.c under connGuid before any
                    // setup. The continuation branch later reads the entry for this guid with
                    // OpenConnections.u. Any exception from here on still reaches CloseConnection2
                    // in the finally block.
                    QbXmlBuilder.OpenConnections.c(connGuid, rgs);
                    ApplyConnectionSettings(argsInst, rgs, connGuid);
                    rgs.c(aCL.k);
                    string strReferenceNumber       = argsInst.jq("referencenumber");
                    string customerName             = argsInst.jq("customername");
                    string customerId               = argsInst.jq("customerid");
                    string sAccountsReceivable      = argsInst.jq("accountsreceivable");
                    string accountsReceivableId     = argsInst.jq("accountsreceivableid");

                    // Transaction dates resolve in priority order: starttxndate and endtxndate
                    // override startdate and enddate. The date input fills both ends only when
                    // StringHelpers.mj holds for both resolved ends, so date given alone becomes
                    // both the start and the end of a one-day search.
                    string startFilterDate          = this.FormatDate(argsInst.jq("startdate"));
                    string endFilterDate            = this.FormatDate(argsInst.jq("enddate"));
                    if (!StringHelpers.mj(argsInst.jq("starttxndate")))
                    {
                        startFilterDate = this.FormatDate(argsInst.jq("starttxndate"));
                    }
                    if (!StringHelpers.mj(argsInst.jq("endtxndate")))
                    {
                        endFilterDate = this.FormatDate(argsInst.jq("endtxndate"));
                    }
                    if (!StringHelpers.mj(argsInst.jq("date")) && StringHelpers.mj(startFilterDate) && StringHelpers.mj(endFilterDate))
                    {
                        startFilterDate = this.FormatDate(argsInst.jq("date"));
                        endFilterDate   = this.FormatDate(argsInst.jq("date"));
                    }
                    string startModifiedDate = this.GetDateTimeText(argsInst, argsInst.jq("startmodifieddate"));
                    string endModifiedDate = this.GetDateTimeText(argsInst, argsInst.jq("endmodifieddate"));
                    // includeretelements reaches the buffer as an IncludeRetElements setting here,
                    // in addition to reaching ReadResponseRows through namePairs.
                    if (!StringHelpers.mj(incRetElements))
                    {
                        rgs.Jh("IncludeRetElements=" + incRetElements);
                    }
                    // All search criteria, including the raw maxresults text, are applied in one
                    // call after the connection settings and IncludeRetElements. The request is
                    // logged before rgs.F() is called.
                    ApplyTransactionSearchFilters(argsInst, rgs, strReferenceNumber, customerName, customerId, sAccountsReceivable, accountsReceivableId, startFilterDate, endFilterDate, startModifiedDate, endModifiedDate, maxResultString);
                    this.LogSearchRequest(argsInst, rgs);
                    // Repeats the earlier page-size call with the same condition, now after the
                    // buffer's settings and filters have been applied.
                    if (pageSizeInt > 0)
                    {
                        if ((maximumResultsInt <= 0) || (maximumResultsInt > pageSizeInt))
                        {
                            rgs.F(pageSizeInt);
                        }
                    }
                    rgs.F();
                    // Reads rows while i is below rgs.m() and, when a cap is set, until maxCount
                    // reaches it. Rows rejected by the outputitem filter do not count, so with
                    // maxresults 3 the loop can read more than 3 rows.
                    for (int i = 0; (i < rgs.m()) && ((maximumResultsInt <= 0) || (maxCount < maximumResultsInt)); i++)
                    {
                        // Each row gets its own LineItemQuery, with EnforceMaxLength set to False
                        // before the row from rgs.x(i) is loaded into it.
                        LineItemQuery rg = new LineItemQuery();
                        rg.SO("EnforceMaxLength=False");
                        rg.Se(rgs.x(i));
                        argsInst.jM(null);
                        // A row is emitted when outputitem is transaction, or lineitem with
                        // rg.Ng() above zero, or linkedtxn with rg.Nl() above zero. The
                        // comparisons are ordinal and case-sensitive, so LineItem in mixed case
                        // matches none of them and no ReadResponseRows call is made.
                        if ((argsInst.jq("outputitem").Equals("lineitem") && (rg.Ng() > 0)) || (argsInst.jq("outputitem").Equals("linkedtxn") && (rg.Nl() > 0)) || argsInst.jq("outputitem").Equals("transaction"))
                        {
                            maxCount = maxCount + 1;
                            // Each emitted row carries maxCount as its token, except the row that
                            // reaches the cap or any row read while rgs.O() is zero, which gets an
                            // empty token. With maxresults 3 and rgs.O() nonzero, the rows get 1,
                            // 2 and then an empty string. With no cap, maximumResultsInt is zero
                            // and never equals maxCount, so only rgs.O() decides.
                            if ((maximumResultsInt != maxCount) && (rgs.O() != 0))
                            {
                                ReadResponseRows(argsInst, rg, maxCount.ToString(), namePairs);
                            }
                            else
                            {
                                ReadResponseRows(argsInst, rg, "", namePairs);
                            }
                        }
                        else if (rgs.O() > 0)
                        {
                            argsInst.Hf("rows@next", maxCount.ToString());
                            argsInst.XU();
                        }
                    }
                    // Closes the stored connection once the cap is met exactly or rgs.O() is zero.
                    // Otherwise nothing closes it on a successful return, and a later call with
                    // rows@next and this guid takes the continuation branch.
                    if (((maximumResultsInt == maxCount) && (maximumResultsInt != 0)) || (rgs.O() == 0))
                    {
                        CloseConnection2(argsInst, rgs, connGuid);
                    }
                }
                else
                {
                    // Continuation path: the stored buffer replaces the fresh one, and the search
                    // inputs are not read again on this path. pagesize, maxresults and outputitem
                    // still come from this call's inputs.
                    rgs = (ResultBuffer) QbXmlBuilder.OpenConnections.u(connGuid);
                    // If this call has no page size, including one forced to zero by a
                    // qbxmlversion below 5.0, or rgs.O() is not above zero, the connection is
                    // closed and no rows are emitted. A caller must therefore pass pagesize again
                    // on each continuation call.
                    if ((pageSizeInt <= 0) || !(rgs.O() > 0))
                    {
                        CloseConnection2(argsInst, rgs, connGuid);
                    }
                    else
                    {
                        if ((maximumResultsInt > 0) && (maxCount >= maximumResultsInt))
                        {
                            CloseConnection2(argsInst, rgs, connGuid);
                        }
                        else
                        {
                            // rows@next is parsed with int.Parse, so it must be a plain integer
                            // such as the 2 written by an earlier call. Anything else throws, and
                            // the catch closes the connection.
                            key = argsInst.jq("rows@next");
                            maxCount = int.Parse(key);
                            // The stored buffer gets rgs.k() where the first call used rgs.F().
                            // Counting resumes from the token, so with rows@next 2 and maxresults
                            // 3 only one more row is emitted, with an empty token, and the
                            // connection is then closed.
                            rgs.k();
                            for (int i = 0; (i < rgs.m()) && ((maximumResultsInt <= 0) || (maxCount < maximumResultsInt)); i++)
                            {
                                LineItemQuery rg2 = new LineItemQuery();
                                rg2.SO("EnforceMaxLength=False");
                                rg2.Se(rgs.x(i));
                                argsInst.jM(null);
                                // Same row filter and token rule as the first-page loop, so a row
                                // skipped here also updates rows@next with the resumed count.
                                if ((argsInst.jq("outputitem").Equals("lineitem") && (rg2.Ng() > 0)) || (argsInst.jq("outputitem").Equals("linkedtxn") && (rg2.Nl() > 0)) || argsInst.jq("outputitem").Equals("transaction"))
                                {
                                    maxCount = maxCount + 1;
                                    if ((maximumResultsInt != maxCount) && (rgs.O() != 0))
                                    {
                                        ReadResponseRows(argsInst, rg2, maxCount.ToString(), namePairs);
                                    }
                                    else
                                    {
                                        ReadResponseRows(argsInst, rg2, "", namePairs);
                                    }
                                }
                                else if (rgs.O() > 0)
                                {
                                    argsInst.Hf("rows@next", maxCount.ToString());
                                    argsInst.XU();
                                }
                            }
                            // Same closing rule as the first page: the cap met exactly, or rgs.O()
                            // at zero.
                            if (((maximumResultsInt == maxCount) && (maximumResultsInt != 0)) || (rgs.O() == 0))
                            {
                                CloseConnection2(argsInst, rgs, connGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception caught)
            {
                exception1 = caught;
            }
            finally
            {
                // Only a failed run closes the connection here. The caught exception goes through
                // StringHelpers.nA into a new AdapterException, so callers see an AdapterException
                // whatever was thrown, including the 500 errors built above.
                if (exception1 != null)
                {
                    CloseConnection2(argsInst, rgs, connGuid);
                    throw new AdapterException(StringHelpers.nA(exception1));
                }
            }
        }

        /// <summary>
        /// Builds the rsb:info description by appending fixed XML strings to an XmlBuilder in
        /// order: the info header, the shared namespace and common input specification from
        /// QbXmlBuilder, one input element per parameter, the CreditMemoMapper output fields and
        /// the closing tag. Several input names here, such as rows@next, connectionguid, pagesize
        /// and outputitem, are the keys Run passes to jq. Renaming one on only one side separates
        /// the description from the behaviour.
        /// </summary>
        public string BuildDescription()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                        desc='Searches Credit Memos in QuickBooks by ref number, transaction dates, and/or customer name.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
            builder.XI("<input name='referencenumber'          desc='The Credit Memo reference number.' />");
            builder.XI("<input name='customername'       desc='Customer name Credit Memo(s) are recorded under.'/>");
            builder.XI("<input name='customerid'         desc='Customer id Credit Memo(s) are recorded under.'/>");
            builder.XI("<input name='accountsreceivable'         desc='A reference to the name of the Accounts Receivable account where the money received from this transaction will go.' /> ");
            builder.XI("<input name='accountsreceivableid'       desc='A reference to the name of the Accounts Receivable account where the money received from this transaction will go.' /> ");
            builder.XI("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            builder.XI("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            builder.XI("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            builder.XI("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            builder.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            builder.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            builder.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
            builder.XI("<input name='includelinkedtxns'  desc='Whether or not to include linked transactions in the response. Set to either true or false.' default='true'/>");
            builder.XI("<input name='includelineitems'   desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            // This text matches the check in Run that sets the page size to zero for a version
            // below 5.0.
            builder.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            builder.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
            builder.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
            builder.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            builder.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            builder.XI(CreditMemoMapper.AllOutputFields);
            builder.XI("</rsb:info>");
            return builder.ToString();
        }

        // Fields
        private static string OperationName = "searchcreditmemos";
    }

	// Summary:
	//     Searches Customers in QuickBooks by name.
    internal class CustomerSearch : CustomerRequestHandler, IRequest
    {
        // Methods
        public void  Run(RequestContext3 argsInst)
        {
            // As in the credit memo search, maxCount is both the emitted-row count and the
            // rows@next value, and it is reset from that token on a continuation call.
            int maxCount       = 0;
            string nextKey     = argsInst.jq("rows@next");
            string connGuid    = argsInst.jq("connectionguid");
            Exception exception1 = null;
            ResultBuffer rgs        = new ResultBuffer();
            string incRetElements = argsInst.jq("includeretelements");
            FieldFilter<string> namePairs = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(incRetElements, namePairs);
            try
            {
                int maximumResultsInt    = 0;
                int pageSizeInt          = 0;
                // maximumResultsStr carries qbxmlversion, not maxresults, and only gates paging.
                string maximumResultsStr = argsInst.jq("qbxmlversion");
                string maxResultString   = argsInst.jq("maxresults");
                string pageSize          = argsInst.jq("pagesize");
                if (!StringHelpers.mj(pageSize))
                {
                    try
                    {
                        pageSizeInt = (int) BoolConverter.u(pageSize);
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }
                // A parsed version below 5.0 turns paging off, whatever pagesize says.
                double v = ParseAmountOrMinusOne(maximumResultsStr);
                if (v < 5.0)
                {
                    pageSizeInt = 0;
                }
                if (pageSizeInt > 0)
                {
                    if (!StringHelpers.mj(maxResultString))
                    {
                        // maxresults is converted only when paging is on. Without paging,
                        // maximumResultsInt stays zero and the text reaches the query only through
                        // ApplyListSearchFilters.
                        maximumResultsInt = (int) BoolConverter.u(maxResultString);
                    }
                    if ((maximumResultsInt <= 0) || (maximumResultsInt > pageSizeInt))
                    {
                        rgs.F(pageSizeInt);
                    }
                }
                bool flag = true;
                // Same rule for choosing between a new search and a continuation as in the credit
                // memo search, with the same two errors for a token without an open guid and an
                // open guid without a token.
                if (!StringHelpers.mj(nextKey) && !StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
                {
                    flag = false;
                }
                else
                {
                    if (!StringHelpers.mj(nextKey))
                    {
                        throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                    }
                    if (!StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
                    {
                        throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                    }
                }
                // includeJobs is read under the key includeJobs before the branch. It is used only
                // when rows are read from a ResultBuffer; the EXACT path does not use it.
                bool includeJobs = BoolConverter.d(argsInst.jq("includeJobs"));
                if (flag)
                {
                    string nameMatchType = argsInst.jq("namematchtype");
                    AddMessageBuilder blb = new AddMessageBuilder();
                    blb.Qr(argsInst.jq("qbxmlversion"));
                    // An EXACT name match builds one AddMessageBuilder request for the given name
                    // and never registers connGuid in OpenConnections. The balance, date and
                    // page-size inputs read in the else branch are not used on this path. The
                    // comparison is case-sensitive, so exact in lower case takes the list-search
                    // branch.
                    if (nameMatchType.Equals("EXACT"))
                    {
                        string name = argsInst.jq("name");
                        // A missing name fails with a 500 error naming Customer before any request
                        // is built.
                        if (StringHelpers.mj(name))
                        {
                            throw ErrorFactory.CreateError("500", "Please enter the {0} fullname to search for in QuickBooks.", new object[] { "Customer" });
                        }
                        try
                        {
                            // Connection settings are applied and the request logged before the
                            // name is set with HQ and ProcessResponse is called.
                            this.ApplyConnectionSettingsToAddMessage(argsInst, blb);
                            LogRequest(argsInst, blb);
                            blb.HQ(name);
                            ProcessResponse(argsInst, blb);
                        }
                        catch (Exception exception6)
                        {
                            // Errors for which IsNotFoundError returns true are swallowed, so an
                            // exact search for an unknown name ends with no rows and no error. Any
                            // other error is wrapped here, then caught by the outer catch and
                            // wrapped again.
                            if (!IsNotFoundError(exception6))
                            {
                                throw new AdapterException(exception6);
                            }
                        }
                    }
                    else
                    {
                        // As in the credit memo search, the buffer is passed to OpenConnections.c
                        // under the guid before setup, so later failures still close it through
                        // the finally block.
                        QbXmlBuilder.OpenConnections.c(connGuid, rgs);
                        ApplyConnectionSettings(argsInst, rgs, connGuid);
                        rgs.c(aCL.d);
                        if (!StringHelpers.mj(incRetElements))
                        {
                            rgs.Jh("IncludeRetElements=" + incRetElements);
                        }
                        // Modified-date bounds: startmodifieddate and endmodifieddate override
                        // startdate and enddate, each end independently, so a caller can mix one
                        // deprecated and one current input.
                        string s = FormatDateTime(argsInst.jq("startdate"));
                        string str4 = FormatDateTime(argsInst.jq("enddate"));
                        if (!StringHelpers.mj(argsInst.jq("startmodifieddate")))
                        {
                            s = FormatDateTime(argsInst.jq("startmodifieddate"));
                        }
                        if (!StringHelpers.mj(argsInst.jq("endmodifieddate")))
                        {
                            str4 = FormatDateTime(argsInst.jq("endmodifieddate"));
                        }
                        string minbalance = argsInst.jq("minbalance");
                        string maxbalance = argsInst.jq("maxbalance");
                        string totalBalance = argsInst.jq("totalbalance");
                        // totalbalance goes in as a TotalBalance setting, while maxbalance and
                        // minbalance go through rgs.Jc and rgs.JB. Each is applied only when
                        // StringHelpers.mj is false for it, so any combination of the three may be
                        // set.
                        if (!StringHelpers.mj(totalBalance))
                        {
                            rgs.Jh("TotalBalance=" + totalBalance);
                        }
                        if (!StringHelpers.mj(maxbalance))
                        {
                            rgs.Jc(maxbalance);
                        }
                        if (!StringHelpers.mj(minbalance))
                        {
                            rgs.JB(minbalance);
                        }
                        // The date bounds and the raw maxresults text go through
                        // ApplyListSearchFilters, and the request is logged before the page size
                        // is applied and rgs.F() is called.
                        this.ApplyListSearchFilters(argsInst, rgs, s, str4, maxResultString);
                        this.LogSearchRequest(argsInst, rgs);
                        if (pageSizeInt > 0)
                        {
                            if ((maximumResultsInt <= 0) || (maximumResultsInt > pageSizeInt))
                            {
                                rgs.F(pageSizeInt);
                            }
                        }
                        rgs.F();
                        // Same row loop as the credit memo search: it stops at rgs.m() or when
                        // maxCount reaches a nonzero cap.
                        for (int i = 0; (i < rgs.m()) && ((maximumResultsInt <= 0) || (maxCount < maximumResultsInt)); i++)
                        {
                            // A new AddMessageBuilder is made for every row and given the
                            // qbxmlversion and EnforceMaxLength=False before Qw loads the row. The
                            // builder created earlier in this branch is replaced, not reused.
                            blb = new AddMessageBuilder();
                            blb.Qr(argsInst.jq("qbxmlversion"));
                            blb.QC("EnforceMaxLength=False");
                            blb.Qw(rgs.x(i));
                            argsInst.jM(null);
                            // Rows for which blb.QT() is not an empty string are dropped unless
                            // includejobs is true. Dropped rows neither count toward maxresults
                            // nor touch rows@next.
                            if (blb.QT().Equals("") || includeJobs)
                            {
                                // For shipto, note and contact, a row counts only when
                                // StringHelpers.mG of the matching count field
                                // (ShipToAddressCount, AdditionalNotesCount or ContactsRetCount)
                                // is above zero. For entity, every remaining row counts. All
                                // comparisons are case-sensitive.
                                if ((argsInst.jq("outputitem").Equals("shipto") && (StringHelpers.mG(blb.QC("ShipToAddressCount")) > 0)) || (argsInst.jq("outputitem").Equals("note") && (StringHelpers.mG(blb.QC("AdditionalNotesCount")) > 0)) || (argsInst.jq("outputitem").Equals("contact") && (StringHelpers.mG(blb.QC("ContactsRetCount")) > 0)) || argsInst.jq("outputitem").Equals("entity"))
                                {
                                    maxCount++;
                                    // The token rule is the same as in the credit memo search:
                                    // maxCount as text, or an empty string for the row that meets
                                    // the cap or when rgs.O() is zero.
                                    if ((maximumResultsInt != maxCount) && (rgs.O() != 0))
                                    {
                                        ProcessCustomerRows(argsInst, blb, maxCount.ToString(), namePairs);
                                    }
                                    else
                                    {
                                        ProcessCustomerRows(argsInst, blb, "", namePairs);
                                    }
                                }
                                else if (rgs.O() > 0)
                                {
                                    argsInst.Hf("rows@next", maxCount.ToString());
                                    argsInst.XU();
                                }
                            }
                        }
                        // The connection is closed when the cap is met exactly or rgs.O() is zero;
                        // otherwise it stays open for a continuation call.
                        if (((maximumResultsInt == maxCount) && (maximumResultsInt != 0)) || (rgs.O() == 0))
                        {
                            CloseConnection2(argsInst, rgs, connGuid);
                        }
                    }
                }
                else
                {
                    // Continuation path. The search inputs are not read again, but includeJobs,
                    // outputitem, pagesize and maxresults from this call still apply.
                    rgs = (ResultBuffer) QbXmlBuilder.OpenConnections.u(connGuid);
                    if ((pageSizeInt <= 0) || !(rgs.O() > 0))
                    {
                        CloseConnection2(argsInst, rgs, connGuid);
                    }
                    else
                    {
                        if ((maximumResultsInt > 0) && (maxCount >= maximumResultsInt))
                        {
                            CloseConnection2(argsInst, rgs, connGuid);
                        }
                        else
                        {
                            nextKey = argsInst.jq("rows@next");
                            // rows@next must parse as an integer here; a failure is caught below,
                            // which closes the connection and rethrows as an AdapterException.
                            maxCount = int.Parse(nextKey);
                            rgs.k();
                            for (int i = 0; (i < rgs.m()) && ((maximumResultsInt <= 0) || (maxCount < maximumResultsInt)); i++)
                            {
                                AddMessageBuilder blb = new AddMessageBuilder();
                                blb.Qr(argsInst.jq("qbxmlversion"));
                                blb.QC("EnforceMaxLength=False");
                                blb.Qw(rgs.x(i));
                                argsInst.jM(null);
                                // Same job and outputitem filters as on the first page, applied to
                                // each row of the page fetched by rgs.k().
                                if (blb.QT().Equals("") || includeJobs)
                                {
                                    if ((argsInst.jq("outputitem").Equals("shipto") && (StringHelpers.mG(blb.QC("ShipToAddressCount")) > 0)) || (argsInst.jq("outputitem").Equals("note") && (StringHelpers.mG(blb.QC("AdditionalNotesCount")) > 0)) || (argsInst.jq("outputitem").Equals("contact") && (StringHelpers.mG(blb.QC("ContactsRetCount")) > 0)) || argsInst.jq("outputitem").Equals("entity"))
                                    {
                                        maxCount++;
                                        if ((maximumResultsInt != maxCount) && (rgs.O() != 0))
                                        {
                                            ProcessCustomerRows(argsInst, blb, maxCount.ToString(), namePairs);
                                        }
                                        else
                                        {
                                            ProcessCustomerRows(argsInst, blb, "", namePairs);
                                        }
                                    }
                                    else if (rgs.O() > 0)
                                    {
                                        argsInst.Hf("rows@next", maxCount.ToString());
                                        argsInst.XU();
                                    }
                                }
                            }
                            if (((maximumResultsInt == maxCount) && (maximumResultsInt != 0)) || (rgs.O() == 0))
                            {
                                CloseConnection2(argsInst, rgs, connGuid);
                            }
                        }
                    }
                }
            }
            catch (Exception caught)
            {
                exception1 = caught;
            }
            finally
            {
                // On failure the connection is closed and the exception rewrapped, exactly as in
                // the credit memo search.
                if (exception1 != null)
                {
                    CloseConnection2(argsInst, rgs, connGuid);
                    throw new AdapterException(StringHelpers.nA(exception1));
                }
            }
        }
        /// <summary>
        /// Builds the customer search description in the same order as the credit memo one, ending
        /// with CustomerRequestHandler.OutputFieldDefinitions. Its outputitem values entity,
        /// shipto, note and contact are the strings Run compares against.
        /// </summary>
        public string BuildDescription()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                        desc='Searches Customers in QuickBooks by name.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI("<input name='name'               desc='Full or partial customer name.' />");
            builder.XI("<input name='activestatus'       desc='Whether or not the customer is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
            builder.XI("<input name='isactive'            desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
            builder.XI("<input name='maxresults'         desc='The maximum number of results to return.' />");
            builder.XI("<input name='namematchtype'      desc='Type of match to perform on name.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
            builder.XI("<input name='includejobs'        desc='Whether or not to include jobs among the results.' values='TRUE, FALSE' Default='FALSE' />");
            builder.XI("<input name='startdate'          desc='An alias for startmodifieddate. This input is deprecated and will be removed in the next version.'/>");
            builder.XI("<input name='enddate'            desc='An alias for endmodifieddate. This input is deprecated and will be removed in the next version.'/>");
            builder.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            builder.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            builder.XI("<input name='totalbalance'       desc='A total balance which returned records should have. Limits the search to records with balances equal to TotalBalance.'/>");
            builder.XI("<input name='minbalance'         desc='A minimum balance which returned records should have. Limits the search to records with balances greater than or equal to MinBalance.'/>");
            builder.XI("<input name='maxbalance'         desc='A maximum balance which returned records should have. Limits the search to records with balances less than or equal to MaxBalance.'/>");
            builder.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            builder.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,shipto,note,contact'/>");
            builder.XI("<input name='simplifyaggregates' desc='A boolean indicating if aggregates outputs should be simplified.' default='true'/>");
            builder.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
            builder.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            builder.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            builder.XI(CustomerRequestHandler.OutputFieldDefinitions);
            builder.XI("</rsb:info>");
            return builder.ToString();
        }

        // Fields
        private static string OperationName = "searchcustomers";
    }

    // Summary:
    //     Searches deleted entities in QuickBooks.
    internal class DeletedEntitySearch : DeletedSearchBase, IRequest
    {
        // Methods
        public string BuildDescription()
        {
            // Describes the deleted-entity search. Run treats only Item in querytype specially and
            // passes any other value straight into the DeletionType setting.
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                   desc='Searches deleted entities in QuickBooks.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI("<input name='querytype'              desc='The type of search to perform. Available inputs include: Vendor,Employee,Bill,Invoice,CreditMemo,DateDrivenTerms,VendorCredit,SalesReceipt,PurchaseOrder,CCCredit,CCCharge,Customer,Currency,CustomerMsg,Estimate,SalesOrder,TimeTracking,ReceivePayment,JournalEntry,Item,Account,Deposit,InventoryAdjustment,PriceLevel,Class,CustomerType,JobType,PaymentMethod,PayrollItemWage,SalesTaxCode,ShipMethod,SalesRep,StandardTerms,VendorType,BillToPay,ItemAssembliesCanBuild,ListDeleted,Preferences,ReceivePaymentToDeposit,SalesTaxPaymentCheck,TxnDeleted,ItemReceipt,BillPaymentCheck,BillPaymentCharge,StatementCharge,VehicleMileage,UnitOfMeasureSet,InventorySite,OtherName,PayrollItemNonWage,PayrollItemWage,ItemSalesTax' />");
            builder.XI("<input name='maxresults'             desc='Maximum number of results to be returned from this search.'/>");
            builder.XI("<input name='endmodifieddate'        desc='Latest modified date to search for. Limits the search to records modified on or before this date.  When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
            builder.XI("<input name='startmodifieddate'      desc='Earliest modified date to search for. Limits the search to records modified on or after this date. When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
            builder.XI("<output name='xmlentry'              desc='A entry in the result collection encoded in XML from QuickBooks.'/>");
            builder.XI("<output name='qb:*'                  desc='Output varies based upon the type of entity queried.'/>");
            builder.XI("</rsb:info>");
            return builder.ToString();
        }

        /// <summary>
        /// Runs one deleted-entity search, or one per entry in ItemTypes when querytype is item in
        /// any letter case, reading all pages within this call. MaxResults and counter are instance
        /// fields set here, so the cap carries across the SearchDeletionType calls for different
        /// item types. The finally block always calls CloseConnectionWithDefaults, and exceptions
        /// propagate without the AdapterException wrapping used by the searches above.
        /// </summary>
        public void  Run(RequestContext3 zlVarInst)
        {
            ResultBuffer rgs = new ResultBuffer();
            try
            {
                rgs.J(true);
                string maximumResultsString = zlVarInst.jq("maxresults");
                // An unset maxresults means zero, which the loops treat as no cap. A value
                // BoolConverter.u cannot convert is reported as an AdapterException.
                if (StringHelpers.mj(maximumResultsString))
                {
                    this.MaxResults = 0;
                }
                else
                {
                    try
                    {
                        MaxResults = (int) BoolConverter.u(maximumResultsString);
                    }
                    catch (Exception)
                    {
                        throw new AdapterException("A non-integral value was specified for MaxResults, which must be an integer.");
                    }
                }
                // The buffer first gets MaxResults through rgs.F. With paging on and a cap of zero
                // or above pagesize, the page-size call below follows it. For example, maxresults
                // 30 with pagesize 10 calls rgs.F(30) and then rgs.F(10).
                rgs.F(MaxResults);
                rgs.c(aCL.aq);
                string str2 = FormatDateTime(zlVarInst.jq("startmodifieddate"));
                string dateTo = FormatDateTime(zlVarInst.jq("endmodifieddate"));
                // Start and end modified dates become TransactionDateStart and TransactionDateEnd
                // settings, each only when StringHelpers.mj is false for it.
                if (!StringHelpers.mj(str2))
                {
                    rgs.Jh("TransactionDateStart=" + str2);
                }
                if (!StringHelpers.mj(dateTo))
                {
                    rgs.Jh("TransactionDateEnd=" + dateTo);
                }
                int pageSizeInt    = 0;
                string pageSize    = zlVarInst.jq("pagesize");
                if (!StringHelpers.mj(pageSize))
                {
                    try
                    {
                        pageSizeInt = (int) BoolConverter.u(pageSize);
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }
                // Unlike the two searches above, the version used to gate paging comes from
                // rgs.Q() rather than the qbxmlversion input, and paging also requires rgs.x() to
                // be true.
                double v = ParseAmountOrMinusOne(rgs.Q());
                if (v < 5.0)
                {
                    pageSizeInt = 0;
                }
                if ((pageSizeInt > 0) && rgs.x())
                {
                    if ((MaxResults <= 0) || (MaxResults > pageSizeInt))
                    {
                        rgs.F(pageSizeInt);
                    }
                }
                ApplyDefaultConnectionSettings(zlVarInst, rgs);
                string queryType = zlVarInst.jq("querytype");
                // counter restarts at zero on each Run, so the cap applies to all rows emitted
                // during this call over all item types.
                this.counter = 0;
                if (queryType.ToLower().Equals("item"))
                {
                    // Searches each of the twelve item types in array order, all through the same
                    // buffer.
                    for (int i = 0; i < this.ItemTypes.Length; i++)
                    {
                        this.SearchDeletionType(zlVarInst, rgs, this.ItemTypes[i], pageSizeInt);
                    }
                }
                else
                {
                    this.SearchDeletionType(zlVarInst, rgs, queryType, pageSizeInt);
                }
            }
            finally
            {
                // Runs on success, on failure and after the early return in SearchDeletionType, so
                // the buffer is always closed here.
                this.CloseConnectionWithDefaults(zlVarInst, rgs);
            }
        }

        /// <summary>
        /// Sets the DeletionType on the shared buffer and reads the first result set after rgs.F().
        /// While paging is on and rgs.O() is above zero, it fetches further sets with rgs.k(). Each
        /// row goes to this.x with an empty token and increments the shared counter. With
        /// MaxResults 10 and ItemDiscount yielding 6 rows, ItemFixedAsset stops after 4, and later
        /// types still call rgs.F() but emit nothing.
        /// </summary>
        private void  SearchDeletionType(RequestContext3 classParam, ResultBuffer rgs, string str, int pageVlue)
        {
            rgs.Jh("DeletionType=" + str);
            rgs.F();
            for (int i = 0; (i < rgs.m()) && ((this.MaxResults <= 0) || (counter < this.MaxResults)); i++)
            {
                this.x(classParam, rgs.x(i), "");
                counter++;
            }
            while ((pageVlue > 0) && (rgs.O() > 0))
            {
                // Returning once the cap is met stops any further rgs.k() calls for this type. The
                // for-loop condition alone would still fetch pages and emit nothing.
                if ((this.MaxResults > 0) && (counter >= this.MaxResults))
                {
                    return;
                }
                rgs.k();
                for (int i = 0; (i < rgs.m()) && ((this.MaxResults <= 0) || (counter < this.MaxResults)); i++)
                {
                    this.x(classParam, rgs.x(i), "");
                    counter++;
                }
            }
        }

        // Summary:
        //     The maximum number of results to return from the query.
        internal int MaxResults;
        // Summary:
        //     The number of results returned so far, over all the item types searched.
        private int counter;
        // Fields
        private string[] ItemTypes = new string[] { "ItemDiscount", "ItemFixedAsset", "ItemGroup", "ItemInventory", "ItemInventoryAssembly", "ItemNonInventory", "ItemOtherCharge", "ItemPayment", "ItemSalesTax", "ItemSalesTaxGroup", "ItemService", "ItemSubtotal" };
    }

    // Summary:
    //     Searches deleted transactions in QuickBooks by transaction dates.
    internal class DeletedTransactionSearch : DeletedSearchBase, IRequest
    {
        // Methods
    public string BuildDescription()
    {
        XmlBuilder builder = new XmlBuilder();
        builder.XI("<rsb:info                     desc='Searches deleted transactions in QuickBooks by transaction dates.'>");
        builder.XI(QbXmlBuilder.NamespaceDeclaration);
        builder.XI(QbXmlBuilder.CommonInputSpec);
        // Run does not substitute All for an unset txntype. It passes the input as given into
        // DeletionType, changing only statementcharge.
        builder.XI("<input name='txntype'         \t\tdesc='Type of transaction to return. Available inputs include: All, ARRefundCreditCard, Bill, BillPaymentCheck, BillPaymentCreditCard, BuildAssembly, Charge, Check, CreditCardCharge, CreditCardCredit, CreditMemo, Deposit, Estimate, InventoryAdjustment, Invoice, ItemReceipt, JournalEntry, LiabilityAdjustment, Paycheck, PayrollLiabilityCheck, PurchaseOrder, ReceivePayment, SalesOrder, SalesReceipt, SalesTaxPaymentCheck, StatementCharge, TimeTracking, Transfer, TransferInventory, VehicleMileage, VendorCredit, YTDAdjustment' default='All'/>");
        builder.XI("<input name='endmodifieddate'        desc='Latest modified date to search for. Limits the search to records modified on or before this date.  When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
        builder.XI("<input name='startmodifieddate'      desc='Earliest modified date to search for. Limits the search to records modified on or after this date. When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
        builder.XI("<output name='xmlentry'              desc='A entry in the result collection encoded in XML from QuickBooks.'/>");
        builder.XI("<output name='qb:*'                  desc='Output varies based upon the type of entity queried.'/>");
        builder.XI("</rsb:info>");
        return builder.ToString();
    }

        /// <summary>
        /// Runs one deleted-transaction search for txntype, reading every page within this call and
        /// capping emitted rows at MaxResults. Unlike the deleted-entity search, the row counter is
        /// a local variable. The finally block always closes the buffer, even after the early
        /// return, and exceptions propagate without extra wrapping.
        /// </summary>
        public void  Run(RequestContext3 argsInst)
        {
            ResultBuffer rgs = new ResultBuffer();
            try
            {
                rgs.J(true);
                string maximumResultsString = argsInst.jq("maxresults");
                if (StringHelpers.mj(maximumResultsString))
                {
                    this.MaxResults = 0;
                }
                else
                {
                    try
                    {
                        MaxResults = (int) BoolConverter.u(maximumResultsString);
                    }
                    catch (Exception)
                    {
                        throw new AdapterException("A non-integral value was specified for MaxResults, which must be an integer.");
                    }
                }
                rgs.F(MaxResults);
                rgs.c(aCL.i);
                string txnType = argsInst.jq("txntype");
                // statementcharge in any letter case becomes Charge before the DeletionType
                // setting is written. Every other txntype is passed through unchanged, including
                // its case.
                if (txnType.ToLower().Equals("statementcharge"))
                {
                    txnType = "Charge";
                }
                rgs.Jh("DeletionType=" + txnType);
                string str3 = FormatDateTime(argsInst.jq("startmodifieddate"));
                string dateTo = FormatDateTime(argsInst.jq("endmodifieddate"));
                if (!StringHelpers.mj(str3))
                {
                    rgs.Jh("TransactionDateStart=" + str3);
                }
                if (!StringHelpers.mj(dateTo))
                {
                    rgs.Jh("TransactionDateEnd=" + dateTo);
                }
                int pageSizeInt     = 0;
                // counter is local here and starts at zero; it counts emitted rows over the first
                // page and all later pages.
                int counter         = 0;
                string pageSize     = argsInst.jq("pagesize");
                if (!StringHelpers.mj(pageSize))
                {
                    try
                    {
                        pageSizeInt = (int) BoolConverter.u(pageSize);
                    }
                    catch (Exception)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }
                // As in the deleted-entity search, the version comes from rgs.Q() and paging also
                // requires rgs.x() to be true.
                double v = ParseAmountOrMinusOne(rgs.Q());
                if (v < 5.0)
                {
                    pageSizeInt = 0;
                }
                if ((pageSizeInt > 0) && rgs.x())
                {
                    if ((MaxResults <= 0) || (MaxResults > pageSizeInt))
                    {
                        rgs.F(pageSizeInt);
                    }
                }
                ApplyDefaultConnectionSettings(argsInst, rgs);
                rgs.F();
                // counter advances in the loop header and i in the body, so each pass emits one
                // row and advances both by one. The loop stops at rgs.m() or when counter reaches
                // a nonzero MaxResults.
                for (int i = 0; (i < rgs.m()) && ((this.MaxResults <= 0) || (counter < this.MaxResults)); counter++)
                {
                    this.x(argsInst, rgs.x(i), "");
                    i++;
                }
                // Further pages are fetched with rgs.k() only when paging is on and rgs.O() is
                // above zero.
                while ((pageSizeInt > 0) && (rgs.O() > 0))
                {
                    if ((this.MaxResults > 0) && (counter >= this.MaxResults))
                    {
                        // Returning from inside the try block still runs the finally block, so the
                        // buffer is closed after the cap is reached.
                        return;
                    }
                    rgs.k();
                    for (int i = 0; (i < rgs.m()) && ((this.MaxResults <= 0) || (counter < this.MaxResults)); counter++)
                    {
                        this.x(argsInst, rgs.x(i), "");
                        i++;
                    }
                }
            }
            finally
            {
                this.CloseConnectionWithDefaults(argsInst, rgs);
            }
        }

        // Summary:
        //     The maximum number of results to return from the query.
        internal int MaxResults;
    }


}

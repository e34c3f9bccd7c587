/*
 * Runs a bill search against QuickBooks one page per call and writes each matching bill, or its
 * line, expense or linked-transaction items, as output rows, while BuildInfo describes the inputs
 * and outputs of that search. A call without rows@next builds a fresh ResultBuffer, registers it
 * in the static QbXmlBuilder.OpenConnections map under the connectionguid input, applies
 * connection settings and filters, executes it and writes the first batch. A later call passing
 * both rows@next and the same connectionguid reuses the registered buffer and continues numbering
 * from the token. The buffer goes to CloseConnection2 once maxresults is reached, the buffer
 * reports zero records, or any step in the try throws.
 */
namespace QuickBooksConnector
{
    using System;

    /// <summary>
    /// The helpers called unqualified, such as FormatDate, GetDateTimeText, ParseAmountOrMinusOne
    /// and CloseConnection2, are inherited, since this class declares only ExecutePage and
    /// BuildInfo.
    /// </summary>
    internal class BillQuery : BillRequestBuilder, IRequest
    {
        /// <summary>
        /// Handles one page per call: the inputs decide whether to start a new query or resume a
        /// registered one, and every failure inside the try ends in CloseConnection2 followed by an
        /// AdapterException.
        /// </summary>
        public void ExecutePage(RequestContext3 conn)
        {
            // Running number of rows written; it doubles as the rows@next token handed back to the
            // caller, and on a resumed call it is reloaded from that token.
            int count = 0;
            String nextToken = conn.GetInput("rows@next");
            String connguid = conn.GetInput("connectionguid");
            Exception ex = null;
            ResultBuffer status = new ResultBuffer();

            // The same includeretelements text feeds both this output filter and, for new queries,
            // an IncludeRetElements request criterion further down. The filter is built before the
            // try, so a failure in SplitIntoList skips the CloseConnection2 cleanup in finally.
            String includeRetElements = conn.GetInput("includeretelements");
            FieldFilter<String> filter = new FieldFilter<String>();
            QbXmlBuilder.SplitIntoList(includeRetElements, filter);

            try
            {
                int maxResults = 0;
                int pageSize = 0;

                String sdkVersion = conn.GetInput("qbxmlversion");
                String max = conn.GetInput("maxresults");
                String strPageSize = conn.GetInput("pagesize");

                // An empty pagesize leaves paging off. A value BoolConverter.ToNumber rejects
                // becomes error 500 naming PageSize; because it is thrown inside the outer try, it
                // is then wrapped as an AdapterException after cleanup.
                if (!StringHelpers.IsEmpty(strPageSize))
                {
                    try
                    {
                        pageSize = (int)BoolConverter.ToNumber(strPageSize);
                    }
                    catch (Exception exc)
                    {
                        throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[] { "PageSize" });
                    }
                }

                // Paging needs qbXML 5.0 or later, so a parsed version below 5 forces pageSize to
                // 0 whatever pagesize said: version 4.1 with pagesize 50 runs as a single query.
                if (ParseAmountOrMinusOne(sdkVersion) < 5d)
                {
                    pageSize = 0;
                }

                // maxresults is parsed only when paging is on. With pageSize 0, maxResults stays
                // 0, so the loops below never stop on a count and the limit reaches the request
                // only as the raw max string given to ApplyTransactionSearchFilters.
                if (pageSize > 0)
                {
                    if (!StringHelpers.IsEmpty(max))
                    {
                        maxResults = (int)BoolConverter.ToNumber(max);
                    }

                    // A page size is set only if the limit does not fit in one page: pagesize 50
                    // with maxresults 20 sets none, while maxresults 100 or no limit sets 50.
                    if (!(maxResults > 0) || (maxResults > pageSize))
                    {
                        status.setPageSize(pageSize);
                    }
                }

                // Choose between a new query and resuming one. Both rows@next and a connectionguid
                // registered in OpenConnections mean resume; a token alone, or a registered guid
                // without a token, is rejected, so a live guid cannot be reused to start over.
                bool executeQuery = true;

                if (!StringHelpers.IsEmpty(nextToken) && !StringHelpers.IsEmpty(connguid) && QbXmlBuilder.OpenConnections.ContainsKey(connguid))
                {
                    executeQuery = false;
                }
                else if (!StringHelpers.IsEmpty(nextToken))
                {
                    throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
                }
                else if (!StringHelpers.IsEmpty(connguid) && QbXmlBuilder.OpenConnections.ContainsKey(connguid))
                {
                    throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
                }

                if (executeQuery)
                {
                    // Registration comes before execution so the next call can find this buffer by
                    // connectionguid; the checks above keep an already registered guid from
                    // reaching Add.
                    QbXmlBuilder.OpenConnections.Add(connguid, status);

                    this.ApplyConnectionSettings(conn, status, connguid);

                    // This status.add(3) call is where the request setup differs from the bill
                    // payment searches, which pass 40 and 41 at the same step.
                    status.add(3);

                    String refnum = conn.GetInput("referencenumber");
                    String vendorname = conn.GetInput("vendorname");
                    String vendorid = conn.GetInput("vendorid");
                    String accountspayable = conn.GetInput("accountspayable");
                    String accountspayableid = conn.GetInput("accountspayableid");
                    String startDateTime = FormatDate(conn.GetInput("startdate"));
                    String endDateTime = FormatDate(conn.GetInput("enddate"));

                    if (!StringHelpers.IsEmpty(conn.GetInput("startdate")))
                    {
                        startDateTime = FormatDate(conn.GetInput("startdate"));
                    }

                    if (!StringHelpers.IsEmpty(conn.GetInput("enddate")))
                    {
                        endDateTime = FormatDate(conn.GetInput("enddate"));
                    }
                    // The generic date input is only a fallback: when both formatted bounds are
                    // empty it sets both to the same value, so a lone date input searches from and
                    // to that one day.
                    if (!StringHelpers.IsEmpty(conn.GetInput("date")) && StringHelpers.IsEmpty(startDateTime) && StringHelpers.IsEmpty(endDateTime))
                    {
                        startDateTime = FormatDate(conn.GetInput("date"));
                        endDateTime = FormatDate(conn.GetInput("date"));
                    }

                    // Modified-date bounds go through GetDateTimeText, which also receives conn,
                    // instead of FormatDate.
                    String startModifiedDateTime = GetDateTimeText(conn, conn.GetInput("startmodifieddate"));
                    String endModifiedDateTime = GetDateTimeText(conn, conn.GetInput("endmodifieddate"));

                    if (!StringHelpers.IsEmpty(includeRetElements))
                    {
                        status.AddWhereClauseCriteria("IncludeRetElements=" + includeRetElements);
                    }

                    // Argument order is reference number, vendor name and id, accounts payable
                    // name and id, transaction bounds, modified bounds, then the raw maxresults
                    // text.
                    this.ApplyTransactionSearchFilters(conn, status, refnum, vendorname, vendorid, accountspayable, accountspayableid, startDateTime, endDateTime, startModifiedDateTime, endModifiedDateTime, max);

                    // paidstatus is lowercased, so ALL, Paid and unpaid all match; all maps to 1,
                    // paid to 2, unpaid to 3, and anything else, including an empty value, to 0.
                    String paidStatus = conn.GetInput("paidstatus").ToLower();

                    //default is 0
                    status.setPaidStatus(0);

                    if (paidStatus.Equals("all"))
                    {
                        status.setPaidStatus(1);
                    }
                    else if (paidStatus.Equals("paid"))
                    {
                        status.setPaidStatus(2);
                    }
                    else if (paidStatus.Equals("unpaid"))
                    {
                        status.setPaidStatus(3);
                    }
                    else
                    {
                        status.setPaidStatus(0);
                    }

                    // ispaid, when present, overrides paidstatus: true, t or 1 selects 2 like
                    // paid, and false, f or 0 selects 3 like unpaid. These comparisons are
                    // case-sensitive, so TRUE changes nothing and the paidstatus choice stands.
                    if (!StringHelpers.IsEmpty(conn.GetInput("ispaid")))
                    {
                        String isPaid = conn.GetInput("ispaid");
                        if (isPaid.Equals("true") || isPaid.Equals("t") || isPaid.Equals("1"))
                        {
                            status.setPaidStatus(2);
                        }
                        else if (isPaid.Equals("false") || isPaid.Equals("f") || isPaid.Equals("0"))
                        {
                            status.setPaidStatus(3);
                        }
                    }

                    this.LogSearchRequest(conn, status);

                    // The page size rule from above is applied again right before execute, after
                    // every criterion is on the buffer.
                    if ((pageSize > 0) && (maxResults <= 0 || maxResults > pageSize))
                    {
                        status.setPageSize(pageSize);
                    }

                    status.execute();

                    //FIRST BATCH
                    for (int i = 0; i < status.getStatusListSize(); i++)
                    {
                        // Stop once maxResults rows have been written; with maxResults 0 this
                        // never fires.
                        if (maxResults > 0 && count >= maxResults)
                        {
                            break;
                        }
                        BillDeleteRequest cresults = new BillDeleteRequest();
                        // EnforceMaxLength=False is configured before the result is attached to
                        // the reader.
                        cresults.SetConfig("EnforceMaxLength=False");
                        cresults.setResultset(status.getResult(i));

                        conn.ResetRow(null);
                        // A record yields output when outputitem is transaction, or when it names
                        // lineitem, expenseitem or linkedtxn and the record has at least one such
                        // child. The comparison is exact, so an unlisted or differently cased
                        // value writes no data rows.
                        if (
                            (
                                (conn.GetInput("outputitem").Equals("lineitem")) &&
                                cresults.getLineItemCount() > 0
                            )
                            ||
                            (
                                (conn.GetInput("outputitem").Equals("expenseitem")) &&
                                cresults.getExpenseItemCount() > 0
                            )
                            ||
                            (
                                (conn.GetInput("outputitem").Equals("linkedtxn")) &&
                                cresults.getLinkedTxnCount() > 0
                            )
                            ||
                            (conn.GetInput("outputitem").Equals("transaction"))
                        )
                        {
                            count++;
                            // The token is the running count except on the row that reaches
                            // maxResults or when the buffer reports zero records, where it is
                            // empty to mark the end. With pagesize 10 and maxresults 3 the tokens
                            // run 1, 2, then empty.
                            if (maxResults != count && status.getRecordCount() != 0)
                            {
                                this.WriteSelectedOutput(conn, cresults, count + "", filter);
                            }
                            else
                            {
                                this.WriteSelectedOutput(conn, cresults, "", filter);
                            }
                        }
                        else if (status.getRecordCount() > 0)
                        {
                            // A skipped record still emits a row carrying only rows@next while
                            // records remain, so the caller keeps a token even when a page yields
                            // no matching items.
                            conn.SetOutput("rows@next", count + "");
                            conn.WriteRow();
                        }
                    }

                    // The buffer goes to CloseConnection2 once the limit is met or no records
                    // remain; otherwise it stays registered for the next call.
                    if ((maxResults == count && maxResults > 0) || status.getRecordCount() == 0)
                    {
                        CloseConnection2(conn, status, connguid);
                    }
                }
                else
                {
                    // Resuming swaps the fresh buffer for the registered one, so the page size set
                    // above affects only the discarded buffer and the stored query keeps the
                    // criteria of its first call.
                    status = (ResultBuffer)QbXmlBuilder.OpenConnections.Get(connguid);
                    // Resuming needs paging enabled by this call's own pagesize and qbxmlversion
                    // inputs and records left on the buffer; otherwise the outer else hands the
                    // buffer to CloseConnection2 without writing rows.
                    if ((pageSize > 0) && status.getRecordCount() > 0)
                    {

                        if (maxResults > 0 && count >= maxResults)
                        {
                            CloseConnection2(conn, status, connguid);
                        }
                        else
                        {
                            String nextTok = conn.GetInput("rows@next");
                            // The token restores the running count, so numbering continues: after
                            // a first page of 50 rows, the next row is 51. Int32.Parse throws on a
                            // non-numeric token, which the catch turns into cleanup and an
                            // AdapterException.
                            count = Int32.Parse(nextTok);
                            // resetQueryId runs before the stored results are read again; no
                            // execute call is made on this path, and the per-record rules below
                            // match the first batch.
                            status.resetQueryId();

                            for (int i = 0; i < status.getStatusListSize(); i++)
                            {
                                if (maxResults > 0 && count >= maxResults)
                                {
                                    break;
                                }
                                BillDeleteRequest cresults = new BillDeleteRequest();
                                cresults.SetConfig("EnforceMaxLength=False");
                                cresults.setResultset(status.getResult(i));

                                conn.ResetRow(null);
                                if (
                                    (
                                        (conn.GetInput("outputitem").Equals("lineitem")) &&
                                        cresults.getLineItemCount() > 0
                                    )
                                    ||
                                    (
                                        (conn.GetInput("outputitem").Equals("expenseitem")) &&
                                        cresults.getExpenseItemCount() > 0
                                    )
                                    ||
                                    (
                                        (conn.GetInput("outputitem").Equals("linkedtxn")) &&
                                        cresults.getLinkedTxnCount() > 0
                                    )
                                    ||
                                    (conn.GetInput("outputitem").Equals("transaction"))
                                )
                                {
                                    count++;
                                    if (maxResults != count && status.getRecordCount() != 0)
                                    {
                                        this.WriteSelectedOutput(conn, cresults, count + "", filter);
                                    }
                                    else
                                    {
                                        this.WriteSelectedOutput(conn, cresults, "", filter);
                                    }
                                }
                                else if (status.getRecordCount() > 0)
                                {
                                    conn.SetOutput("rows@next", count + "");
                                    conn.WriteRow();
                                }
                            }

                            // Same end condition as the first batch.
                            if ((maxResults == count && maxResults > 0) || status.getRecordCount() == 0)
                            {
                                CloseConnection2(conn, status, connguid);
                            }
                        }
                    }
                    else
                    {
                        CloseConnection2(conn, status, connguid);
                    }
                }

            }
            catch (Exception exc)
            {
                // The failure is held instead of rethrown so that finally can hand the buffer to
                // CloseConnection2 first.
                ex = exc;
            }
            finally
            {
                // Only failures reach this cleanup; a normal return leaves an unfinished buffer
                // registered. The original exception gets its error code through
                // AddErrCodeToResultsString and is rethrown as an AdapterException.
                if (ex != null)
                {
                    CloseConnection2(conn, status, connguid);
                    throw new AdapterException(StringHelpers.AddErrCodeToResultsString(ex));
                }
            }
        }

        /// <summary>
        /// Builds the rsb:info descriptor for this operation: a description, the shared namespace
        /// and common inputs, the bill-specific inputs, then the four output specs from
        /// BillRequestBuilder.
        /// </summary>
        public String BuildInfo()
        {
            XmlBuilder sb = new XmlBuilder();

            sb.XI("<rsb:info                        desc='Searches Bills in QuickBooks by ref number, transaction dates, paid status, account name, and/or customer name.'>");
            sb.XI(QbXmlBuilder.NamespaceDeclaration);
            sb.XI(QbXmlBuilder.CommonInputSpec);
            sb.XI("<input name='referencenumber'          desc='Full or partial Bill reference number. This can be entered in the following formats: refstartswith*, *refendswith, or just refcontains.' />");
            sb.XI("<input name='vendorname'         desc='Vendor name Bill are recorded under.'/>");
            sb.XI("<input name='vendorid'           desc='Vendor id Bills are recorded under.'/>");
            sb.XI("<input name='accountspayable'    desc='Reference to the Accounts Payable account.'/>");
            sb.XI("<input name='accountspayableid'  desc='Reference to the Accounts Payable account.'/>");
            sb.XI("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.XI("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
            sb.XI("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
            sb.XI("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            sb.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            sb.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            sb.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
            sb.XI("<input name='paidstatus'         desc='Limits the search to paid or unpaid transactions only. Possible values to be entered: ALL, PAID, UNPAID.' default = 'ALL'/>");
            sb.XI("<input name='ispaid'              desc='Alternative method of specifying the paid status. Insert true, t, 1, false, f, or 0.'/>");
            sb.XI("<input name='includelinkedtxns'  desc='Whether or not to include linked transactions in the response. Set to either true or false.' default='true'/>");
            sb.XI("<input name='includelineitems'   desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            // The qbXML 5.0 requirement described here matches the version check in ExecutePage.
            sb.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            // These outputitem values are the exact strings ExecutePage compares against.
            sb.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
            sb.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
            // rows@next and connectionguid form the paging handshake: a caller echoes back the
            // token and guid from the previous page.
            sb.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
            sb.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
            sb.XI(BillRequestBuilder.TransactionOutputSpec);
            sb.XI(BillRequestBuilder.ExpenseOutputSpec);
            sb.XI(BillRequestBuilder.ItemOutputSpec);
            sb.XI(BillRequestBuilder.LinkedTxnOutputSpec2);
            sb.XI("</rsb:info>");
            String retVal = sb.ToString();
            return retVal;
        }
    }
}

/*
 * Searches VendorCredit transactions, with optional paging across calls. Execute reads pagesize,
 * which counts only when the version value is 5.0 or more, and maxresults, then takes one of two
 * paths. A first call passes a new ResultBuffer and connectionguid to
 * QbXmlBuilder.OpenConnections.c, applies the reference, vendor, account, date, modified-date and
 * paid-status filters, and writes matching credits with BuildOutputRows. A follow-up call carrying
 * rows@next and an open connectionguid takes its buffer from OpenConnections.u and continues the
 * count. CloseConnection2 is called for the guid when maxresults is met, when query.O() is 0, or
 * on any failure.
 */
using System;

namespace QuickBooksConnector
{
	internal class VendorCreditSearchRequest : VendorCreditRequestBuilder, IRequest
	{
		/*
		 * .Synopsis
		 * 
		 * Searches VendorCredit in QuickBooks by ref number, transaction dates, paid status, account name, and/or customer name.
		 *
		 * .Description
		 *
		 * **Result Outputs**
		 * 
		 * By default, each result will be an existing VendorCredit object. However, the outputItem parameter can be used to output
		 * a different object, such as a line item, instead.
		 */
		public void Execute(RequestContext3 context)
		{
			int count = 0;
			String rows_next = context.jq("rows@next");
			String connection_guid = context.jq("connectionguid");
			Exception error = null;
			ResultBuffer query = new ResultBuffer();
			String include_ret_elements = context.jq("includeretelements");
			FieldFilter<string> retElements = new FieldFilter<string>();
			// retElements is split from includeretelements once and reused for every
			// BuildOutputRows call on both paths.
			QbXmlBuilder.SplitIntoList(include_ret_elements, retElements);
			try
			{
				int maxCount = 0;
				int pageSize = 0;
				String versionText = context.jq(Constants.caaz);
				String maxResults = context.jq("maxresults");
				String pageSizeStr = context.jq("pagesize");
				if (!StringHelpers.mj(pageSizeStr))
				{
					try
					{
						// A pagesize that makes BoolConverter.u throw becomes error 500 naming
						// PageSize, and the finally block then closes connection_guid.
						pageSize = (int)BoolConverter.u(pageSizeStr);
					}
					catch (Exception)
					{
						String errorNumber = "500";
						String errorDescription = "A non-integral value was specified for {0}, which must be an integer.";
						throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[] { "PageSize" });
					}
				}
				double version = ParseAmountOrMinusOne(versionText);
				// Below 5.0, pageSize drops to 0; maxCount then stays 0, and a follow-up page call
				// only closes its connection, because that branch needs pageSize above 0.
				if (version < 5.0d)
				{
					pageSize = 0;
				}
				if (pageSize > 0)
				{
					if (!StringHelpers.mj(maxResults))
					{
						maxCount = (int)BoolConverter.u(maxResults);
					}
					// query.F gets pageSize unless maxresults is a positive number no larger than
					// it: pagesize 2 with maxresults 5 passes 2, while maxresults 1 skips the
					// call. maxresults is parsed only when pageSize is positive, so without paging
					// maxCount stays 0 and the loops below never stop early.
					if (maxCount <= 0 || maxCount > pageSize)
					{
						query.F(pageSize);
					}
				}

				bool nextPage = false;

				// A follow-up page needs all three: rows@next, connectionguid, and an entry for
				// that guid in OpenConnections.
				if (!StringHelpers.mj(rows_next) && !StringHelpers.mj(connection_guid) && QbXmlBuilder.OpenConnections.ContainsKey(connection_guid))
				{
					nextPage = true;
				}
				else
				{
					// rows@next without an open guid fails here, and an open guid without
					// rows@next fails below, so a guid that is still open cannot start a fresh
					// search.
					if (!StringHelpers.mj(rows_next))
					{
						String errorNumber = "500";
						String errorDescription = "Unable to retrieve next page of results from a closed connection.";
						throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[0]);
					}
					if (!StringHelpers.mj(connection_guid) && QbXmlBuilder.OpenConnections.ContainsKey(connection_guid))
					{
						String errorNumber = "500";
						String errorDescription = "Attempted to retrieve next page of results without a starting point.";
						throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[0]);
					}
				}

				if (nextPage)
				{
					// next page of results
					query = (ResultBuffer)QbXmlBuilder.OpenConnections.u(connection_guid);
					if (pageSize > 0 && query.O() > 0)
					{
						if (maxCount > 0 && count >= maxCount)
						{
							CloseConnection2(context, query, connection_guid);
						}
						else
						{
							String rowsNext = context.jq("rows@next");
							// count resumes from the rows@next token, so a token of 5 makes the
							// next written row number 6; a non-numeric token makes int.Parse
							// throw, which ends in the finally block.
							count = int.Parse(rowsNext);
							query.k();
							for (int i = 0; i < query.m(); i++)
							{
								if (maxCount > 0 && count >= maxCount)
								{
									break;
								}
								VendorCreditData credit = new VendorCreditData();
								credit.yg("EnforceMaxLength=False");
								credit.yL(query.x(i));
								context.jM(null);
								// Only transaction passes unconditionally; lineitem, expenseitem
								// and linkedtxn pass when credit.V(), credit.l() or credit.h() is
								// positive, and any other outputitem value matches nothing, so
								// count stays put.
								if (context.jq("outputitem").Equals("lineitem") && credit.V() > 0
										|| context.jq("outputitem").Equals("expenseitem") && credit.l() > 0
										|| context.jq("outputitem").Equals("linkedtxn") && credit.h() > 0
										|| context.jq("outputitem").Equals("transaction"))
								{
									count++;
									// With maxresults 3 and query.O() staying positive, the row
									// tokens run "1", "2", then "" for the row that reaches
									// maxCount.
									if (maxCount == count || query.O() == 0)
									{
										// last row
										BuildOutputRows(context, credit, "", retElements);
									}
									else
									{
										BuildOutputRows(context, credit, "" + count, retElements);
									}
								}
								else
								{
									// A record skipped by the outputitem test adds nothing to
									// count, but while query.O() is positive the unchanged count
									// is still passed with rows@next.
									if (query.O() > 0)
									{
										context.Hf("rows@next", "" + count);
										context.XU();
									}
								}
							}
							if ((maxCount == count && maxCount != 0) || query.O() == 0)
							{
								// no more results to retrieve, remove the reference
								CloseConnection2(context, query, connection_guid);
							}
						}
					}
					else
					{
						// Reached when pageSize is 0 on the follow-up call or query.O() is not
						// positive, so pagesize has to be sent again with each page request to get
						// more rows.
						CloseConnection2(context, query, connection_guid);
					}
				}
				else
				{
					// OpenConnections.c receives the buffer and guid before any filter is applied,
					// so a failure in the filter steps still goes through CloseConnection2 for the
					// same guid.
					QbXmlBuilder.OpenConnections.c(connection_guid, query);
					ApplyConnectionSettings(context, query, connection_guid);
					query.c(6);
					String referenceNumber = context.jq("referencenumber");
					String vendorName = context.jq("vendorname");
					String vendorId = context.jq("vendorid");
					String accountsPayable = context.jq("accountspayable");
					String accountsPayableId = context.jq("accountspayableid");
					String startDate = FormatDate(context.jq("startdate"));
					String endDate = FormatDate(context.jq("enddate"));
					// Date precedence: startdate and enddate are read first; the Constants.cari
					// and Constants.cbba inputs replace them when their mj test fails; and date
					// sets both ends, giving a single-day range, only when the mj test holds for
					// both resolved ends.
					if (!StringHelpers.mj(context.jq(Constants.cari)))
					{
						startDate = FormatDate(context.jq(Constants.cari));
					}
					if (!StringHelpers.mj(context.jq(Constants.cbba)))
					{
						endDate = FormatDate(context.jq(Constants.cbba));
					}
					if (!StringHelpers.mj(context.jq("date")) && StringHelpers.mj(startDate) && StringHelpers.mj(endDate))
					{
						startDate = FormatDate(context.jq("date"));
						endDate = FormatDate(context.jq("date"));
					}
					String startModifiedDate = GetDateTimeText(context, context.jq("startmodifieddate"));
					String endModifiedDate = GetDateTimeText(context, context.jq("endmodifieddate"));
					if (!StringHelpers.mj(include_ret_elements))
					{
						query.Jh("IncludeRetElements=" + include_ret_elements);
					}
					ApplyTransactionSearchFilters(context, query, referenceNumber, vendorName, vendorId, accountsPayable, accountsPayableId, startDate, endDate,
						startModifiedDate, endModifiedDate, maxResults);
					// paidstatus is lower-cased, so PAID and paid match alike; anything other than
					// all, paid or unpaid sends NOTSPECIFIED.
					String paidStatus = context.jq("paidstatus").ToLower();
					if (paidStatus.Equals("all"))
					{
						query.JQ(TxnPaidStatus.ALL);
					}
					else if (paidStatus.Equals("paid"))
					{
						query.JQ(TxnPaidStatus.PAID);
					}
					else if (paidStatus.Equals("unpaid"))
					{
						query.JQ(TxnPaidStatus.UNPAID);
					}
					else
					{
						query.JQ(TxnPaidStatus.NOTSPECIFIED);
					}
					LogSearchRequest(context, query);
					// if user has specified a pagesize, then restrict the total number of results to
					// the minimum of pagesize and maxresults
					if (pageSize > 0)
					{
						// overwrite any existing setting of maxresults with pagesize
						if (maxCount <= 0 || maxCount > pageSize)
						{
							query.F(pageSize);
						}
					}
					query.F();
					for (int i = 0; i < query.m(); i++)
					{
						// This loop writes rows exactly as the follow-up branch does, with count
						// starting at 0.
						if (maxCount > 0 && count >= maxCount)
						{
							break;
						}
						VendorCreditData credit = new VendorCreditData();
						credit.yg("EnforceMaxLength=False");
						credit.yL(query.x(i));
						context.jM(null);
						if (context.jq("outputitem").Equals("lineitem") && credit.V() > 0
								|| context.jq("outputitem").Equals("expenseitem") && credit.l() > 0
								|| context.jq("outputitem").Equals("linkedtxn") && credit.h() > 0
								|| context.jq("outputitem").Equals("transaction"))
						{
							count++;
							if (maxCount == count || query.O() == 0)
							{
								// last row
								BuildOutputRows(context, credit, "", retElements);
							}
							else
							{
								BuildOutputRows(context, credit, "" + count, retElements);
							}
						}
						else
						{
							if (query.O() > 0)
							{
								context.Hf("rows@next", "" + count);
								context.XU();
							}
						}
					}
					if ((maxCount == count && maxCount != 0) || query.O() == 0)
					{
						// no more results to retrieve, remove the reference
						CloseConnection2(context, query, connection_guid);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including the 500 errors raised above, is held here and rethrown
				// from finally.
				error = ex;
			}
			finally
			{
				if (error != null)
				{
					// A failed call ends with CloseConnection2 for its guid whichever path it
					// took, before the AdapterException built from StringHelpers.nA is thrown.
					CloseConnection2(context, query, connection_guid);
					throw new AdapterException(StringHelpers.nA(error));
				}
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Searches VendorCredit in QuickBooks by ref number, transaction dates, paid status, account name, and/or customer name.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			builder.XI("<input name='referencenumber'            desc='The VendorCredit reference number.' />");
			builder.XI("<input name='vendorname'           desc='Vendor name of VendorCredit are recorded under.'/>");
			builder.XI("<input name='vendorid'             desc='Vendor id of VendorCredit are recorded under.'/>");
			builder.XI("<input name='startdate'            desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
			builder.XI("<input name='enddate'              desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
			builder.XI("<input name='starttxndate'         desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
			builder.XI("<input name='endtxndate'           desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
			builder.XI("<input name='startmodifieddate'    desc='Earliest modified datetime to search for.'/>");
			builder.XI("<input name='endmodifieddate'      desc='Latest modified datetime to search for.'/>");
			builder.XI("<input name='maxresults'           desc='Maximum number of results to be returned from this search.'/>");
			builder.XI("<input name='paidstatus'           desc='Limits the search to paid or unpaid transactions only. Possible values to be entered: ALL, PAID, UNPAID.' default = 'ALL'/>");
			builder.XI("<input name='accountspayable'              desc='The Accounts Payable account where the money received from the transaction will go.' />");
			builder.XI("<input name='accountspayableid'            desc='The Accounts Payable account where the money received from the transaction will go.' />");
			builder.XI("<input name='includelinkedtxns'    desc='Whether or not to include linked transactions in the response. Set to either true or false.' default='true'/>");
			builder.XI("<input name='includelineitems'     desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
			// pagesize defaults to 0, and rows@next and connectionguid are the inputs that select
			// the follow-up branch of Execute.
			builder.XI("<input name='pagesize'             desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			builder.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
			builder.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
			builder.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			builder.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
			builder.XI(VendorCreditRequestBuilder.HeaderOutputFields);
			builder.XI(VendorCreditRequestBuilder.ExpenseOutputFields);
			builder.XI(VendorCreditRequestBuilder.ItemOutputFields);
			builder.XI(VendorCreditRequestBuilder.LinkedTxnOutputFields);
			builder.XI("</rsb:info>");
			return builder.ToString();
		}
	}
}

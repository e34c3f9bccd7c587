/*
 * Runs a purchase-order search whose results can be split into pages that stay open across calls.
 * On a first call, it passes a new ResultBuffer to QbXmlBuilder.OpenConnections.c under the
 * connectionguid value, adds the search filters, and emits matching rows. A later call that
 * carries rows@next and a guid still present there reads the stored buffer back through
 * OpenConnections.u and resumes counting from rows@next. Each emitted row gets the running count
 * as a string until a nonzero cap is reached or O() on the buffer is zero, at which point
 * CloseConnection2 runs. Any exception inside the main try block closes the connection and is
 * rethrown as an AdapterException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuickBooksConnector
{
	//-----------------------------------------------------------------------//
	//          Class: PurchaseOrderSearch
	//------------------------------------------------------------------------
	//		Searches Purchase Orders in QuickBooks by reference number,
	//	transaction dates, modified dates, and/or vendor.
	//-----------------------------------------------------------------------//
	internal class PurchaseOrderSearch :
	PurchaseOrderConverter, IRequest
	{
		private static string SearchPositionKey = "searchpos";

		//****************************< Run >********************************//
		//	List entry point into query. Processes incoming request to make QBXML compliant
		//	request.
		//******************************************************************//
		public void ExecutePagedQuery(RequestContext3  context) 
		{			
			int count = 0;
			// connGuid holds the rows@next value, not a guid; methodConnectionGUID holds the
			// connectionguid input, and together they choose between a fresh search and resuming a
			// stored one.
			string connGuid = context.jq("rows@next");
            string methodConnectionGUID = context.jq("connectionguid");
			System.Exception error = null;
			// A new buffer is created on every call; on a resumed page it is replaced by the
			// stored one, and until then it is the buffer the finally block closes on error.
			ResultBuffer resultBuffer = new 	 ResultBuffer();

			try 
			{
				// PARAMETERS
				int maxCount = 0;
				int pageSize = 0;
				string version = context.jq("qbxmlversion");
				string maxresults = context.jq("maxresults");
				string pagesize = context.jq("pagesize");

				// Tries to parse pagesize.
				if (!StringHelpers.mj(pagesize))
				{
					try
					{
						// Any exception from converting pagesize becomes a 500 error naming
						// PageSize; for example, pagesize=abc fails here, and the outer catch then
						// closes the connection before rethrowing.
						pageSize = (int)BoolConverter.u(pagesize);
					}
					catch (System.Exception)
					{
						throw 
							ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[]{ "PageSize" });
					}
				}

				// Example: qbxmlversion=4.0 with pagesize=10 runs the search unpaged without an
				// error, because pageSize is reset to 0 below.
				double versionNumber = ParseAmountOrMinusOne(version);

				// Paging requires QBXML version 5.0 or higher.
				if (versionNumber < 5 && pageSize > 0)
				{
					pageSize = 0;
				}

				// Tries to parse maxresults.
				if (pageSize > 0)
				{
					if (!StringHelpers.mj(maxresults))
					{
						// maxresults is only parsed when paging is active; unpaged, maxCount stays
						// 0, so no local cap applies and maxresults reaches only
						// ApplyTransactionSearchFilters. A conversion failure here gets no
						// specific message and goes to the outer catch.
						maxCount = (int)BoolConverter.u(maxresults);
					}
					
					// F(pageSize) is skipped when a positive maxresults fits within one page;
					// pagesize=10 with maxresults=5 skips it, while maxresults=25 or 0 calls it.
					if (maxCount <= 0 || maxCount > pageSize)
					{
						resultBuffer.F(pageSize);
					}
				}

				// Connection guids are server-generated and only  recognized in this SDK
				// Fail if a next is sent to a closed or invalid connection.
				bool bSearchNeeded = true;
				// Three outcomes are possible. rows@next plus a guid still present in
				// OpenConnections resumes the stored search. rows@next without such a guid fails
				// as a closed connection. A known guid without rows@next fails as lacking a
				// starting point. Any other combination, including an unknown guid, starts a new
				// search.
				if (!StringHelpers.mj(connGuid) && !StringHelpers.mj(methodConnectionGUID) && QbXmlBuilder.OpenConnections.ContainsKey(methodConnectionGUID))
				{
					bSearchNeeded = false;
				}
				else
				{
					if (!StringHelpers.mj(connGuid))
					{
						throw 
							ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
					}

					if (!StringHelpers.mj(methodConnectionGUID) && QbXmlBuilder.OpenConnections.ContainsKey(methodConnectionGUID))
					{
						throw 
							ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
					}
				}


				if (bSearchNeeded)
				{
					// The new buffer is passed to OpenConnections.c under methodConnectionGUID
					// before any filters are added; a later call finds it through ContainsKey and
					// reads it back with OpenConnections.u.
					QbXmlBuilder.OpenConnections.c(methodConnectionGUID, resultBuffer);
					ApplyConnectionSettings(context, resultBuffer, methodConnectionGUID);

					// Build request type.
					resultBuffer.c(8);

					// Parameters

                    string refNumber = context.jq("referencenumber");
					string vendorName = context.jq("vendorname");
					string vendorid = context.jq("vendorid");
					// The deprecated startdate/enddate values are read first.
					// starttxndate/endtxndate replace them when mj is false for those, and date
					// fills both ends only when mj holds for both computed bounds.
					string startTxnDate = this.FormatDate(context.jq("startdate"));
					string endTxnDate = this.FormatDate(context.jq("enddate"));

                    // Verify user submitted acceptable date input.
					if (!StringHelpers.mj(context.jq("starttxndate")))
					{
						startTxnDate = this.FormatDate(context.jq("starttxndate"));
					}
					if (!StringHelpers.mj(context.jq("endtxndate")))
					{
						endTxnDate = this.FormatDate(context.jq("endtxndate"));
					}
					if (!StringHelpers.mj(context.jq("date")) && StringHelpers.mj(startTxnDate) && StringHelpers.mj(endTxnDate))
					{
						startTxnDate = this.FormatDate(context.jq("date"));
						endTxnDate = this.FormatDate(context.jq("date"));
					}

					string startModified = this.GetDateTimeText(context, context.jq("startmodifieddate"));
					string endModified = this.GetDateTimeText(context, context.jq("endmodifieddate"));

					string includeRetElements = context.jq("includeretelements");
					if (!StringHelpers.mj(includeRetElements))
					{
						resultBuffer.Jh("IncludeRetElements=" + includeRetElements);
					}
						
					// Empty strings occupy the two positions where the receive-payment search
					// passes its deposit-account name and id.
					ApplyTransactionSearchFilters(context, resultBuffer, refNumber, vendorName, vendorid, "", "", startTxnDate, endTxnDate, startModified, endModified, maxresults);

					this.LogSearchRequest(context, resultBuffer);

					// Set request buffer size to the root parent when paging is used and the page size is set.
					if (pageSize > 0)
					{
						if (maxCount <= 0 || maxCount > pageSize)
						{
							resultBuffer.F(pageSize);
						}
					}

					resultBuffer.F();
							
					for (int i=0; i < resultBuffer.m(); i++)
					{
						// count starts at 0 on a new search, so with paging on and maxresults=3,
						// at most three counted rows are emitted before this break.
						if (maxCount > 0 && count >= maxCount)
						{
							break;
						}

						ResponseXmlWriter response = new 	 ResponseXmlWriter();
						response.KH("EnforceMaxLength=False");
						// Each buffer entry gets its own ResponseXmlWriter, set to
						// EnforceMaxLength=False before Mf receives the entry at that index.
						response.Mf(resultBuffer.x(i));
						context.jM(null);

						// Only rows matching outputitem are counted: "transaction" counts every
						// row, "lineitem" needs y() above zero on the response, and "linkedtxn"
						// needs x() above zero. Equals is case-sensitive, so any other value, or a
						// different case, counts nothing.
						if (
                                (context.jq("outputitem").Equals("lineitem") && response.y() > 0) 
                                || (context.jq("outputitem").Equals("linkedtxn") && response.x() > 0) 
                                || context.jq("outputitem").Equals("transaction"))
						{
							count++;

							// Example with maxresults=3 and O() nonzero: rows 1 and 2 go to
							// WriteResponseOutput with "1" and "2", and row 3, where count equals
							// maxCount, goes to ReadResponse. With no cap, maxCount is 0 and never
							// equals a count of 1 or more, so only O() decides.
							if (maxCount != count && resultBuffer.O() != 0)
							{
                                // Output result w/ next and connection guid attributes.
                                WriteResponseOutput(context, response, "" + count, new FieldFilter<string>());
							}
							else
							{
                                // Output result w/  connection guid attribute.
								ReadResponse(context, response);
							}
						}
						else
						{
							// Output nothing but rows@next attribute & connguid.
							if (resultBuffer.O() > 0) 
							{ 
								// count is not advanced for a skipped row, so the value given with
								// "rows@next" repeats the count of the last emitted row.
								context.Hf("rows@next", Convert.ToString(count));
								context.XU();
							}
						}
					}
							
					// Close connection once finished.
					if (maxCount == count &&  maxCount != 0 ||  resultBuffer.O() == 0)
					{
						// && binds tighter than ||, so this reads as (a nonzero maxCount was
						// reached) or (O() is zero). For example, maxresults=3 closes after three
						// rows, and O() of zero closes regardless of count.
						CloseConnection2(context, resultBuffer, methodConnectionGUID);
					}

				}
				else
				{
					// Connection is valid & still active.
					resultBuffer = (ResultBuffer)QbXmlBuilder.OpenConnections.u(methodConnectionGUID);

					// resultBuffer now refers to the stored buffer. A resumed page is read only
					// when paging is still on in this call and O() is above zero; otherwise the
					// stored connection is closed with no rows emitted.
					if (pageSize > 0 && resultBuffer.O() > 0) 
					{
						if (maxCount > 0 && count >= maxCount)
						{
							 CloseConnection2(context, resultBuffer, methodConnectionGUID);
						}
						else
						{
							string nextRow = context.jq("rows@next");
							// Resuming restarts the running count from rows@next, so a page
							// continuing after rows@next=10 gives its first emitted row "11". A
							// non-integer rows@next makes Int32.Parse throw, which the outer catch
							// turns into a closed connection and an AdapterException.
							count =  System.Int32.Parse(nextRow);

							// Trim off remaining allocated space.							
							resultBuffer.k();

							// Loop through buffer.
							for (int i=0; i < resultBuffer.m(); i++)
							{
								if (maxCount > 0 && count >= maxCount)
								{
									break;
								}

                                ResponseXmlWriter response = new ResponseXmlWriter();
								response.KH("EnforceMaxLength=False");
								response.Mf(resultBuffer.x(i));
								context.jM(null);

                                // This loop repeats the first-page selection and output rules,
                                // with the count continued from rows@next.
                                if (
                                        (context.jq("outputitem").Equals("lineitem") && response.y() > 0)
                                        || (context.jq("outputitem").Equals("linkedtxn") && response.x() > 0)
                                        || context.jq("outputitem").Equals("transaction"))
                                {
                                    count++;

                                    if (maxCount != count && resultBuffer.O() != 0)
                                    {
                                        // Output result w/ next and connection guid attributes.
                                        WriteResponseOutput(context, response, "" + count, new FieldFilter<string>());
                                    }
                                    else
                                    {
                                        // Output result w/  connection guid attribute.
                                        ReadResponse(context, response);
                                    }
                                }
								else
								{
									// Output nothing but rows@next attribute & connguid.
									if (resultBuffer.O() > 0) 
									{ 
										context.Hf("rows@next", Convert.ToString(count));
										context.XU();
									}
								}
							}
							
							// Close connection once finished retrieving all data.
							if (maxCount == count &&  maxCount != 0 ||  resultBuffer.O() == 0)
							{
								// The closing rule matches the first page, so a cap reached across
								// pages also closes here: with maxresults=15, 10 rows on the first
								// page and 5 now bring count to 15.
								CloseConnection2(context, resultBuffer, methodConnectionGUID);
							}
						}
					}
					else
					{
						// No resulting data in buffer, close current connection.
						CloseConnection2(context, resultBuffer, methodConnectionGUID);
					}
				}
			}
			catch (System.Exception ex) 
			{
				// The exception is held rather than rethrown at once, so the finally block can
				// close the connection first.
				error = ex;
			}
			finally 
			{	
				if (error != null)
				{
					// Every failure, from the guid checks to a resumed page, runs CloseConnection2
					// on the current resultBuffer and methodConnectionGUID before the
					// AdapterException built from StringHelpers.nA(error) is thrown.
					CloseConnection2(context, resultBuffer, methodConnectionGUID);
					throw new AdapterException(StringHelpers.nA(error));
				}
			}	
		}

		//****************************< Describe >********************************//
		//	Provides metadata describing this query's inputs, outputs, and requirements.
		//******************************************************************//
		public string BuildPurchaseOrderDescriptor() 
		{
			XmlBuilder xmlResponse;

			xmlResponse = new 	 XmlBuilder();
		
			// The rsb:info opening tag, namespace and common inputs come first, then one input
			// element per accepted parameter, then PurchaseOrderConverter.OutputSpecXml and the
			// closing tag; the rows@next and connectionguid inputs listed here are the two values
			// the paging logic reads.
			xmlResponse.XI("<rsb:info                   desc='Searches Purchase Orders in QuickBooks by ref number, transaction dates, and/or vendor name. Not supported when using QuickBooks Online Edition.'>");
			xmlResponse.XI(QbXmlBuilder.NamespaceDeclaration);
			xmlResponse.XI(QbXmlBuilder.CommonInputSpec);
		
			xmlResponse.XI("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			xmlResponse.XI("<input name='referencenumber'          desc='The Purchase Order reference number.' />");
			xmlResponse.XI("<input name='vendorname'         desc='Vendor name this Purchase Order is issued to.'/>");
            xmlResponse.XI("<input name='vendorid'           desc='Vendor name this Purchase Order is issued to.'/>");
			xmlResponse.XI("<input name='startdate'          desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='enddate'            desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='starttxndate'       desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
			xmlResponse.XI("<input name='endtxndate'         desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
			xmlResponse.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='paidstatus'         desc='Limits the search to paid or unpaid transactions only. Possible values to be entered: All, Paid, Unpaid.' default = 'All'/>");
			xmlResponse.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
			xmlResponse.XI("<input name='includelinkedtxns'   desc='Whether or not to include linked transactions in the response. Set to either true or false.' default='true'/>");
			xmlResponse.XI("<input name='includelineitems'    desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
			xmlResponse.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			xmlResponse.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
			xmlResponse.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
			xmlResponse.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			xmlResponse.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");

			xmlResponse.XI(PurchaseOrderConverter.OutputSpecXml);
			xmlResponse.XI("</rsb:info>");
			
			return xmlResponse.ToString();
		}
	}
}

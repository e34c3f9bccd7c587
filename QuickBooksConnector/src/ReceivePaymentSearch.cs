/*
 * Runs a receive-payment search with the same stored-buffer paging scheme as the purchase-order
 * search, keyed by the connectionguid input and resumed through rows@next. A first call passes a
 * new ResultBuffer to QbXmlBuilder.OpenConnections.c, applies the reference, customer,
 * deposit-account and date filters, and emits matching rows through WriteResponseRows. A resumed
 * call reads the stored buffer back and continues the count. Each row is filtered by the element
 * list parsed from includeretelements. Any exception inside the main try block closes the
 * connection before an AdapterException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuickBooksConnector
{
	//-----------------------------------------------------------------------//
	//          Class: ReceivePaymentSearch
	//------------------------------------------------------------------------
	//		Searches ReceivePayments in QuickBooks by reference number,
	// customer, deposit account, and/or transaction dates.
	//-----------------------------------------------------------------------//
	internal class ReceivePaymentSearch :
	ReceivePaymentBase, IRequest
	{
		//****************************< Describe >********************************//
		//	Provides metadata describing this query's inputs, outputs, and requirements.
		//******************************************************************//
		public string BuildReceivePaymentDescriptor() 
		{
			XmlBuilder xmlResponse;

			// Fragments go to XI in document order; outputitem here allows transaction and
			// applyto, the two values the row check in ExecuteReceivePaymentQuery looks for.
			xmlResponse = new 	 XmlBuilder();
		
			xmlResponse.XI("<rsb:info" +  
                           "                          desc='Searches ReceivePayments in QuickBooks by ref number, payment status, transaction dates, and/or customer name.'>");
			xmlResponse.XI(QbXmlBuilder.NamespaceDeclaration);
			xmlResponse.XI(QbXmlBuilder.CommonInputSpec);
		
			xmlResponse.XI("<input name='referencenumbermatchtype' desc='Type of match to perform on reference number.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			xmlResponse.XI("<input name='referencenumber'            desc='The ReceivePayments reference number.' />");
			xmlResponse.XI("<input name='customername'         desc='Customer name receivepayment(s) are recorded under.'/>");
			xmlResponse.XI("<input name='customerid'           desc='Customer id receivepayment(s) are recorded under.'/>");
            xmlResponse.XI("<input name='deposittoaccountname'        desc='Account to deposit funds to.' /> ");
            xmlResponse.XI("<input name='deposittoaccountid'          desc='Account to deposit funds to.' /> ");
			xmlResponse.XI("<input name='startdate'            desc='An alias for starttxndate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='enddate'              desc='An alias for endtxndate. This input is deprecated and will be removed in the next version.'/>");
			xmlResponse.XI("<input name='starttxndate'         desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
			xmlResponse.XI("<input name='endtxndate'           desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
			xmlResponse.XI("<input name='startmodifieddate'    desc='Earliest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='endmodifieddate'      desc='Latest modified datetime to search for.'/>");
			xmlResponse.XI("<input name='maxresults'           desc='Maximum number of results to be returned from this search.'/>");
			xmlResponse.XI("<input name='includelineitems'     desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
			xmlResponse.XI("<input name='pagesize'             desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			xmlResponse.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
			xmlResponse.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
			xmlResponse.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			xmlResponse.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");

			xmlResponse.XI(ReceivePaymentBase.OutputFields);
			xmlResponse.XI("</rsb:info>");
			
			return xmlResponse.ToString();
		}

		//****************************< Run >********************************//
		//	List entry point into query. Processes incoming request to make QBXML compliant
		//	request.
		//******************************************************************//
		public void ExecuteReceivePaymentQuery(RequestContext3  context) 
		{		
			int count = 0;
			// nextToken is the rows@next value and connGuid the connectionguid value; the pair
			// decides below whether a new search runs or a stored one resumes.
			string nextToken = context.jq("rows@next");
			string connGuid = context.jq("connectionguid");
			System.Exception error = null;
			ResultBuffer resultBuffer = new 	 ResultBuffer();
			
			string includeRetElements = context.jq("includeretelements");
			FieldFilter<string> retElements = new 	 FieldFilter<string>();
			// retElements is built before the try block, so an exception from SplitIntoList does
			// not reach the cleanup in the finally block; the same list filters every row on first
			// and resumed pages.
			QbXmlBuilder.SplitIntoList(includeRetElements, retElements);

			try 
			{				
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
						// A pagesize that fails to convert is reported as a 500 error naming
						// PageSize, and the finally block still closes the connection for
						// connGuid.
						pageSize = (int)BoolConverter.u(pagesize);
					}
					catch (System.Exception)
					{
						throw 
							ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", new object[]{ "PageSize" });
					}
				}


				// Example: qbxmlversion=3.0 with pagesize=20 resets pageSize to 0, so results come
				// back unpaged and maxCount stays 0.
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
						maxCount = (int)BoolConverter.u(maxresults);
					}
					
					// Example: pagesize=20 with maxresults=50 calls F(20) on the buffer, while
					// maxresults=5 skips the call.
					if (maxCount <= 0 || maxCount > pageSize)
					{
						resultBuffer.F(pageSize);
					}
				}

				// Resuming needs both a rows@next value and a connectionguid still in
				// OpenConnections. rows@next alone is rejected as a closed connection, and a known
				// guid without rows@next is rejected as lacking a starting point. All other
				// combinations start a new search.
				bool searchNeeded = true;

				// Connection guids are server-generated and only  recognized in this SDK
				// Fail if a next is sent to a closed or invalid connection.
				if (!StringHelpers.mj(nextToken) && !StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
				{
					searchNeeded = false;
				}
				else
				{
					if (!StringHelpers.mj(nextToken))
					{
						throw 
							ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.", new object[0]);
					}

					if (!StringHelpers.mj(connGuid) && QbXmlBuilder.OpenConnections.ContainsKey(connGuid))
					{
						throw 
							ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.", new object[0]);
					}
				}

				// Open a connection and cache results on the server if a new query is desired.
				if (searchNeeded)
				{
					// The buffer is passed to OpenConnections.c under connGuid before filters are
					// added, and ApplyConnectionSettings receives the same guid, so a later call
					// can find it with ContainsKey and read it back with OpenConnections.u.
					QbXmlBuilder.OpenConnections.c(connGuid, resultBuffer);
					ApplyConnectionSettings(context, resultBuffer, connGuid);
					
					resultBuffer.c(16);

					// Parameters
					
					string refNumber = context.jq("referencenumber");
					string customerName = context.jq("customername");
					string customerId = context.jq("customerid");
                    string depositAccountName = context.jq("deposittoaccountname");
                    string depositAccountId = context.jq("deposittoaccountid");
					// Transaction dates follow the purchase-order rule. The deprecated
					// startdate/enddate values come first, starttxndate/endtxndate replace them
					// when mj is false for those, and date fills both ends only when mj holds for
					// both results.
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
					if (!StringHelpers.mj(includeRetElements))
					{
						// The raw includeretelements text is passed to Jh as well, separately from
						// the parsed retElements list used when rows are written.
						resultBuffer.Jh("IncludeRetElements=" + includeRetElements);
					}
						
					// The deposit-account name and id sit in the two positions where the
					// purchase-order search passes empty strings; maxresults is forwarded even
					// when paging is off and no local cap applies.
					ApplyTransactionSearchFilters(context, resultBuffer, refNumber, customerName, customerId, depositAccountName, depositAccountId, startTxnDate, endTxnDate, startModified, endModified, maxresults);
					
					resultBuffer.r(false);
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
						// Example: maxresults=2 with paging on stops after two counted rows; rows
						// rejected by the outputitem check do not count toward the cap.
						if (maxCount > 0 && count >= maxCount)
						{
							break;
						}

						ConfigurationWrapper row = new 	 ConfigurationWrapper();
						row.Translate("EnforceMaxLength=False");
						// Each buffer entry gets its own ConfigurationWrapper, set to
						// EnforceMaxLength=False before SetDisplayName receives the entry at that
						// index.
						row.SetDisplayName(resultBuffer.x(i));
						context.jM(null);

						// Only "applyto" with GetItemCount above zero, or "transaction", counts a
						// row; the match is case-sensitive, and any other value counts nothing.
						if ((context.jq("outputitem").Equals("applyto") && row.GetItemCount() > 0) || context.jq("outputitem").Equals("transaction"))
						{
							count++;

							// The label uses i+1, the buffer position, while the token uses count,
							// the total of emitted rows. With outputitem=applyto and a first entry
							// without items, the second entry is written as "ReceivePayment 2"
							// with token "1". The row that reaches the cap, or any row once O() is
							// zero, gets an empty token.
							if (maxCount != count && resultBuffer.O() != 0)
							{
								// Output result w/ next and connection guid attributes.
								WriteResponseRows(context, row, "ReceivePayment " + (i+1), "" + count, retElements);
							}
							else
							{
								// Output result w/  connection guid attribute.
								WriteResponseRows(context, row, "ReceivePayment " + (i+1), "", retElements);
							}
						}
						else
						{
							// Output nothing but rows@next attribute & connguid.
							if (resultBuffer.O() > 0) 
							{ 
								// count is not advanced for a skipped row, so the value given with
								// "rows@next" repeats the last emitted count.
								context.Hf("rows@next", Convert.ToString(count));
								context.XU();
							}
						}
					}
					
					// Close connection once finished.

					if (maxCount == count &&  maxCount != 0 ||  resultBuffer.O() == 0)
					{
						// Same closing rule as the purchase-order search: a reached nonzero cap or
						// O() of zero closes; otherwise CloseConnection2 is not called and the
						// stored buffer is left for a resumed call.
						CloseConnection2(context, resultBuffer, connGuid);
					}

				}
				else
				{
					// Connection is valid & still active so pull next page.
					resultBuffer = (ResultBuffer)QbXmlBuilder.OpenConnections.u(connGuid);

					// resultBuffer now points at the stored buffer. A resumed call that omits
					// pagesize, or whose version disables paging, goes to the else branch and
					// closes the connection without emitting rows.
					if (pageSize > 0 && resultBuffer.O() > 0) 
					{
						if (maxCount > 0 && count >= maxCount)
						{
							CloseConnection2(context, resultBuffer, connGuid);
						}
						else
						{
							string nextRow = context.jq("rows@next");
							// Example: rows@next=20 gives the next emitted row token "21", while
							// labels restart at "ReceivePayment 1" because i restarts at 0 on each
							// page.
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

								ConfigurationWrapper row = new 	 ConfigurationWrapper();
								row.Translate("EnforceMaxLength=False");
								row.SetDisplayName(resultBuffer.x(i));
								context.jM(null);

								if ((context.jq("outputitem").Equals("applyto") && row.GetItemCount() > 0) || context.jq("outputitem").Equals("transaction"))
								{
									count++;

									if (maxCount != count && resultBuffer.O() != 0)
									{
										// Output result w/ next and connection guid attributes.
										WriteResponseRows(context, row, "ReceivePayment " + (i+1), "" + count, retElements);
									}
									else
									{
										// Output result w/  connection guid attribute.
										WriteResponseRows(context, row, "ReceivePayment " + (i+1), "", retElements);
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
								// Example: with maxresults=30 and 20 rows emitted on earlier
								// pages, the connection closes here once 10 more are counted,
								// because count reaches 30.
								CloseConnection2(context, resultBuffer, connGuid);
							}
						}
					}
					else
					{
						// No resulting data in buffer, close current connection.
						CloseConnection2(context, resultBuffer, connGuid);
					}
				}
			}
			catch (System.Exception ex) 
			{
				// The exception is held so the finally block can close the connection before
				// rethrowing.
				error = ex;
			}
			finally 
			{	
				if (error != null)
				{
					// If the failure came before the stored buffer was read back, resultBuffer is
					// still the buffer created at the start of this call; that is the one passed
					// to CloseConnection2 with connGuid.
					CloseConnection2(context, resultBuffer, connGuid);
					throw new AdapterException(StringHelpers.nA(error));
				}
			}	
		}
	}
}

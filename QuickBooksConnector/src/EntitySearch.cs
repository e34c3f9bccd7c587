/*
 * Runs a general search whose target is set from querytype and specialquerytype. It pages across
 * calls the same way as the deposit search. The first call configures a ResultBuffer from many
 * optional inputs, registers it in QbXmlBuilder.OpenConnections under connectionguid, and hands
 * each row to x(d, row, flag). A later call with rows@next and that guid resumes counting from the
 * given number. Options are applied in a fixed order, and later steps can override earlier ones;
 * for example, specialquerytype resets the line-item or active-status choice. The buffer is closed
 * through CloseConnection2 when MaxResults is met, when querier.O() is 0, or on any error.
 */
using System;

namespace QuickBooksConnector
{
    class EntitySearch : DeletedSearchBase, IRequest
	{ 
        /// <summary>
        /// This is the result cap that both loops compare with numReturned and the page-size check
        /// compares with neededRows. A value of 0 or below means no cap. ExecuteEntitySearch reads
        /// it but never assigns it in its own body.
        /// </summary>
        internal int MaxResults;

        public void ExecuteEntitySearch(RequestContext3 d) {
            string nextRows = d.jq("rows@next");
			string connectionGuid = d.jq("connectionguid");
			Exception thrownException = null;
			ResultBuffer querier = new ResultBuffer();

            int neededRows;
			int numReturned = 0;
            try
            {
                neededRows = 0;

                string pageSize = d.jq("pagesize");

                // As in the deposit search, a non-integral pagesize becomes a 500 error that the
                // outer catch wraps, and a qbxmlversion below 5.0 sets neededRows to 0.
                if (!StringHelpers.mj(pageSize))
				{
					try{
						neededRows = (int)BoolConverter.u(pageSize);
					}	catch {
						throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", "PageSize");
					} 
				}

				double version = ParseAmountOrMinusOne(d.jq("qbxmlversion"));
				
				if (version<5.0)
					neededRows = 0;

				// Besides the page-size condition, this also requires querier.x() to be true. It
				// reads MaxResults as it stands before the later E(d, querier) call.
				if (neededRows > 0 && querier.x())
				{
					if (MaxResults <= 0 || MaxResults > neededRows) {
						querier.F(neededRows);
					}
				}
				
				// Only null skips this. Any other xmlentry value, including an empty string, is
				// passed to querier.l on both first and follow-up calls.
				if(d.jq("xmlentry") != null)
					querier.l(d.jq("xmlentry"));
				
				bool doInitial = true;

                // The branch choice is the same as in the deposit search. Continuation needs
                // non-empty rows@next and connectionguid, with the guid open. rows@next without an
                // open guid, or an open guid without rows@next, is an error.
                if (!(StringHelpers.mj(nextRows) || StringHelpers.mj(connectionGuid) || !QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid)))
				{
					doInitial = false;
				} else	{
					if (!StringHelpers.mj(nextRows))
						throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.");
					if (!(StringHelpers.mj(connectionGuid) || !QbXmlBuilder.OpenConnections.ContainsKey(connectionGuid)))
						throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.");
				}
				

				if (doInitial) // do the initial query (it is different)
				{
					QbXmlBuilder.OpenConnections.c(connectionGuid,querier);
					
                    //INCLUDE LINE ITEMS
                    if (!StringHelpers.mj(d.jq("includelineitems"))) {
                        // Only false, in any letter case, turns line items off. Any other
                        // non-empty value turns them on, and an empty input makes no call.
                        if (d.jq("includelineitems").ToLower().Equals("false")) {
                            querier.J(false);
                        } else {
                            querier.J(true);
                        }
                    }

                    //ACTIVE STATUS
                    string status = d.jq("activestatus");
                    // Exact, case-sensitive names map to Jt codes: empty gives 0, ALL 3, ACTIVE 1
                    // and INACTIVE 2. Any other text, such as active in lower case, makes no call.
                    if (StringHelpers.mj(status)) {
                        querier.Jt(0);
                    } else if (status.Equals("ALL")) {
                        querier.Jt(3);
                    } else if (status.Equals("ACTIVE")) {
                        querier.Jt(1);
                    } else if (status.Equals("INACTIVE")) {
                        querier.Jt(2);
                    }

                    // isactive is applied second, so it overrides activestatus. true, t or 1 give
                    // code 1, and false, f or 0 give code 2, in any case. Other values keep the
                    // earlier code, so ALL with isactive=yes stays 3.
                    if (!StringHelpers.mj(d.jq("isactive"))) {
                        string isActive = d.jq("isactive").ToLower();
                        if (isActive.Equals("true") || isActive.Equals("t") || isActive.Equals("1")) {
                            querier.Jt(1);
                        } else if (isActive.Equals("false") || isActive.Equals("f") || isActive.Equals("0")) {
                            querier.Jt(2);
                        }
                    }

                    //REF NUMBER
                    string refNumber = d.jq("referencenumber");
                    // The reference filter is applied only when referencenumber and
                    // referencenumbermatchtype are both non-empty. The match type is upper-cased
                    // first, so contains works like CONTAINS.
                    if (!StringHelpers.mj(refNumber))
                    {
                        string refNumberMatch = d.jq("referencenumbermatchtype");

                        if (!StringHelpers.mj(refNumberMatch))
                        {
                            refNumberMatch = refNumberMatch.ToUpper();
                            if (refNumberMatch.Equals("EXACT"))
                            {
                                querier.JN(refNumber);
                            }
                            else if (refNumberMatch.Equals("STARTSWITH"))
                            {
                                querier.JU(refNumber);
                            }
                            else if (refNumberMatch.Equals("ENDSWITH"))
                            {
                                querier.Jw(refNumber);
                            }
                            else if (refNumberMatch.Equals("CONTAINS"))
                            {
                                querier.Jl(refNumber);
                            }
                            else if (refNumberMatch.Equals("RANGE"))
                            {
                                // RANGE splits on the colon and sets bounds only when there are
                                // exactly two parts. 501:505 gives JI("501") and JK("505"), and 5:
                                // gives JI("5") and JK(""). 5 alone or 1:2:3 sets nothing and
                                // raises no error.
                                try
                                {
                                    string[] rangeParts = refNumber.Split(':');
                                    if (rangeParts.Length == 2)
                                    {
                                        querier.JI(rangeParts[0]);
                                        querier.JK(rangeParts[1]);
                                    }
                                }
                                catch (Exception)
                                {
                                    throw ErrorFactory.CreateError("500", "A matchtype of RANGE was specified, but an invalid range was specified in referencenumber: {0}", refNumber);
                                }
                            }
                            else
                            {
                                // Any other match type is rejected rather than ignored.
                                throw ErrorFactory.CreateError("500", "An unknown matchtype was specified: {0}.", refNumberMatch);
                            }
                        }
                    }

                    //QUERY TYPE
                    string queryType = d.jq("querytype");
                    if (!StringHelpers.mj(queryType))
                    {
                        // The result of this.x goes to querier.c. When it is 100 and objectname is
                        // not BuildAssembly, three more settings point the modified-date,
                        // transaction-date and account filters at the Transaction-prefixed filter
                        // names.
                        int qtype = this.x(queryType);

                        querier.c(qtype);

                        if (qtype == 100 && !d.jq("objectname").Equals("BuildAssembly"))
                        {
                            querier.Jh("ModifiedDateRangeFilterName=TransactionModifiedDateRangeFilter");
                            querier.Jh("TxnDateRangeFilterName=TransactionDateRangeFilter");
                            querier.Jh("AccountFilter=TransactionAccountFilter");
                        }
                    }

                    //DATES
                    string endModifiedDate = this.FormatDate(d.jq("endmodifieddate"));
                    string startModifiedDate = this.FormatDate(d.jq("startmodifieddate"));


                    string startDate = this.FormatDate(d.jq("startdate"));
                    string endDate = this.FormatDate(d.jq("enddate"));

                    string maxTotalBalance = d.jq("maxtotalbalance");
                    string minTotalBalance = d.jq("mintotalbalance");

                    string specialQueryType = d.jq("specialquerytype");
                    // date is used for both bounds only when startdate and enddate are both empty,
                    // so an explicit range always takes precedence.
                    string txndate = this.FormatDate(d.jq("date"));

                    string accountId = d.jq("accountid");
                    string accountName = d.jq("accountname");                    
                    
                    // This comparison is case-sensitive and runs before lower-casing, so only the
                    // exact text ItemSites skips every date, balance and account filter below.
                    if (!"ItemSites".Equals(specialQueryType))
                    {
                        if (!StringHelpers.mj(txndate) && StringHelpers.mj(startDate) && StringHelpers.mj(endDate))
                        {
						    querier.Jg(txndate);
						    querier.Jx(txndate);
					    } 
                        if (!StringHelpers.mj(startModifiedDate)) {
					        querier.Jr(startModifiedDate);
				        }
				    	if (!StringHelpers.mj(endModifiedDate)) {
					        querier.Je(endModifiedDate);
				        }
					    if (!StringHelpers.mj(startDate)) {
						    querier.Jg(startDate);
					    }
					    if (!StringHelpers.mj(endDate)) {
						    querier.Jx(endDate);
					    }
					    if (!StringHelpers.mj(maxTotalBalance)) {
						    querier.Jc(maxTotalBalance);
					    }
					    if (!StringHelpers.mj(minTotalBalance)) {
						    querier.JB(minTotalBalance);
					    }
                        if (!StringHelpers.mj(accountId))
                        {
                            querier.g(accountId);
                        }
                        if (!StringHelpers.mj(accountName))
                        {
                            querier.V(accountName);
                        }
                    }

				    //MAX RESULTS
				    E(d, querier);

				    //SPECIAL QUERY TYPE
				    if (!StringHelpers.mj(specialQueryType)) 
                    {
					    // JV receives specialquerytype in its original letter case. The copy read
					    // again next is lower-cased only for the comparisons that follow.
					    querier.JV(specialQueryType);
				    }	

                    specialQueryType = d.jq("specialquerytype");

				    if (!StringHelpers.mj(specialQueryType)) {
					    specialQueryType = specialQueryType.ToLower();
						// Special types outside this list get y(false) and F(0), which come after
						// the page-size F call made near the start. buildassembly, transfer and
						// transaction are not in the list, so they take this path too.
						if(!specialQueryType.Equals("account") && !specialQueryType.Equals("accounttaxlineinfo") &&!specialQueryType.Equals("billtopay") &&
						   !specialQueryType.Equals("billingrate") && !specialQueryType.Equals("class") && !specialQueryType.Equals("companyactivity") && !specialQueryType.Equals("company") &&
						   !specialQueryType.Equals("currency") &&
						   !specialQueryType.Equals("customermsg") && !specialQueryType.Equals("customertype") && !specialQueryType.Equals("dataeventrecoveryinfo") &&
						   !specialQueryType.Equals("dataextdef") && !specialQueryType.Equals("datedriventerms") && !specialQueryType.Equals("employee") &&
						   !specialQueryType.Equals("form1099categoryaccountmapping") && !specialQueryType.Equals("host") && !specialQueryType.Equals("inventorysite") &&
						   !specialQueryType.Equals("itemassembliescanbuild") && !specialQueryType.Equals("listdeleted") && !specialQueryType.Equals("othername") &&
						   !specialQueryType.Equals("paymentmethod") && !specialQueryType.Equals("payrollitemnonwage") && !specialQueryType.Equals("payrollitemwage") &&
						   !specialQueryType.Equals("preferences") && !specialQueryType.Equals("pricelevel") && !specialQueryType.Equals("receivepaymenttodeposit") &&
						   !specialQueryType.Equals("salesrep") && !specialQueryType.Equals("salestaxcode") && !specialQueryType.Equals("salestaxpayable") && !specialQueryType.Equals("shipmethod") &&
						   !specialQueryType.Equals("standardterms") && !specialQueryType.Equals("template") && !specialQueryType.Equals("terms") && !specialQueryType.Equals("todo") &&
						   !specialQueryType.Equals("txndeleted") && !specialQueryType.Equals("unitofmeasureset") && !specialQueryType.Equals("vehicle") && !specialQueryType.Equals("vendortype") && !specialQueryType.Equals("workerscompcode")) {
						   querier.y(false);
						   querier.F(0);
					    }

                        // IncludeRetElements is passed on only when specialquerytype is non-empty,
                        // because this step sits inside that check.
                        string includeRetElements = d.jq("includeretelements");

                        if (!StringHelpers.mj(includeRetElements)) 
                        {
                            querier.Jh("IncludeRetElements=" + includeRetElements);
                        }

						// buildassembly turns the general line-item option off and sends
						// includelineitems as IncludeComponentLineItems instead. Values other than
						// true or false, in any case, add nothing.
						if(specialQueryType.Equals("buildassembly"))  {
							querier.J(false);
							if(!StringHelpers.mj(d.jq("includelineitems"))) {
								if(d.jq("includelineitems").ToLower().Equals("false")) {
									querier.Jh("IncludeComponentLineItems=False");
								} else if(d.jq("includelineitems").ToLower().Equals("true")) {
									querier.Jh("IncludeComponentLineItems=True");
								}
							}
						}

						if(specialQueryType.Equals("transfer"))  
                        {
							querier.J(false);
						}

						// These types reset the active-status code to 0, overriding both
						// activestatus and isactive.
						if(specialQueryType.Equals("template") || specialQueryType.Equals("preferences") || specialQueryType.Equals("host"))  
                        {
							querier.Jt(0);
						}

						// The deletion type is appended as given. A null value yields
						// DeletionType= with nothing after it, because C# string concatenation
						// treats null as empty.
						if(specialQueryType.Equals("listdeleted")) 
                        {
							querier.Jh("DeletionType=" + d.jq("ListDelType"));
						}	

						if(specialQueryType.Equals("txndeleted")) 
                        {
							querier.Jh("DeletionType=" + d.jq("TxnDelType"));
						}	

						if(specialQueryType.Equals("transaction") && !StringHelpers.mj(d.jq("DetailLevel"))) 
                        {
							querier.Jh("TransactionDetailLevelFilter=" + d.jq("DetailLevel"));
                        }
                    }

                    // Logging runs here before ApplyDefaultConnectionSettings. The zero-argument F
                    // call then comes before rows are read through m and x.
                    this.LogSearchRequest(d,querier);
					ApplyDefaultConnectionSettings(d,querier);

					querier.F();
					
					string flag = "";

					// flag takes the count before the increment, and only while querier.O() is
					// above 0. Three rows with more pending get "0", "1" and "2". Once O() is 0,
					// the last value is kept, and a first row with O() at 0 gets "".
					for(int iPos=0;((MaxResults <= 0 || numReturned < MaxResults ) && iPos<querier.m()); ++iPos) {
						if(querier.O() > 0)
							flag = "" + numReturned;
						d.jM(null);
						x(d, querier.x(iPos),flag);
						++numReturned;
					}
						
					// Closes when the cap is met exactly or nothing is pending. Otherwise the
					// buffer stays registered for a rows@next call.
					if((MaxResults == numReturned && MaxResults != 0) || querier.O() == 0) 
                    {
					    CloseConnection2(d,querier,connectionGuid);
					}
				} else {
					// The buffer created at the top is dropped on this path, although xmlentry was
					// already passed to it.
					querier = (ResultBuffer)QbXmlBuilder.OpenConnections.u(connectionGuid);

                    // Continuation also needs paging in this request, so a follow-up without
                    // pagesize, or below qbXML 5.0, closes the connection.
                    if (neededRows > 0 && querier.O() > 0)
					{
					
						if ((MaxResults > 0 && numReturned >= MaxResults))
						{
							CloseConnection2(d,querier,connectionGuid);
						}
						string flag = "";
						// Counting resumes from rows@next, and k is called before the rows are
						// read. A non-numeric token throws from int.Parse and ends in the outer
						// catch.
						numReturned = int.Parse(nextRows);
						querier.k();
						for(int iPos=0;(MaxResults <= 0 || numReturned < MaxResults) && (iPos<querier.m()); ++iPos){
							if(querier.O() > 0)
								flag = "" + numReturned;
							d.jM(null);
							x(d, querier.x(iPos),flag);
							++numReturned;
						}
						
						if((MaxResults == numReturned && MaxResults != 0) || querier.O() == 0) 
						{
							CloseConnection2(d,querier,connectionGuid);
						}
					
					} else {
						CloseConnection2(d,querier,connectionGuid);
					}

				}
			} catch (Exception x) {
                // As in the deposit search, the error is held so the finally block can close the
                // connection before wrapping it in AdapterException.
                thrownException = x;
			} finally {
                if (thrownException != null) {
					CloseConnection2(d,querier,connectionGuid);
					throw new AdapterException(QuickBooksConnector.StringHelpers.nA(thrownException));
				}
			}
		}

		/// <summary>
		/// Returns the rsb:info description of the accepted inputs and the two outputs as a string.
		/// </summary>
		public string BuildEntitySearchXml() { 
			XmlBuilder xm = new XmlBuilder();
			xm.XI("<rsb:info                   desc='Searches Entities in QuickBooks.'>");
			xm.XI(QbXmlBuilder.NamespaceDeclaration);
			xm.XI(QbXmlBuilder.CommonInputSpec);
			// This querytype text is what ExecuteEntitySearch gives to this.x, whose result goes
			// to querier.c.
			xm.XI("<input name='querytype'              desc='The type of search to perform.' value='DataExtDef,Vendor,Employee,Bill,Invoice,CreditMemo,VendorCredit,SalesReceipt,PurchaseOrder,CCCredit,CCCharge,Customer,Estimate,SalesOrder,TimeTracking,ReceivePayment,JournalEntry,Item,Account,Deposit,InventoryAdjustment,PriceLevel,Class,CustomerType,JobType,PaymentMethod,PayrollItemWage,SalesTaxCode,ShipMethod,SalesRep,VendorType,BillToPay,ItemAssembliesCanBuild,ListDeleted,Preferences,ReceivePaymentToDeposit,SalesTaxPaymentCheck,TxnDeleted,ItemReceipt,BillPaymentCheck,BillPaymentCharge,StatementCharge,VehicleMileage,OtherTransaction,OtherList' />");
            xm.XI("<input name='maxresults'             desc='Maximum number of results to be returned from this search.'/>");
            xm.XI("<input name='endmodifieddate'        desc='Latest modified date to search for. Limits the search to records modified on or before this date.  When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
            xm.XI("<input name='startmodifieddate'      desc='Earliest modified date to search for. Limits the search to records modified on or after this date. When setting the value of a date property, the formats MM-DD-YY, MM-DD-YYYY, MM/DD/YY, and MM/DD/YYYY are also acceptable. Dates in these formats will be automatically parsed and stored in YYYY-MM-DD format.'/>");
			xm.XI("<input name='starttxndate'           desc='Earliest transaction date to search for (ex: 2011-01-01).'/>");
			xm.XI("<input name='endtxndate'             desc='Latest transaction date to search for (ex: 2011-03-03).'/>");
            xm.XI("<input name='name'                   desc='Name to search for. Use in conjunction with MatchType for more granular control over the entries returned.'/>");
            xm.XI("<input name='namematch'               desc='The type of match to use for this entity.' value='EXACT,CONTAINS,ENDSWITH,RANGEEND,RANGESTART,STARTSWITH'/>");
            xm.XI("<input name='maxtotalbalance'        desc='A maximum balance which returned records should have. Limits the search to records with balances less than or equal to TotalBalanceMaximum. The amount should be formatted as a string in dollars.'/>");
            xm.XI("<input name='mintotalbalance'        desc='A minimum balance which returned records should have. Limits the search to records with balances greater than or equal to TotalBalanceMinimum.'/>");
            xm.XI("<input name='specialquerytype'        desc='The special query type; for example ItemService. When performing a special query the QueryType property should be set to qtOtherTransactionSearch or qtOtherListSearch, as appropriate.'/>");
            xm.XI("<input name='activestatus'           desc='Whether or not the entity is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
            xm.XI("<input name='isactive'            desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
            xm.XI("<input name='pagesize'               desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
            xm.XI("<input name='includelineitems'       desc='Whether or not to include line items in the response. Set to either true or false.' default='true'/>");
            // The colon form described here is the one the RANGE branch splits. An empty side is
            // passed on as an empty bound.
            xm.XI("<input name=referencenumber           desc='The number for transaction (e.g.: Invoice #, PO #, etc.). Case sensitive. Use a colon (ex: 501:505) to input the referencenumber as a range.'/>");
            xm.XI("<input name=referencenumbermatchtype           desc='The type of match to perform with referencenumber. If setting RANGE, referencenumber should be in the form (from:to), and either value may be omitted for an open ended range (e.g. 5:).' values='EXACT,STARTSWITH,ENDSWITH,CONTAINS,RANGE' default='EXACT' />");
            xm.XI("<input name='includeretelements'     desc='Elements to include in the response.' />");
            // xmlentry is listed as an output, and ExecuteEntitySearch also passes any non-null
            // xmlentry input to querier.l.
            xm.XI("<output name='xmlentry'              desc='A entry in the result collection encoded in XML from QuickBooks.'/>");
            xm.XI("<output name='qb:*'                  desc='Output varies based upon the type of entity queried.'/>");
            xm.XI("</rsb:info>");
            string str = xm.ToString();
            return str;
        }
	}
}

/*
 * Searches QuickBooks vendors, either by one exact name or by a paged list query. An EXACT
 * namematchtype looks up that single vendor and returns at once, without touching OpenConnections.
 * Any other match type passes a new ResultBuffer and connectionguid to OpenConnections.c, applies
 * modified-date and balance filters, and writes each record with WriteFieldsExcept. A follow-up
 * call with rows@next and an open guid takes the buffer from OpenConnections.u and continues the
 * row count. pagesize and maxresults follow the same rules as the VendorCredit search, and
 * CloseConnection2 ends the guid on the limit, on query.O() reaching 0, or on failure.
 */
using System;

namespace QuickBooksConnector
{
	internal class VendorSearchRequest : VendorRequestBase, IRequest
	{
		/*
		 * .Synopsis
		 * 
		 * Searches Vendors in QuickBooks by name.
		 *
		 * .Description
		 *
		 * **Result Outputs:**
		 *
		 * Returns a one row resultset for each matching result.
		 */
		public void Execute(RequestContext3 context)
		{
			int rowCount = 0;
			String rows_next = context.jq("rows@next");
			String connection_guid = context.jq("connectionguid");
			Exception error = null;
			ResultBuffer query = new ResultBuffer();
			String include_ret_elements = context.jq("includeretelements");
			FieldFilter<string> retElements = new FieldFilter<string>();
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
						// PageSize.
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
				// Below QBXML 5.0, pageSize becomes 0, which also keeps maxCount at 0, since
				// maxresults is parsed only inside the pageSize check.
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
					// For example, with pagesize 3 and maxresults 2, maxCount fits within the
					// page, so query.F is not called; maxresults 0 or 7 would pass 3.
					if (maxCount <= 0 || maxCount > pageSize)
					{
						query.F(pageSize);
					}
				}

				bool nextPage = false;

				if (!StringHelpers.mj(rows_next) && !StringHelpers.mj(connection_guid) && QbXmlBuilder.OpenConnections.ContainsKey(connection_guid))
				{
					nextPage = true;
				}
				else
				{
					// rows@next for a guid that is not open fails here, and an open guid with no
					// rows@next fails below.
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
					// With pageSize 0 on the follow-up call, or query.O() not positive, the stored
					// entry is simply closed and no rows are written.
					if (pageSize > 0 && query.O() > 0)
					{
						if (maxCount > 0 && rowCount >= maxCount)
						{
							CloseConnection2(context, query, connection_guid);
						}
						else
						{
							String rowsNext = context.jq("rows@next");
							// rowCount resumes from the token, so rows@next 4 numbers the next
							// vendor 5; int.Parse throws on a non-numeric token, which ends in the
							// finally block.
							rowCount = int.Parse(rowsNext);
							query.k();
							for (int i = 0; i < query.m(); i++)
							{
								if (maxCount > 0 && rowCount >= maxCount)
								{
									break;
								}
								VendorRecord vendor = new VendorRecord();
								vendor.pI("EnforceMaxLength=False");
								vendor.pw(query.x(i));
								context.jM(null);
								// Every vendor counts here; unlike the VendorCredit search, there
								// is no outputitem filter.
								rowCount++;
								if (maxCount == rowCount || query.O() == 0)
								{
									// last row
								}
								else
								{
									// Hf receives rows@next before WriteFieldsExcept, so with
									// maxresults 3 and query.O() positive, rows one and two carry
									// 1 and 2, and the third carries none.
									context.Hf("rows@next", "" + rowCount);
								}
								WriteFieldsExcept(context, vendor, retElements);
							}
							if ((maxCount == rowCount && maxCount != 0) || query.O() == 0)
							{
								// no more results to retrieve, remove the reference
								CloseConnection2(context, query, connection_guid);
							}
						}
					}
					else
					{
						CloseConnection2(context, query, connection_guid);
					}
				}
				else
				{
					VendorRecord vendor = new VendorRecord();
					String nameMatchType = context.jq("namematchtype");
					// The comparison is case-sensitive, so only the exact string EXACT takes this
					// branch; lower-case exact or an empty value goes to the list search.
					if (nameMatchType.Equals("EXACT"))
					{
						String name = context.jq("name");
						if (StringHelpers.mj(name))
						{
							String errorNumber = "500";
							String errorDescription = "Please enter the {0} fullname to search for in QuickBooks.";
							throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[] { "Vendor" });
						}
						try
						{
							ApplyConnectionSettingsToVendor(context, vendor);
							vendor.po(name);
							WriteFieldsExcept(context, vendor, retElements);
						}
						catch (Exception e)
						{
							// A not-found error from the lookup is swallowed, so an unknown name
							// yields no rows rather than an error; other failures go on to the
							// outer catch.
							if (!IsNotFoundError(e))
							{
								throw new AdapterException(e);
							}
						}
						// return back since name does not allow multiple records
						return;
					}
					else
					{
						// The list path registers the buffer and guid with OpenConnections.c
						// first, so the CloseConnection2 in the finally block covers failures in
						// every later step.
						QbXmlBuilder.OpenConnections.c(connection_guid, query);
						ApplyConnectionSettings(context, query, connection_guid);
						query.c(1);
						String startDate = FormatDateTime(context.jq("startdate"));
						String endDate = FormatDateTime(context.jq("enddate"));
						// startmodifieddate and endmodifieddate replace the deprecated startdate
						// and enddate aliases when their mj test fails.
						if (!StringHelpers.mj(context.jq("startmodifieddate")))
						{
							startDate = FormatDateTime(context.jq("startmodifieddate"));
						}
						if (!StringHelpers.mj(context.jq("endmodifieddate")))
						{
							endDate = FormatDateTime(context.jq("endmodifieddate"));
						}
						String minBalance = context.jq("minbalance");
						String maxBalance = context.jq("maxbalance");
						String totalBalance = context.jq("totalbalance");
						if (!StringHelpers.mj(totalBalance))
						{
							// totalbalance is passed as a TotalBalance= option string through Jh,
							// while maxbalance and minbalance go to Jc and JB.
							query.Jh("TotalBalance=" + totalBalance);
						}
						if (!StringHelpers.mj(maxBalance))
						{
							query.Jc(maxBalance);
						}
						if (!StringHelpers.mj(minBalance))
						{
							query.JB(minBalance);
						}
						if (!StringHelpers.mj(include_ret_elements))
						{
							query.Jh("IncludeRetElements=" + include_ret_elements);
						}
						ApplyListSearchFilters(context, query, startDate, endDate, maxResults);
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
							if (maxCount > 0 && rowCount >= maxCount)
							{
								break;
							}
							// A new VendorRecord is made for every row, so no field values carry
							// over from the previous record.
							vendor = new VendorRecord();
							vendor.pI("EnforceMaxLength=False");
							vendor.pw(query.x(i));
							context.jM(null);
							rowCount++;
							if (maxCount == rowCount || query.O() == 0)
							{
								// last row
							}
							else
							{
								context.Hf("rows@next", "" + rowCount);
							}
							WriteFieldsExcept(context, vendor, retElements);
						}
					}
					// Only the list search reaches this check, because the EXACT branch returns
					// first.
					if ((maxCount == rowCount && maxCount != 0) || query.O() == 0)
					{
						// no more results to retrieve, remove the reference
						CloseConnection2(context, query, connection_guid);
					}
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			finally
			{
				if (error != null)
				{
					// Failures from either path close the guid before the AdapterException built
					// from StringHelpers.nA is thrown.
					CloseConnection2(context, query, connection_guid);
					throw new AdapterException(StringHelpers.nA(error));
				}
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                desc='Searches Vendors in QuickBooks by name.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			// namematchtype defaults to CONTAINS, so a caller must send EXACT to reach the
			// single-name lookup.
			builder.XI("<input name='name'                desc='Vendor name. This can be entered in the following formats: namestartswith*, *nameendswith, or just namecontains.'/>");
			builder.XI("<input name='namematchtype'       desc='Type of match to perform on name.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			builder.XI("<input name='maxresults'         desc='Maximum number of results to be returned from this search.'/>");
			builder.XI("<input name='activestatus'       desc='Whether or not the vendor is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
			builder.XI("<input name='isactive'            desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
			builder.XI("<input name='startdate'          desc='An alias for startmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			builder.XI("<input name='enddate'            desc='An alias for endmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			builder.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
			builder.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			builder.XI("<input name='totalbalance'       desc='A total balance which returned records should have. Limits the search to records with balances equal to TotalBalance.'/>");
			builder.XI("<input name='minbalance'         desc='A minimum balance which returned records should have. Limits the search to records with balances greater than or equal to MinBalance.'/>");
			builder.XI("<input name='maxbalance'         desc='A maximum balance which returned records should have. Limits the search to records with balances less than or equal to MaxBalance.'/>");
			builder.XI("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			builder.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
			builder.XI("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			builder.XI("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
			builder.XI(OutputSchema);
			builder.XI("</rsb:info>");
			return builder.ToString();
		}
	}
}

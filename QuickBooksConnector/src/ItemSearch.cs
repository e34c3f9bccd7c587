using System;

using QuickBooksConnector;


namespace QuickBooksConnector {
	class ItemSearch : ItemCommandBase, IRequest {

		/// <summary>
		/// Searches Items in QuickBooks by name and/or type.
		/// </summary>
		/// <param name="api">The API containing the connection to the QuickBooks company file.</param>
		public void Execute(RequestContext3 api)
		{
			int iterations = 0;

			string rowsNext = api.GetInput("rows@next");
			string cguid = api.GetInput("connectionguid");
			Exception ex = null;
			ResultBuffer qbxmlOps = new ResultBuffer();
			try {
				int maxResults = 0;
				int pageSize = 0;

				#region Handle Paging

				// get the qbxml version we're working with
				string qbxmlVersion = api.GetInput("qbxmlversion");

				// get any preferences provided
				string maxResultsStr = api.GetInput("maxresults");
				string pageSizeStr = api.GetInput("pagesize");

				if (StringHelpers.IsNullOrEmpty(pageSizeStr)) {
					// no paging is turned off, skip any paging options

				} else {
					// validate the "page size" input
					try {
						pageSize = (int)BoolConverter.ToNumber(pageSizeStr);
					}
					catch (Exception unused1)
					{
						throw ErrorFactory.CreateError("500", "A non-integral value was specified for {0}, which must be an integer.", "PageSize");
					}
				}

				// qbXML versions prior to 5.0 are incompatible with paging
				double qbxmlVersionVal = ParseAmountOrMinusOne(qbxmlVersion);
				if (qbxmlVersionVal < 5.0)
				{
					pageSize = 0;
				}

				// add maxResults and pageSize (if paging)
				if (pageSize > 0)
				{
					if (!StringHelpers.IsNullOrEmpty(maxResultsStr))
					{
						maxResults = (int) BoolConverter.ToNumber(maxResultsStr);
					}
					if ((maxResults <= 0) || maxResults > pageSize){
						qbxmlOps.SetPageSize(pageSize);
					}
				}

				#endregion

				#region Determine If/How to Build qbXML

				bool buildQbxml = true;

				// handle retrieval of next page of results
				// if action is retrieval of next page, don't rebuild request
				if (!StringHelpers.IsNullOrEmpty(rowsNext) && !StringHelpers.IsNullOrEmpty(cguid) && QbXmlBuilder.OpenConnections.ContainsKey(cguid)) {
					buildQbxml = false;
				} else {

					// if only one arg is null or empty, an error condition exists
					if (!StringHelpers.IsNullOrEmpty(rowsNext)) {
						throw ErrorFactory.CreateError("500", "Unable to retrieve next page of results from a closed connection.");
					}else if (!StringHelpers.IsNullOrEmpty(cguid) && QbXmlBuilder.OpenConnections.ContainsKey(cguid)) {
						throw ErrorFactory.CreateError("500", "Attempted to retrieve next page of results without a starting point.");
					}
				}
				#endregion

				// generate the qbxml if appropriate
				if (buildQbxml)
				{
					string namematchtype = api.GetInput("namematchtype");

					// if the match type is exact, we know exactly what to do here
					var iSer = new ItemDeleteRequest();
					if (namematchtype.Equals("EXACT"))
					{
						string name = api.GetInput("name");

						if (StringHelpers.IsNullOrEmpty(name))
						{
							throw ErrorFactory.CreateError("500", "Please enter the {0} fullname to search for in QuickBooks.", "Item");
						}

						try
						{
							// perform the search based on the fullname
							PrepareRequest(api, iSer);
							ApplyRequestSettings(api, iSer);
							iSer.SetFullName(name);
							RunRequest(api, iSer);
						}
						catch (Exception ex2)
						{
							// a not-found error is ignored, anything else is wrapped and rethrown
							if (!IsNotFoundError(ex2))
							{
								throw new AdapterException(ex2);
							}
						}
						// only exact match returns, other types fall through
						return;
					}

					QbXmlBuilder.OpenConnections.Put(cguid, qbxmlOps);
					ApplyConnectionSettings(api, qbxmlOps, cguid);
					qbxmlOps.SetRequestType(18);

					// if no dates are provided, don't send date filters for qbXML
					string startDate = this.GetDateTimeText(api, api.GetInput("startdate"));
					string endDate = this.GetDateTimeText(api, api.GetInput("enddate"));
					if (!StringHelpers.IsNullOrEmpty(api.GetInput("startmodifieddate")))
					{
						startDate = this.GetDateTimeText(api, api.GetInput("startmodifieddate"));
					}
					if (!StringHelpers.IsNullOrEmpty(api.GetInput("endmodifieddate")))
					{
						endDate = this.GetDateTimeText(api, api.GetInput("endmodifieddate"));
					}

					// restrict the returned elements if requested
					var maxReturned = api.GetInput("includeretelements");
					if (!StringHelpers.IsNullOrEmpty(maxReturned))
					{
						qbxmlOps.AddConfig("IncludeRetElements=" + maxReturned);
					}
					ApplyListSearchFilters(api, qbxmlOps, startDate, endDate, maxResultsStr);

					// limit results by type
					// by default, we search for all item types
					string type = api.GetInput("type").ToLower();
					if (type.Equals("all"))
					{
						qbxmlOps.SetItemType(0);
					}
					else if (type.Equals("discount"))
					{
						qbxmlOps.SetItemType(5);
					}
					else if (type.Equals("group"))
					{
						qbxmlOps.SetItemType(10);
					}
					else if (type.Equals("inventory"))
					{
						qbxmlOps.SetItemType(2);
					}
					else if (type.Equals("inventoryassembly"))
					{
						qbxmlOps.SetItemType(9);
					}
					else if (type.Equals("noninventory"))
					{
						qbxmlOps.SetItemType(3);
					}
					else if (type.Equals("othercharge"))
					{
						qbxmlOps.SetItemType(8);
					}
					else if (type.Equals("payment"))
					{
						qbxmlOps.SetItemType(4);
					}
					else if (type.Equals("salestax"))
					{
						qbxmlOps.SetItemType(6);
					}
					else if (type.Equals("salestaxgroup"))
					{
						qbxmlOps.SetItemType(11);
					}
					else if (type.Equals("service"))
					{
						qbxmlOps.SetItemType(1);
					}
					else if (type.Equals("subtotal"))
					{
						qbxmlOps.SetItemType(7);
					}

					this.LogSearchRequest(api, qbxmlOps);

					// Set paging if appropriate
					if (pageSize > 0)
					{
						if ((maxResults <= 0) || maxResults > pageSize)
						{
							qbxmlOps.SetPageSize(pageSize);
						}
					}

					qbxmlOps.Run();
				}

				#region execute and output
				if(buildQbxml){

					for (int qbxmlIndex = 0; qbxmlIndex < qbxmlOps.ResponseCount(); qbxmlIndex++) {
						if (maxResults > 0 && iterations >= maxResults) {
							break;
						}

						// create a temp SS to allow us to check for rows
						var loopSS = new ItemDeleteRequest();
						loopSS.Config("EnforceMaxLength=False");
						loopSS.SetResponseXml(qbxmlOps.GetResponse(qbxmlIndex));

						// allow the ss to be disposed when we're done
						api.SetCurrentResponse(null);

						if ((api.GetInput("outputitem").Equals("lineitem") && loopSS.LineItemCount() > 0) || api.GetInput("outputitem").Equals("entity") ) {
							// record that we found another result
							iterations++;

							if ((maxResults != iterations) && (qbxmlOps.RemainingCount() != 0)) {
								WriteOutput(api, loopSS, Convert.ToString(iterations));
							} else {
								WriteOutput(api, loopSS, "");
							}
						}else{
							if (qbxmlOps.RemainingCount() > 0 && api.GetInput("outputitem").Equals("lineitem")) {
								api.SetOutput("rows@next", Convert.ToString(iterations));
								api.PushOutput();
							}
						}
					}

					// check to see if there are any remaining items to add after the qbxml loop has ran
					if ((maxResults == iterations) && (maxResults != 0) || (qbxmlOps.RemainingCount()) == 0) {
						//-- push segments further down the pipeline
						CloseConnection2(api, qbxmlOps, cguid);
					}
				} else {
					qbxmlOps = (ResultBuffer) QbXmlBuilder.OpenConnections.Get(cguid);

					if (pageSize > 0 && qbxmlOps.RemainingCount() > 0) {
						if (maxResults > 0 && iterations >= maxResults) {
							CloseConnection2(api, qbxmlOps, cguid);
						} else {
							// rows@next comes back in as string but we need an int
							string rows = api.GetInput("rows@next");
							iterations = int.Parse(rows);

							qbxmlOps.FetchNextPage();
							for (int qbxmlIndex = 0; qbxmlIndex < qbxmlOps.ResponseCount(); qbxmlIndex++) {
						
								if (maxResults > 0 && iterations >= maxResults) {
									break;
								}

								// create a temp SS to allow us to check for rows
								var loopSS = new ItemDeleteRequest();
								loopSS.Config("EnforceMaxLength=False");
								loopSS.SetResponseXml(qbxmlOps.GetResponse(qbxmlIndex));

								// allow the ss to be disposed when we're done
								api.SetCurrentResponse(null);

								if ((api.GetInput("outputitem").Equals("lineitem") && loopSS.LineItemCount() > 0) || api.GetInput("outputitem").Equals("entity") ) {
									// record that we found another result
									iterations++;

									if ((maxResults != iterations) && (qbxmlOps.RemainingCount() != 0)) {
										WriteOutput(api, loopSS, Convert.ToString(iterations));
									} else {
										WriteOutput(api, loopSS, "");
									}
								}else{
									if (qbxmlOps.RemainingCount() > 0 && api.GetInput("outputitem").Equals("lineitem")) {
										api.SetOutput("rows@next", Convert.ToString(iterations));
										api.PushOutput();
									}
								}
							}

							if ((maxResults == iterations) && (maxResults != 0) || (qbxmlOps.RemainingCount()) == 0) {
								//-- push segments further down the pipeline
								CloseConnection2(api, qbxmlOps, cguid);
							}
						}
					} else {
						CloseConnection2(api, qbxmlOps, cguid);
					}
				}
				#endregion
			} catch (Exception ex2) {
				ex = ex2;
				throw;
			} finally {
				if (ex != null) {

					CloseConnection2(api, qbxmlOps, cguid);

					// wrap in an AdapterException
					throw new AdapterException(StringHelpers.Unwrap(ex));
				}
			}
		}

		/// <summary>
		/// rs_info() call.
		/// </summary>
		/// <returns>An rs_info xml string.</returns>
		public string GetDescriptor()
		{
			XmlBuilder builder = new XmlBuilder();

			builder.Append("<rsb:info              desc='Searches Items in QuickBooks by name and/or type.'>");
			builder.Append(QbXmlBuilder.NamespaceDeclaration);
			builder.Append(QbXmlBuilder.CommonInputSpec);
			builder.Append("<input name='name'               desc='Full or partial item name.' />");
			builder.Append("<input name='type'               desc='Item type to search for.' required=true default='ALL'/>");
			builder.Append("<input name='activestatus'       desc='Whether or not the item is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
			builder.Append("<input name='isactive'            desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
			builder.Append("<input name='startdate'          desc='An alias for startmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			builder.Append("<input name='enddate'            desc='An alias for endmodifieddate. This input is deprecated and will be removed in the next version.'/>");
			builder.Append("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
			builder.Append("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
			builder.Append("<input name='maxresults'         desc='The maximum number of results to return.' />");
			builder.Append("<input name='namematchtype'      desc='Type of match to perform on name.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
			builder.Append("<input name='pagesize'           desc='Page size used for retrieving results in multiple pages. Defaults to 0, which means results will be retrieved in one query. This requires QBXML Version 5.0 or higher to be used.' default='0'/>");
			builder.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,lineitem'/>");
			builder.Append("<input name='includeretelements' desc='Elements to include in the response.' />");
			builder.Append("<input name='rows@next'          desc='Token identifying the next set of results.'/>");
			builder.Append("<input name='connectionguid'     desc='A unique guid used to identify an individual connection to QuickBooks.'/>");
			builder.Append(ItemCommandBase.OutputSchema);
			builder.Append("</rsb:info>");

			string retstr = builder.ToString();

			return retstr;
		}
	}
}

/*
 * Lists the ids of deleted QuickBooks records for the table named in a parsed SQL query. Execute
 * prepares the request, then RunSearch turns the query's deleted-records clause into a
 * modified-date range. RunSearch then picks the deleted-entities or deleted-transactions request
 * from ObjectType and emits one output row per deleted record. For LineItem it also runs a
 * QueryCommand search for child rows, whose paging token is passed back out. When a rows@next
 * input is present, only that child search runs. Entries is shared by both searches and is cleared
 * before each request.
 */
namespace QuickBooksConnector {

	
		/// <summary>
		/// Implementation of xRequestGetDeleted: Gets the deleted rows.
		/// </summary>
		internal class SearchDeletedOperation : RequestProcessor, IRequest, IRequestDescriptor
		{
			
			/// <summary>
			/// Performs the request operation.
			/// </summary>
			/// <param name="iMessage">The message instance to execute.</param>
			public void Execute(RequestContext3 iMessage)
			{
				InitializeDeleteRequest(iMessage);
				ConnectionXmlBuilder.ApplyQbXmlVersion(iMessage, Parameters);
				RunSearch(iMessage);
			}
			
			/// <summary>
			/// Builds the input and handles the execution.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			public void RunSearch(RequestContext3 iMessage)
			{
				EvdeFen.Sql.SqlParser parser = (EvdeFen.Sql.SqlParser)iMessage.jo("query");
				QbQueryBuilder builder = new QbQueryBuilder();
				QbSessionInfo tableInfo = RequestProcessor.GetTableInfo(iMessage, parser.GetStatement().GetTable().GetName());
				builder.SetColumnSource(tableInfo);
				// The builder takes its column source, schema normalization, qbXML version and
				// column mode from the table info and connection properties before it reads the
				// deleted clause.
				builder.SetExcludeNormalized(Connection.o("normalizeschema", false));
				builder.SetQbXmlVersion(RequestProcessor.ParseNumberOrDefault(Connection.GetConnectionProperty("_temp_qbxmlversion")));
				builder.SetColumnMode(Connection.GetConnectionProperty("starselectmode"));
				builder.BuildDeletedQuery(parser.GetGetDeleted());
				string requestName = "";
				string listObjectType = "";
				// The modified-date bounds from the builder are the only query filters copied onto
				// Parameters.
				Parameters.Ho("startmodifieddate", builder.GetModifiedFrom());
				Parameters.Ho("endmodifieddate", builder.GetModifiedTo());
				bool isList = ObjectType.Equals("KnownList") || ObjectType.Equals("List");
				if (isList)
				{
					requestName = "qbSearchDeletedEntities";
				}
				else
				{
					bool isTransaction = ObjectType.Equals("KnownTransaction") || ObjectType.Equals("Transaction");
					if (isTransaction)
					{
						requestName = "qbSearchDeletedTransactions";
					}
					else
					{
						// For child object types the listtype input picks the parent request:
						// exactly "List" selects deleted entities, and any other value, including
						// null, selects deleted transactions.
						bool isChild = ObjectType.Equals("LineItem") || ObjectType.Equals("OtherCollection");
						if (isChild)
						{
							string listType = iMessage.jq("listtype");
							bool isListType = listType != null && listType.Equals("List");
							if (isListType)
							{
								listObjectType = "KnownList";
								requestName = "qbSearchDeletedEntities";
							}
							else
							{
								listObjectType = "KnownTransaction";
								requestName = "qbSearchDeletedTransactions";
							}
							
						}
						
					}
					
				}
				
				// A rows@next input means a later page is wanted, so only the line-item search
				// runs, with listObjectType; for non-child object types that type is still empty
				// here.
				bool hasNextPage = !StringHelpers.mj(iMessage.jq("rows@next"));
				if (hasNextPage)
				{
					SearchDeletedLineItems(iMessage, listObjectType);
				}
				else
				{
					// The unknown-ObjectType error is raised only on the first-page path; a
					// request carrying rows@next never reaches it.
					bool hasRequest = !StringHelpers.mj(requestName);
					if (!hasRequest)
					{
						object[] arguments = new object[] {"ObjectType", "KnownList, KnownTransaction, LineItem, List, or Transaction."};
						throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", arguments);
					}
					
					// EntityName is sent as both querytype and txntype, one value for either
					// request name.
					Parameters.Ho("querytype", EntityName);
					Parameters.Ho("txntype", EntityName);
					this.Entries.Clear();
					((IRequestProcessor)(object)iMessage).M(RequestProcessor.SharedCache.Rv(requestName), Parameters, this);
					for (int index = 0; index < this.Entries.F(); index++)
					{
						IRequestParams row = (IRequestParams)this.Entries.Q(index);
						string id = "";
						// Entity rows give their id from qb:listid and transaction rows from
						// qb:txnid; a row with an empty field yields an empty id.
						bool isEntities = requestName.Equals("qbSearchDeletedEntities");
						if (isEntities)
						{
							bool hasListId = !StringHelpers.mj(row.Xj("qb:listid"));
							if (hasListId)
							{
								id = row.Xj("qb:listid");
							}
							
						}
						else
						{
							bool isTransactions = requestName.Equals("qbSearchDeletedTransactions");
							if (isTransactions)
							{
								bool hasTxnId = !StringHelpers.mj(row.Xj("qb:txnid"));
								if (hasTxnId)
								{
									id = row.Xj("qb:txnid");
								}
								
							}
							
						}
						
						// Line-item outputs name the parent key column through deleteby, built
						// from GetTransactionTypeName plus "id", and put the id in that column
						// instead of in id.
						bool isLineItem = ObjectType.Equals("LineItem");
						if (isLineItem)
						{
							string typeName = GetTransactionTypeName();
							iMessage.Hf("deleteby", typeName + "id");
							iMessage.Hf(typeName + "id", id);
						}
						else
						{
							iMessage.Hf("id", id);
						}
						
						iMessage.XU();
					}
					
					// Child rows are searched only after every parent row has been emitted,
					// because the next call clears Entries.
					bool searchLineItems = ObjectType.Equals("LineItem");
					if (searchLineItems)
					{
						SearchDeletedLineItems(iMessage, listObjectType);
					}
					
				}
				
			}
			
			/// <summary>
			/// Used for querying the deleted line items.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			/// <param name="iType">Type of object.</param>
			private void SearchDeletedLineItems(RequestContext3 iMessage, string iType)
			{
				IRequestParams inputs = iMessage.XB();
				StringHelpers.g(iMessage.Xp(), inputs, false);
				// objecttype on the copied inputs is replaced with the parent type chosen in
				// RunSearch, "KnownList" or "KnownTransaction".
				inputs.Ho("objecttype", iType);
				inputs.XY("outputitem");
				this.Entries.Clear();
				((IRequestProcessor)(object)iMessage).M(new QueryCommand(), inputs, this);
				for (int index = 0; index < this.Entries.F(); index++)
				{
					IRequestParams row = (IRequestParams)this.Entries.Q(index);
					string typeName = GetTransactionTypeName();
					iMessage.Hf("deleteby", typeName + "id");
					iMessage.Hf(typeName + "id", row.Xj("qb:id"));
					// A row carrying rows@next passes that token to the output, so the caller can
					// ask for the next page, which enters through the rows@next branch of
					// RunSearch.
					bool hasNextPage = !StringHelpers.mj(row.Xj("rows@next"));
					if (hasNextPage)
					{
						iMessage.Hf("rows@next", row.Xj("rows@next"));
					}
					
					iMessage.XU();
				}
				
			}
			
			/// <summary>
			/// Gets an XRS info string with details about the request operation.
			/// </summary>
			/// <returns>Info String containing information about the operation.</returns>
			public string GetDescription()
			{
				XmlBuilder builder = new XmlBuilder();
				builder.XI("<rsb:info   " + "                         desc='Gets the deleted rows from the specified table in QuickBooks.'>");
				builder.XI("<input name='entityname'      desc='The name of the entity being searched for.' required='true' />");
				builder.XI("<input name='objecttype'      desc='The type of object. For instance, KnownTransaction, KnownList, LineItem, List, Transaction, or OtherCollection.' value='KnownList, KnownTransaction, LineItem, List, Transaction, OtherCollection' required='true' />");
				builder.XI("<input name='listtype'        desc='The type of list. For instance, Txn or List.' value='Txn, List' />");
				builder.XI("<input name='conn'            desc='The connection property.' />");
				builder.XI("<input name='*'               desc='Inputs may vary for various operations.' />");
				builder.XI("<output name='*'              desc='Entities may be returned with many values.' />");
				builder.XI("</rsb:info>");
				string info = builder.ToString();
				return info;
			}
			
			/// <summary>
			/// Receives the results of the Execution.
			/// </summary>
			/// <param name="response">Data of the execution.</param>
			public void CollectResponse(IRequestParams response)
			{
				// Both RunSearch and SearchDeletedLineItems pass this object as the callback, so
				// each response lands in Entries for the loop that follows the call.
				this.Entries.Add(response);
			}
		}
}

namespace QuickBooksConnector {

	
		/// <summary>
		/// Implementation of xRequestDelete: Deletes a single entity, transaction, or line item as a message in the result set. Returns id of the entity deleted.
		/// </summary>
		internal class DeleteOperation : RequestProcessor, IRequest, IRequestDescriptor
		{
			
			/// <summary>
			/// Performs the request operation.
			/// </summary>
			/// <param name="iMessage">The message instance to execute.</param>
			public void Execute(RequestContext3 iMessage)
			{
				bool hasId = !StringHelpers.mj(iMessage.jq("id"));
				if (!hasId)
				{
					throw ErrorFactory.CreateError("500", "The Id must be specified to perform a delete.", new object[0]);
				}
				InitializeDeleteRequest(iMessage);
				ConnectionXmlBuilder.ApplyQbXmlVersion(iMessage, Parameters);
				DeleteObject(iMessage);
			}
			
			/// <summary>
			/// Builds the input and handles the execution.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			public void DeleteObject(RequestContext3 iMessage)
			{
				string requestName = "";
				bool isKnown = ObjectType.Equals("KnownList") || ObjectType.Equals("KnownTransaction");
				if (isKnown)
				{
					requestName = "qbDelete" + EntityName;
					Parameters.Ho("id", iMessage.jq("id"));
				}
				else
				{
					bool isGeneric = ObjectType.Equals("List") || ObjectType.Equals("Transaction");
					if (isGeneric)
					{
						requestName = "qbDelete";
						bool isList = ObjectType.Equals("List");
						if (isList)
						{
							Parameters.Ho("objecttype", "List");
						}
						else
						{
							Parameters.Ho("objecttype", "Txn");
						}
						
						Parameters.Ho("objectname", EntityName);
					}
					else
					{
						bool isLineItem = ObjectType.Equals("LineItem");
						if (isLineItem)
						{
							requestName = "qbUpdate" + EntityName;
							SetIdAndLineKey(iMessage.jq("id"));
							SetLineBehaviorFields(iMessage, "DELETE");
							EvdeFen.Sql.SqlParser parser = (EvdeFen.Sql.SqlParser)iMessage.jo("query");
							EvdeFen.Sql.ColumnInfo[] columns = RequestProcessor.GetColumnInfos(iMessage, parser.GetStatement().GetTableName());
							Parameters.Ho("includeretelements", "EditSequence," + columns[0].GetExtraInfo("other:selectcolumnname"));
						}
					}
				}
				
				bool hasRequest = !StringHelpers.mj(requestName);
				if (!hasRequest)
				{
					object[] arguments = new object[] {"ObjectType", "KnownList, KnownTransaction, LineItem, List, or Transaction."};
					throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", arguments);
				}
				
				this.Entries.Clear();
				((IRequestProcessor)(object)iMessage).M(RequestProcessor.SharedCache.Rv(requestName), Parameters, this);
				iMessage.Hf("id", iMessage.jq("id"));
				iMessage.XU();
			}
			
			/// <summary>
			/// Gets an XRS info string with details about the request operation.
			/// </summary>
			/// <returns>Info String containing information about the operation.</returns>
			public string GetDescription()
			{
				XmlBuilder builder = new XmlBuilder();
				builder.XI("<rsb:info   " + "                  desc='Deletes a single entity, transaction, or line item from QuickBooks.'>");
				builder.XI("<input name='entityname'      desc='The name of the entity being searched for.' required='true' />");
				builder.XI("<input name='id'              desc='The Id of the object if performing a get operation.' required='true' />");
				builder.XI("<input name='objecttype'      desc='The type of object. For instance, KnownTransaction, KnownList, LineItem, List, Transaction, or OtherCollection.' value='KnownList, KnownTransaction, LineItem, List, Transaction, OtherCollection' required='true' />");
				builder.XI("<input name='conn'            desc='The connection property.' />");
				builder.XI("<input name='*'               desc='Inputs may vary for various operations.' />");
				builder.XI("<output name='id'             desc='Id of the returned entity.' />");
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
				FieldDefinition row = ((IFieldSource)response).m();
				this.Entries.Add(row);
			}
		}
}

/*
 * Merges two QuickBooks Accounts, Customers or Vendors through a hand-built ListMerge qbXML
 * request and reports the outcome on the message. Execute fills Context and Parameters from the
 * message, then calls MergeLists. MergeLists checks that each side has an Id or a Name and
 * resolves both sides through GetMergeEntity. That lookup runs an account, customer or vendor
 * query to read the current ListID and EditSequence. The request XML is then stored as the rawxml
 * parameter and sent through GetObject, and failures become output fields rather than exceptions.
 */
namespace QuickBooksConnector {

	
		/// <summary>
		/// ListMerge request procedure: Merge two Customers, Vendors, or Accounts. Requires QBXML Version 7.0 or higher.
		/// </summary>
		internal class ListMergeOperation : RequestProcessor, IRequest, IRequestDescriptor
		{
			
			/// <summary>
			/// Executes a stored procedure.
			/// </summary>
			/// <param name="iMessage">The executing message instance.</param>
			public void Execute(RequestContext3 iMessage)
			{
				Context = iMessage;
				Parameters = iMessage.XB();
				StringHelpers.g(iMessage.Xp(), Parameters, false);
				ConnectionXmlBuilder.PopulateParameters(iMessage, Parameters);
				ConnectionXmlBuilder.ApplyQbXmlVersion(iMessage, Parameters);
				// MergeLists reads qbxmlversion from Parameters, so it must run after the
				// parameter setup steps above.
				MergeLists(iMessage);
			}
			
			/// <summary>
			/// Builds the input.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			public void MergeLists(RequestContext3 iMessage)
			{
				string qbxmlVersion = this.Parameters.Xj("qbxmlversion");
				string type = iMessage.jq("Type");
				string mergeFromId = iMessage.jq("MergeFromId");
				string mergeFromName = iMessage.jq("MergeFromName");
				string mergeToId = iMessage.jq("MergeToId");
				string mergeToName = iMessage.jq("MergeToName");
				bool overwriteShipTo = StringHelpers.V(iMessage.jq("OverwriteDuplicateShipToAddr"), false);
				// Each side needs at least one of Id or Name; when both are given, both are passed
				// on to the lookup.
				bool hasMergeFrom = !StringHelpers.mj(mergeFromId) || !StringHelpers.mj(mergeFromName);
				if (!hasMergeFrom)
				{
					throw ErrorFactory.CreateError("500", "Either the {0} or {1} must be specified.", new object[] {"MergeFromId", "MergeFromName"});
				}
				
				bool hasMergeTo = !StringHelpers.mj(mergeToId) || !StringHelpers.mj(mergeToName);
				if (!hasMergeTo)
				{
					throw ErrorFactory.CreateError("500", "Either the {0} or {1} must be specified.", new object[] {"MergeToId", "MergeToName"});
				}
				
				// Both sides are looked up before any XML is built, so an unknown Type or a
				// missing record stops the call with an error before anything is sent.
				ValueMap mergeFrom = GetMergeEntity(type, mergeFromId, mergeFromName);
				ValueMap mergeTo = GetMergeEntity(type, mergeToId, mergeToName);
				XmlBuilder builder = new XmlBuilder();
				builder.XI("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				// The version read from Parameters goes unchanged into the qbxml processing
				// instruction and also decides below whether SameShipAddrOk is written.
				builder.XI("<?qbxml version=\"" + qbxmlVersion + "\"?>");
				builder.XI("<QBXML><QBXMLMsgsRq onError=\"stopOnError\"><ListMergeRq>");
				builder.XI("<ListMergeType>" + type + "</ListMergeType>");
				// Both ListID and EditSequence come from the lookup, not from the caller's inputs,
				// so a caller who passes only a Name still sends a ListID.
				builder.XI("<MergeFrom><ListID>" + mergeFrom.u("id") + "</ListID><EditSequence>" + mergeFrom.u("editsequence") + "</EditSequence></MergeFrom>");
				builder.XI("<MergeTo><ListID>" + mergeTo.u("id") + "</ListID><EditSequence>" + mergeTo.u("editsequence") + "</EditSequence></MergeTo>");
				// isOldVersion compares the first '.'-separated piece of the version with 8;
				// SameShipAddrOk is written only when that value is above 8.
				bool isOldVersion = StringHelpers.Q(StringHelper.g(qbxmlVersion, ".")[0], 0) <= 8;
				if (!isOldVersion)
				{
					builder.XI("<SameShipAddrOk>" + (overwriteShipTo ? "1" : "0") + "</SameShipAddrOk>");
				}
				
				builder.XI("</ListMergeRq></QBXMLMsgsRq></QBXML>");
				// The finished request travels as the rawxml parameter; its rows come back through
				// CollectResponse into Entries, cleared just before.
				this.Parameters.Ho("rawxml", builder.ToString());
				this.Entries.Clear();
				try
				{
					((IRequestProcessor)(object)iMessage).M(new GetObject(), this.Parameters, this);
					iMessage.Hf("success", "True");
				}
				catch (System.Exception ex)
				{
					iMessage.Hf("success", "False");
					iMessage.Hf("errormessage", ex.GetBaseException().Message);
				}
				
				// This runs on both the success and the failure path, so the caller always gets
				// one result.
				iMessage.XU();
			}
			
			/// <summary>
			/// Grabs base info about entities
			/// </summary>
			/// <param name="iType">Listtype</param>
			/// <param name="iId">Merge from/to id, <see cref="string.Empty"/> if none</param>
			/// <param name="iName">Merge from/to name, <see cref="string.Empty"/> if none</param>
			/// <returns>the Id and EditSequence of the selected ListMerge entity</returns>
			private ValueMap GetMergeEntity(string iType, string iId, string iName)
			{
				ValueMap entity = new ValueMap();
				IRequestParams query = Context.XB();
				StringHelpers.g(this.Parameters, query, false);
				// Id and Name are each added only when given, so the lookup may filter on one or
				// both.
				bool hasId = !StringHelpers.mj(iId);
				if (hasId)
				{
					query.Ho("id", iId);
				}
				
				bool hasName = !StringHelpers.mj(iName);
				if (hasName)
				{
					query.Ho("name", iName);
				}
				
				string id = "";
				string editSequence = "";
				IRequestParams[] results = null;
				// Type is compared without regard to case; any value other than account, customer
				// or vendor leaves results null and ends in the not-found error below.
				bool isAccount = iType.ToLower().Equals("account");
				if (isAccount)
				{
					results = ((IRequestProcessor)(object)Context).Hj(new SearchAccounts(), query);
				}
				else
				{
					bool isCustomer = iType.ToLower().Equals("customer");
					if (isCustomer)
					{
						results = ((IRequestProcessor)(object)Context).Hj(new GetCustomer(), query);
					}
					else
					{
						bool isVendor = iType.ToLower().Equals("vendor");
						if (isVendor)
						{
							results = ((IRequestProcessor)(object)Context).Hj(new VendorQuery(), query);
						}
						
					}
					
				}
				
				bool notFound = results == null || results.Length == 0;
				if (notFound)
				{
					// The message shows the Id when one was passed, using the same test as hasId,
					// and the Name otherwise.
					throw ErrorFactory.CreateError("500", "Could not find {0} with {1}.", new object[] {iType, StringHelpers.mj(iId) ? ("Name '" + iName + "'.") : "Id '" + iId + "'."});
				}
				
				// If the lookup returns several rows, the id and edit sequence of the last row are
				// the ones used.
				foreach (IRequestParams row in results)
				{
					id = row.Xj("qb:id");
					editSequence = row.Xj("qb:editsequence");
				}
				
				entity.c("id", id);
				entity.c("editsequence", editSequence);
				return entity;
			}
			
			/// <summary>
			/// Gets an XRS info string with details about the request operation.
			/// </summary>
			/// <returns>Info String containing information about the operation.</returns>
			public string GetDescription()
			{
				XmlBuilder builder = new XmlBuilder();
				builder.XI("<rsb:info title='ListMerge' description='Merge two Accounts, Customers, or Vendors. Requires QBXML Version 7.0 or higher.' >");
				builder.XI("<input name='Type'                           required='true'      desc='The type of the object to be merged.' values='Account,Customer,Vendor'  />");
				builder.XI("<input name='MergeFromId'                    required='false'     desc='The Id of the object to be merged into another object. Either the name or Id must be specified for the From object.'  />");
				builder.XI("<input name='MergeFromName'                  required='false'     desc='The name of the object to be merged into another object. Either the name or Id must be specified for the From object.'  />");
				builder.XI("<input name='MergeToId'                      required='false'     desc='The Id of the object into which another object is merged. Either the name or Id must be specified for the To object.'  />");
				builder.XI("<input name='MergeToName'                    required='false'     desc='The name of the object into which another object is merged. Either the name or Id must be specified for the To object.'  />");
				builder.XI("<input name='OverwriteDuplicateShipToAddr'   required='false'     desc='If set to true, shipping addresses with the same name will be overwritten with the addresses in the object you are merging to.'  />");
				builder.XI("<output name='Success'       desc='Whether the two objects were successfully merged.'  />");
				builder.XI("<output name='ErrorMessage'  desc='The error message if there is a failure.'  />");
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
				// The row read from each response is stored in Entries, which MergeLists clears
				// before sending the merge request.
				FieldDefinition row = ((IFieldSource)response).m();
				this.Entries.Add(row);
			}
		}
}

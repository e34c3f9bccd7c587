namespace QuickBooksConnector {

	
		/// <summary>
		/// The FindVersions requestor retrieves all of the domain/country/versions available to the specified QuickBooks Desktop client.
		/// </summary>
		internal class QbxmlVersionProbe : IRequestDescriptor
		{
			
			/// <summary>
			/// The table of results that this requestor owns
			/// </summary>
			private ColumnNameList results = new ColumnNameList();
			
			/// <summary>
			/// The FindVersions requestor retrieves all of the domain/country/versions available to the specified QuickBooks Desktop client.
			/// </summary>
			public QbxmlVersionProbe()
			{}
			
			/// <summary>
			/// Determines the correct QBXML version to use to connect to the QuickBooks Server.
			/// </summary>
			/// <param name="iMessage">The message being processed.</param>
			/// <param name="iInputs">The inputs available to the connection.</param>
			/// <returns>The highest supported QBXML version, or 8.0 if none was reported.</returns>
			public string GetQbxmlVersion(RequestContext3 iMessage, IRequestParams iInputs)
			{
				string maxResults = iInputs.Xj("maxresults");
				iInputs.Ho("maxresults", "");
				string hostQuery = "<?xml version=\"1.0\" ?>" + "<?qbxml version=\"6.0\"?>" + "<QBXML><QBXMLMsgsRq onError=\"stopOnError\">" + "<HostQueryRq/></QBXMLMsgsRq></QBXML>";
				string rawXml = iInputs.Xj("rawxml");
				string objectType = iInputs.Xj("objecttype");
				iInputs.Ho("rawxml", hostQuery);
				iInputs.Ho("objecttype", "List");
				((IRequestProcessor)(object)iMessage).M(new GetObject(), iInputs, this);
				iInputs.Ho("rawxml", rawXml);
				iInputs.Ho("objecttype", objectType);
				iInputs.Ho("maxresults", maxResults);
				string version = "8.0";
				bool hasResults = this.results.F() > 0;
				if (hasResults)
				{
					IRequestParams host = (IRequestParams)this.results.Q(0);
					int versionCount = host.XX("");
					bool hasVersion = versionCount > -1;
					if (hasVersion)
					{
						version = host.HD("qb:supportedqbxmlversion", versionCount - 1);
					}
					
				}
				
				return version;
			}
			
			/// <summary>
			/// Adds the input to the table of results
			/// </summary>
			/// <param name="response">The returned row.</param>
			public void CollectResponse(IRequestParams response)
			{
				this.results.Add(response);
			}
		}
}

namespace QuickBooksConnector {

	
		/// <summary>
		/// Implementation of xRequestExec: Executes a stored procedure, with the columns available in the result set. The columns will vary, depending on the SP being called.
		/// </summary>
		internal class ExecuteProcedure : RequestProcessor, IRequest
		{
			
			/// <summary>
			/// Performs the request operation.
			/// </summary>
			/// <param name="iMessage">The message instance to execute.</param>
			public void Execute(RequestContext3 iMessage)
			{
				Context = iMessage;
				Parameters = iMessage.XB();
				StringHelpers.g(iMessage.Xp(), Parameters, false);
				ConnectionXmlBuilder.PopulateParameters(iMessage, Parameters);
				ConnectionXmlBuilder.ApplyQbXmlVersion(iMessage, Parameters);
				RunProcedure(iMessage);
			}
			
			/// <summary>
			/// Builds the input and handles the execution.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			public void RunProcedure(RequestContext3 iMessage)
			{
				string operationName = iMessage.jq("operationname");
				this.Entries.Clear();
				((IRequestProcessor)(object)iMessage).HH(RequestProcessor.SharedCache.Rv(operationName), Parameters);
			}
			
			/// <summary>
			/// Gets an XRS info string with details about the request operation.
			/// </summary>
			/// <returns>Info String containing information about the operation.</returns>
			public string GetDescription()
			{
				XmlBuilder builder = new XmlBuilder();
				builder.XI("<rsb:info   " + "                  desc='Executes a stored procedure.'>");
				builder.XI("<input name='operationname'   desc='The name of the operation being executed.' required='true' />");
				builder.XI("<input name='*'               desc='Inputs may vary for various operations.' />");
				builder.XI("<output name='id'             desc='Id of the returned entity.' />");
				builder.XI("<output name='*'              desc='Entities may be returned with many values.' />");
				builder.XI("</rsb:info>");
				string info = builder.ToString();
				return info;
			}
		}
}

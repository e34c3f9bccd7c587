namespace QuickBooksConnector {

	
		/// <summary>
		/// Implementation of xRequestExec: Executes a stored procedure, with the columns available in the result set. The columns will vary, depending on the SP being called.
		/// </summary>
		internal class ExecuteProcedureRows : RequestProcessor, IRequest, IRequestDescriptor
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
				RunOperation(iMessage);
			}
			
			/// <summary>
			/// Builds the input for the procedure.
			/// </summary>
			/// <param name="iMessage">The message to execute.</param>
			public void RunOperation(RequestContext3 iMessage)
			{
				string operationName = iMessage.jq("operationname");
				this.Entries.Clear();
				((IRequestProcessor)(object)iMessage).M(RequestProcessor.SharedCache.Rv(operationName), Parameters, this);
				bool pushTitleColumns = true;
				bool isUnset = StringHelpers.mj(Parameters.Xj("pushtitlecolumns"));
				if (!isUnset)
				{
					pushTitleColumns = StringHelpers.V(Parameters.Xj("pushtitlecolumns"), true);
				}
				
				PushRows(pushTitleColumns);
			}
			
			/// <summary>
			/// Adds all of the rows to the cache message, to be output
			/// </summary>
			/// <param name="iPushTitleColumns">Whether or not to push titles</param>
			public void PushRows(bool iPushTitleColumns)
			{
				int index = 0;
				while (index < this.Entries.F())
				{
					FieldDefinition row = (FieldDefinition)this.Entries.Q(index);
					string rowType = row.r("qb:rowtype");
					bool push = !rowType.Equals("TitleData") || iPushTitleColumns;
					if (push)
					{
						Context.Hf("id", (index + 1) + "");
						Context.Hf("rowtype", rowType);
						for (int column = 0; column < row.b("qb:column_value"); column++)
						{
							Context.Hf("ColumnValue" + (column + 1), row.h("qb:column_value", column + 1));
						}
						
						Context.XU();
					}
					
					index++;
				}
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

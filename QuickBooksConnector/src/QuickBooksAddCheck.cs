using System.Data.Common;

namespace QuickBooksConnector 
{
	/// <summary>
	/// Writer command for AddCheck command
	/// </summary>
	internal class QuickBooksAddCheck: CheckRequestBuilder, IRequest
	{
		/// <summary>
		/// Builds the request from the caller's inputs, then either sends it or writes it to a
		/// file.
		/// </summary>
		public void Execute(RequestContext3 context)
		{
			CheckDeleteRequest request = new CheckDeleteRequest();
			
			// Add the QBFC header info.
			ApplyConnectionSettingsToCheckDelete(context, request);
			
			// Add the query parameters.
			ApplyCheckFields(context, request);
			
			// Logging happens before the branch, so the request is logged whether it is sent or
			// saved to a file.
			LogRequest(context, request);
			
			// Check if we should write to file.
			bool writeToFile = !StringHelpers.IsNullOrEmpty(context.GetInput("writetofile"));
			// Only the path that sends the request initializes it and applies custom fields. The
			// file path skips both and saves the request as built so far.
			if (!writeToFile)
			{
				request.Initialize();

				ApplyCustomFields(context, request);
				
				// Perform the request.
				ApplyCheckFieldsAll(context, request);
			}
			else
			{
				// The option is added before ToXml so that the saved XML includes it.
				request.AddOption("FullRequest=True");

				// Write the request.		
				this.SaveRequestXmlToFile(context, request.ToXml());
			}
		}

		/// <summary>
		/// Returns the XML describing the AddCheck statement.
		/// </summary>
		/// <returns></returns>
		public string GetDescription()
		{
			XmlBuilder set = new XmlBuilder();

			// This opening tag stays open while the specs below are appended. It is closed at the
			// end, after the output specs.
			set.Append("<rsb:info " +
			                   "                  desc='Adds a Check in QuickBooks.'>");
			
			set.Append(QbXmlBuilder.NamespaceDeclaration);
			
			set.Append(QbXmlBuilder.CommonInputSpec);
			
			// Add the write params.
			set.Append(QbXmlBuilder.WriteToFileInputSpec);

			// The item type to output.
			set.Append("<input name='outputitem' " +
				"        desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' " +
				"default='transaction' " +
				"values='transaction,lineitem,expenseitem'/>");
			
			set.Append(CheckInputSpec());
			
			set.Append(QbXmlBuilder.CustomFieldInputSpec);
			
			set.Append(ExpenseInputSpec());
			
			set.Append(ItemInputSpec());
			
			set.Append(CheckRequestBuilder.CheckOutputSpec);
			
			set.Append(CheckRequestBuilder.ExpenseOutputSpec);
			
			set.Append(CheckRequestBuilder.ItemOutputSpec);
			
			set.Append("</rsb:info>");
			
			string result = set.ToString();
			
			return result;
		}


		protected internal override int GetQbxmlMode()
		{
			int result = 0;
			return result;
		}
	}
}

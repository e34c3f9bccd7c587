/*
 * Adds an item receipt. Execute fills a RequestBuffer from the request context in a fixed order:
 * connection settings, transaction header, then the log entry. It then either runs the request or
 * saves its XML to a file. BuildSpec assembles the operation's input and output description from
 * shared spec pieces.
 */
namespace QuickBooksConnector
{
	internal class ItemReceiptAdd : ItemReceiptAdapter, IRequest
	{

		#region "IRequest Members"

		///<summary>Perform the AddItemReceipt functionality.</summary>
		public void Execute(RequestContext3 nf)
		{
			RequestBuffer xRequest = new RequestBuffer();

			ApplyConnectionSettingsToRequestBuffer(nf, xRequest);
			ReadTransactionHeader(nf, xRequest);
			LogRequest(nf, xRequest);

			// When StringHelpers.mj holds for writetofile, custom fields are read only after wk
			// and the request is processed. Otherwise the buffer is marked FullRequest and only
			// its XML is saved.
			if (StringHelpers.mj(nf.jq("writetofile")))
			{
				xRequest.wk();
				ReadCustomFields(nf, xRequest);
				ProcessRequest(nf, xRequest);
			}
			else
			{
				xRequest.PL("FullRequest=True");
				SaveRequestXmlToFile(nf, xRequest.Z());
			}
		}

		///<summary>Gets the description of this functionality.</summary>
		public string BuildSpec()
		{
			XmlBuilder sb = new XmlBuilder();

			sb.XI("<rsb:info                   desc='Adds a ItemReceipt in QuickBooks.'>");
			sb.XI(QbXmlBuilder.NamespaceDeclaration);
			sb.XI(QbXmlBuilder.CommonInputSpec);
			sb.XI(QbXmlBuilder.WriteToFileInputSpec);
			sb.XI(GetHeaderInputSchema());
			sb.XI(QbXmlBuilder.CustomFieldInputSpec);
			sb.XI(GetExpenseLineInputSchema());
			sb.XI(GetItemLineInputSchema());
			sb.XI(ItemReceiptAdapter.OutputHeaderSchema);					
			sb.XI(ItemReceiptAdapter.OutputExpenseSchema);					
			sb.XI(ItemReceiptAdapter.OutputItemSchema);
			sb.XI(ItemReceiptAdapter.OutputLinkedTxnSchema);
			sb.XI("</rsb:info>");

			string x = sb.ToString();
			return x;
		}

		protected internal override int GetQbxmlMode()
		{
			int v = 0;

			return v;
		}
		#endregion
	}
}

/*
 * Deletes one item receipt by id. A RequestBuffer receives connection settings and the id through
 * PQ, is logged, and is sent with wy, and then the id and success outputs are written to the
 * context.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteItemReceipt.
	/// </summary>
	internal class DeleteItemReceipt : ItemReceiptAdapter, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			RequestBuffer receipt = new RequestBuffer();
			ApplyConnectionSettingsToRequestBuffer(context, receipt); 
			String id = context.jq("id"); 
			// Only null or "" is rejected, so whitespace-only ids pass on to PQ.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// Execute has no try/catch, so this error and any exception from wy reach the
				// caller unwrapped.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "ItemReceipt" }); 
			} 
			receipt.PQ(id);
			LogRequest(context, receipt); 
			// The id and success outputs are written only if wy completes normally.
			receipt.wy(); 
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single ItemReceipt from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='ItemReceipt ID. ItemReceipt must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted ItemReceipt.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the ItemReceipt has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

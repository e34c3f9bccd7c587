/*
 * Deletes one check by id. A CheckDeleteRequest receives connection settings and the id, is
 * logged, and is sent through qJ, and then the id and success outputs are written to the context.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteCheck.
	/// </summary>
	internal class DeleteCheck : CheckRequestBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			CheckDeleteRequest check = new CheckDeleteRequest();
			ApplyConnectionSettingsToCheckDelete(context, check); 
			String id = context.jq("id"); 
			// A null or empty id fails, but a whitespace-only id does not.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// Because there is no surrounding try/catch, this ErrorFactory error is thrown to
				// the caller as is.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Check" }); 
			} 
			check.KG(id);
			LogRequest(context, check); 
			// If qJ throws, the outputs below are never set, so a success record appears only
			// after a completed call.
			check.qJ(); 
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Check from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='Check ID. Check must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Check.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Check has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

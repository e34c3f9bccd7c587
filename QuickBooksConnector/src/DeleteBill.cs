/*
 * Deletes one QuickBooks bill by id. A BillDeleteRequest gets connection settings and the id, is
 * logged, and is sent with MS, and then the id and success outputs are set.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteBill.
	/// </summary>
	internal class DeleteBill : BillRequestBuilder, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			BillDeleteRequest bill = new BillDeleteRequest();
			this.ApplyConnectionSettingsToBillDelete(context, bill);
			String id = context.jq("id"); 
			// Only null or exactly "" fails this check, so an id made only of whitespace passes
			// through to Ps.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// This method has no try/catch, so this error and any exception from MS reach the
				// caller unwrapped.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Bill" }); 
			} 
			bill.Ps(id);
			LogRequest(context, bill); 
			bill.MS(); 
			// The id output is read again from the context, not taken from the local variable. The
			// two hold the same value here.
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Bill from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='Bill ID. Bill must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Bill.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Bill has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

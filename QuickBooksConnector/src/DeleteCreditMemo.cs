/*
 * Deletes one credit memo by id. It builds a LineItemQuery with connection settings and the id,
 * logs it, calls lI, and then reports the id and success. GetDescription notes that QuickBooks
 * Online Edition is not supported.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteCreditMemo.
	/// </summary>
	internal class DeleteCreditMemo : CreditMemoMapper, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			LineItemQuery creditMemo = new LineItemQuery();
			// Every exception in this block, including the missing-id error, is rethrown wrapped
			// in AdapterException.
			try 
			{
				ApplyConnectionSettingsToLineItemQuery(context, creditMemo); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// The id is read through context.jq twice, once for the test and once for SU. Both
				// reads use the same input name.
				if (!idMissing) 
				{
					creditMemo.SU(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "CreditMemo" }); 
				} 

				LogRequest(context, creditMemo); 
				// If lI throws, control jumps to the catch, and no id or success output is
				// produced.
				creditMemo.lI(); 
				context.Hf("id", context.jq("id")); 
				context.Hf("success", "true"); 
				context.XU(); 
			} 
			catch (System.Exception ex) 
			{
				throw new AdapterException(ex); 
			} 

		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                       desc='Deletes a single Credit Memo from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='Credit Memo ID. Credit Memo must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Credit Memo.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Credit Memo has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	}

}

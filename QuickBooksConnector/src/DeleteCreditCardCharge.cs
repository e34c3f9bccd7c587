/*
 * Deletes one credit card charge by id. It applies connection settings to a
 * CreditCardChargeDeleteRequest, sets the id through Hm, logs the request, sends it with Nb, and
 * then writes the id and success outputs.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteCreditCardCharge.
	/// </summary>
	internal class DeleteCreditCardCharge : TransactionFieldMapper, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			CreditCardChargeDeleteRequest charge = new CreditCardChargeDeleteRequest();
			ApplyConnectionSettingsToCreditCardChargeDelete(context, charge); 
			String id = context.jq("id"); 
			// The id check rejects only null and "", so the id passed to Hm may still contain
			// whitespace.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// With no try/catch in this method, the error goes to the caller unwrapped rather
				// than as AdapterException.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "CreditCardCharge" }); 
			} 
			charge.Hm(id);
			LogRequest(context, charge); 
			// The outputs after this call run only when Nb does not throw.
			charge.Nb(); 
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Credit card charge from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='CCCharge ID. CCCharge must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted CCCharge.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the CCCharge has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

/*
 * Deletes one credit card credit by id. A CreditCardCreditDeleteRequest gets connection settings
 * and the id through wy, is logged, and is sent with wR, and then the id and success outputs are
 * set on the context.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteCreditCardCredit.
	/// </summary>
	internal class DeleteCreditCardCredit : TransactionHandler, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			CreditCardCreditDeleteRequest credit = new CreditCardCreditDeleteRequest();
			ApplyConnectionSettingsToCreditCardCreditDelete(context, credit); 
			String id = context.jq("id"); 
			// Only null or exactly "" is treated as missing, so whitespace-only ids continue on to
			// wy.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// This error is not wrapped, because Execute has no try/catch around its steps.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "CreditCardCredit" }); 
			} 
			credit.wy(id);
			LogRequest(context, credit); 
			// The id and "success" outputs below are written only if wR returns normally.
			credit.wR(); 
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Credit card credit from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='CCCredit ID. CCCredit must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted CCCredit.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the CCCredit has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

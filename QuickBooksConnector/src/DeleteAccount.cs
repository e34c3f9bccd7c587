/*
 * Deletes one QuickBooks account by id. Execute applies connection settings to an
 * AccountDeleteRequest, sets the id, logs the request, calls Jp, and then reports the id and a
 * success flag through the context.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteAccount.
	/// </summary>
	internal class DeleteAccount : AccountRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			AccountDeleteRequest account = new AccountDeleteRequest();
			// Any failure inside this block is rethrown wrapped in AdapterException, including the
			// missing-id error built below.
			try 
			{
				this.ApplyConnectionSettingsToAccountDelete(context, account); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// When no id is given, the request is never logged or sent.
				if (!idMissing) 
				{
					account.pp(context.jq("id"));
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Account" }); 
				} 

				LogRequest(context, account); 
				account.Jp(); 
				// These outputs are reached only when Jp returns without throwing, so "success" is
				// only ever the literal "true".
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
			builder.XI("<rsb:info                     desc='Deletes a single Account from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='Account ID. Account must exist in the QuickBooks Account list.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Account.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Account has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>");
			String description = builder.ToString(); 
			return description;
		} 

	} 
}

/*
 * Deletes one deposit by id. It applies connection settings to a DepositMessageBuilder, sets the
 * id through rj, logs it, sends it with wC, and then writes the id and success outputs. The
 * constructor is empty.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteDeposit.
	/// </summary>
	internal class DeleteDeposit : DepositRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			DepositMessageBuilder deposit = new DepositMessageBuilder();
			ApplyConnectionSettingsToDepositMessage(context, deposit); 
			String id = context.jq("id"); 
			// A null id or exactly "" fails the check. Any other string, including whitespace, is
			// accepted.
			bool hasId = id != null && !id.Equals(""); 
			if (!hasId) 
			{
				// No try/catch wraps Execute, so this error propagates to the caller unchanged.
				throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Deposit" }); 
			} 
			deposit.rj(id);
			this.LogRequest(context, deposit); 
			// The outputs that follow are set only when wC completes without throwing.
			deposit.wC(); 
			context.Hf("id", context.jq("id")); 
			context.Hf("success", "true"); 
			context.XU(); 
		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single Deposit from QuickBooks.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Deposit ID. Deposit must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Deposit.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Deposit has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



		public DeleteDeposit()
		{
		} 
	} 
}

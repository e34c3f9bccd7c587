/*
 * Deletes one invoice by id. An InvoiceData is filled with connection settings and the id through
 * Kd, logged, and sent with Sr, and then the id and success outputs are set. The constructor is
 * empty.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteInvoice.
	/// </summary>
	internal class DeleteInvoice : InvoiceXmlHandler, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			InvoiceData invoice = new InvoiceData();
			// Every failure in these steps, the missing-id error among them, reaches the caller as
			// AdapterException.
			try 
			{
				ApplyConnectionSettingsToInvoice(context, invoice); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// The else branch throws before LogRequest, so an invoice with no id is never
				// logged or sent.
				if (!idMissing) 
				{
					invoice.Kd(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Invoice" }); 
				} 

				this.LogRequest(context, invoice); 
				invoice.Sr(); 
				// Output happens only after Sr returns, and "success" is always the literal
				// "true".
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
			builder.XI("<rsb:info                   desc='Deletes a single Invoice from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Invoice ID. Invoice must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Invoice.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Invoice has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 


		public DeleteInvoice()
		{
		} 
	} 
}

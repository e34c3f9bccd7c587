/*
 * Deletes one received payment by id. A ConfigurationWrapper gets connection settings and the id
 * through Apply, is logged, and is flushed, and then the id and success outputs are reported.
 * GetDescription is declared before Execute, but the two do not depend on each other.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteReceivePayment.
	/// </summary>
	internal class DeleteReceivePayment : ReceivePaymentBase, IRequest
	{
		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                   desc='Deletes a single ReceivePayment from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<input name=id              desc='ReceivePayment ID. ReceivePayment must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted ReceivePayment.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the ReceivePayment has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description; 
		} 

		public void Execute(RequestContext3 context)
		{
			ConfigurationWrapper payment = new ConfigurationWrapper();
			// Any exception in this block, the missing-id error included, is rethrown as
			// AdapterException.
			try 
			{
				this.ApplyConnectionSettingsToConfiguration(context, payment); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// When the id is missing, the else branch throws before LogRequest and Flush.
				if (!idMissing) 
				{
					payment.Apply(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "ReceivePayment" }); 
				} 

				LogRequest(context, payment); 
				// Flush runs after logging. The outputs below are written only if it does not
				// throw.
				payment.Flush(); 
				context.Hf("id", context.jq("id")); 
				context.Hf("success", "true"); 
				context.XU(); 
			} 
			catch (System.Exception ex) 
			{
				throw new AdapterException(ex); 
			} 
		} 



	} 
}

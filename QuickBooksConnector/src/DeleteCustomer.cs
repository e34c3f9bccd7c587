/*
 * Deletes one customer by id. An AddMessageBuilder is given connection settings and the id through
 * QZ, is logged, and is sent with Hy, and then the id and success outputs are reported.
 * GetDescription declares the id required.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteCustomer.
	/// </summary>
	internal class DeleteCustomer : CustomerRequestHandler, IRequest
	{

		public void Execute(RequestContext3 context)
		{
			AddMessageBuilder customer = new AddMessageBuilder();
			// Failures anywhere in these steps surface as AdapterException, even the error raised
			// for a missing id.
			try 
			{
				this.ApplyConnectionSettingsToAddMessage(context, customer); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// When the id is missing, the error is thrown before LogRequest, so no request is
				// logged or sent.
				if (!idMissing) 
				{
					customer.QZ(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Customer" }); 
				} 

				LogRequest(context, customer); 
				customer.Hy(); 
				context.Hf("id", context.jq("id")); 
				// "success" is set to the literal "true" only once Hy has returned without an
				// exception.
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
			builder.XI("<rsb:info                   desc='Deletes a single Customer from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Customer ID. Customer must exist in the QuickBooks Customer list.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Customer.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Customer has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



		private static String ActionName = "deletecustomer";
	}

}

/*
 * Deletes one price level by id. A RequestXmlWriter is given connection settings and the id
 * through ju, logged, and sent with V, and then the id and success outputs are set. GetDescription
 * declares the id input required.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeletePriceLevel.
	/// </summary>
	internal class DeletePriceLevel : PriceLevelRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			RequestXmlWriter priceLevel = new RequestXmlWriter();
			// Every exception inside, including the missing-id error, leaves this method as
			// AdapterException.
			try 
			{
				this.ApplyConnectionSettingsToRequestXmlWriter(context, priceLevel); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// If the id is missing, nothing is logged or sent, because the throw happens
				// before LogRequest.
				if (!idMissing) 
				{
					priceLevel.ju(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "PriceLevel" }); 
				} 

				LogRequest(context, priceLevel); 
				priceLevel.V(); 
				// These outputs follow V and are skipped whenever V throws, so "success" is only
				// written as "true".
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
			builder.XI("<rsb:info                     desc='Deletes a single Price Level from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Price Level ID. Price Level must exist in the QuickBooks Price Level list.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Price Level.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Price Level has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 


	} 
}

/*
 * Deletes one purchase order by id. A ResponseXmlWriter receives connection settings and the id
 * through KM, is logged, and is sent with Kx, and then the id and success outputs are written. The
 * constructor is empty, and the description marks QuickBooks Online Edition as unsupported.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeletePurchaseOrder.
	/// </summary>
	internal class DeletePurchaseOrder : PurchaseOrderConverter, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			ResponseXmlWriter purchaseOrder = new ResponseXmlWriter();
			// All failures in this block, including the missing-id error, are rethrown wrapped in
			// AdapterException.
			try 
			{
				this.ApplyConnectionSettingsToResponseWriter(context, purchaseOrder); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// A missing id stops execution before the request is logged or sent.
				if (!idMissing) 
				{
					purchaseOrder.KM(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "PurchaseOrder" }); 
				} 

				this.LogRequest(context, purchaseOrder); 
				purchaseOrder.Kx(); 
				// These outputs run only after Kx returns normally. The id is read from the
				// context again.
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
			builder.XI("<rsb:info                    desc='Deletes a single Purchase Order from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id               desc='Purchase Order ID. Purchase Order must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id              desc='ID of the deleted Purchase Order.' />"); 
			builder.XI("<output name=success         desc='Boolean indicating that the Purchase Order has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 


		public DeletePurchaseOrder()
		{
		} 
	} 
}

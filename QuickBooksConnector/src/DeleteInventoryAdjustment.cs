/*
 * Deletes one inventory adjustment by id. An InventoryAdjustmentDeleteRequest gets connection
 * settings and the id through jA, is logged, and is sent with m, and then the id and success
 * outputs are written. GetDescription declares the single required id input.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteInventoryAdjustment.
	/// </summary>
	internal class DeleteInventoryAdjustment : InventoryAdjustmentBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			InventoryAdjustmentDeleteRequest adjustment = new InventoryAdjustmentDeleteRequest();
			// Exceptions from any step, including the missing-id error below, are caught and
			// rethrown wrapped in AdapterException.
			try 
			{
				ApplyConnectionSettingsToInventoryAdjustmentDelete(context, adjustment); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// The id must be supplied before anything is logged or sent, because the else
				// branch throws first.
				if (!idMissing) 
				{
					adjustment.jA(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "InventoryAdjustment" }); 
				} 

				LogRequest(context, adjustment); 
				// If m throws, the catch runs and the success output is never written.
				adjustment.m(); 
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
			builder.XI("<rsb:info                   desc='Deletes a single InventoryAdjustment from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='InventoryAdjustment ID. InventoryAdjustment must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted InventoryAdjustment.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the InventoryAdjustment has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

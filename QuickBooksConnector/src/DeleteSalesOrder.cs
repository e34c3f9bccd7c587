/*
 * Deletes one sales order by id. An ExtendedConfigurationWrapper is given connection settings and
 * the id through Apply, is logged, and is flushed, and then the id and success outputs are set.
 * The description states that QuickBooks Online Edition is not supported, and the constructor is
 * empty.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteSalesOrder.
	/// </summary>
	internal class DeleteSalesOrder : SalesOrderHandler, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			ExtendedConfigurationWrapper salesOrder = new ExtendedConfigurationWrapper();
			// Exceptions from every step, including the missing-id error, are rethrown wrapped in
			// AdapterException.
			try 
			{
				ApplyConnectionSettingsToExtendedConfiguration(context, salesOrder); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// A missing id throws before anything is logged or flushed.
				if (!idMissing) 
				{
					salesOrder.Apply(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "SalesOrder" }); 
				} 

				LogRequest(context, salesOrder); 
				salesOrder.Flush(); 
				// These outputs are reached only after Flush completes, so "success" is only ever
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
			builder.XI("<rsb:info                   desc='Deletes a single Sales Order from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Sales Order ID. Sales Order must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Sales Order.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Sales Order has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description; 
		} 


		public DeleteSalesOrder()
		{
		} 
	} 
}

/*
 * Deletes one item by id. An ItemDeleteRequest gets connection settings and the id through cd, is
 * passed to r, and is sent with nm, and then the id and success outputs are set.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteItem.
	/// </summary>
	internal class DeleteItem : ItemCommandBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			ItemDeleteRequest item = new ItemDeleteRequest();
			// All exceptions in this block, including the missing-id error, are rethrown as
			// AdapterException.
			try 
			{
				ApplyConnectionSettingsToItemDelete(context, item); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// A missing id throws here, so neither r nor nm is reached.
				if (!idMissing) 
				{
					item.cd(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "Item" }); 
				} 

				// r receives the request after its id is set and before nm is called.
				r(context, item); 
				item.nm(); 
				context.Hf("id", context.jq("id")); 
				// These outputs appear only when nm has returned without throwing.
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
			builder.XI("<rsb:info                   desc='Deletes a single Item from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Item ID. Item must exist in the QuickBooks Item list.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Item.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Item has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	} 
}

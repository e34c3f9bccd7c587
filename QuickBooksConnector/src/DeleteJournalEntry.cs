/*
 * Deletes one journal entry by id. An EntryBuilder gets connection settings and the id through yQ,
 * is logged, and is sent with W, and then the id and success outputs are produced. The description
 * states that QuickBooks Online Edition is not supported.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for DeleteJournalEntry.
	/// </summary>
	internal class DeleteJournalEntry : JournalEntryBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			EntryBuilder entry = new EntryBuilder();
			// Errors from any step, including the missing-id check, are rethrown wrapped in
			// AdapterException.
			try 
			{
				ApplyConnectionSettingsToEntryBuilder(context, entry); 
				bool idMissing = StringHelpers.mj(context.jq("id")); 
				// An absent id throws before logging, so no request is built past this point.
				if (!idMissing) 
				{
					entry.yQ(context.jq("id")); 
				} 
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to delete.", new Object[] { "JournalEntry" }); 
				} 

				LogRequest(context, entry); 
				entry.W(); 
				// These run only once W returns, so "success" never reports a failed delete.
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
			builder.XI("<rsb:info                   desc='Deletes a single Journal Entry from QuickBooks. Not supported when using QuickBooks Online Edition.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration); 
			builder.XI(QbXmlBuilder.CommonInputSpec); 
			builder.XI("<input name=id              desc='Journal Entry ID. Journal Entry must exist in QuickBooks.' required=true/>"); 
			builder.XI("<output name=id             desc='ID of the deleted Journal Entry.' />"); 
			builder.XI("<output name=success        desc='Boolean indicating that the Journal Entry has been successfully deleted from QuickBooks.'/>"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 


	} 
}

/*
 * Deletes any QuickBooks object through a QbXmlDocument. Execute either takes the header path or
 * sets an id, logs, calls l, and writes a fixed success message. GetDescription advertises
 * objectname, objecttype, id and rawxml inputs.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for Delete.
	/// </summary>
	internal class DeleteObject : ObjectRequestBase, IRequest
	{
		/// <summary>
		/// Generic delete driven by the request. When ApplyRequestHeader returns true, none of the
		/// id handling below runs and the raw response is written.
		/// </summary>
		public void Execute(RequestContext3 context)
		{
			AttachRequest(context);
			QbXmlDocument document = new QbXmlDocument();
			// this.Request, not the context, is passed to the settings and logging calls.
			// AttachRequest(context) runs before it is first read.
			ApplyConnectionSettingsToDocument(this.Request, document);
			String id;
			bool result = this.ApplyRequestHeader(document); 
			if (!result) 
			{
				id = context.jq("id"); 
				// The result variable is reused for the id check. Only null or "" counts as
				// missing.
				result = id != null && !id.Equals(""); 
				if (!result) 
				{
					// This message differs from the typed deletes, and it is thrown unwrapped
					// because Execute has no try/catch.
					throw ErrorFactory.CreateError("500", "The id must be specified.", new Object[] { }); 
				} 
				document.m(id);
				LogRequestPayload(this.Request, document); 
				document.l(); 
				// The third argument is false on this path and true on the header path below. It
				// is the only difference between the two WriteResponse calls.
				WriteResponse("Object deleted successfully.", document, false); 
			} 
			else
			{
				WriteResponse("Object deleted successfully.", document, true);
			}

		} 

		public String GetDescription()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                         desc='Generic delete, applicable to all objects in your Quickbooks account.'>"); 
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			// objecttype defaults to List, with allowed values List and Txn, according to this
			// spec string.
			builder.XI("<rsb:input name=objectname    desc='The name of the object being added. It must be exactly as found in the QuickBooks SDK documentation. For instance: Customer, ItemService etc.'/><rsb:input name=objecttype    desc='The type of the object being added. List for list items, or Txn for transaction items. Note that the name of the object Id property determines the object type: List items have a ListID property, and transaction items have a TxnID property.' Values='List, Txn' def='List'/>"); 
			builder.XI("<rsb:input name=id                desc='The id of the object to delete.'/>"); 
			builder.XI("<rsb:input name=rawxml            desc='The raw xml to send to Quickbooks processor. If the rawxml is set, the other properties will be ignored and the output will be the unparsed response xml. ' />"); 
			builder.XI("</rsb:info>"); 
			String description = builder.ToString(); 
			return description;
		} 



	}

}

/*
 * Updates any QuickBooks object named by the caller. Execute attaches the context and prepares a
 * QbXmlDocument. If ApplyRequestHeader returns false, it requires an id and takes EditSequence
 * from document.A. It then passes objectname to r, and the objecttype, the ID element and
 * EditSequence to y, adds properties through BuildProperties, logs, calls document.Q and writes
 * the response. If ApplyRequestHeader returns true, all of that is skipped and WriteResponse gets
 * true instead of false. Nothing is caught here, so errors reach the caller unwrapped.
 */
using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
	internal class GenericUpdateRequest : ObjectRequestBase, IRequest
	{
		/*
		 * .Synopsis
		 *
		 * Generic update, applicable to all objects in your Quickbooks account.
		 *
		 * .Description
		 *
		 * **Result Outputs**
		 *
		 * Returns a one row resultset with the updated object.
		 */
		public void Execute(RequestContext3 context)
		{
			AttachRequest(context);
			QbXmlDocument document = new QbXmlDocument();
			// Connection settings and later inputs come from Request, while the id below is still
			// read from context.
			ApplyConnectionSettingsToDocument(Request, document);
			if (!ApplyRequestHeader(document))
			{
				String id = context.jq("id");
				if (id == null || id.Equals(""))
				{
					String errorNumber = "500";
					String errorDescription = "The id must be specified.";
					throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[0]);
				}
				if (!StringHelpers.mj(Request.jq("includeretelements")))
				{
					document.V("IncludeRetElements=" + Request.jq("includeretelements"));
				}
				document.m(id);
				// EditSequence is captured after m(id) and before u(), and the same value is
				// handed back to y alongside the ID.
				String editSequence = document.A("EditSequence");
				document.u();
				document.r(Request.jq("objectname"));
				document.y(Request.jq("objecttype"));
				// The ID element name is built from objecttype: "List" gives ListID, and "Txn"
				// gives TxnID.
				document.y(Request.jq("objecttype") + "ID", id);
				document.y("EditSequence", editSequence);
				BuildProperties(document);
				LogRequestPayload(Request, document);
				document.Q();
				// Here WriteResponse gets false, while the ApplyRequestHeader branch passes true.
				WriteResponse("Object updated successfully.", document, false);
			}
			else
			{
				WriteResponse("Object updated successfully.", document, true);
			}
		}

		public String Describe()
		{
			XmlBuilder builder = new XmlBuilder();
			builder.XI("<rsb:info                          desc='Generic update, applicable to all objects in your Quickbooks account.'>");
			builder.XI(QbXmlBuilder.NamespaceDeclaration);
			builder.XI(QbXmlBuilder.CommonInputSpec);
			builder.XI("<rsb:input name=objectname    desc='The name of the object being added. It must be exactly as found in the QuickBooks SDK documentation. For instance: Customer, ItemService etc.'/>" + "<rsb:input name=objecttype    desc='The type of the object being added. List for list items, or Txn for transaction items. Note that the name of the object Id property determines the object type: List items have a ListID property, and transaction items have a TxnID property.' Values='List, Txn' def='List'/>");
			builder.XI("<rsb:input  name=id                desc='The id of the object to update.'/>");
			builder.XI("<rsb:input  name=property#         desc='The name of the property to update.' />");
			builder.XI("<rsb:input  name=propertyvalue#    desc='The value of the property to update.' />");
			builder.XI("<rsb:input  name=propertytype#     desc='The type of the property to update.' values='string,date,datetime,double,integer,boolean,aggregate' default='string'/>");
			builder.XI("<rsb:input  name=rawxml            desc='The raw xml to send to Quickbooks processor. If the rawxml is set, the other properties will be ignored and the output will be the unparsed response xml. ' />");
			builder.XI("<rsb:output name=output:*          desc='The output varies according to the objects.' />");
			builder.XI("</rsb:info>");
			return builder.ToString();
		}
		protected internal override int GetQbxmlMode()
		{
			int ret = 1;
			return ret;
		}
	}
}

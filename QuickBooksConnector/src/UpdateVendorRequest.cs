/*
 * Handles the update of a Vendor. BuildRequestXml returns the descriptor, with the id and name
 * inputs and the shared vendor input and output schemas. Execute applies connection settings to a
 * VendorRecord, sets includeretelements when given and requires the id as the transaction id. It
 * then maps the request fields, logs, calls OpenModification, applies custom fields and ends with
 * WriteAllFields. Every failure, including the missing-id error, reaches the caller as an
 * AdapterException.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for Vendor.
	/// </summary>
	internal class UpdateVendorRequest : VendorRequestBase, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			VendorRecord vendor = new VendorRecord();

			try
			{
				ApplyConnectionSettingsToVendor(context, vendor);
                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
				if (false == isEmpty) 
				{
					vendor.SetIncludeRetElements("IncludeRetElements=" + context.GetInput("includeretelements")); 
				}

				isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty) 
				{
					vendor.SetTransactionId(context.GetInput("id"));
				}
				else 
				{
					// A missing id stops the update before any vendor fields are mapped.
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "Vendor");
				}

				MapRequestFields(context, vendor);
				LogRequest(context, vendor);
				// Request fields are mapped and logged before OpenModification, and custom fields
				// are applied after it.
				vendor.OpenModification();
				ApplyCustomFields(context, vendor);
				WriteAllFields(context, vendor);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info            desc='Updates a Vendor in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id       desc='The vendor ID. The vendor must exist in QuickBooks Vendor list.' required=true/>");
			sb.Append("<input name=name     desc='The name of the vendor.'/>");
			sb.Append(InputSchema); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);

			sb.Append(OutputSchema);
			sb.Append("</rsb:info>");
			return sb.ToString();
		}

		protected internal override Int32 GetQbxmlMode()
		{
			Int32 mode = 1;
			return mode;
		}
	}
}

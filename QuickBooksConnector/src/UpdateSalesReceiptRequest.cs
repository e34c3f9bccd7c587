/*
 * Handles the update of a SalesReceipt. BuildRequestXml returns its descriptor of inputs and
 * outputs. Execute applies connection settings to an IRequestWriter and rejects an empty id before
 * calling UpdateSalesReceipt. That method sets includeretelements and the transaction id and can
 * switch the receipt to another customer. It then rebuilds both addresses, reads fields and line
 * items, logs, calls OpenLineItems, applies custom fields and ends with BuildFullResponse.
 * Failures inside UpdateSalesReceipt are wrapped in AdapterException there and again by Execute.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for SalesReceipt.
	/// </summary>
	internal class UpdateSalesReceiptRequest : SalesReceiptMessage, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			IRequestWriter receipt = new IRequestWriter();

			try
			{
				ApplyConnectionSettingsToRequestWriter(context, receipt);
                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty) 
				{
					UpdateSalesReceipt(context, receipt);
				}
				else 
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "SalesReceipt");
				}
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                       desc='Updates a Sales Receipt in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id              desc='The sales receipt ID. The sales receipt must exist in QuickBooks.' required=true/>");
			sb.Append("<input name=customername    desc='New customer name this Sales Receipt is to be recorded under.'/>");
            sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
			sb.Append("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: SalesReceiptLineItems.' />");
			sb.Append(GetInputSpec()); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);

			sb.Append(OutputSpec);
			sb.Append("</rsb:info>");
			return sb.ToString();
		}
        
		private void UpdateSalesReceipt(RequestContext3 context, IRequestWriter receipt)
		{
			 
			// This AddMessageBuilder, with its own connection settings, is used only to load a new
			// customer and read that customer's billing and shipping addresses.
			AddMessageBuilder customer = new AddMessageBuilder();

			try
			{
				ApplyConnectionSettingsToAddMessage(context, customer);

				String address, shipaddress;
                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
				if (false == isEmpty)
				{
					receipt.SetIncludeRetElements("IncludeRetElements=" + context.GetInput("includeretelements"));
				}

			
				isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty)
				{
					// The same id that Execute checked is read from the context again here.
					receipt.SetTransactionId(context.GetInput("id"));
				}
				else
				{
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "SalesReceipt");
				}

				String customername = context.GetInput("customername");
				String customerid = context.GetInput("customerid");

				// A new customer is looked up when either customername or customerid is given;
				// when both are given, the name is used and customerid is ignored.
				isEmpty = StringHelpers.IsEmpty(customername) && StringHelpers.IsEmpty(customerid);
				if (false == isEmpty) 
				{
					isEmpty = StringHelpers.IsEmpty(customername);
					if (false == isEmpty)
					{
						customer.LoadByName(customername);
						// A name goes to SetCustomerName and an id goes to SetCustomerId, matching
						// whichever input selected the customer.
						receipt.SetCustomerName(customername);
					}
					else
					{
						customer.LoadById(customerid);
						receipt.SetCustomerId(customerid); 
					}
					address = customer.GetBillingAddress();
					shipaddress = customer.GetShippingAddress();
				}
				else
				{
					// With no new customer, the receipt's existing billing and shipping addresses
					// are passed to BuildAddressString.
					address = receipt.GetBillingAddress();
					shipaddress = receipt.GetShippingAddress();
				}

				// Both addresses are always written back, whichever branch supplied them.
				receipt.SetBillingAddress(BuildAddressString(context, "billing", address));
				receipt.SetShippingAddress(BuildAddressString(context, "shipping", shipaddress));
                
				ReadRequestFields(context, receipt);

				ApplyLineItems(context, receipt);
				LogRequest(context, receipt);
				// Fields and line items are read and logged before OpenLineItems, and custom
				// fields are applied after it.
				receipt.OpenLineItems();
				ApplyCustomFields(context, receipt);

				BuildFullResponse(context, receipt);
				
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}		

		protected internal override Int32 GetQbxmlMode()
		{
			Int32 mode = 1;
			return mode;
		}
	}
}

/*
 * Handles the update of a SalesOrder. BuildRequestXml returns its descriptor of inputs and
 * outputs. Execute applies connection settings to an ExtendedConfigurationWrapper and passes it to
 * UpdateSalesOrder. That method sets includeretelements and the required id and can move the order
 * to another customer. It then rebuilds the billing and shipping addresses, maps fields and line
 * items, logs, calls Restore, adds custom fields and ends with BuildAddRequest. Both methods wrap
 * failures in AdapterException, so an error inside UpdateSalesOrder reaches the caller wrapped
 * twice.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Summary description for SalesOrder.
	/// </summary>
	internal class UpdateSalesOrderRequest : SalesOrderHandler, IRequest
	{
		public void Execute(RequestContext3 context)
		{
			ExtendedConfigurationWrapper order = new ExtendedConfigurationWrapper();

			try
			{
				ApplyConnectionSettingsToExtendedConfiguration(context, order);
				UpdateSalesOrder(context, order);
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		public String BuildRequestXml()
		{
			XmlBuilder sb = new XmlBuilder();
      
			sb.Append("<rsb:info                 desc='Updates a Sales Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);       
			sb.Append("<input name=id            desc='The sales order ID. The sales order must exist in QuickBooks.' required=true/>");
			sb.Append("<input name=customername  desc='New customer name this Sales Order is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");       
			sb.Append("<input name=customerid    desc='New customer id this Sales Order is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
            sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
			sb.Append("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: SalesOrderLineItems.' />");
			sb.Append(GetInputFields()); 
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);

			sb.Append(OutputFields);
			sb.Append("</rsb:info>");
			return sb.ToString();
		}

		private void UpdateSalesOrder(RequestContext3 context, ExtendedConfigurationWrapper order)
		{
			
			// This AddMessageBuilder gets its own connection settings and is used only for
			// LoadByName or LoadById and the two address getters.
			AddMessageBuilder customer = new AddMessageBuilder();
			 
			try
			{
				ApplyConnectionSettingsToAddMessage(context, customer);

				String address, shipaddress;
                Boolean isEmpty = StringHelpers.IsEmpty(context.GetInput("includeretelements"));
				if (false == isEmpty)
				{
					order.Translate("IncludeRetElements=" + context.GetInput("includeretelements"));
				}

			
				isEmpty = StringHelpers.IsEmpty(context.GetInput("id"));
				if (false == isEmpty)
				{
					order.Apply(context.GetInput("id"));
				}
				else
				{
					// A missing id stops the update before any customer lookup or field mapping.
					throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to update.", "SalesOrder");
				}

                String customername = context.GetInput("customername");
                String customerid = context.GetInput("customerid");

                // The customer branch runs when either customername or customerid is given; when
                // both are given, the name is used and customerid is ignored.
                isEmpty = StringHelpers.IsEmpty(customername) && StringHelpers.IsEmpty(customerid);
                if (false == isEmpty)
                {
                    isEmpty = StringHelpers.IsEmpty(customername);
                    if (false == isEmpty)
                    {
                        customer.LoadByName(customername);
                        // The new customer reaches the order only here: a name goes to SetCode and
                        // an id goes to SetDetail.
                        order.SetCode(customername);
                    }
                    else
                    {
                        customer.LoadById(customerid);
                        order.SetDetail(customerid);
                    }
                    address = customer.GetBillingAddress();
                    shipaddress = customer.GetShippingAddress();
                }
                else
                {
                    // With no new customer, the order's current values from GetMessage and
                    // GetDefault are passed to BuildAddressString.
                    address = order.GetMessage();
                    shipaddress = order.GetDefault();
                }

                // Both addresses are always written back, even when no customer or address input
                // was given.
                order.SetMessage(BuildAddressString(context, "billing", address));
                order.SetDefault(BuildAddressString(context, "shipping", shipaddress));
                
				ApplyRequestFields(context, order);
				// Fields and line items are applied and logged before Restore, and custom fields
				// only after it.
				ApplyLineItems(context, order);
				LogRequest(context, order);
				order.Restore(); 
				AddCustomFields(context, order);

				// BuildAddRequest is the last step and runs only when every earlier step
				// succeeded.
				BuildAddRequest(context, order);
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

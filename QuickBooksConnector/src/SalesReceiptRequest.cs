/*
 * Adds a Sales Receipt to QuickBooks from named request inputs, and describes those inputs and
 * outputs as an rsb:info XML block. Execute builds one IRequestWriter, runs the connection step on
 * it, and hands it to AddSalesReceipt. AddSalesReceipt fills a separate AddMessageBuilder
 * alongside the writer for the customer and the addresses. The writer then either performs the Add
 * and reports the result, or, when writetofile is set, only saves its request XML. Every exception
 * leaves wrapped in AdapterException.
 */
using System;
using System.Web;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    class SalesReceiptRequest : SalesReceiptMessage, IRequest
    {
        public void Execute(RequestContext3 context)
        {
            IRequestWriter request = new IRequestWriter();

            try
            {
                // The connection step runs before AddSalesReceipt, so the writer is configured
                // before any field is set. An exception from AddSalesReceipt arrives here already
                // wrapped and is wrapped once more.
                this.ApplyConnectionSettingsToRequestWriter(context, request);
                AddSalesReceipt(context, request);
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }

        public String GetSalesReceiptInfo()
        {
            XmlBuilder info = new XmlBuilder();

            // The opening tag must come first and the closing rsb:info tag last. Inputs are
            // appended before the output spec.
            info.Append("<rsb:info                   desc='Adds a Sales Receipt in QuickBooks.'>");
            info.Append(QbXmlBuilder.NamespaceDeclaration);
            info.Append(QbXmlBuilder.CommonInputSpec);
            info.Append(QbXmlBuilder.WriteToFileInputSpec);
            info.Append("<input name=customername    desc='Customer name the Sales Receipt is to be recorded under. Customer must exist in QuickBooks (in Customer list)'/>");
            info.Append("<input name=customerid      desc='Customer id the Sales Receipt is to be recorded under. Customer must exist in QuickBooks (in Customer list)'/>");
            info.Append("<input name=referencenumber       desc='Reference number.'/>");
            info.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            info.Append(this.GetInputSpec());
            info.Append(QbXmlBuilder.CustomFieldInputSpec);
            info.Append(SalesReceiptMessage.OutputSpec);
            info.Append("</rsb:info>");

            string _return = info.ToString();

            return _return;
        }


        private void AddSalesReceipt(RequestContext3 context, IRequestWriter request)
        {
            AddMessageBuilder message = new AddMessageBuilder();


            try
            {
                this.ApplyConnectionSettingsToAddMessage(context, message);

                String customerName = context.GetInput("customername");
                String customerId = context.GetInput("customerid");

                // Customer name takes precedence. When both are given, only the name is set, on
                // both the message and the writer. When neither is given, no customer is set here.
                if (!StringHelpers.IsNullOrEmpty(customerName))
                {
                    message.SetCustomerName(customerName);
                    request.SetCustomerName(customerName);
                }
                else if (!StringHelpers.IsNullOrEmpty(customerId))
                {
                    message.SetCustomerId(customerId);
                    request.SetCustomerId(customerId);
                }

                // Each address string is built from the inputs under the given prefix together
                // with the message's current address of the same kind.
                request.SetBillingAddress(BuildAddressString(context, "billing", message.GetBillingAddress()));
                request.SetShippingAddress(BuildAddressString(context, "shipping", message.GetShippingAddress()));

                ReadRequestFields(context, request);
                ApplyLineItems(context, request);
                LogRequest(context, request);

                // An empty or absent writetofile sends the Add, then applies custom fields and
                // builds the response, in that order. Any other value turns on the full request
                // and saves its XML without calling Add.
                if (StringHelpers.IsNullOrEmpty(context.GetInput("writetofile")))
                {
                    request.Add();
                    ApplyCustomFields(context, request);
                    BuildFullResponse(context, request);
                }
                else
                {
                    request.Config("FullRequest=True");

                    this.SaveRequestXmlToFile(context, request.GetRequestXml());
                }
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }


        protected internal override int GetQbxmlMode()
        {
            int _return = 0;
            return _return;
        }
    }
} // namespace QuickBooksConnector

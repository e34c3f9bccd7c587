/*
 * Adds a sales order from a request. Execute applies connection settings to an
 * ExtendedConfigurationWrapper, then AddSalesOrder fills an AddMessageBuilder and that same
 * wrapper from the context's inputs, choosing the customer by name or id and storing billing and
 * shipping address strings. If writetofile is set, the request text is saved to a file; otherwise
 * the wrapper is reset, custom fields are added and the add request is built. GetInfo returns the
 * XML description of inputs and outputs. Exceptions from either method are rethrown as
 * AdapterException.
 */
using System;
namespace QuickBooksConnector {
    internal class SalesOrderRequest : SalesOrderHandler, IRequest {
        public void Execute(RequestContext3 context) {
            ExtendedConfigurationWrapper config = new ExtendedConfigurationWrapper();
            try {
                ApplyConnectionSettingsToExtendedConfiguration(context, config);
                this.AddSalesOrder(context, config);
            } catch (Exception ex) {
                // Exceptions from AddSalesOrder arrive here already wrapped, so they are wrapped a
                // second time.
                throw new AdapterException(ex);
            }
        }
        public string GetInfo() {
            XmlBuilder builder = new XmlBuilder();
            builder.Append("<rsb:info               desc='Adds a Sales Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
            builder.Append(QbXmlBuilder.NamespaceDeclaration);
            builder.Append(QbXmlBuilder.CommonInputSpec);
            builder.Append(QbXmlBuilder.WriteToFileInputSpec);
            // Both customername and customerid are listed here without being required, but
            // AddSalesOrder rejects a request that has neither.
            builder.Append("<input name=customername  desc='Customer name this Sales Order is to be recorded under. Customer must exist in " +
                    "QuickBooks (in Customer list).' />");
            builder.Append("<input name=customerid  desc='Customer id this Sales Order is to be recorded under. Customer must exist in Qu" +
                    "ickBooks (in Customer list).'/>");
            builder.Append("<input name=referencenumber   desc='Reference number.'/>");
            builder.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item w" +
                    "ill be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
            builder.Append(GetInputFields());
            builder.Append(QbXmlBuilder.CustomFieldInputSpec);
            builder.Append(SalesOrderHandler.OutputFields);
            builder.Append("</rsb:info>");
            string info = builder.ToString();
            return info;
        }
        private void AddSalesOrder(RequestContext3 context, ExtendedConfigurationWrapper config) {
            AddMessageBuilder message = new AddMessageBuilder();
            try {
                this.ApplyConnectionSettingsToAddMessage(context, message);
                string customerName = context.GetInput("customername");
                string customerId = context.GetInput("customerid");
                // At least one of customer name or customer id must be non-empty; if both are
                // empty, error 500 is thrown.
                bool flag = !StringHelpers.IsNullOrEmpty(customerName) || !StringHelpers.IsNullOrEmpty(customerId);
                if (!flag) {
                    throw ErrorFactory.CreateError("500", "Customer name or id is missing.", new object[0]);
                }
                // When both are given, the name wins and the id is ignored; for example, name "A"
                // with id "5" sets only the name.
                flag = StringHelpers.IsNullOrEmpty(customerName);
                if (!flag) {
                    message.SetCustomerName(customerName);
                    config.SetCode(customerName);
                } else {
                    message.SetCustomerId(customerId);
                    config.SetDetail(customerId);
                }
                config.SetMessage(this.BuildAddressString(context, "billing", message.GetBillingAddress()));
                config.SetDefault(this.BuildAddressString(context, "shipping", message.GetShippingAddress()));
                ApplyRequestFields(context, config);
                ApplyLineItems(context, config);
                LogRequest(context, config);
                // Any non-empty writetofile value switches to saving the request text instead of
                // building the add request.
                flag = !StringHelpers.IsNullOrEmpty(context.GetInput("writetofile"));
                if (!flag) {
                    // Reset runs only on this path, after logging and before custom fields are
                    // added; the file path skips it.
                    config.Reset();
                    AddCustomFields(context, config);
                    BuildAddRequest(context, config);
                } else {
                    // Translate is called with FullRequest=True before GetNotes supplies the text
                    // that is written to the file.
                    config.Translate("FullRequest=True");
                    this.SaveRequestXmlToFile(context, config.GetNotes());
                }
            } catch (Exception ex) {
                throw new AdapterException(ex);
            }
        }
        /// <summary>
        /// This request always reports mode 0.
        /// </summary>
        protected internal override int GetQbxmlMode() {
            int mode = 0;
            return mode;
        }
    }
}

/*
 * Gets one sales order by ID. Execute configures an ExtendedConfigurationWrapper from the command
 * and enables it. When the id check passes, it logs the request, applies the ID and passes the
 * wrapper to BuildAddRequest. Describe lists the inputs and the shared output fields.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class SalesOrderQuery : SalesOrderHandler, IRequest {
        public void Execute(RequestContext3 command) {
            ExtendedConfigurationWrapper salesOrder;
            try {
                this.ApplyConnectionSettingsToExtendedConfiguration(command, salesOrder = new ExtendedConfigurationWrapper());
                // Enabled before the id check, so this happens even when the request then fails
                // for a missing id.
                salesOrder.SetEnabled(true);
                if (!StringHelpers.mj(command.jq("id"))) {
                    this.LogRequest(command, salesOrder);
                    salesOrder.Apply(command.jq("id"));
                    this.BuildAddRequest(command, salesOrder);
                }
                else {
                    // Thrown within the try, so the catch below either drops it or wraps it in
                    // AdapterException.
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "SalesOrder"
                                });
                }
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info             desc='Gets a single Sales Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id        desc='Sales Order ID.' required=true/>");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
            s.XI(SalesOrderHandler.OutputFields);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

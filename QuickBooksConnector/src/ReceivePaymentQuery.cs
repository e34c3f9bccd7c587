/*
 * Gets one ReceivePayment by ID. Describe lists the inputs, including the "applyto" output item.
 * Execute configures a ConfigurationWrapper, logs it, applies the ID and passes the wrapper to
 * ProcessResponse with the message "Get ReceivePayment Success.".
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class ReceivePaymentQuery : ReceivePaymentBase, IRequest {
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info             desc='Gets a single ReceivePayment in QuickBooks by ID.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id        desc='ReceivePayment ID.' required=true/>");
            s.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
            s.XI(ReceivePaymentBase.OutputFields);
            s.XI("</rsb:info>");
            return s.ToString();
        }
        public void Execute(RequestContext3 command) {
            ConfigurationWrapper receiptPayment;
            try {
                this.ApplyConnectionSettingsToConfiguration(command, receiptPayment = new ConfigurationWrapper());
                // command.jq("id") is read twice, once for this check and again for Apply.
                if (!StringHelpers.mj(command.jq("id"))) {
                    this.LogRequest(command, receiptPayment);
                    receiptPayment.Apply(command.jq("id"));
                    this.ProcessResponse(command, receiptPayment, "Get ReceivePayment Success.");
                }
                else {
                    // Raised inside the try, so the catch below handles it like any other failure.
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "ReceivePayment"
                                });
                }
            }
            catch (Exception e) {
                // Errors accepted by IsNotFoundError end Execute without output. All others become
                // AdapterException.
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
    }
}

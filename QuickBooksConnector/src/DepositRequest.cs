/*
 * Adds a deposit. Execute builds a DepositMessageBuilder and applies connection settings and the
 * header, which in turn applies the line items. It logs the request, then either sends it with
 * custom fields and response processing or saves its XML to a file. BuildSchema returns the
 * rsb:info text for the inputs and outputs.
 */
using QuickBooksConnector;
namespace QuickBooksConnector
{
    internal class DepositRequest : DepositRequestBase, IRequest
    {
        public void Execute(RequestContext3 context)
        {
            DepositMessageBuilder message = new DepositMessageBuilder();
            ApplyConnectionSettingsToDepositMessage(context, message);
            ApplyDepositHeader(context, message);
            this.LogRequest(context, message);
            // The file path takes the XML from po without ApplyCustomFields having run.
            bool skip = !QuickBooksConnector.StringHelpers.mj(context.jq("writetofile"));
            if (!skip)
            {
                message.wH();
                ApplyCustomFields(context, message);
                ProcessResponse(context, message);
            }
            else
            {
                message.rU("FullRequest=True");
                this.SaveRequestXmlToFile(context, message.po());
            }
        }

        public string BuildSchema()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                   desc='Adds a Deposit in QuickBooks.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI(QbXmlBuilder.WriteToFileInputSpec);
            builder.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
            builder.XI(GetCashBackInputs());
            builder.XI(GetDepositItemInputs());
            builder.XI(DepositRequestBase.HeaderOutputs);
            builder.XI(QbXmlBuilder.CustomFieldInputSpec);
            builder.XI(DepositRequestBase.LineItemOutputs);
            builder.XI("</rsb:info>");
            return builder.ToString();
        }

        protected internal override int GetQbxmlMode()
        {
            // Mode 0 makes the base class take its add branches. The line count comes from the
            // item* parameters, no item_behavior or itemlineid inputs are listed, and the log
            // entry reads Add request.
            int mode = 0;
            return mode;
        }

    }

}

/*
 * Updates a BillPayment by passing "check" to ApplyPaymentFields, in the same sequence as the
 * credit-card variant. Execute enforces QBXML 6.0 or later, builds a BillPaymentBuilder with 0
 * passed to wy, and applies connection settings, the optional IncludeRetElements and the required
 * id. It then adds the payment fields, logs, calls request.KT, applies custom fields and hands the
 * builder to ProcessRequest. Describe publishes the input and output spec, and GetQbxmlMode
 * returns 1.
 */
using System;

namespace QuickBooksConnector
{
    internal class BillPaymentUpdateRequest : BillPaymentBase, IRequest
    {
        /*
         * .Synopsis
         * Updates a BillPayment in QuickBooks. Not supported when using QuickBooks Online Edition.
         *
         * .Description
         * Result Outputs
         *
         * Returns a one row resultset with the updated BillPayment row.
         */
        public void Execute(RequestContext3 context)
        {
            try
            {
                // check version
                String conn = context.jq("qbxmlversion");
                // Version failures, the missing-id error and any builder error all leave Execute
                // as AdapterException through the catch below.
                CheckMinimumQbxmlVersion(conn, 6.0d);

                BillPaymentBuilder request = new BillPaymentBuilder();
                // The value 0 and the "check" string below are what separate this class from
                // BillPaymentCreditCardUpdateRequest, which passes 1 and "creditcard".
                request.wy(0);
                ApplyConnectionSettingsToBillPayment(context, request);
                if (!StringHelpers.mj(context.jq("includeretelements")))
                {
                     request.wx("IncludeRetElements=" + context.jq("includeretelements"));
                }
                if (StringHelpers.mj(context.jq("id")))
                {
                    String errorNumber = "500";
                    String errorDescription = "Please enter the ID of the {0} you want to update.";
                    throw ErrorFactory.CreateError(errorNumber, errorDescription, new object[] { "BillPayment" });
                }
                // The id reaches request.wb only after the guard above, so wb only receives an id
                // the guard accepts.
                request.wb(context.jq("id"));

                // update billpayment account information
                ApplyPaymentFields(context, request, "check");

                LogRequest(context, request);
                request.KT();
                // Custom fields are added after LogRequest and request.KT, unlike the payment
                // fields, which are set before logging.
                ApplyCustomFields(context, request);
                ProcessRequest(context, request, "Update BillPayment Success.");
            }
            catch (Exception ex)
            {
                throw new AdapterException(ex);
            }
        }

        public String Describe()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                   desc='Updates a BillPayment in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.ConnectionInputSpec + QbXmlBuilder.LogInputSpec);
            builder.XI("<input name=qbxmlversion    desc='The version of QBXML used. It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 6.0.'  def='6.0' />");
            // Describe marks id as required, matching the error Execute raises, and gives
            // qbxmlversion a default of 6.0, the same minimum Execute checks.
            builder.XI("<input name='id'      \t\t desc='The BillPayment ID.' required='true' />");
            builder.XI("<input name=deleteabsentlines     desc='A comma separated list of line item or other 1-n collections that individual line items should be deleted from if they are absent in the update. Valid entries include: BillPaymentChecksAppliedTo, BillPaymentCreditCardsAppliedTo.' />");
            builder.XI("<input name='outputitem'           desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
            builder.XI(GetPaymentFields());
            builder.XI(QbXmlBuilder.CustomFieldInputSpec);
            builder.XI(BillPaymentBase.OutputFieldsXml);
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

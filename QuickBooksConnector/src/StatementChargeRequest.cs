/*
 * Adds a statement charge to QuickBooks through an InvoiceRecord, and describes its inputs and
 * outputs as an rsb:info XML block. Execute runs the connection step on a new record, then
 * AddStatementCharge checks the required customer and item and copies the inputs through the base
 * class. It then either sends the Add and writes one output row, or saves the full request XML
 * when writetofile is set. Errors leave wrapped in AdapterException.
 */
using System;
using System.Web;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    class StatementChargeRequest : StatementChargeRequestBase, IRequest
    {
        public void Execute(RequestContext3 context)
        {
            InvoiceRecord charge = new InvoiceRecord();

            try
            {
                this.ApplyConnectionSettingsToInvoiceRecord(context, charge);
                AddStatementCharge(context, charge);
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }

        public String GetStatementChargeInfo()
        {
            XmlBuilder info = new XmlBuilder();

            info.Append("<rsb:info                   desc='Adds a StatementCharge in QuickBooks.'>");
            info.Append(QbXmlBuilder.NamespaceDeclaration);
            info.Append(QbXmlBuilder.CommonInputSpec);
            info.Append(QbXmlBuilder.WriteToFileInputSpec);
            info.Append(this.GetStatementInputFieldSpec());
            info.Append(QbXmlBuilder.CustomFieldInputSpec);
            info.Append(StatementChargeRequestBase.StatementOutputFieldSpec);
            info.Append("</rsb:info>");

            string _return = info.ToString();

            return _return;
        }


        private void AddStatementCharge(RequestContext3 context, InvoiceRecord charge)
        {
            try
            {
                /* required fields */
                String customerName = context.GetInput("customername");
                String customerId = context.GetInput("customerid");
                String itemName = context.GetInput("itemname");
                String itemId = context.GetInput("itemid");
                // A customer and an item are each required, by name or by id. A missing pair fails
                // with a 500 error before any input reaches the record.
                if (!HasValue(customerName) && !HasValue(customerId))
                {
                    throw ErrorFactory.CreateError("500", "Customer name or id is missing.");
                }
                if (!HasValue(itemName) && !HasValue(itemId))
                {
                    throw ErrorFactory.CreateError("500", "Item name or id is missing.");
                }

                ApplyInputs(context, charge);
                LogRequest(context, charge);

                // Custom fields are applied only after Add, because ApplyCustomFields reads the
                // transaction id from the record. The file branch never calls Add.
                if (StringHelpers.IsNullOrEmpty(context.GetInput("writetofile")))
                {
                    charge.Add();
                    ApplyCustomFields(context, charge);
                    WriteAllRows(context, charge);
                }
                else
                {
                    charge.Config("FullRequest=True");

                    this.SaveRequestXmlToFile(context, charge.GetRequestXml());
                }
            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }
        }

        protected internal override int GetQbxmlMode()
        {
            // Mode 0 makes the base LogRequest label the logged XML as an Add request.
            int _return = 0;
            return _return;
        }
    }
} // namespace QuickBooksConnector

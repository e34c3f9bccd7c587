/*
 * Adds a customer record. Execute fills an AddMessageBuilder from the request context, then either
 * sends it and processes the response or saves its request XML to a file. BuildSchema returns the
 * rsb:info text describing the accepted inputs and outputs. FillAddRequest checks the name first,
 * then applies customer fields, ship-to addresses, contacts, notes and the billing and shipping
 * address strings, and logs the request before the send-or-save choice.
 */
using System;
using QuickBooksConnector;
namespace QuickBooksConnector
{
    internal class AddCustomerRequest : CustomerRequestHandler, IRequest
    {
        public void Execute(RequestContext3 context)
        {
            AddMessageBuilder message = new AddMessageBuilder();
            message.QL(null);
            try
            {
                this.ApplyConnectionSettingsToAddMessage(context, message);
                FillAddRequest(context, message);
            }
            catch (Exception ex)
            {
                // Any failure in setup or filling is wrapped in a new AdapterException, including
                // an AdapterException that FillAddRequest has already raised.
                throw new AdapterException(ex);
            }
        }

        public string BuildSchema()
        {
            XmlBuilder builder = new XmlBuilder();
            builder.XI("<rsb:info                   desc='Adds a Customer in QuickBooks.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI(QbXmlBuilder.WriteToFileInputSpec);
            builder.XI("<input name=name            desc='The name of the customer.' required=true/>");
            builder.XI("<input name='outputitem'    desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,shipto,note'/>");
            // The customer-specific inputs sit between the fixed inputs and the custom-field input
            // spec, and the order of these XI calls is the order of the schema text.
            builder.XI(this.GetInputFieldDefinitions());
            builder.XI(QbXmlBuilder.CustomFieldInputSpec);
            builder.XI(CustomerRequestHandler.OutputFieldDefinitions);
            builder.XI("</rsb:info>");
            string schema =  builder.ToString() ;
            return schema;
        }

        private void FillAddRequest(RequestContext3 context, AddMessageBuilder message)
        {
            try
            {
                // A 500 error is raised when StringHelpers.mj returns true for the name, so no
                // message field is set before the name has passed this check.
                bool flag = !QuickBooksConnector.StringHelpers.mj(context.jq("name"));
                if (!flag)
                {
                    throw ErrorFactory.CreateError("500", "Customer name is missing.", new object[0]);
                }
                message.QQ(context.jq("name"));
                FillCustomerRequest(context, message);
                ApplyShipToAddresses(context, message);
                base.ApplyContacts(context, message);
                this.ApplyAdditionalNotes(context, message);
                message.E(this.BuildAddressString(context, "billing", ""));
                message.QS(this.BuildAddressString(context, "shipping", ""));
                LogRequest(context, message);
                // When mj returns true for writetofile, the message goes through HQ, custom fields
                // are applied and the response is processed. Otherwise FullRequest=True is set and
                // the XML from Qw is saved, so ApplyCustomFields never runs on the file path.
                flag = !QuickBooksConnector.StringHelpers.mj(context.jq("writetofile"));
                if (!flag)
                {
                    message.HQ();
                    ApplyCustomFields(context, message);
                    ProcessResponse(context, message);
                }
                else
                {
                    message.QC("FullRequest=True");
                    this.SaveRequestXmlToFile(context, message.Qw());
                }
            }
            catch (Exception ex)
            {
                throw new AdapterException(ex);
            }
        }

        protected internal override int GetQbxmlMode()
        {
            int mode = 0;
            return mode;
        }

        static string commandName = "addcustomer";

    }

}

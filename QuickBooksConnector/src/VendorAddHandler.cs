/*
 * Handles a vendor add: it copies connection settings onto a new VendorRecord, requires a name,
 * then maps and logs the request fields through the VendorRequestBase helpers. It then either
 * sends the add and writes the returned fields as output, or, when writetofile is given, saves the
 * request XML to a file instead. GetSchema describes the accepted inputs and outputs, and
 * GetQbxmlMode returns 0, which LogRequest labels as an add.
 */
using System;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    internal class VendorAddHandler : VendorRequestBase, IRequest
    {
        public void Handle(RequestContext3 oAction)
        {
            VendorRecord oNewData = new VendorRecord();
            // Clears the credit limit up front, so it only gets a value when MapRequestFields
            // finds a creditlimit parameter.
            oNewData.SetCreditLimit(null);

            try
            {
                ApplyConnectionSettingsToVendor(oAction, oNewData);

                // A missing name fails before anything is mapped or logged; the catch below wraps
                // this error like any other.
                if (StringHelpers.isNull(oAction.GetParam("name")))
                {
                    throw ErrorFactory.CreateError("500", "Vendor name is missing.", new object[0]);
                }

                MapRequestFields(oAction, oNewData);

                // set the log
                LogRequest(oAction, oNewData);

                // Only the send path writes output fields; the file path produces no output rows.
                if (StringHelpers.isNull(oAction.GetParam("writetofile")))
                {
                    // Sends the add to QuickBooks.
                    oNewData.PrepareRequest();
                    // Custom fields are applied after the add, and the returned fields are written
                    // back as output.
                    ApplyCustomFields(oAction, oNewData);
                    WriteAllFields(oAction, oNewData);
                }
                else
                {
                    // FullRequest is configured before the request XML is taken, so the saved file
                    // holds the XML produced under that setting.
                    oNewData.Config("FullRequest=True");
                    SaveRequestXmlToFile(oAction, oNewData.GetRequestXML());
                }
            }
            catch (Exception oExc)
            {
                throw new AdapterException(oExc);
            }
        }

        public String GetSchema()
        {
            XmlBuilder strBuf = new XmlBuilder();
            strBuf.Append("<rsb:info                   desc='Adds a Vendor in QuickBooks.'>");
            strBuf.Append(QbXmlBuilder.NamespaceDeclaration);
            strBuf.Append(QbXmlBuilder.CommonInputSpec);
            strBuf.Append(QbXmlBuilder.WriteToFileInputSpec);
            strBuf.Append("<input name=name            desc='The name of the vendor.' required=true default=''/>");
            strBuf.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
            strBuf.Append(VendorRequestBase.InputSchema);
            strBuf.Append(QbXmlBuilder.CustomFieldInputSpec);
            strBuf.Append(VendorRequestBase.OutputSchema);
            strBuf.Append("</rsb:info>");
            String str;
            str = strBuf.ToString();
            return str;
        }

        /// <summary>
        /// LogRequest compares this value with 1 and 0; returning 0 makes it log "Add request:"
        /// followed by the request XML.
        /// </summary>
        protected internal override int GetQbxmlMode()
        {
            int iRequestType = 0;
            return iRequestType;
        }
    }
}

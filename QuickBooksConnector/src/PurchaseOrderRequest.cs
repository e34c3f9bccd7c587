/*
 * Builds and runs an add request for a purchase order. Execute copies connection settings onto a
 * ResponseXmlWriter and passes it to AddPurchaseOrder. AddPurchaseOrder resolves the vendor, then
 * fills the address, ship-to, header fields and line items, and logs the request. It then either
 * calls Ky and reads the response, or saves the request text to a file. BuildRequestInfo
 * separately returns the input and output spec as one rsb:info string.
 */
using System;

namespace QuickBooksConnector
{
    internal class PurchaseOrderRequest : PurchaseOrderConverter, IRequest
    {
        public void Execute(RequestContext3 input)
        {
            ResponseXmlWriter purchaseOrder = new ResponseXmlWriter();
            try
            {
                this.ApplyConnectionSettingsToResponseWriter(input, purchaseOrder);
                AddPurchaseOrder(input, purchaseOrder);

            }
            catch (System.Exception ex)
            {
                // Any failure is rethrown wrapped in a new AdapterException, including the
                // AdapterException that AddPurchaseOrder itself raises.
                throw new AdapterException(ex);
            }

        }
        public string BuildRequestInfo()
        {
            XmlBuilder sb = new XmlBuilder();
            // The fragments are appended in a fixed order: opening info element, namespace, shared
            // inputs, purchase order inputs, custom fields, outputs, and the closing tag last.
            sb.XI("<rsb:info                 desc='Adds a Purchase Order in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
            sb.XI(QbXmlBuilder.NamespaceDeclaration);
            sb.XI(QbXmlBuilder.CommonInputSpec);
            sb.XI(QbXmlBuilder.WriteToFileInputSpec);
            sb.XI("<input name=referencenumber     desc='Purchase Order reference number.'/>");
            sb.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
            sb.XI(GetInputSpecXml());
            sb.XI(QbXmlBuilder.CustomFieldInputSpec);
            sb.XI(PurchaseOrderConverter.OutputSpecXml);
            sb.XI("</rsb:info>");

            string info = sb.ToString();

            return info;
        }


        #region Private Methods

        private void AddPurchaseOrder(RequestContext3 input, ResponseXmlWriter purchaseOrder)
        {
            VendorRecord vendor = new VendorRecord();
            try
            {
                this.ApplyConnectionSettingsToVendor(input, vendor);
                // Error 500 is raised only when mj reports true for both vendorname and vendorid,
                // so either one is enough to continue.
                if (QuickBooksConnector.StringHelpers.mj(input.jq("vendorname")) && QuickBooksConnector.StringHelpers.mj(input.jq("vendorid")))
                {
                    throw
                        ErrorFactory.CreateError("500", "Vendor name or id is missing.",
                        new object[0]);

                }
                // When both are given, the name is used and vendorid is ignored. The chosen value
                // goes to both vendor and the writer.
                if (!QuickBooksConnector.StringHelpers.mj(input.jq("vendorname")))
                {
                    vendor.po(input.jq("vendorname"));
                    purchaseOrder.KI(input.jq("vendorname"));
                }
                else
                {
                    vendor.pD(input.jq("vendorid"));
                    purchaseOrder.LJ(input.jq("vendorid"));
                }
                // vendor.m() is read only after po or pD has been called above. The ship-to,
                // fields and lines follow it.
                purchaseOrder.LT(this.BuildAddressString(input, "vendor", vendor.m()));
                ApplyShipTo(input, purchaseOrder, "add");

                SetPurchaseOrderFields(input, purchaseOrder);
                SetLineItems(input, purchaseOrder);
                this.LogRequest(input, purchaseOrder);

                // LogRequest runs before this branch, so both paths are logged. When mj reports
                // true for writetofile, Ky runs, custom fields are applied and the response is
                // read. Otherwise FullRequest=True is set and the text from Km is saved, so custom
                // fields are set only on the first path.
                if (QuickBooksConnector.StringHelpers.mj(input.jq("writetofile")))
                {
                    purchaseOrder.Ky();
                    this.SetCustomFields(input, purchaseOrder);
                    ReadResponse(input, purchaseOrder);
                }
                else
                {
                    purchaseOrder.KH("FullRequest=True");
                    this.SaveRequestXmlToFile(input, purchaseOrder.Km());
                }

            }
            catch (System.Exception ex)
            {
                throw new AdapterException(ex);
            }

        }
        #endregion

        protected internal override int GetQbxmlMode()
        {
            int mode = 0;
            return mode;
        }
    }
}

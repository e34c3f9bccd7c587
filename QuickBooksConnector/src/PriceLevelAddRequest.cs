/*
 * Adds a price level. ProcessRequest applies connection settings and rejects a request whose name
 * value fails the StringHelpers.mj check. It then fills the writer through the base-class field
 * and item-line helpers, logs the request, and either builds the response or saves the writer's
 * XML to a file. GetQbxmlMode returns 0, which sends the shared helpers down their add branches.
 */
using System;

namespace QuickBooksConnector
{
    internal class PriceLevelAddRequest : PriceLevelRequestBase, IRequest
    {
        public void ProcessRequest(RequestContext3 context)
        {
            RequestXmlWriter request = new RequestXmlWriter();
            try
            {
                this.ApplyConnectionSettingsToRequestXmlWriter(context, request);
                // The name check runs after the connection settings are applied but before any
                // field reaches the writer.
                if (StringHelpers.mj(context.jq("name")))
                {
                    throw ErrorFactory.CreateError("500", "PriceLevel name is missing.", new object[0]);
                }
                ApplyPriceLevelFields(context, request);
                ApplyItemLines(context, request);
                LogRequest(context, request);
                if (StringHelpers.mj(context.jq("writetofile")))
                {
                    request.u();
                    BuildResponse(context, request, "");
                }
                else
                {
                    request.r("FullRequest=True");
                    this.SaveRequestXmlToFile(context, request.i());
                }
            }
            catch (Exception ex)
            {
                throw new AdapterException(ex);
            }
        }
        public string GetInfoXml()
        {
            XmlBuilder builder = new XmlBuilder();
            // The descriptor is the namespace declaration, the common and write-to-file inputs,
            // then the price-level request and response specs, inside the rsb:info element.
            builder.XI("<rsb:info                   desc='Adds a Price Level in QuickBooks.'>");
            builder.XI(QbXmlBuilder.NamespaceDeclaration);
            builder.XI(QbXmlBuilder.CommonInputSpec);
            builder.XI(QbXmlBuilder.WriteToFileInputSpec);
            builder.XI(PriceLevelRequestBase.RequestSpec);
            builder.XI(PriceLevelRequestBase.ResponseSpec);
            builder.XI("</rsb:info>");
            string info = builder.ToString();
            return info;
        }
        protected internal override int GetQbxmlMode()
        {
            int mode = 0;
            return mode;
        }
        public PriceLevelAddRequest()
        {
        }
    }
}

/*
 * Gets one price level by ID or, failing that, by name. Execute configures a RequestXmlWriter,
 * logs it, sets whichever key applies and calls BuildResponse with an empty third argument.
 * Failures that IsNotFoundError does not accept leave wrapped in AdapterException.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class PriceLevelQuery : PriceLevelRequestBase, IRequest {
        public void Execute(RequestContext3 command) {
            RequestXmlWriter pricelevel;
            try {
                String name;
                this.ApplyConnectionSettingsToRequestXmlWriter(command, pricelevel = new RequestXmlWriter());
                // Logging happens before the id or name is resolved, so a request that then fails
                // for lacking both is still logged.
                this.LogRequest(command, pricelevel);
                name = command.jq("id");
                // An id takes precedence over a name. When the id check passes, the "name" value
                // is never read.
                if (!StringHelpers.mj(name)) {
                    pricelevel.ju(name);
                }
                else {
                    name = command.jq("name");
                    if (!StringHelpers.mj(name)) {
                        pricelevel.jh(name);
                    }
                    else {
                        // This error is raised inside the try, so it is caught below and, unless
                        // IsNotFoundError accepts it, rethrown wrapped in AdapterException.
                        throw ErrorFactory.CreateError("500", "Either id or name must be provided.", new object[] {});
                    }
                }
                this.BuildResponse(command, pricelevel, "");
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info                   desc='Searches Price Levels in QuickBooks by name.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id      \t\tdesc='The price level ID. Either id or name must be provided.' />");
            s.XI("<input name=name    \t\tdesc='The price level name. Either id or name must be provided.' />");
            s.XI(PriceLevelRequestBase.ResponseSpec);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

/*
 * Gets one vendor by ID or, failing that, by name. Execute configures and logs a VendorRecord,
 * sets whichever key applies, and writes the result with WriteAllFields. Failures other than those
 * IsNotFoundError accepts are rethrown wrapped in AdapterException.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class VendorQuery : VendorRequestBase, IRequest {
        public void Execute(RequestContext3 command) {
            VendorRecord vendor;
            try {
                String id = null;
                this.ApplyConnectionSettingsToVendor(command, vendor = new VendorRecord());
                // Logging precedes the key lookup, so a request lacking both id and name is still
                // logged.
                this.LogRequest(command, vendor);
                id = command.jq("id");
                // The id takes precedence. The "name" value is read only when StringHelpers.mj
                // returns true for the id.
                if (!StringHelpers.mj(id)) {
                    vendor.pD(id);
                    this.WriteAllFields(command, vendor);
                }
                else {
                    // The id variable is reused to hold the name value.
                    id = command.jq("name");
                    if (!StringHelpers.mj(id)) {
                       vendor.po(id);
                       this.WriteAllFields(command, vendor);
                    }
                    else {
                        // Thrown inside the try, so the catch below drops it or wraps it in
                        // AdapterException.
                        throw ErrorFactory.CreateError("500", "Either id or name must be provided.", new object[] {});
                    }
                }
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info             desc='Gets a single Vendor in QuickBooks by ID.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id        desc='Vendor ID. Either id or name must be provided.' />");
            s.XI("<input name=name      desc='Vendor name. Either id or name must be provided.' />");
            s.XI(VendorRequestBase.OutputSchema);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

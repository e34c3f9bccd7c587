/*
 * Gets one time-tracking record by ID. Execute configures a RequestBuilder from the command. When
 * the id check passes, it logs the request, sets the ID with wj and passes the builder to
 * WriteAllFields. Describe lists the id input and the shared output fields.
 */
namespace QuickBooksConnector
{
    using System;
    using System.Windows.Forms;

    internal class TimeTrackingQuery : TimeTrackingRequestBase, IRequest {
        public void Execute(RequestContext3 command) {
            RequestBuilder timetracking;
            try {
                this.ApplyConnectionSettingsToRequestBuilder(command, timetracking = new RequestBuilder());
                if (!StringHelpers.mj(command.jq("id"))) {
                    // Logging comes after the id check, so requests without an id are not logged.
                    this.LogRequest(command, timetracking);
                    timetracking.wj(command.jq("id"));
                    this.WriteAllFields(command, timetracking);
                }
                else {
                    // Thrown within the try, so the catch below either drops it or wraps it in
                    // AdapterException.
                    throw ErrorFactory.CreateError("500", "Please enter the ID of the {0} you want to retrieve.", new object[] {
                                    "TimeTracking"
                                });
                }
            }
            catch (Exception e) {
                if (!this.IsNotFoundError(e)) throw new AdapterException(e);
            }
        }
        public string Describe() {
            XmlBuilder s;
            s = new XmlBuilder();
            s.XI("<rsb:info              desc='Gets a single TimeTracking record in QuickBooks.'>");
            s.XI(QbXmlBuilder.NamespaceDeclaration);
            s.XI(QbXmlBuilder.CommonInputSpec);
            s.XI("<input name=id      \t\tdesc='The TimeTracking ID.' required='true' />");
            s.XI(TimeTrackingRequestBase.TimeOutputFieldSpec);
            s.XI("</rsb:info>");
            return s.ToString();
        }
    }
}

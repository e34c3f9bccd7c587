/*
 * Adds a TimeTracking record to QuickBooks through a RequestBuilder, and describes its inputs and
 * outputs as an rsb:info XML block. Execute runs the connection step on a new builder, then
 * AddTimeTracking copies the inputs through the base class and logs the request. When writetofile
 * is empty, it sends the Add, applies custom fields and writes every field as one item. When
 * writetofile is set, it saves the full request XML instead. Errors leave wrapped in
 * AdapterException.
 */
using System;
using System.Web;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    class TimeTrackingRequest : TimeTrackingRequestBase, IRequest
    {

        public void Execute(RequestContext3 context)
        {

            RequestBuilder entry = new RequestBuilder();
            try
            {

                this.ApplyConnectionSettingsToRequestBuilder(context, entry);
                AddTimeTracking(context, entry);

            }
            catch (Exception e)
            {
                throw new AdapterException(e);
            }

        }

        public String GetTimeTrackingInfo()
        {

            XmlBuilder info = new XmlBuilder();

            info.Append("<rsb:info                   desc='Adds a TimeTracking record to QuickBooks.'>");
            info.Append(QbXmlBuilder.NamespaceDeclaration);
            info.Append(QbXmlBuilder.CommonInputSpec);
            info.Append(QbXmlBuilder.WriteToFileInputSpec);
            // duration is the only input marked required in this spec. date and the shared time
            // inputs appended next are optional.
            info.Append("<input name='duration'             desc='The duration of time being tracked. Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\".' required='true' />");
            info.Append("<input name='date'                 desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02. When getting the value of a date property, the date will always be in this format.' />");
            info.Append(TimeTrackingRequestBase.TimeInputFieldSpec);
            info.Append(QbXmlBuilder.CustomFieldInputSpec);
            info.Append(TimeTrackingRequestBase.TimeOutputFieldSpec);
            info.Append("</rsb:info>");

            string _return = info.ToString();
            return _return;

        }

        private void AddTimeTracking(RequestContext3 context, RequestBuilder entry)
        {
            try
            {

                ApplyTimeInputs(context, entry);
                LogRequest(context, entry);

                if (StringHelpers.IsNullOrEmpty(context.GetInput("writetofile")))
                {

                    // Add runs before custom fields and output, because both read the transaction
                    // id from the builder.
                    entry.Add();
                    ApplyTimeCustomFields(context, entry);
                    this.WriteAllFields(context, entry);

                }

                else
                {

                    entry.Config("FullRequest=True");
                    this.SaveRequestXmlToFile(context, entry.GetRequestXml());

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

/*
 * Handles an add-employee request. Execute creates an empty employee record, copies the connection
 * settings onto it, then checks and fills it from the request inputs. If a writetofile input is
 * present, the request XML is saved to a file and nothing is sent. Otherwise the record is built,
 * custom fields are added, and it is processed with defaults. GetDescription returns the
 * operation's input and output specification as XML text.
 */
using System;

namespace QuickBooksConnector
{
	internal class AddEmployeeHandler: EmployeeMessageHandler, IRequest
	{
        public void Execute(RequestContext3 d)
        {
            // One record per call carries both the connection settings and the request fields.
            EmployeeRecord g = new EmployeeRecord();
            try
            {
                ApplyConnectionSettingsToEmployee(d, g);
                ProcessRequest(d, g);                
            }
            catch (Exception h)
            {
                throw new AdapterException(h);
            }
        }

        /// <summary>
        /// Builds the description by placing the shared spec fragments around the employee-specific
        /// inputs in a fixed order, and closes the rsb:info element last.
        /// </summary>
        public string GetDescription()
        {
            XmlBuilder d = new XmlBuilder();
            d.AppendLine("<rsb:info                   desc='Adds a Employee in QuickBooks.'>");
            d.AppendLine(QbXmlBuilder.NamespaceDeclaration);
            d.AppendLine(QbXmlBuilder.CommonInputSpec);
            d.AppendLine(QbXmlBuilder.WriteToFileInputSpec);
            d.AppendLine("<input name=name            desc='The name of the employee.' required=true/>");
            d.AppendLine("<input name='ssn'           desc='The social security number of the employee. Must include dashes. (Format:###-##-####)'/>");
            d.AppendLine("<input name='releaseddate'  desc='The date the employee was released (if he/she was released).'/>");
            d.AppendLine("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,earnings'/>");
            d.AppendLine(GetInputSpec());
            d.AppendLine(QbXmlBuilder.CustomFieldInputSpec);
            d.AppendLine(QuickBooksConnector.EmployeeMessageHandler.OutputSpec);
            d.AppendLine("</rsb:info>");
            string g = d.ToString();
            return g;
        }

        private void ProcessRequest(RequestContext3 d, EmployeeRecord g)
        {
            try
            {
                // Name is the only required input here, so an empty or missing name fails with
                // code 500 before any field is applied or logged.
                if (StringHelpers.IsNullOrEmpty(d.GetInput("name"))) {
                    throw ErrorFactory.CreateError("500", "Employee name is missing.", new Object[0]);
                }
                ApplyRequestFields(d, g);
                this.LogRequest(d, g);
                // This path sets FullRequest=True before reading the request XML, then returns
                // early, so Build, custom fields and processing are skipped.
                if (!StringHelpers.IsNullOrEmpty(d.GetInput("writetofile"))) {
                    g.AddSetting("FullRequest=True");
                    this.SaveRequestXmlToFile(d, g.GetRequestXml());
                    return;
                }
                g.Build();
                // Custom fields are applied only on the sending path, and after Build.
                this.ApplyCustomFields(d, g);
                ProcessWithDefaults(d, g);
            }
            catch (Exception h)
            {
                throw new AdapterException(h);
            }
        }

        protected internal override int GetQbxmlMode()
        {
            int d = 0;
            return d;
        }
    }
}

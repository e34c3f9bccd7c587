/*
 * Shared logic for time tracking requests: the input and output spec strings, copying named inputs
 * onto a RequestBuilder, applying custom fields, and writing the builder's fields back as the
 * outputs of one item. TimeTrackingRequest calls ApplyTimeInputs and LogRequest before sending,
 * then ApplyTimeCustomFields and WriteAllFields after Add. Billable status travels as a text name
 * in inputs and outputs, but as a code from 0 to 3 on the builder. Logging happens only when a
 * logfile input is given.
 */
using System;
using System.Web;

namespace QuickBooksConnector
{
    class TimeTrackingRequestBase : QbXmlBuilder
    {

        /// <summary>
        /// duration and date are not listed here; TimeTrackingRequest appends them itself. The
        /// value attribute lists the four billable status names that ApplyTimeInputs accepts.
        /// </summary>
        public static String TimeInputFieldSpec = "<input name='billablestatus'           desc='The billing status of this line item. If the billing status is empty (that is, if no billing status appears in QuickBooks), then no BillableStatus value will be returned.' value='Empty,Billable,NotBillable,HasBeenBilled' />"
                                     + "<input name='customername'             desc='The Customer property indicates the Customer who has purchased goods or services from the company. Either CustomerId or CustomerName is required if BillableStatus is not bsNotBillable.' />"
                                     + "<input name='customerId'               desc='The Customer property indicates the Customer who has purchased goods or services from the company. Either CustomerId or CustomerName is required if BillableStatus is not bsNotBillable.' />"
                                     + "<input name='employeeid'               desc='A reference to the employee or subcontractor whose time is being tracked. The person is typically an Employee but may be a Vendor or an \"Other Name\" as well. Name/Id Reference Properties. Either EmployeeId or EmployeeName is required.' />"
                                     + "<input name='employeename'             desc='A reference to the employee or subcontractor whose time is being tracked. The person is typically an Employee but may be a Vendor or an \"Other Name\" as well. Name/Id Reference Properties. Either EmployeeId or EmployeeName is required.' />"
                                     + "<input name='notes'                    desc='Notes about this transaction.' />"
                                     + "<input name='class'                    desc='A reference to the class of transaction.'/>"
                                     + "<input name='classid'                  desc='A reference to the class of transaction.'/>"
                                     + "<input name='payrollwageitemid'        desc='A payment scheme, such as \"Regular Pay\", \"Overtime Pay\", etc. This property may only be specified if (1) Employee in fact refers to an employee, and not a vendor or subcontractor, and (2) the \"Use time data to create paychecks\" option is selected for this employee (from within the QuickBooks UI.)' />"
                                     + "<input name='payrollwageitemname'      desc='A payment scheme, such as \"Regular Pay\", \"Overtime Pay\", etc. This property may only be specified if (1) Employee in fact refers to an employee, and not a vendor or subcontractor, and (2) the \"Use time data to create paychecks\" option is selected for this employee (from within the QuickBooks UI.)' />"
                                     + "<input name='serviceitemid'            desc='The type of work being performed. If a Customer is not specified, ServiceItem is not needed. If BillableStatus is set to bsBillable, then both ServiceItem and Customer are required.' />"
                                     + "<input name='serviceitemname'          desc='The type of work being performed. If a Customer is not specified, ServiceItem is not needed. If BillableStatus is set to bsBillable, then both ServiceItem and Customer are required.' />";

        /// <summary>
        /// Output names match the keys WriteFieldsExcluding sets, including customerId with its
        /// capital I. Custom field outputs come from the shared spec, which must already be
        /// initialised when this string is built.
        /// </summary>
        public static String TimeOutputFieldSpec = "<output name='billablestatus'          desc='The billing status of this line item. If the billing status is empty (that is, if no billing status appears in QuickBooks), then no BillableStatus value will be returned.' />"
                                   + "<output name='customername'            desc='The name of the customer who has purchased goods or services from the company.' />"
                                   + "<output name='customerId'              desc='The ID of the customer who has purchased goods or services from the company.' />"
                                   + "<output name='duration'                desc='The duration of time being tracked.Time is represented in hours followed by minutes, with the character \":\" (colon) separating them. For instance, two hours and thirty minutes is represented as \"2:30\".' />"
                                   + "<output name='employeeid'              desc='A reference to the employee or subcontractor whose time is being tracked. The person is typically an Employee but may be a Vendor or an \"Other Name\" as well. Name/Id Reference Properties.' />"
                                   + "<output name='employeename'            desc='A reference to the employee or subcontractor whose time is being tracked. The person is typically an Employee but may be a Vendor or an \"Other Name\" as well. Name/Id Reference Properties.' />"
                                   + "<output name='notes'                   desc='Notes about this transaction.' />"
                                   + "<output name='class'                   desc='A reference to the class of transaction.'/>"
                                   + "<output name='classid'                 desc='A reference to the class of transaction.'/>"
                                   + "<output name='payrollwageitemid'       desc='A payment scheme, such as \"Regular Pay\", \"Overtime Pay\", etc. This property may only be specified if (1) Employee in fact refers to an employee, and not a vendor or subcontractor, and (2) the \"Use time data to create paychecks\" option is selected for this employee (from within the QuickBooks UI.)' />"
                                   + "<output name='payrollwageitemname'     desc='A payment scheme, such as \"Regular Pay\", \"Overtime Pay\", etc. This property may only be specified if (1) Employee in fact refers to an employee, and not a vendor or subcontractor, and (2) the \"Use time data to create paychecks\" option is selected for this employee (from within the QuickBooks UI.)' />"
                                   + "<output name='id'                      desc='An Id is an alphanumerical identifier assigned by the server whenever an object is added to QuickBooks. It is guaranteed to be unique across all objects of the same type.' />"
                                   + "<output name='serviceitemid'           desc='The type of work being performed. If a Customer is not specified, ServiceItem is not needed. If BillableStatus is set to bsBillable, then both ServiceItem and Customer are required.' />"
                                   + "<output name='serviceitemname'         desc='The type of work being performed. If a Customer is not specified, ServiceItem is not needed. If BillableStatus is set to bsBillable, then both ServiceItem and Customer are required.' />" 
                                   + "<output name='timecreated'             desc='The time the entry was created.' />"
                                   + "<output name='timemodified'            desc='The time the entry was modified.' />"
                                   + "<output name='date'                    desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02. When getting the value of a date property, the date will always be in this format.' />"
                                   + QbXmlBuilder.CustomFieldOutputSpec;

        /// <summary>
        /// Copies each supplied input onto the builder. Billable status is parsed into a code.
        /// Every other value is passed through a setter or through Config, and date is first passed
        /// through FormatDate.
        /// </summary>
        protected internal void ApplyTimeInputs(RequestContext3 context, RequestBuilder entry)
        {

            // An empty or absent status skips parsing and leaves the builder's status as it was.
            if (!StringHelpers.IsNullOrEmpty(context.GetInput("billablestatus")))
            {

                // Matching is case-insensitive after ToLower, and each name is accepted with or
                // without a bs prefix. "Billable" and "BsBillable" both map to 1, Empty maps to 0,
                // NotBillable to 2 and HasBeenBilled to 3. Anything else, such as "billed", fails
                // with a 500 error listing the four accepted names.
                string billablestatus = context.GetInput("billablestatus").ToLower();

                if (billablestatus.Equals("empty"))
                {
                    entry.SetBillableStatus(0);
                }

                else if (billablestatus.Equals("billable"))
                {
                    entry.SetBillableStatus(1);
                }

                else if (billablestatus.Equals("notbillable"))
                {
                    entry.SetBillableStatus(2);
                }

                else if (billablestatus.Equals("hasbeenbilled"))
                {
                    entry.SetBillableStatus(3);
                }

                else if (billablestatus.Equals("bsempty"))
                {
                    entry.SetBillableStatus(0);
                }

                else if (billablestatus.Equals("bsbillable"))
                {
                    entry.SetBillableStatus(1);
                }

                else if (billablestatus.Equals("bsnotbillable"))
                {
                    entry.SetBillableStatus(2);
                }

                else if (billablestatus.Equals("bshasbeenbilled"))
                {
                    entry.SetBillableStatus(3);
                }

                else
                {
                    throw ErrorFactory.CreateError("500", "Unknown {0}. Please set one of the following: {1}.", "BillableStatus", "Empty, Billable, NotBillable, HasBeenBilled");
                }

                /* end parse billable status */
            }

            // The remaining inputs are copied only when HasValue accepts them. Customer name and
            // id, and employee name and id, are each copied when both are given; neither pair is
            // reduced to one value here.
            if (HasValue(context.GetInput("customername")))
            {
                entry.SetCustomerName(context.GetInput("customername"));
            }

            if (HasValue(context.GetInput("customerId")))
            {
                entry.SetCustomerId(context.GetInput("customerId"));
            }

            if (HasValue(context.GetInput("duration")))
            {
                entry.SetDuration(context.GetInput("duration"));
            }

            if (HasValue(context.GetInput("employeeid")))
            {
                entry.SetEmployeeId(context.GetInput("employeeid"));
            }

            if (HasValue(context.GetInput("employeename")))
            {
                entry.SetEmployeeName(context.GetInput("employeename"));
            }

            if (HasValue(context.GetInput("notes")))
            {
                entry.SetNotes(context.GetInput("notes"));
            }

            // Class name and id have no setters and go through Config as ClassName=value and
            // ClassId=value. WriteFieldsExcluding reads them back through Config with the same
            // keys.
            if (HasValue(context.GetInput("class")))
            {
                entry.Config("ClassName=" + context.GetInput("class"));
            }

            if (HasValue(context.GetInput("classid")))
            {
                entry.Config("ClassId=" + context.GetInput("classid"));
            }

            if (HasValue(context.GetInput("payrollwageitemid")))
            {
                entry.SetPayrollWageItemId(context.GetInput("payrollwageitemid"));
            }

            if (HasValue(context.GetInput("payrollwageitemname")))
            {
                entry.SetPayrollWageItemName(context.GetInput("payrollwageitemname"));
            }

            if (HasValue(context.GetInput("serviceitemid")))
            {
                entry.SetServiceItemId(context.GetInput("serviceitemid"));
            }

            if (HasValue(context.GetInput("serviceitemname")))
            {
                entry.SetServiceItemName(context.GetInput("serviceitemname"));
            }

            if (HasValue(context.GetInput("date")))
            {
                // The date reaches the builder only after FormatDate. The spec describes the
                // expected form as YYYY-MM-DD.
                entry.SetTransactionDate(FormatDate(context.GetInput("date")));
            }

        }


        /// <summary>
        /// Custom fields pair the customfield_name at index i with the customfield_value at index
        /// i. Blank names are skipped, and missing values are sent as empty strings. The
        /// transaction id is read from the builder, so this must follow Add.
        /// </summary>
        protected internal void ApplyTimeCustomFields(RequestContext3 context, RequestBuilder entry)
        {
            /* custom fields */

            int customFieldsCount = context.GetInputCount("customfield_name");
            bool customFieldsFound = false;

            entry.Config("IncludeRetElements=TxnID,EditSequence,DataExtRet");

            // When at least one name input exists, UpdateCustomFields is called with the
            // transaction id before the loop sets any field.
            if (customFieldsCount > 0)
                entry.UpdateCustomFields(entry.GetTxnId());

            for (int i = 0; i < customFieldsCount; i++)
            {

                //get name and value from the xml
                String name = context.GetInputAt("customfield_name", i);
                if (!StringHelpers.IsNullOrEmpty(name))
                {

                    String value = context.GetInputAt("customfield_value", i);
                    value = value != null ? value : "";

                    entry.SetCustomField(name, value);
                    customFieldsFound = true;
                }

            }
            // The closing update is sent only when at least one named field was set in the loop.
            if (customFieldsFound) entry.UpdateCustomFields(entry.GetTxnId());
        }


        /// <summary>
        /// Passes a freshly constructed filter. When its Count() is zero, every field is written.
        /// </summary>
        protected internal void WriteAllFields(RequestContext3 context, RequestBuilder entry)
        {
            WriteFieldsExcluding(context, entry, new FieldFilter<String>());
        }


        /// <summary>
        /// The filter lists the fields to write: size 0 writes everything, otherwise only fields
        /// whose key is in the filter are written. Reference keys such as CustomerRef, EntityRef,
        /// ClassRef, PayrollItemWageRef and ItemServiceRef each write a name output and an id
        /// output. The method ends by pushing the item, so one call yields one output item.
        /// </summary>
        protected internal void WriteFieldsExcluding(RequestContext3 context, RequestBuilder entry, FieldFilter<String> fields)
        {
            int size = fields.Count();

            LogResponse(context, entry);

            // The billable status is tied to the "BillableStatus" filter key. Codes outside 0–3 write no
            // output.
            if (size == 0 || fields.Contains("BillableStatus"))
                switch (entry.GetBillableStatus())
                {
                    case 0: context.SetOutput("billablestatus", "Empty"); break;
                    case 1: context.SetOutput("billablestatus", "Billable"); break;
                    case 2: context.SetOutput("billablestatus", "NotBillable"); break;
                    case 3: context.SetOutput("billablestatus", "HasBeenBilled"); break;
                }

            if (size == 0 || fields.Contains("CustomerRef"))
            {
                context.SetOutput("customerId", entry.GetCustomerId());
                context.SetOutput("customername", entry.GetCustomerName());
            }

            // Employee outputs are selected by the EntityRef key, not by an employee-named key.
            if (size == 0 || fields.Contains("EntityRef"))
            {
                context.SetOutput("employeename", entry.GetEmployeeName());
                context.SetOutput("employeeid", entry.GetEmployeeId());
            }

            if (size == 0 || fields.Contains("ClassRef"))
            {
                context.SetOutput("classid", entry.Config("ClassId"));
                context.SetOutput("class", entry.Config("ClassName"));
            }

            if (size == 0 || fields.Contains("PayrollItemWageRef"))
            {
                context.SetOutput("payrollwageitemname", entry.GetPayrollWageItemName());
                context.SetOutput("payrollwageitemid", entry.GetPayrollWageItemId());
            }

            if (size == 0 || fields.Contains("ItemServiceRef"))
            {
                context.SetOutput("serviceitemname", entry.GetServiceItemName());
                context.SetOutput("serviceitemid", entry.GetServiceItemId());
            }

            if (size == 0 || fields.Contains("Duration"))
            {
                context.SetOutput("duration", entry.GetDuration());
            }

            if (size == 0 || fields.Contains("Notes"))
            {
                context.SetOutput("notes", entry.GetNotes());
            }

            if (size == 0 || fields.Contains("TxnID"))
            {
                context.SetOutput("id", entry.GetTxnId());
            }

            // Date, creation time and modification time are also skipped when their value is
            // empty, so no blank output is set for them. The other fields are set whatever their
            // value.
            if ((size == 0 || fields.Contains("TxnDate")) && !StringHelpers.IsNullOrEmpty(entry.GetTransactionDate()))
            {
                context.SetOutput("date", entry.GetTransactionDate());
            }

            if ((size == 0 || fields.Contains("TimeCreated")) && !StringHelpers.IsNullOrEmpty(entry.Config("TimeCreated")))
            {
                context.SetOutput("timecreated", entry.Config("TimeCreated"));
            }

            if ((size == 0 || fields.Contains("TimeModified")) && !StringHelpers.IsNullOrEmpty(entry.Config("TimeModified")))
            {
                context.SetOutput("timemodified", entry.Config("TimeModified"));
            }

            // Custom field outputs come from the raw response XML and are set before PushItem so
            // they join the same item.
            SetCustomFieldValues(context, entry.GetResponseXml());

            // No rows@next output is written on this path, unlike the statement charge path, which
            // sets it before pushing.
            context.PushItem();
        }


        /// <summary>
        /// Mode 1 labels the XML as an Update request, mode 0 as an Add request, and any other mode
        /// logs only the type name. TimeTrackingRequest returns 0, so its log entry reads "Add
        /// request:" followed by the request XML. Nothing is logged when logfile is empty or
        /// absent.
        /// </summary>
        protected internal void LogRequest(RequestContext3 context, RequestBuilder entry)
        {
            /* save request (log it) */
            String logfile = context.GetInput("logfile");
            if (!StringHelpers.IsNullOrEmpty(logfile))
            {
                String str = "";
                if (GetQbxmlMode() == 1)
                {
                    str += "Update request:\r\n" + entry.GetRequestXml() + "\r\n";
                }
                else if (GetQbxmlMode() == 0)
                {
                    str += "Add request:\r\n" + entry.GetRequestXml() + "\r\n";
                }
                else
                {
                    str += StringHelpers.GetTypeName(this) + " request sent\r\n";
                }
                LogManager.GetLogger(logfile).Log(3, "\r\n" + str);
            }
        }


        /// <summary>
        /// Logs the response XML only when a logfile input is non-empty. WriteFieldsExcluding calls
        /// it before setting any output, so the response is logged even when the filter selects
        /// nothing.
        /// </summary>
        protected internal void LogResponse(RequestContext3 context, RequestBuilder entry)
        {
            /* save response (log it) */
            String logfile = context.GetInput("logfile");
            if (!StringHelpers.IsNullOrEmpty(logfile))
            {
                LogManager.GetLogger(logfile).Log(3, "\r\nResponse:\r\n" + entry.GetResponseXml());
            }

        }



    }
} // namespace QuickBooksConnector

/*
 * Searches employees along one of two paths, chosen by namematchtype. Any value other than the
 * exact text EXACT builds a ResultBuffer with modified-date filters, a result cap and
 * IncludeRetElements. It then writes each returned row as an EmployeeRecord through WriteResponse,
 * with no paging or stored connection. EXACT instead looks up one employee by the required name
 * input, and an error that IsNotFoundError accepts is treated as an empty result.
 * BuildEmployeeSearchXml returns the rsb:info text for the inputs.
 */
using System;

namespace QuickBooksConnector
{
    class EmployeeSearch
        : EmployeeMessageHandler, IRequest
    {
        public void ExecuteEmployeeSearch(RequestContext3 d)
        {
            // build the request
            EmployeeRecord ini = new EmployeeRecord();
            string nameMatchType = d.jq("namematchtype");
            string includeRetElements = d.jq("includeretelements");

            // The split list is passed to every WriteResponse call on both paths. The raw text is
            // also sent to the query as IncludeRetElements on the search path.
            FieldFilter<string> retElementsList = new FieldFilter<string>();
            QbXmlBuilder.SplitIntoList(includeRetElements, retElementsList);

            // The comparison is case-sensitive, so exact in lower case takes the filtered-search
            // branch.
            if (!nameMatchType.Equals("EXACT")) // include date range in the filter
            {
                ResultBuffer results = new ResultBuffer();
                {
                    results.c(2);
                    // startdate and enddate are deprecated aliases for the modified-date bounds.
                    // startmodifieddate and endmodifieddate replace them when non-empty.
                    string startDate = this.GetDateTimeText(d, d.jq("startdate"));
                    string endDate = this.GetDateTimeText(d, d.jq("enddate"));

                    if (!StringHelpers.mj(d.jq("startmodifieddate")))
                        startDate = this.GetDateTimeText(d, d.jq("startmodifieddate"));
                    if (!StringHelpers.mj(d.jq("endmodifieddate")))
                        endDate = this.GetDateTimeText(d, d.jq("endmodifieddate"));

                    string maxResults = d.jq("maxresults");

                    if (!StringHelpers.mj(includeRetElements))
                        results.Jh("IncludeRetElements=" + includeRetElements);

                    ApplyListSearchFilters(d, results, startDate, endDate, maxResults);

                    // setting this to 0 to return all
                    int iMaxResults = 0;
                    int numReturned = 0;

                    // An empty maxresults leaves iMaxResults at 0, and the loop treats that as no
                    // cap.
                    if (!StringHelpers.mj(maxResults))
                        iMaxResults = (int)BoolConverter.u(maxResults);

                    // Connection settings are applied after the filters, and before the logging
                    // and the zero-argument F call that come ahead of reading rows.
                    ApplyDefaultConnectionSettings(d, results);

                    this.LogSearchRequest(d, results);

                    results.F();
                    for (int pos = 0; ((iMaxResults <= 0 || numReturned < iMaxResults) && pos < results.m()); ++pos)
                    {
                        // Each row gets its own EmployeeRecord. EnforceMaxLength=False is set
                        // before the row text from results.x(pos) goes to KV.
                        ini = new EmployeeRecord();
                        ini.Kz("EnforceMaxLength=False");
                        ini.KV(results.x(pos));
                        d.jM(null);

                        ++numReturned;
                        this.WriteResponse(d, ini, retElementsList);
                    }
                }
            }
            else // just a name
            {
                string name = d.jq("name");
                // This error is thrown outside the try below, so it reaches the caller as created
                // rather than wrapped in AdapterException.
                if (StringHelpers.mj(name))
                {

                    throw ErrorFactory.CreateError("500", "Please enter the {0} fullname to search for in QuickBooks.", "Employee");
                }

                try
                {
                    // Connection settings and logging happen before wK receives the name, and
                    // WriteResponse runs after it.
                    ApplyConnectionSettingsToEmployee(d, ini);
                    this.LogRequest(d, ini);

                    ini.wK(name);

                    // execute the request and return the results
                    this.WriteResponse(d, ini, retElementsList);
                }
                catch (Exception x)
                {
                    // A not-found error ends the request without an exception. Any other failure
                    // is wrapped in AdapterException.
                    if (!IsNotFoundError(x))
                    {
                        throw new AdapterException(x);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the rsb:info description of the employee search inputs, ending with the shared
        /// OutputSpec.
        /// </summary>
        public string BuildEmployeeSearchXml()
        {
            XmlBuilder xm = new XmlBuilder();
            xm.XI("<rsb:info                   desc='Searches Employees in QuickBooks by name.'>");
            xm.XI(QbXmlBuilder.NamespaceDeclaration);
            xm.XI(QbXmlBuilder.CommonInputSpec);
            xm.XI("<input name='name'               desc='Full or partial employee name.' />");
            xm.XI("<input name='activestatus'       desc='Whether or not the employee is active in the company file.' values='ALL, ACTIVE, INACTIVE, NA' default='ACTIVE' />");
            xm.XI("<input name='isactive'      \t\t  desc='Alternative method of specifying the active status. Insert true, t, 1, false, f, or 0.'/>");
            xm.XI("<input name='maxresults'         desc='The maximum number of results to return.' />");
            xm.XI("<input name='namematchtype'      desc='Type of match to perform on name.' values='EXACT, STARTSWITH, ENDSWITH, CONTAINS' default='CONTAINS' />");
            // These alias notes match ExecuteEmployeeSearch, where the modified-date inputs
            // override startdate and enddate.
            xm.XI("<input name='startdate'          desc='An alias for startmodifieddate. This input is deprecated and will be removed in the next version.'/>");
            xm.XI("<input name='enddate'            desc='An alias for endmodifieddate. This input is deprecated and will be removed in the next version.'/>");
            xm.XI("<input name='startmodifieddate'  desc='Earliest modified datetime to search for.'/>");
            xm.XI("<input name='endmodifieddate'    desc='Latest modified datetime to search for.'/>");
            xm.XI("<input name='minbalance'         desc='A minimum balance which returned records should have. Limits the search to records with balances greater than or equal to MinBalance.'/>");
            xm.XI("<input name='maxbalance'         desc='A maximum balance which returned records should have. Limits the search to records with balances less than or equal to MaxBalance.'/>");
            xm.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be an entity.' default='entity' values='entity,earnings'/>");
            xm.XI("<input name='includeretelements' desc='Elements to include in the response.' />");
            xm.XI(OutputSpec);
            xm.XI("</rsb:info>");
            string str = xm.ToString();
            return str;
        }
    }
}

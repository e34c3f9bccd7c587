/*
 * Builds an AgingReportQuery request for aging report rows. ApplyParameters takes the reporttype
 * value from the request context and parses it into agingReportType unless StringHelpers.mj
 * returns true for it. It then sets the inherited as-of filter to today under the ReportAgingAsOf
 * tag, and only afterwards hands the context to the base ProcessReport. The overrides at the end
 * give ReportRequestBase the request name and write the report type element into the request body.
 * GetDescriptor stands apart from this flow and returns the text listing the accepted inputs,
 * their allowed values and defaults, and the outputs.
 */
using System;
using System.Data;


namespace QuickBooksConnector
{

    /// <summary>
    /// Outputs rows for an aging report query. 
    /// </summary>
    internal class AgingReport : ReportRequestBase, IRequest
    {
        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public void ApplyParameters(RequestContext3 ioQcon)
        {

            // The parameter name is lower case, matching the input name advertised in
            // GetDescriptor; when StringHelpers.mj returns true for the value, the field keeps its
            // ApAgingDetail default.
            string reportType = ioQcon.jq("reporttype");
            if (!StringHelpers.mj(reportType))
            {
                // The parsed value is what WriteRequestBody later writes, so it has to be assigned
                // before ProcessReport runs below.
                this.agingReportType = AgingReportType.Parse(reportType);
            }

            // may not exist in aCon, so use defaults people can change later if need be
            asOfFilter = new AsOfDateFilter(AsOfDate.Today, "ReportAgingAsOf");

            // Called last, after the report type and the as-of filter are both assigned, so the
            // base class works with this request's values; calling it earlier would have it run
            // before they are set.
            base.ProcessReport(ioQcon);
        }

        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public string GetDescriptor()
        {
            // Fragments are passed to the builder in the order they should appear: the opening
            // rsb:info element, the shared namespace and common input fragments, one input per
            // parameter, the outputs, then the closing tag; ToString returns the assembled text.
            XmlBuilder b = new XmlBuilder();

            b.XI("<rsb:info desc='Generates QuickBooks aging reports.'>");
            b.XI(QbXmlBuilder.NamespaceDeclaration);
            b.XI(QbXmlBuilder.CommonInputSpec);
            // Allowed values come from AgingReportType.GetValidValues, and the advertised default
            // is ApAgingDetail's name in upper case, the same value the field starts with when no
            // reporttype is given.
            b.XI("<input name=reporttype                 desc='The type of the report.'  values='" + AgingReportType.GetValidValues() + "' default='" + AgingReportType.ApAgingDetail.GetName().ToUpper() + "' req='true'/>");
            // Either end of the range may be left empty, as in 2009-12-25: for a range with no end
            // date.
            b.XI("<input name=reportperiod               desc='Report date range in the format (fromdate:todate), and either value may be omitted for an open ended range (e.g. 2009-12-25:). Supported date format: yyyy-MM-dd.' />");
            b.XI("<input name=reportdaterangemacro       desc='Use a predefined date range.' values='" + DateMacro.GetUpperNames() + "' default='" + DateMacro.All.GetValue().ToUpper() + "' />");
            b.XI("<input name=accounttype                desc='Allows the user to query for a specified account type.'  values='" + AccountType.GetUpperNames() + "' default='" + AccountType.None.GetValue().ToUpper() + "' />");
            b.XI("<input name=accountlisttype            desc='Allows the user to query for specific list elements.'   values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "'/>");
            b.XI("<input name=accountlists               desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            b.XI("<input name=entitytype                 desc='Allows the user to query for a specified name type.'  values='" + EntityType.GetUpperNames() + "' default='" + EntityType.None.GetValue().ToUpper() + "' />");
            b.XI("<input name=entitylisttype             desc='Allows the user to query for specific list elements.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=entitylists                desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.' />");
            b.XI("<input name=itemtype                   desc='Allows the user to query for a specified item type.'  values='" + ItemTypeFilter.GetAllNames() + "' default='" + ItemTypeFilter.None.GetValue().ToUpper() + "' />");
            b.XI("<input name=itemlisttype               desc='Allows the user to query for specific list elements.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=itemlists                  desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            b.XI("<input name=classlisttype              desc='Allows the user to query for a specified class.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=classlists                 desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            // Unlike most inputs here, the allowed transaction types are listed inside desc rather
            // than in a values attribute.
            b.XI("<input name=transactiontypes           desc='A list of the transaction types you want the report to cover. Values include: " + TxnTypeFilter.GetAllNames() + "' default='" + TxnTypeFilter.All.GetValue().ToUpper() + "' />");
            b.XI("<input name=modifieddaterange          desc='Modified date range in the format (fromdate:todate), and either value may be omitted for an open ended range (e.g. 2009-12-25:). Supported date format: yyyy-MM-dd.' />");
            b.XI("<input name=modifieddaterangemacro     desc='Use a predefined modified date range.' values='" + DateMacro.GetUpperNames() + "' default='" + DateMacro.All.GetValue().ToUpper() + "' />");
            b.XI("<input name=detaillevel                desc='The level of detail to include in the report.'  values='" + ReportDetailLevelFilter.GetAllNames() + "' default='" + ReportDetailLevelFilter.All.GetValue().ToUpper() + "'/>");
            b.XI("<input name=postingstatus              desc='Allows you to query for posting reports, non-posting reports, or reports that are either one.'  values='" + ReportPostingStatusFilter.GetAllNames() + "' default='" + ReportPostingStatusFilter.Either.GetValue().ToUpper() + "'/>");
            // No default column list is advertised for this report, unlike the Account default
            // used for custom detail reports.
            b.XI("<input name=includecolumns             desc='A list of enum values showing which columns you want the report to return. Values include: " + ColumnSelection.GetHeaderList() + "' default='' />");
            // The TODAY default matches AsOfDate.Today, which ApplyParameters always uses when
            // building the as-of filter.
            b.XI("<input name=reportasof                 desc='The report will return open balance information up to the reportopenbalanceasof date.' values='" + AsOfDate.GetHeaderList() + "' default='" + AsOfDate.Today.GetText().ToUpper() + "' /> ");

            // output for ALL RSB services
            b.XI("<output name=rowtype                   desc='The type of row being output. For example, TitleRow, TextRow, DataRow, SubtotalRow, or TotalRow.' />");
            b.XI("<output name=column_value#             desc='The data in this cell of the report.' />");
            b.XI("</rsb:info>");

            return b.ToString();
        }

        /// <summary>
        /// Starts as ApAgingDetail so a request with no usable reporttype still writes a report
        /// type; ApplyParameters replaces it only with a parsed value.
        /// </summary>
        private AgingReportType agingReportType = AgingReportType.ApAgingDetail;

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override void WriteRequestBody(XmlBuilder oBuilder)
        {
            // add tags that are specific to this query
            agingReportType.WriteTo(oBuilder);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override string RequestName()
        {
            // The request name that ReportRequestBase receives for this report.
            return "AgingReportQuery";
        }

    }
}

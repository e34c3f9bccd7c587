/*
 * Builds a CustomDetailReportQuery whose body always names the CustomTxnDetail report type.
 * ApplyParameters reads no report-specific parameters itself: it sets the inherited as-of filter
 * to today under the ReportOpenBalanceAsOf tag and passes the context to the base ProcessReport.
 * The ResetState override requires the inherited summarizeRowsBy value to be present and not None,
 * and throws a 500 error otherwise. GetDescriptor returns the input and output description,
 * marking summarizerowsby and includecolumns as required.
 */
using System;
using System.Data;


namespace QuickBooksConnector
{
    /// <summary>
    /// Outputs rows for a custom detail report. 
    /// </summary>
    internal class CustomDetailReport : ReportRequestBase, IRequest
    {

        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public void ApplyParameters(RequestContext3 ioQcon)
        {
            // may not exist in aCon, so use defaults people can change later if need be
            asOfFilter = new AsOfDateFilter(AsOfDate.Today, "ReportOpenBalanceAsOf");

            // The as-of filter is assigned first so it is in place when the base class processes
            // the context; summarizeRowsBy is not assigned in this class, so any value ResetState
            // accepts has to be set by ReportRequestBase.
            base.ProcessReport(ioQcon);
        }


        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public string GetDescriptor()
        {
            // Same assembly pattern as the other report descriptors: opening rsb:info, shared
            // namespace and common input fragments, one input per parameter, the two outputs and
            // the closing tag.
            XmlBuilder b = new XmlBuilder();

            b.XI("<rsb:info desc='Generates a Custom Transaction Detail report'>");
            b.XI(QbXmlBuilder.NamespaceDeclaration);
            b.XI(QbXmlBuilder.CommonInputSpec);
            // Either end may be omitted; 2009-12-25: leaves the end open.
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
            b.XI("<input name=transactiontypes           desc='A list of the transaction types you want the report to cover. Values include: " + TxnTypeFilter.GetAllNames() + "' default='" + TxnTypeFilter.All.GetValue().ToUpper() + "' />");
            b.XI("<input name=modifieddaterange          desc='Modified date range in the format (fromdate:todate), and either value may be omitted for an open ended range (e.g. 2009-12-25:). Supported date format: yyyy-MM-dd.' />");
            b.XI("<input name=modifieddaterangemacro     desc='Use a predefined modified date range.' values='" + DateMacro.GetUpperNames() + "' default='" + DateMacro.All.GetValue().ToUpper() + "' />");
            b.XI("<input name=detaillevel                desc='The level of detail to include in the report.'  values='" + ReportDetailLevelFilter.GetAllNames() + "' default='" + ReportDetailLevelFilter.All.GetValue().ToUpper() + "'/>");
            b.XI("<input name=postingstatus              desc='Allows the user to query for posting reports, non-posting reports, or reports that are either one.'  values='" + ReportPostingStatusFilter.GetAllNames() + "' default='" + ReportPostingStatusFilter.Either.GetValue().ToUpper() + "'/>");
            // Marked req=true and advertised with a NONE default; ResetState throws when the value
            // it finds is None, so a caller has to pass some other listed value. The allowed list
            // comes from SummarizeRowsByFilter while the default comes from SummarizeRowsBy.None.
            b.XI("<input name=summarizerowsby            desc='Summarizerowsby (along with includecolumnlist, in most cases) determines what data is calculated for this report and controls how the rows are organized and labeled. For example, if you set the value to Account, the reports row labels might be \"Checking,\" \"Savings,\" and so on.' values='" + SummarizeRowsByFilter.GetAllNames() + "' default='" + SummarizeRowsBy.None.GetValue().ToUpper() + "'  req=true/>");
            // Required, with Account's text in upper case as the advertised default column.
            b.XI("<input name=includecolumns             desc='A list of enum values showing which columns you want the report to return. Values include: " + ColumnSelection.GetHeaderList() + "' default='" + ColumnSelection.Account.GetText().ToUpper() + "' req=true />");
            // The default is AccountInclusion.All's text in upper case.
            b.XI("<input name=includeaccounts            desc='Indicates whether this report should include all accounts or just those that are currently in use.' values='" + AccountInclusion.GetHeaderList() + "' default='" + AccountInclusion.All.GetText().ToUpper() + "' />");
            // TODAY matches AsOfDate.Today, the date ApplyParameters uses for the
            // ReportOpenBalanceAsOf filter.
            b.XI("<input name=reportasof                 desc='The report will return open balance information up to the reportopenbalanceasof date.' values='" + AsOfDate.GetHeaderList() + "' default='" + AsOfDate.Today.GetText().ToUpper() + "' /> ");
            // The default is ReportBasis.None's name in upper case; per the description, None
            // defers to the QuickBooks preference or default for the report.
            b.XI("<input name=reportbasis                desc='If reportbasis is Cash, the report bases income and expenses on the dates when money changed hands; Accrual, the report bases income on the dates when customers were invoiced and bases expenses on the dates when bills were entered; None, the report uses the default ReportBasis, which is either the QuickBooks Preference setting or the QuickBooks default for a given type of report. In a report response, the SDK returns None for reports that do not support ReportBasis. (The 1099 report, for example, has its own basis for generation.)' values='" + ReportBasis.GetValidValues() + "' default='" + ReportBasis.None.GetName().ToUpper() + "' /> ");

            // output for ALL RSB services
            b.XI("<output name=rowtype                   desc='The type of row being output. For example, TitleRow, TextRow, DataRow, SubtotalRow, or TotalRow.' />");
            b.XI("<output name=column_value#             desc='The data in this cell of the report.' />");
            b.XI("</rsb:info>");

            return b.ToString();
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override void WriteRequestBody(XmlBuilder oBuilder)
        {
            // The report type is a fixed literal rather than a parsed parameter, so this class has
            // no field for it and every request carries CustomTxnDetail.
            oBuilder.XI("<CustomDetailReportType >CustomTxnDetail</CustomDetailReportType>");
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override string RequestName()
        {
            // Request name given to ReportRequestBase for this report.
            return "CustomDetailReportQuery";
        }

        /// <summary>
        /// This override changes no state; it only checks the inherited summarizeRowsBy and throws
        /// when it is unusable.
        /// </summary>
        protected override void ResetState()
        {

            // The null test comes first so the || short-circuits and GetSummarizeRowsBy is never
            // called on a null reference; a filter holding SummarizeRowsBy.None fails the same way
            // as a missing one.
            if (summarizeRowsBy == null || summarizeRowsBy.GetSummarizeRowsBy() == SummarizeRowsBy.None)
            {
                // Filling {0} and {1} with the two arguments gives: For CustomDetailReport, a
                // value other than 'NONE' must be specified for 'summarizeRowsBy'. The status code
                // passed is 500.
                throw ErrorFactory.CreateException("500", "For {0}, a value other than 'NONE' must be specified for '{1}'.", "CustomDetailReport", "summarizeRowsBy");

            }
        }
    }
}

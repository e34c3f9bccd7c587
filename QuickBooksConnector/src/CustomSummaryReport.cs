/*
 * Defines a custom summary report query for QuickBooks on top of ReportRequestBase. GetDescriptor
 * builds an rsb:info XML string that lists every input, with its allowed values and upper-cased
 * default, and the two outputs, rowtype and column_value#. ApplyParameters passes the context to
 * the base class's ProcessReport. The overrides supply the request name, a fixed body element and
 * a check. That check reads the inherited summarizeRowsBy and summarizeColumnsBy fields and throws
 * when either is missing or set to NONE.
 */
using System;
using System.Data;


namespace QuickBooksConnector
{
    /// <summary>
    /// Outputs rows for a custom summary report. 
    /// </summary>
    internal class CustomSummaryReport : ReportRequestBase, IRequest
    {

        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public void ApplyParameters(RequestContext3 ioQcon)
        {
            // No report-specific options are read here, so everything goes through the shared base
            // processing.
            base.ProcessReport(ioQcon);
        }


        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public string GetDescriptor()
        {
            // The inputs from reportperiod to detaillevel mirror the detail report.
            // summarizecolumnsby and summarizerowsby are both marked required, and ResetState
            // enforces both.
            XmlBuilder b = new XmlBuilder();

            // Opens the rsb:info element; every line up to the closing tag adds a self-closing
            // input or output element inside it.
            b.XI("<rsb:info desc='Generates a custom summary report.'>");
            // The namespace declaration and the shared input spec go in before any report-specific
            // input, so each report service starts with the same common inputs.
            b.XI(QbXmlBuilder.NamespaceDeclaration);
            b.XI(QbXmlBuilder.CommonInputSpec);
            // Unlike most inputs below, the allowed values come from GetValidValues and the
            // default from the member's GetName, not GetValue.
            b.XI("<input name=reporttype                 desc='The type of the report.'  values='" + GeneralSummaryReportType.GetValidValues() + "' default='" + GeneralSummaryReportType.BalanceSheetPrevYearComp.GetName().ToUpper() + "' req='true'/>");
            // No values list or default is given; the open-ended form in the description, such as
            // 2009-12-25:, means from that date with no end.
            b.XI("<input name=reportperiod               desc='Report date range in the format (fromdate:todate), and either value may be omitted for an open ended range (e.g. 2009-12-25:). Supported date format: yyyy-MM-dd.' />");
            // The macro is an alternative to reportperiod and defaults to ALL.
            b.XI("<input name=reportdaterangemacro       desc='Use a predefined date range.' values='" + DateMacro.GetUpperNames() + "' default='" + DateMacro.All.GetValue().ToUpper() + "' />");
            // Default NONE, so by default no account type is selected.
            b.XI("<input name=accounttype                desc='Allows the user to query for a specified account type.'  values='" + AccountType.GetUpperNames() + "' default='" + AccountType.None.GetValue().ToUpper() + "' />");
            // The list type says how entries in accountlists are read; it defaults to FULLNAME.
            b.XI("<input name=accountlisttype            desc='Allows the user to query for specific list elements.'   values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "'/>");
            // Free text with no values list, so entries are not checked against a set here.
            b.XI("<input name=accountlists               desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            // Entity inputs follow the same type, list type and lists pattern as the account
            // inputs.
            b.XI("<input name=entitytype                 desc='Allows the user to query for a specified name type.'  values='" + EntityType.GetUpperNames() + "' default='" + EntityType.None.GetValue().ToUpper() + "' />");
            b.XI("<input name=entitylisttype             desc='Allows the user to query for specific list elements.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=entitylists                desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.' />");
            // Item types are listed with GetAllNames, while the list types use GetUpperNames.
            b.XI("<input name=itemtype                   desc='Allows the user to query for a specified item type.'  values='" + ItemTypeFilter.GetAllNames() + "' default='" + ItemTypeFilter.None.GetValue().ToUpper() + "' />");
            b.XI("<input name=itemlisttype               desc='Allows the user to query for specific list elements.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=itemlists                  desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            // Class has only a list type and lists pair, with no separate class type input.
            b.XI("<input name=classlisttype              desc='Allows the user to query for a specified class.'  values='" + ListElementType.GetUpperNames() + "' default='" + ListElementType.FullName.GetValue().ToUpper() + "' />");
            b.XI("<input name=classlists                 desc='The list elements to report on. For LISTIDLIST and FULLNAMELIST, use a comma-separated list.'/>");
            // Valid names appear only inside desc, not in a values attribute, so the descriptor
            // does not limit the input to that set; the default is ALL.
            b.XI("<input name=transactiontypes           desc='A list of the transaction types you want the report to cover. Values include: " + TxnTypeFilter.GetAllNames() + "' default='" + TxnTypeFilter.All.GetValue().ToUpper() + "' />");
            // Same range format as reportperiod, applied to modification dates.
            b.XI("<input name=modifieddaterange          desc='Modified date range in the format (fromdate:todate), and either value may be omitted for an open ended range (e.g. 2009-12-25:). Supported date format: yyyy-MM-dd.' />");
            b.XI("<input name=modifieddaterangemacro     desc='Use a predefined modified date range.' values='" + DateMacro.GetUpperNames() + "' default='" + DateMacro.All.GetValue().ToUpper() + "' />");
            // Defaults to ALL detail.
            b.XI("<input name=detaillevel                desc='The level of detail to include in the report.'  values='" + ReportDetailLevelFilter.GetAllNames() + "' default='" + ReportDetailLevelFilter.All.GetValue().ToUpper() + "'/>");
            // The default text comes from SummarizeRowsBy.Account, the same source used for the
            // summarizerowsby default below. The values list comes from SummarizeColumnsByFilter.
            b.XI("<input name=summarizecolumnsby         desc='SummarizeColumnsBy determines which data the report calculates and how the columns will be labeled across the top of the report. For example, if you set the value to TwoWeek, the report column labels might be Feb 10-23, 02, Feb 24-Mar9, 02, and so on.'  values='" + SummarizeColumnsByFilter.GetAllNames() + "' default='" + SummarizeRowsBy.Account.GetValue().ToUpper() + "' req=true />");
            // The default is Account, which passes the ResetState check; NONE would not.
            b.XI("<input name=summarizerowsby            desc='SummarizeRowsBy (along with IncludeColumnList, in most cases) determines what data is calculated for this report and controls how the rows are organized and labeled. For example, if you set the value to srbAccount, the report row labels might be Checking, Savings, and so on.'  values='" + SummarizeRowsByFilter.GetAllNames() + "' default='" + SummarizeRowsBy.Account.GetValue().ToUpper() + "' req=true />");
            // Only TRUE and FALSE are listed, and FALSE is the default.
            b.XI("<input name=includesubcolumns          desc='Determines whether to include any subcolumn information.' values='TRUE,FALSE' default='FALSE'/>");
            // The default is taken from ReportCalendar.None's name and upper-cased.
            b.XI("<input name=reportcalendar             desc='Specifies the type of year that will be used for this report.' values='" + ReportCalendar.GetValidValues() + "' default='" + ReportCalendar.None.GetName().ToUpper() + "' />");
            // returnrows and returncolumns share the ReturnColumnsRowsType value set, and both
            // default to None.
            b.XI("<input name=returnrows                 desc='Specifies whether you want the report to include only rows with active information, only rows with nonzero values, or all rows regardless of their content or active status.' values='" + ReturnColumnsRowsType.GetValidValues() + "' default='" + ReturnColumnsRowsType.None.GetName().ToUpper() + "' />");
            // Same value set and default as returnrows, applied to columns.
            b.XI("<input name=returncolumns              desc='Specifies whether you want the report to include only columns with active information, only columns with nonzero values, or all columns regardless of their content or active status.' values='" + ReturnColumnsRowsType.GetValidValues() + "' default='" + ReturnColumnsRowsType.None.GetName().ToUpper() + "' />");
            // Default Either, so by default both posting and non-posting results are covered.
            b.XI("<input name=postingstatus              desc='Allows you to query for posting reports, non-posting reports, or reports that are either one.'  values='" + ReportPostingStatusFilter.GetAllNames() + "' default='" + ReportPostingStatusFilter.Either.GetValue().ToUpper() + "'/>");
            // Default None leaves the basis to QuickBooks, as the description explains.
            b.XI("<input name=reportbasis                desc='If reportbasis is Cash, the report bases income and expenses on the dates when money changed hands; Accrual, the report bases income on the dates when customers were invoiced and bases expenses on the dates when bills were entered; None, the report uses the default ReportBasis, which is either the QuickBooks Preference setting or the QuickBooks default for a given type of report. In a report response, the SDK returns None for reports that do not support ReportBasis. (The 1099 report, for example, has its own basis for generation.)' values='" + ReportBasis.GetValidValues() + "' default='" + ReportBasis.None.GetName().ToUpper() + "' /> ");


            // output for ALL RSB services
            b.XI("<output name=rowtype                   desc='The type of row being output. For example, TitleRow, TextRow, DataRow, SubtotalRow, or TotalRow.' />");
            // A single output entry with # in its name describes the cell values, next to the
            // single rowtype field.
            b.XI("<output name=column_value#             desc='The data in this cell of the report.' />");
            // Closes the rsb:info element opened at the start, so the returned string is complete
            // XML only if every line above is self-closing.
            b.XI("</rsb:info>");

            // A new builder is filled on each call, so nothing is cached between calls.
            return b.ToString();
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override void WriteRequestBody(XmlBuilder oBuilder)
        {
            // The report type is fixed, and no input changes it.
            oBuilder.XI("<CustomSummaryReportType >CustomSummary</CustomSummaryReportType>");
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override string RequestName()
        {
            // Request name paired with the CustomSummaryReportType element written above.
            return "CustomSummaryReportQuery";
        }

        /// <summary>
        /// Both summarize settings are required. Rows are checked first, so when both are missing
        /// the error names summarizerowsby. Each null test comes before the getter call, so no
        /// getter runs on null.
        /// </summary>
        protected override void ResetState()
        {

            // The null test short-circuits before the getter call. For example,
            // summarizerowsby=NONE makes GetSummarizeRowsBy return None, which leads to the
            // exception below.
            if (summarizeRowsBy == null || summarizeRowsBy.GetSummarizeRowsBy() == SummarizeRowsBy.None)
            {
                // Code "500" with {0} and {1} filled from the two trailing arguments gives: For
                // CustomSummaryReport, a value other than 'NONE' must be specified for
                // 'summarizerowsby'.
                throw ErrorFactory.CreateException("500", "For {0}, a value other than 'NONE' must be specified for '{1}'.", "CustomSummaryReport", "summarizerowsby");

            }

            // Runs only when the rows check has passed. The column getter's result is compared
            // against SummarizeRowsBy.None.
            if (summarizeColumnsBy == null || summarizeColumnsBy.GetSummarizeColumnsBy() == SummarizeRowsBy.None)
            {
                // Same message template as the rows error, naming summarizecolumnsby instead.
                throw ErrorFactory.CreateException("500", "For {0}, a value other than 'NONE' must be specified for '{1}'.", "CustomSummaryReport", "summarizecolumnsby");

            }
        }
    }
}

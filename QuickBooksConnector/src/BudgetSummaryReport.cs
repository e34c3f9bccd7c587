/*
 * Builds a BudgetSummaryReportQuery request. ApplyParameters reads five parameters from the
 * request context and, for each value StringHelpers.mj does not flag, parses or converts it into
 * the matching field, otherwise leaving the defaults declared at the end of the class; it then
 * calls the base ProcessReport. WriteRequestBody writes the report type, FiscalYear, criterion,
 * column and row elements in that fixed order. GetDescriptor returns the input and output
 * description independently of this flow.
 */
using System;
using System.Data;


namespace QuickBooksConnector
{
    /// <summary>
    /// Outputs rows for a budget summary report. 
    /// </summary>
    internal class BudgetSummaryReport : ReportRequestBase, IRequest
    {

        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public void ApplyParameters(RequestContext3 ioQcon)
        {
            string reportType = ioQcon.jq("reporttype");
            // Each value below is handled the same way: read, checked with StringHelpers.mj, and
            // only then assigned, so a missing parameter keeps the field's default.
            string fiscalyear, budgetcriterion, summarizebudgetcolumnsby, summarizebudgetrowsby;


            if (!StringHelpers.mj(reportType))
            {
                this.budgetReportType = BudgetSummaryReportType.Parse(reportType);
            }

            fiscalyear = ioQcon.jq("fiscalyear");
            if (!StringHelpers.mj(fiscalyear))
            {
                // The converted value replaces fiscalYear's starting value of 0.
                this.fiscalYear = BoolConverter.h(fiscalyear);
            }

            budgetcriterion = ioQcon.jq("budgetcriterion");
            if (!StringHelpers.mj(budgetcriterion))
            {
                this.criterion = BudgetCriterion.Parse(budgetcriterion);
            }

            summarizebudgetcolumnsby = ioQcon.jq("summarizebudgetcolumnsby");
            if (!StringHelpers.mj(summarizebudgetcolumnsby))
            {
                this.columnsBy = SummarizeBudgetColumnsBy.Parse(summarizebudgetcolumnsby);
            }

            summarizebudgetrowsby = ioQcon.jq("summarizebudgetrowsby");
            if (!StringHelpers.mj(summarizebudgetrowsby))
            {
                this.rowsBy = SummarizeBudgetRowsBy.Parse(summarizebudgetrowsby);
            }


            // Runs only after all five fields are settled.
            base.ProcessReport(ioQcon);
        }


        /// <summary>
        ///{@inheritDoc}
        /// </summary>
        public string GetDescriptor()
        {
            XmlBuilder b = new XmlBuilder();

            b.XI("<rsb:info desc='Generates budget reports.'>");
            b.XI(QbXmlBuilder.NamespaceDeclaration);
            b.XI(QbXmlBuilder.CommonInputSpec);
            b.XI("<input name=reporttype                 desc='The type of the report.'  values='" + BudgetSummaryReportType.GetValidValues() + "' default='" + BudgetSummaryReportType.BalanceSheetBudgetOverview.GetName().ToUpper() + "' req=true />");
            b.XI("<input name=fiscalyear                 desc='Specify the fiscal year of the budget to be queried.(Int)'  req=true />");
            b.XI("<input name=budgetcriterion            desc='What this budget covers.' values='" + BudgetCriterion.GetValidValues() + "' default='" + BudgetCriterion.None.GetName().ToUpper() + "' />");
            b.XI("<input name=summarizebudgetcolumnsby   desc='Summarizebudgetcolumnsby determines which data the report calculates and how the columns will be labeled across the top of the report.' values='" + SummarizeBudgetColumnsBy.GetValidValues() + "' default='" + SummarizeBudgetColumnsBy.None.GetName().ToUpper() + "' />");
            // With the four labels joined by GetAllowedValues this reads values='NONE, CLASS,
            // CUSTOMER, ACCOUNT' and default='NONE'.
            b.XI("<input name=summarizebudgetrowsby      desc='How you want rows to be labeled in the report. For example, if you set the value to Account, the row labels of the report might be Checking, Savings, and so on.'  values='" + SummarizeBudgetRowsBy.GetAllowedValues() + "'  default='" + SummarizeBudgetRowsBy.ByNone.GetLabel().ToUpper() + "' />");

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
            // add tags that are specific to this query
            budgetReportType.WriteTo(oBuilder);
            // The int field is concatenated directly; when no fiscalyear was given this writes
            // <FiscalYear >0</FiscalYear>.
            oBuilder.XI("<FiscalYear >" + this.fiscalYear + "</FiscalYear>");
            criterion.WriteTo(oBuilder);
            columnsBy.WriteTo(oBuilder);
            // rowsBy defaults to ByNone, whose IsEnabled returns false because it compares the
            // instance by reference with ByNone.
            rowsBy.WriteTo(oBuilder);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        protected override string RequestName()
        {
            // Request name supplied to ReportRequestBase for this report.
            return "BudgetSummaryReportQuery";
        }


        /// <summary>
        /// These starting values match the defaults advertised in GetDescriptor.
        /// </summary>
        private BudgetSummaryReportType budgetReportType = BudgetSummaryReportType.BalanceSheetBudgetOverview;
        /// <summary>
        /// Stays 0 unless ApplyParameters assigns a fiscalyear value.
        /// </summary>
        private int fiscalYear = 0;
        private BudgetCriterion criterion = BudgetCriterion.None;
        private SummarizeBudgetColumnsBy columnsBy = SummarizeBudgetColumnsBy.None;
        private SummarizeBudgetRowsBy rowsBy = SummarizeBudgetRowsBy.ByNone;
    }
}

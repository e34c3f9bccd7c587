/*
 * Generates a report schema file (.rsd) for one report type and describes the inputs and outputs
 * that generation takes. BuildSchemaXml, also returned by GetSchema, lists those inputs and
 * outputs. Generate fills Parameters from the request context and then calls WriteSchema.
 * WriteSchema maps the report type to an operation name, checks the required inputs, copies
 * non-empty inputs into Parameters, and runs that operation once with this object as the
 * descriptor. It then reads the leading title rows gathered in Entries (AddRow appends to it) to
 * derive column names. Finally it writes attr, input-default and script sections to a file named
 * after the report and sets result values on the context.
 */
using System;

namespace QuickBooksConnector {
  /// <summary>
  /// Holds two pieces of state across calls: Parameters, which Generate assigns and WriteSchema
  /// extends, and Entries, which AddRow appends to. WriteSchema reads Entries only after the
  /// execute call that receives this object. The static strings near the end are shared by every
  /// instance. They are input fragments reused in two places: the generic description, and the
  /// generated schema where a default is spliced in.
  /// </summary>
  class ReportSchemaWriter : RequestProcessor, IRequest, IRequestDescriptor {
    /// <summary>
    /// Rebuilds the description on every call by delegating to BuildSchemaXml, so both return
    /// identical text.
    /// </summary>
    public String GetSchema() {
      return BuildSchemaXml();
    }
    /// <summary>
    /// Produces the XML that describes this request. There are four fixed inputs (ReportName,
    /// ReportDescription, ReportType and IncludeRowtype), then every report filter fragment, then
    /// three outputs. Every fragment goes through insToXML with an empty value, so the description
    /// has the same shape WriteSchema writes for an input the caller left empty.
    /// </summary>
    public string BuildSchemaXml() {
      string strFunctionDefinition = "";
      XmlBuilder buffer = new XmlBuilder();
      // The whitespace inside these concatenated literals is copied into the output as is; only
      // the desc attribute carries meaning.
      buffer.XI("<rsb:info" +
                    "                     \t          " +
                    "desc='Creates a schema for the report.'/>");      
      buffer.XI("<input name='ReportName'                 desc='The name of the report. If this is not specified the ReportType will be used as the name.'/>");
      buffer.XI("<input name='ReportDescription'          desc='A description for the report. If one is not specified, a description based on the ReportType will be selected.'/>");
      // ReportNames is upper-cased but not trimmed, so the values attribute keeps the list's
      // commas and padding spaces, for example "1099DETAIL  , APAGINGDETAIL    ". WriteSchema
      // trims each entry before comparing it with ReportType.
      buffer.XI("<input name='ReportType'                 desc='The type of report to create a schema for.'  values='" + ReportNames.ToUpper() + "' required='true' />");
      buffer.XI("<input name='IncludeRowtype'             desc='A boolean determining if the rowtype column should be included in the output schema.'  values='TRUE,FALSE' default='FALSE' />");
      // The fragment order here sets the input order in the description only. WriteSchema writes
      // its defaults in its own per-operation order.
      buffer.XI(insToXML(functionDate, ""));
      buffer.XI(insToXML(functionMacro, ""));
      buffer.XI(insToXML(functionAccountType, ""));
      buffer.XI(insToXML(functionAccountList, ""));
      buffer.XI(insToXML(functionAccountListType, ""));
      buffer.XI(insToXML(functionEntityType, ""));
      buffer.XI(insToXML(functionEntityList, ""));
      buffer.XI(insToXML(functionEntityListType, ""));
      buffer.XI(insToXML(functionItemType, ""));
      buffer.XI(insToXML(functionItemList, ""));
      buffer.XI(insToXML(functionItemListType, ""));
      buffer.XI(insToXML(functionClassList, ""));
      buffer.XI(insToXML(functionClassListType, ""));
      buffer.XI(insToXML(functionModifiedDateRange, ""));
      buffer.XI(insToXML(functionModifiedMacro, ""));
      buffer.XI(insToXML(functionDetailLevel, ""));
      buffer.XI(insToXML(functionColumns, ""));
      buffer.XI(insToXML(functionIncSubColumns, ""));
      buffer.XI(insToXML(functionIncColumns, ""));
      buffer.XI(insToXML(functionIncAccounts, ""));
      buffer.XI(insToXML(functionRows, ""));
      buffer.XI(insToXML(functionIncCalendar, ""));
      buffer.XI(insToXML(functionReturnRows, ""));
      buffer.XI(insToXML(functionReturnColumns, ""));
      buffer.XI(insToXML(functionPostingStatus, ""));
      buffer.XI(insToXML(functionOpenDate, ""));
      buffer.XI(insToXML(functionFilter, ""));
      buffer.XI(insToXML(functionBasis, ""));
      buffer.XI(insToXML(functionBudgetCriterion, ""));
      buffer.XI(insToXML(functionBudgetColumn, ""));
      buffer.XI(insToXML(functionBudgetRow, ""));
      buffer.XI(insToXML(functionFiscalYear, ""));
      // These three outputs line up with the result, schemafile and columns values that
      // WriteSchema sets at its end.
      buffer.XI("<output name=\"Result\" \t\t\t  " +
                    "desc=\"Success or Failure.\"/>");
      buffer.XI("<output name=\"SchemaFile\" \t\t" +
                  "desc=\"The generated schema file.\"/>");
      buffer.XI("<output name=\"Columns\" \t\t  " +
                  "desc=\"The number of columns found.\"/>");
      buffer.XI("</rsb:info>");
      // The accumulated buffer is returned as one string, and nothing is cached between calls.
      strFunctionDefinition = buffer.ToString();
      return strFunctionDefinition;
    }
    /// <summary>
    /// Entry point for a generation run, and the order of its steps matters. Parameters has to be
    /// assigned before the ConnectionXmlBuilder calls, which are given it. WriteSchema comes last
    /// because it adds the report inputs to the same Parameters object and passes it to the execute
    /// call.
    /// </summary>
    public void Generate(RequestContext3 metaValues) {
      this.Parameters = metaValues.XB();
      ConnectionXmlBuilder.PopulateParameters(metaValues, this.Parameters);
      ConnectionXmlBuilder.ApplyQbXmlVersion(metaValues, this.Parameters);
      WriteSchema(metaValues);
    }
    /// <summary>
    /// Runs in seven stages: resolve the names, resolve the output path, choose the operation,
    /// validate, fill Parameters, execute to learn the columns, and write the file. An error thrown
    /// by the validation checks or the Location check stops the run before any file is written or
    /// any result is set.
    /// </summary>
    public void WriteSchema(RequestContext3 metaValues) {
      // ReportType is only ever compared, never normalized here. It matches a list entry only when
      // it equals that entry trimmed and upper-cased, and every operation test below also compares
      // upper-case literals.
      string reportName = metaValues.jq("ReportName");
      string reportType = metaValues.jq("ReportType");
      // reportDesc starts as the raw type and is replaced by the list's mixed-case spelling when a
      // match is found. It feeds the desc text of each column attr written later.
      string reportDesc = reportType;
      // ReportNames is split on commas, and each entry keeps its padding spaces, which is why
      // every use below trims it first.
      string[] reportListNames = StringHelper.g(ReportNames, ",");
      for (int i = 0; i < reportListNames.Length; i++) {
        // Example: the entry " APAgingDetail    " trims and upper-cases to APAGINGDETAIL, which
        // matches ReportType APAGINGDETAIL. reportDesc becomes APAgingDetail, and when
        // StringHelpers.mj holds for the supplied ReportName it becomes ReportAPAgingDetail. The
        // loop stops at the first match.
        if (reportListNames[i].Trim().ToUpper().Equals(reportType)) {
          if (StringHelpers.mj(reportName)) {
            reportName = "Report" + reportListNames[i].Trim();
          }
          reportDesc = reportListNames[i].Trim();
          break;
        }
      }      
      // '%' and '#' are replaced with words before the name is used as both the file name and the
      // schema title.
      if(reportName.IndexOf("%") > 0) {
        reportName = reportName.Replace("%","Percent");
      }
      if(reportName.IndexOf("#") > 0) {
        reportName = reportName.Replace("#","Number");
      }
      // From here on the result of StringHelpers.mA is the single name used for the .rsd file name
      // and the rsb:info title.
      reportName = StringHelpers.mA(reportName);
      // The output folder comes from the connection's location property. When StringHelpers.mj
      // holds for it, the run ends with error 500 before anything is executed or written.
      string location = Connection.GetConnectionProperty("location");
      if (StringHelpers.mj(location)) {
        throw ErrorFactory.CreateError("500", "Please set the Location connection string property. The Location is the folder where schema files are created and it must be specified to define new schemas.", new object[0]);
      }
      // Example: reportName ReportAPAgingDetail gives the file name ReportAPAgingDetail.rsd.
      string fileName = reportName + ".rsd";
      // Whatever PathHelper.i() returns is appended only when location does not already end with
      // it, so joining the file name never doubles that suffix.
      if (!location.EndsWith(PathHelper.i())) {
        location += PathHelper.i();
      }
      // location now holds the folder plus the file name, and it is reported later as schemafile.
      // The write call itself is given fileName, not this combined value.
      location += fileName;
      // The report type is put into Parameters before any other report input, so the execute call
      // below receives it for every operation.
      this.Parameters.Ho("reporttype", reportType);

      String operationName = "";
      // Maps the report type to one of nine operation names using fixed groups of upper-case
      // literals. Each group decides which inputs are forwarded, validated and written as defaults
      // further down. A type that is in none of the groups, including one that is not in
      // ReportNames at all, ends up as qbReportGeneralDetail unless it is CUSTOMDETAIL.
      if (reportType.Equals("APAGINGDETAIL") ||
          reportType.Equals("APAGINGSUMMARY") || reportType.Equals("ARAGINGDETAIL") ||
          reportType.Equals("ARAGINGSUMMARY") || reportType.Equals("COLLECTIONSREPORT")) {
        operationName = "qbReportAging";
      }
      else if (reportType.Equals("BALANCESHEETBUDGETOVERVIEW") ||
               reportType.Equals("BALANCESHEETBUDGETVSACTUAL") || reportType.Equals("PROFITANDLOSSBUDGETOVERVIEW") ||
               reportType.Equals("PROFITANDLOSSBUDGETPERFORMANCE") || reportType.Equals("PROFITANDLOSSBUDGETVSACTUAL")) {
        // The five budget types share qbReportBudgetSummary, which is the only operation that
        // takes FiscalYear, BudgetCriterion and the two budget summarize inputs.
        operationName = "qbReportBudgetSummary";
      }
      else if (reportType.Equals("TIMEBYITEM") ||
               reportType.Equals("TIMEBYJOBDETAIL") || reportType.Equals("TIMEBYJOBSUMMARY") ||
               reportType.Equals("TIMEBYNAME") ) {
        operationName = "qbReportTime";
      }

      else if (reportType.Equals("ITEMESTIMATESVSACTUALS") ||
               reportType.Equals("ITEMPROFITABILITY") || reportType.Equals("JOBESTIMATESVSACTUALSDETAIL") ||
               reportType.Equals("JOBESTIMATESVSACTUALSSUMMARY") || reportType.Equals("JOBPROFITABILITYDETAIL") ||
               reportType.Equals("JOBPROFITABILITYSUMMARY")) {
        operationName = "qbReportJob";
      }
      else if (reportType.Equals("EMPLOYEESTATETAXESDETAIL") ||
               reportType.Equals("PAYROLLITEMDETAIL") || reportType.Equals("PAYROLLREVIEWDETAIL") ||
               reportType.Equals("PAYROLLTRANSACTIONDETAIL") || reportType.Equals("PAYROLLTRANSACTIONSBYPAYEE")) {
        operationName = "qbReportPayrollDetail";
      }
      else if (reportType.Equals("EMPLOYEEEARNINGSSUMMARY") || reportType.Equals("PAYROLLLIABILITYBALANCES") ||
               reportType.Equals("PAYROLLSUMMARY")) {
        operationName = "qbReportPayrollSummary";
      }
      else if (reportType.Equals("BALANCESHEETPREVYEARCOMP") ||
               reportType.Equals("BALANCESHEETSTANDARD") || reportType.Equals("BALANCESHEETSUMMARY") ||
               reportType.Equals("CUSTOMERBALANCESUMMARY") || reportType.Equals("EXPENSEBYVENDORSUMMARY") ||
               reportType.Equals("INCOMEBYCUSTOMERSUMMARY") || reportType.Equals("INVENTORYSTOCKSTATUSBYITEM") ||
               reportType.Equals("INVENTORYSTOCKSTATUSBYVENDOR") ||
               reportType.Equals("INCOMETAXSUMMARY") || reportType.Equals("INVENTORYVALUATIONSUMMARY") ||
               reportType.Equals("PHYSICALINVENTORYWORKSHEET") ||
               reportType.Equals("PROFITANDLOSSBYCLASS") || reportType.Equals("PROFITANDLOSSBYJOB") ||
               reportType.Equals("PROFITANDLOSSPREVYEARCOMP") || reportType.Equals("PROFITANDLOSSSTANDARD") ||
               reportType.Equals("PROFITANDLOSSYTDCOMP") || reportType.Equals("PURCHASEBYITEMSUMMARY") ||
               reportType.Equals("PURCHASEBYVENDORSUMMARY") || reportType.Equals("SALESBYCUSTOMERSUMMARY") ||
               reportType.Equals("SALESBYITEMSUMMARY") || reportType.Equals("SALESBYREPSUMMARY") ||
               reportType.Equals("SALESTAXLIABILITY") || reportType.Equals("SALESTAXREVENUESUMMARY") ||
               reportType.Equals("TRIALBALANCE") || reportType.Equals("VENDORBALANCESUMMARY")) {
        // This is the largest group. General summary reports are the only ones that forward
        // ReportBasis together with the column and row return options and the calendar.
        operationName = "qbReportGeneralSummary";
      }
      else {
        // CUSTOMDETAIL has its own operation. Every remaining type, such as GENERALLEDGER or
        // JOURNAL, becomes a general detail report.
        if(reportType.Equals("CUSTOMDETAIL")) {
          operationName = "qbReportCustomDetail";
        }
        else {
          operationName = "qbReportGeneralDetail";
        }
      }

      // Each optional input is read into a local: the local becomes an empty string when
      // StringHelpers.mj holds for the raw value, and otherwise takes the value, which is read a
      // second time. The same locals later drive both the Parameters entries and the defaults
      // written into the schema.
      String summarizeColumnsBy = (StringHelpers.mj(metaValues.jq("SummarizeColumnsBy")) ? "" : metaValues.jq("SummarizeColumnsBy"));
      String reportPeriod = (StringHelpers.mj(metaValues.jq("ReportPeriod")) ? "" : metaValues.jq("ReportPeriod"));
      String reportDateRangeMacro = (StringHelpers.mj(metaValues.jq("ReportDateRangeMacro")) ? "" : metaValues.jq("ReportDateRangeMacro"));
      String accountType = (StringHelpers.mj(metaValues.jq("AccountType")) ? "" : metaValues.jq("AccountType"));
      String accountLists = (StringHelpers.mj(metaValues.jq("AccountList")) ? "" : metaValues.jq("AccountList"));
      String accountListType = (StringHelpers.mj(metaValues.jq("AccountListType")) ? "" : metaValues.jq("AccountListType"));
      String entityType = (StringHelpers.mj(metaValues.jq("EntityType")) ? "" : metaValues.jq("EntityType"));
      String entityLists = (StringHelpers.mj(metaValues.jq("EntityList")) ? "" : metaValues.jq("EntityList"));
      String entityListType = (StringHelpers.mj(metaValues.jq("EntityListType")) ? "" : metaValues.jq("EntityListType"));
      String itemType = (StringHelpers.mj(metaValues.jq("ItemType")) ? "" : metaValues.jq("ItemType"));
      String itemLists = (StringHelpers.mj(metaValues.jq("ItemList")) ? "" : metaValues.jq("ItemList"));
      String itemListType = (StringHelpers.mj(metaValues.jq("ItemListType")) ? "" : metaValues.jq("ItemListType"));
      String classLists = (StringHelpers.mj(metaValues.jq("ClassList")) ? "" : metaValues.jq("ClassList"));
      String classListType = (StringHelpers.mj(metaValues.jq("ClassListType")) ? "" : metaValues.jq("ClassListType"));
      // TransactionTypes is not read from metaValues, so this local stays an empty string. Every
      // step below that uses it therefore works from that fixed value.
      String transactionTypes = "";
      String modifiedDateRange = (StringHelpers.mj(metaValues.jq("ModifiedDateRange")) ? "" : metaValues.jq("ModifiedDateRange"));
      String modifiedDateRangeMacro = (StringHelpers.mj(metaValues.jq("ModifiedDateRangeMacro")) ? "" : metaValues.jq("ModifiedDateRangeMacro"));
      String detailLevel = (StringHelpers.mj(metaValues.jq("DetailLevel")) ? "" : metaValues.jq("DetailLevel"));
      String includeSubColumns = (StringHelpers.mj(metaValues.jq("IncludeSubColumns")) ? "" : metaValues.jq("IncludeSubColumns"));
      String includeColumns = (StringHelpers.mj(metaValues.jq("IncludeColumns")) ? "" : metaValues.jq("IncludeColumns"));
      String includeAccounts = (StringHelpers.mj(metaValues.jq("IncludeAccounts")) ? "" : metaValues.jq("IncludeAccounts"));
      String summarizeRowsBy = (StringHelpers.mj(metaValues.jq("SummarizeRowsBy")) ? "" : metaValues.jq("SummarizeRowsBy"));
      String reportCalendar = (StringHelpers.mj(metaValues.jq("ReportCalendar")) ? "" : metaValues.jq("ReportCalendar"));
      String returnRows = (StringHelpers.mj(metaValues.jq("ReturnRows")) ? "" : metaValues.jq("ReturnRows"));
      String returnColumns = (StringHelpers.mj(metaValues.jq("ReturnColumns")) ? "" : metaValues.jq("ReturnColumns"));
      String postingStatus = (StringHelpers.mj(metaValues.jq("PostingStatus")) ? "" : metaValues.jq("PostingStatus"));
      String reportAsOf = (StringHelpers.mj(metaValues.jq("ReportAsOf")) ? "" : metaValues.jq("ReportAsOf"));
      String reportBasis = (StringHelpers.mj(metaValues.jq("ReportBasis")) ? "" : metaValues.jq("ReportBasis"));
      String fiscalYear = (StringHelpers.mj(metaValues.jq("FiscalYear")) ? "" : metaValues.jq("FiscalYear"));
      String budgetCriterion = (StringHelpers.mj(metaValues.jq("BudgetCriterion")) ? "" : metaValues.jq("BudgetCriterion"));
      String summarizeBudgetColumnsBy = (StringHelpers.mj(metaValues.jq("SummarizeBudgetColumnsBy")) ? "" : metaValues.jq("SummarizeBudgetColumnsBy"));
      String summarizeBudgetRowsBy = (StringHelpers.mj(metaValues.jq("SummarizeBudgetRowsBy")) ? "" : metaValues.jq("SummarizeBudgetRowsBy"));
      

      //Validate required inputs. We'll validate here so we can have separate error messages for the requirements for each function.
    
      if (reportType.Equals("JOBESTIMATESVSACTUALSDETAIL") || reportType.Equals("JOBPROFITABILITYDETAIL")) {
        // The error is thrown only when StringHelpers.mj holds for both EntityList and
        // EntityListType. A request that supplies either one of them passes this check.
        if (StringHelpers.mj(metaValues.jq("EntityList")) &&
          StringHelpers.mj(metaValues.jq("EntityListType"))) {
          throw ErrorFactory.CreateError("500", "The {0} and {1} inputs must be specified to execute the report {2}.", new object[3] { "EntityList", "EntityListType", reportType});
        }
      }
      else if (reportType.Equals("MISSINGCHECKS")) {
        // MISSINGCHECKS follows the same rule for the account pair: the report is refused only
        // when StringHelpers.mj holds for both AccountList and AccountListType.
        if(StringHelpers.mj(metaValues.jq("AccountList")) && StringHelpers.mj(metaValues.jq("AccountListType"))) {
          throw ErrorFactory.CreateError("500", "The {0} and {1} inputs must be specified to execute the report {2}.", new object[3] { "AccountList", "AccountListType", reportType });          
        }
      }
      // Budget reports need a fiscal year. Without one, the run ends before any Parameters entries
      // are added for the budget inputs.
      if(operationName.Equals("qbReportBudgetSummary") && StringHelpers.mj(fiscalYear)) {
        throw ErrorFactory.CreateError("500", "A default fiscal year must be specified for the report {0}.", new object[1] { reportType });
      }

      //set default values for input schema values
      //Input values that have one enforced choice as default will be set in script method.
      if (operationName.Equals("qbReportAging") || operationName.Equals("qbReportGeneralDetail") ||
        operationName.Equals("qbReportGeneralSummary") || operationName.Equals("qbReportJob") ||
        operationName.Equals("qbReportPayrollDetail") || operationName.Equals("qbReportPayrollSummary") ||
        operationName.Equals("qbReportTime")) {
        if(!StringHelpers.mj(reportPeriod)) {
          this.Parameters.Ho("ReportPeriod", reportPeriod);
        }
        // PHYSICALINVENTORYWORKSHEET never receives ReportDateRangeMacro. The same exclusion
        // appears where the defaults are written, so the schema does not offer that input for this
        // type.
        if (!reportType.Equals("PHYSICALINVENTORYWORKSHEET")) {
          if (!StringHelpers.mj(reportDateRangeMacro)) {
            this.Parameters.Ho("ReportDateRangeMacro", reportDateRangeMacro);
          }
        }
        // Time reports skip the three account inputs. The matching test in the defaults section
        // keeps the written schema consistent with what is sent here.
        if (!operationName.Equals("qbReportTime")) {
          if (!StringHelpers.mj(accountType)) {
            this.Parameters.Ho("AccountType", accountType);
          }
          if (!StringHelpers.mj(accountLists)) {
            this.Parameters.Ho("AccountLists", accountLists);
          }
          if (!StringHelpers.mj(accountListType)) {
            this.Parameters.Ho("AccountListType", accountListType);
          }
        }
        if (!StringHelpers.mj(entityType)) {
          this.Parameters.Ho("EntityType", entityType);
        }
        if (!StringHelpers.mj(entityLists)) {
          this.Parameters.Ho("EntityLists", entityLists);
        }
        if (!StringHelpers.mj(entityListType)) {
          this.Parameters.Ho("EntityListType", entityListType);
        }
        if (!StringHelpers.mj(itemType)) {
          this.Parameters.Ho("ItemType", itemType);
        }
        if (!StringHelpers.mj(itemLists)) {
          this.Parameters.Ho("ItemLists", itemLists);
        }
        if (!StringHelpers.mj(itemListType)) {
          this.Parameters.Ho("ItemListType", itemListType);
        }
        if (!StringHelpers.mj(classLists)) {
          this.Parameters.Ho("ClassLists", classLists);
        }
        if (!StringHelpers.mj(classListType)) {
          this.Parameters.Ho("ClassListType", classListType);
        }
        // Time reports also skip transaction types, the modified-date inputs, detail level and
        // posting status.
        if (!operationName.Equals("qbReportTime")) {
          if (!StringHelpers.mj(transactionTypes)) {
            this.Parameters.Ho("TransactionTypes", transactionTypes);
          }
          if (!StringHelpers.mj(modifiedDateRange)) {
            this.Parameters.Ho("ModifiedDateRange", modifiedDateRange);
          }
          if (!StringHelpers.mj(modifiedDateRangeMacro)) {
            this.Parameters.Ho("ModifiedDateRangeMacro", modifiedDateRangeMacro);
          }
          if (!StringHelpers.mj(detailLevel)) {
            this.Parameters.Ho("DetailLevel", detailLevel);
          }
          if (!StringHelpers.mj(postingStatus)) {
            this.Parameters.Ho("PostingStatus", postingStatus);
          }
        }
        // ReportAsOf is forwarded for every operation in this group except payroll summary and
        // time.
        if (!operationName.Equals("qbReportPayrollSummary") && !operationName.Equals("qbReportTime")) {
          if (!StringHelpers.mj(reportAsOf)) {
            this.Parameters.Ho("ReportAsOf", reportAsOf);
          }
        }
        // From here, each operation adds only its own extra inputs. General summary adds column
        // summary, subcolumns, basis, return columns, return rows and calendar.
        if (operationName.Equals("qbReportGeneralSummary")) {
          if (!StringHelpers.mj(summarizeColumnsBy)) {
            this.Parameters.Ho("SummarizeColumnsBy", summarizeColumnsBy);
          }
          if (!StringHelpers.mj(includeSubColumns)) {
            this.Parameters.Ho("IncludeSubColumns", includeSubColumns);
          }
          if (!StringHelpers.mj(reportBasis)) {
            this.Parameters.Ho("ReportBasis", reportBasis);
          }
          if (!StringHelpers.mj(returnColumns)) {
            this.Parameters.Ho("ReturnColumns", returnColumns);
          }
          if (!StringHelpers.mj(returnRows)) {
            this.Parameters.Ho("ReturnRows", returnRows);
          }
          if (!StringHelpers.mj(reportCalendar)) {
            this.Parameters.Ho("ReportCalendar", reportCalendar);
          }
        }
        else if (operationName.Equals("qbReportGeneralDetail")) {
          if (!StringHelpers.mj(includeAccounts)) {
            this.Parameters.Ho("IncludeAccounts", includeAccounts);
          }
          if (!StringHelpers.mj(reportBasis)) {
            this.Parameters.Ho("ReportBasis", reportBasis);
          }
          if (!StringHelpers.mj(includeColumns)) {
            this.Parameters.Ho("IncludeColumns", includeColumns);
          }
          if (!StringHelpers.mj(summarizeRowsBy)) {
            this.Parameters.Ho("SummarizeRowsBy", summarizeRowsBy);
          }
        }
        else if (operationName.Equals("qbReportJob")) {
          if (!StringHelpers.mj(summarizeColumnsBy)) {
            this.Parameters.Ho("SummarizeColumnsBy", summarizeColumnsBy);
          }
          if (!StringHelpers.mj(includeSubColumns)) {
            this.Parameters.Ho("IncludeSubColumns", includeSubColumns);
          }
        }
        else if (operationName.Equals("qbReportAging")) {
          if(!StringHelpers.mj(includeColumns)) {
            this.Parameters.Ho("IncludeColumns", includeColumns);
          }
        }
        else if (operationName.Equals("qbReportPayrollDetail")) {
          if (!StringHelpers.mj(summarizeColumnsBy)) {
            this.Parameters.Ho("SummarizeColumnsBy", summarizeColumnsBy);
          }
          if (!StringHelpers.mj(includeColumns)) {
            this.Parameters.Ho("IncludeColumns", includeColumns);
          }
          if (!StringHelpers.mj(includeAccounts)) {
            this.Parameters.Ho("IncludeAccounts", includeAccounts);
          }
          if (!StringHelpers.mj(summarizeRowsBy)) {
            this.Parameters.Ho("SummarizeRowsBy", summarizeRowsBy);
          }
        }
        else if (operationName.Equals("qbReportPayrollSummary") || operationName.Equals("qbReportTime")) {
          if (!StringHelpers.mj(summarizeColumnsBy)) {
            this.Parameters.Ho("SummarizeColumnsBy", summarizeColumnsBy);
          }
          if (!StringHelpers.mj(includeSubColumns)) {
            this.Parameters.Ho("IncludeSubColumns", includeSubColumns);
          }
          if (!StringHelpers.mj(reportCalendar)) {
              this.Parameters.Ho("ReportCalendar", reportCalendar);
          }
          if (!StringHelpers.mj(returnRows)) {
            this.Parameters.Ho("ReturnRows", returnRows);
          }
          if (!StringHelpers.mj(returnColumns)) {
            this.Parameters.Ho("ReturnColumns", returnColumns);
          }
        }
      }
      else if (operationName.Equals("qbReportBudgetSummary")) {
        if (!StringHelpers.mj(fiscalYear)) {
          this.Parameters.Ho("FiscalYear", fiscalYear);
        }
        if (!StringHelpers.mj(budgetCriterion)) {
          this.Parameters.Ho("BudgetCriterion", budgetCriterion);
        }
        if (!StringHelpers.mj(summarizeBudgetColumnsBy)) {
          this.Parameters.Ho("SummarizeBudgetColumnsBy", summarizeBudgetColumnsBy);
        }
        if (!StringHelpers.mj(summarizeBudgetRowsBy)) {
          this.Parameters.Ho("SummarizeBudgetRowsBy", summarizeBudgetRowsBy);
        }
      }
      else if(operationName.Equals("qbReportCustomDetail")) {
        if (!StringHelpers.mj(reportPeriod)) {
          this.Parameters.Ho("ReportPeriod", reportPeriod);
        }
        else if (!StringHelpers.mj(reportDateRangeMacro)) {
          this.Parameters.Ho("ReportDateRangeMacro", reportDateRangeMacro);
        }
        if (!StringHelpers.mj(accountType)) {
          this.Parameters.Ho("AccountType", accountType);
        }
        if (!StringHelpers.mj(accountListType)) {
          this.Parameters.Ho("AccountListType", accountListType);
        }
        if (!StringHelpers.mj(accountLists)) {
          this.Parameters.Ho("AccountLists", accountLists);
        }
        if (!StringHelpers.mj(entityType)) {
          this.Parameters.Ho("EntityType", entityType);
        }
        if (!StringHelpers.mj(entityListType)) {
          this.Parameters.Ho("EntityListType", entityListType);
        }
        if (!StringHelpers.mj(entityLists)) {
          this.Parameters.Ho("EntityLists", entityLists);
        }
        if (!StringHelpers.mj(itemType)) {
          this.Parameters.Ho("ItemType", itemType);
        }
        if (!StringHelpers.mj(itemListType)) {
          this.Parameters.Ho("ItemListType", itemListType);
        }
        if (!StringHelpers.mj(itemLists)) {
          this.Parameters.Ho("ItemLists", itemLists);
        }
        if (!StringHelpers.mj(classListType)) {
          this.Parameters.Ho("ClassListType", classListType);
        }
        if (!StringHelpers.mj(transactionTypes)) {
          this.Parameters.Ho("TransactionTypes", transactionTypes);
        }
        if (!StringHelpers.mj(modifiedDateRangeMacro)) {
          this.Parameters.Ho("ModifiedDateRange", modifiedDateRangeMacro);
        }
        if (!StringHelpers.mj(detailLevel)) {
          this.Parameters.Ho("DetailLevel", detailLevel);
        }
        if (!StringHelpers.mj(postingStatus)) {
          this.Parameters.Ho("PostingStatus", postingStatus);
        }
        if (!StringHelpers.mj(summarizeRowsBy)) {
          this.Parameters.Ho("SummarizeRowsBy", summarizeRowsBy);
        }
        if (!StringHelpers.mj(includeColumns)) {
          this.Parameters.Ho("IncludeColumns", includeColumns);
        }
        if (!StringHelpers.mj(includeAccounts)) {
          this.Parameters.Ho("IncludeAccounts", includeAccounts);
        }
        if (!StringHelpers.mj(reportAsOf)) {
          this.Parameters.Ho("ReportAsOf", reportAsOf);
        }
        if (!StringHelpers.mj(reportBasis)) {
          this.Parameters.Ho("ReportBasis", reportBasis);
        }
      } 
      //Execute report to get column set        
      ((IRequestProcessor)metaValues)
        .M(SharedCache.Rv(operationName), this.Parameters, (IRequestDescriptor) this);
      //Create schema file
      ColumnNameList columnNamesCheck = new ColumnNameList();
      // By this point the execute call above has run with this object as its descriptor, and the
      // rows it produced are expected in Entries. columns holds one RequestSettings per output
      // position. columnNamesCheck holds the chosen names and is used only to keep them unique.
      ColumnNameList columns = new ColumnNameList();      
      // Only the leading rows shape the columns. The loop breaks at the first row whose rowtype is
      // not TitleData, so later title rows mixed in among data rows are never examined.
      for(int i = 0; i < this.Entries.F(); i++) {
        IRequestParams pre = (IRequestParams)this.Entries.F(i);
        // The row type is read through the column named in columnRowType, and the header texts
        // through columnHeaderCol.
        string rowType = pre.Xj(columnRowType);
        if(rowType.Equals("TitleData")) {
          // Each header position y in this title row either creates the column at y or extends its
          // name. The inner loop is bounded by pre.XX(columnHeaderCol).
          for(int y = 0; y < pre.XX(columnHeaderCol); y++) {  
            string name = "";
            // A position takes the header text as is on the first row, at a position not yet
            // filled, or when the name already there starts with Label. Otherwise non-empty text
            // is appended to the existing name with an underscore. Example: Total at y=2 on row 0,
            // then Amount at y=2 on row 1, gives Total_Amount.
            if (i == 0 || columns.F() <= y || ((RequestSettings) columns.F(y)).ConnectionName.StartsWith(nameLabel)) {
              name = pre.HD(columnHeaderCol, y);
            }
            else if(!StringHelpers.mj(pre.HD(columnHeaderCol, y))) {
              name = ((RequestSettings)columns.F(y)).ConnectionName + "_" + pre.HD(columnHeaderCol, y);
            }

            // When name is empty, the else branch below names the column Label instead. A later
            // title row can then replace that name, because the prefix test above treats names
            // starting with Label as placeholders.
            if (!name.Equals("")) {
              RequestSettings cde = new RequestSettings();
              // Label keeps the header text before any replacement. Only ConnectionName is
              // rewritten.
              cde.Label = name;

              // Symbols are spelled out before StringHelpers.mA runs. Example: "% of Sales"
              // becomes "Percent of Sales", and "Days > 90" becomes "Days Greater Than 90".
              if(name.IndexOf("#") > -1) {
                name = name.Replace("#","Number");
              }
              if(name.IndexOf("%") > -1) {
                name = name.Replace("%", "Percent");
              }
              if(name.IndexOf(" > ") > -1) {
                name = name.Replace(" > ", " Greater Than ");
              }
              if(name.IndexOf(" < ") > -1) {
                name = name.Replace(" < ",  " Less Than ");
              }
              name = StringHelpers.mA(name);

              // A numeric suffix is added until the name is unused, starting at 2. Example: with
              // Amount and Amount_2 already taken, the result is Amount_3. The check runs against
              // every name recorded so far, including the one currently held at this position.
              string uniqueName = name;
              for (int z = 2; columnNamesCheck.Contains(uniqueName); z++) {
                uniqueName = name + "_" + z;
              }
              name = uniqueName;
              cde.ConnectionName = name;
              // The data type is read from the "datatype" column at the same position and mapped
              // by getDataType. Limit records the one-based position, so y=0 becomes ColumnValue1
              // in the script.
              cde.ColumnType = pre.HD("datatype", y);
              cde.ValueType = getDataType(cde.ColumnType);
              cde.Limit = (y + 1);             
              // A position that already has an entry gets the new entry through i(cde, y) on both
              // lists. Otherwise both lists append it, so the two lists receive the same operation
              // at the same index.
              if(columns.F() > y) {
                columns.i(cde,y);
                columnNamesCheck.i(cde.ConnectionName, y);
              }
              else {
                columns.Add(cde);
                columnNamesCheck.Add(cde.ConnectionName);
              }
            }
            else {
              // A position with empty header text still gets a column so that later positions keep
              // their numbering. It is named Label, Label_2, Label_3 and so on in order of
              // appearance.
              RequestSettings cde = new RequestSettings();
              name = "Label";
              string uniqueName = name;
              for(int z = 2; columnNamesCheck.Contains(uniqueName); z++) {
                uniqueName = name + "_" + z;
              }
              name = uniqueName;
              cde.ConnectionName = name;              
              cde.ColumnType = pre.HD("datatype", y);
              cde.ValueType = getDataType(cde.ColumnType);
              cde.Limit = (y + 1);              
              // This uses the same replace-or-append step as the named branch, so a placeholder
              // column can be replaced by a later title row.
              if (columns.F() > y) {
                columns.i(cde, y);
                columnNamesCheck.i(cde.ConnectionName, y);
              }
              else {
                columns.Add(cde);
                columnNamesCheck.Add(cde.ConnectionName);
              }
            }
          }
        }
        else {
          // The first non-title row ends column discovery for the whole report.
          break;
        }        
      }
      
      // When the caller gives no description, one is taken by position from ReportDescriptions.
      // This relies on that list having the same order and entry count as ReportNames. Example:
      // ARAGINGSUMMARY is at index 4 in ReportNames, and index 4 in ReportDescriptions is "A/R
      // Aging Summary", giving "A/R Aging Summary Report". An unmatched type keeps the description
      // as it was read.
      string reportDescription = metaValues.jq("ReportDescription");
      if (StringHelpers.mj(reportDescription)) {
        string[] nameList = StringHelper.g(ReportNames, ",");
        string[] descList = StringHelper.g(ReportDescriptions, ",");

        for(int i = 0; i < nameList.Length; i++) {
          if(reportType.Equals(nameList[i].Trim().ToUpper())) {
            reportDescription = descList[i].Trim() + " Report";
            break;
          }
        }
      }
      // A second builder assembles the schema file text in order: info header, column attrs,
      // optional RowType, input defaults, table settings, then the GET script.
      XmlBuilder writer = new XmlBuilder();
      writer.XI("");
      // The title is the cleaned report name, and a period is appended after the description. The
      // example above would be written as "A/R Aging Summary Report.".
      writer.XI("  <rsb:info title=\"" + 
        reportName + "\" description=\"" +
        reportDescription + ".\">\r\n");
      string spacing = "    ";
      // ID comes before the report columns and is the only attr marked key="true".
      writer.XI(spacing + "<attr name=\"ID\" xs:type=\"integer\" readonly=\"true\" key=\"true\" desc=\"The row number.\" />\r\n");
      // One read-only attr is written per discovered column, in position order, with its mapped
      // xs:type. Example desc: "The Amount column of the APAgingDetail report."
      for (int i = 0; i < columns.F(); i++) {
        RequestSettings def = (RequestSettings)columns.F(i);
        writer.XI(spacing + "<attr name=\"" + def.ConnectionName + "\" xs:type=\"" +
          def.ValueType + "\" readonly=\"true\" desc=\"The " +
          def.ConnectionName + " column of the " + reportDesc + " report.\" />\r\n");
      }

      // RowType is added only when StringHelpers.V returns true for IncludeRowtype, with false
      // passed as its fallback argument. This matches the input's declared default of FALSE.
      if (StringHelpers.V(metaValues.jq("IncludeRowtype"), false)) {
        writer.XI(spacing + "<attr name=\"RowType\" xs:type=\"string\" readonly=\"true\" desc=\"The type of data in the row. For example, Text, Data, Subtotal, or Total.\" />\r\n");
      }
      writer.XI("\r\n");
  
      // This mirrors the Parameters block branch by branch. Each fragment is written through
      // insToXML with the value the caller supplied, so the schema carries those values as
      // defaults.
      if (operationName.Equals("qbReportAging") || operationName.Equals("qbReportGeneralDetail") ||
        operationName.Equals("qbReportGeneralSummary") || operationName.Equals("qbReportJob") ||
        operationName.Equals("qbReportPayrollDetail") || operationName.Equals("qbReportPayrollSummary") ||
        operationName.Equals("qbReportTime")) {

        writer.XI(insToXML(spacing + functionDate, reportPeriod));
        // The same exclusion as in the Parameters block, so the macro input is missing from this
        // report type's schema.
        if (!reportType.Equals("PHYSICALINVENTORYWORKSHEET")) {
          writer.XI(insToXML(spacing + functionMacro, reportDateRangeMacro));
        }
        // Time reports get no account inputs, matching what was forwarded above.
        if (!operationName.Equals("qbReportTime")) {
          writer.XI(insToXML(spacing + functionAccountType, accountType));
          writer.XI(insToXML(spacing + functionAccountList, accountLists));
          writer.XI(insToXML(spacing + functionAccountListType, accountListType));
        }
        writer.XI(insToXML(spacing + functionEntityType, entityType));
        writer.XI(insToXML(spacing + functionEntityList, entityLists));
        writer.XI(insToXML(spacing + functionEntityListType, entityListType));
        writer.XI(insToXML(spacing + functionItemType, itemType));
        writer.XI(insToXML(spacing + functionItemList, itemLists));
        writer.XI(insToXML(spacing + functionItemListType, itemListType));
        writer.XI(insToXML(spacing + functionClassList, classLists));
        writer.XI(insToXML(spacing + functionClassListType, classListType));
        // The filter fragment is written with the transactionTypes local, which was never read
        // from the request.
        if (!operationName.Equals("qbReportTime")) {
          writer.XI(insToXML(spacing + functionFilter, transactionTypes));
          writer.XI(insToXML(spacing + functionModifiedDateRange, modifiedDateRange));
          writer.XI(insToXML(spacing + functionModifiedMacro, modifiedDateRangeMacro));
          writer.XI(insToXML(spacing + functionDetailLevel, detailLevel));
          writer.XI(insToXML(spacing + functionPostingStatus, postingStatus));
        }
        // ReportAsOf is written for every operation in this group except payroll summary and time.
        if (!operationName.Equals("qbReportPayrollSummary") && !operationName.Equals("qbReportTime")) {
          writer.XI(insToXML(spacing + functionOpenDate, reportAsOf));
        }
        // Each operation gets its extra fragments in the same grouping used when Parameters was
        // filled.
        if (operationName.Equals("qbReportGeneralSummary")) {
          writer.XI(insToXML(spacing + functionColumns, summarizeColumnsBy));
          writer.XI(insToXML(spacing + functionIncSubColumns, includeSubColumns));          
          writer.XI(insToXML(spacing + functionBasis, reportBasis));
          writer.XI(insToXML(spacing + functionReturnColumns, returnColumns));
          writer.XI(insToXML(spacing + functionReturnRows, returnRows));
          writer.XI(insToXML(spacing + functionIncCalendar, reportCalendar));
        }
        else if (operationName.Equals("qbReportGeneralDetail")) {
          writer.XI(insToXML(spacing + functionIncAccounts, includeAccounts));
          writer.XI(insToXML(spacing + functionBasis, reportBasis));
          writer.XI(insToXML(spacing + functionIncColumns, includeColumns));
          writer.XI(insToXML(spacing + functionRows, summarizeRowsBy));
        }
        else if (operationName.Equals("qbReportJob")) {
          writer.XI(insToXML(spacing + functionColumns, summarizeColumnsBy));
          writer.XI(insToXML(spacing + functionIncSubColumns, includeSubColumns));          
        }
        else if (operationName.Equals("qbReportAging")) {
          writer.XI(insToXML(functionIncColumns,includeColumns));          
        }
        else if (operationName.Equals("qbReportPayrollDetail")) {
          writer.XI(insToXML(spacing + functionColumns, summarizeColumnsBy));
          writer.XI(insToXML(spacing + functionIncColumns, includeColumns));
          writer.XI(insToXML(spacing + functionIncAccounts, includeAccounts));
          writer.XI(insToXML(spacing + functionRows, summarizeRowsBy));
        }
        else if (operationName.Equals("qbReportPayrollSummary") || operationName.Equals("qbReportTime")) {
          writer.XI(insToXML(spacing + functionColumns, summarizeColumnsBy));
          writer.XI(insToXML(spacing + functionIncSubColumns, includeSubColumns));          
          writer.XI(insToXML(spacing + functionIncCalendar, reportCalendar));
          writer.XI(insToXML(spacing + functionReturnRows, returnRows));
          writer.XI(insToXML(spacing + functionReturnColumns, returnColumns));
        }
      }
      else if(operationName.Equals("qbReportBudgetSummary")) {
        writer.XI(insToXML(spacing + functionFiscalYear, fiscalYear));
        writer.XI(insToXML(spacing + functionBudgetCriterion, budgetCriterion));
        writer.XI(insToXML(spacing + functionBudgetColumn, summarizeBudgetColumnsBy));
        writer.XI(insToXML(spacing + functionBudgetRow, summarizeBudgetRowsBy));
      }
      else if(operationName.Equals("qbReportCustomDetail")) {
        writer.XI(insToXML(spacing + functionDetailLevel,detailLevel));        
        writer.XI(insToXML(spacing + functionIncColumns,includeColumns));
        writer.XI(insToXML(spacing + functionDate,reportPeriod));
        writer.XI(insToXML(spacing + functionMacro,reportDateRangeMacro));
        writer.XI(insToXML(spacing + functionAccountType,accountType));
        writer.XI(insToXML(spacing + functionAccountListType, accountListType));
        writer.XI(insToXML(spacing + functionAccountList, accountLists));
        writer.XI(insToXML(spacing + functionEntityType, entityType));
        writer.XI(insToXML(spacing + functionEntityListType, entityListType));
        writer.XI(insToXML(spacing + functionEntityList, entityLists));
        writer.XI(insToXML(spacing + functionItemType, itemType));
        writer.XI(insToXML(spacing + functionItemListType, itemListType));
        writer.XI(insToXML(spacing + functionItemList, itemLists));
        writer.XI(insToXML(spacing + functionClassListType, classListType));
        writer.XI(insToXML(spacing + functionClassList,classLists));
        writer.XI(insToXML(spacing + functionFilter, transactionTypes));
        writer.XI(insToXML(spacing + functionModifiedDateRange,modifiedDateRange));
        writer.XI(insToXML(spacing + functionModifiedMacro,modifiedDateRangeMacro));
        writer.XI(insToXML(spacing + functionPostingStatus,postingStatus));
        writer.XI(insToXML(spacing + functionRows,summarizeRowsBy));
        writer.XI(insToXML(spacing + functionIncAccounts,includeAccounts));
        writer.XI(insToXML(spacing + functionOpenDate,reportAsOf));
        writer.XI(insToXML(spacing + functionBasis,reportBasis));        
      }
      writer.XI("\r\n");
      writer.XI("  </rsb:info>\r\n");
      writer.XI("\r\n");
      writer.XI("  <!-- Table specific information -->\r\n");
      // The operation name and report type chosen above are stored in the schema, so later runs of
      // the generated file call the same operation the columns were learned from.
      writer.XI("  <rsb:set attr=\"operationname\" value=\"" + operationName + "\"/>\r\n");
      writer.XI("  <rsb:set attr=\"reporttype\" value=\"" + reportType + "\"/>\r\n");
      // Written as a fixed setting in every generated schema.
      writer.XI("  <rsb:set attr=\"pushtitlecolumns\" value=\"false\"/>\r\n");
      writer.XI("\r\n");
      writer.XI("<!-- Operation definitions -->\r\n");
      // The generated GET script copies each singular list input into the plural attribute name,
      // then calls the execute operation and maps every result column.
      writer.XI("<rsb:script method=\"GET\">\r\n");
      writer.XI("\r\n");
      // The copies accountlist to accountlists, entitylist to entitylists, itemlist to itemlists
      // and classlist to classlists match the plural keys used when Parameters was filled.
      writer.XI("  <rsb:check attr=\"_input.accountlist\">\r\n");
      writer.XI("    <rsb:set attr=\"_input.accountlists\" value=\"[_input.accountlist]\"/>\r\n");
      writer.XI("  </rsb:check>\r\n");
      writer.XI("  <rsb:check attr=\"_input.entitylist\">\r\n");
      writer.XI("    <rsb:set attr=\"_input.entitylists\" value=\"[_input.entitylist]\"/>\r\n");
      writer.XI("  </rsb:check>\r\n");
      writer.XI("  <rsb:check attr=\"_input.itemlist\">\r\n");
      writer.XI("    <rsb:set attr=\"_input.itemlists\" value=\"[_input.itemlist]\"/>\r\n");
      writer.XI("  </rsb:check>\r\n");
      writer.XI("  <rsb:check attr=\"_input.classlist\">\r\n");
      writer.XI("    <rsb:set attr=\"_input.classlists\" value=\"[_input.classlist]\"/>\r\n");
      writer.XI("  </rsb:check>\r\n");
      writer.XI("\r\n");
      // Each discovered column is set from ColumnValue followed by its one-based Limit. Example:
      // the third column reads [ColumnValue3 | def()]. A single push then emits the row.
      writer.XI("  <rsb:call op=\"quickbooksadoDesktopExecuteReport\">\r\n");
      for(int i = 0; i < columns.F(); i++) {
        RequestSettings def = (RequestSettings)columns.F(i);
        writer.XI("    <rsb:set attr=\"" + def.ConnectionName + "\" value=\"[ColumnValue" + def.Limit + " | def()]\" />\r\n");
      }

      writer.XI("    <rsb:push />\r\n");
      writer.XI("  </rsb:call>\r\n");
      writer.XI("</rsb:script>\r\n");
      writer.XI("\r\n");
      writer.XI("</rsb:script>");
      //Create file from input        
      StringHelpers.x(metaValues, writer.ToString(), fileName, false);
      // These values are set only after the file write call has returned. result is the fixed text
      // success, schemafile is the full location, and columns is the string form of columns.F(),
      // the same bound the attr and script loops use.
      metaValues.Hf("result", "success");
      metaValues.Hf("schemafile", location);
      metaValues.Hf("columns",""+columns.F());
      // Passes a title built from the report name and a message naming the full path of the schema
      // file.
      metaValues.HL("Schema: " + reportName + ".rsd", "The schema " + location + " was created.");
      
    }
    /// <summary>
    /// Maps a column's data type text to the xs:type written in the schema. AMTTYPE becomes double
    /// and DATETYPE becomes date. Any other value, including one in different letter case, becomes
    /// string.
    /// </summary>
    private string getDataType(string dataType) {
      string dataTypeStr = "string";
      if(dataType.Equals("AMTTYPE")) {
        dataTypeStr = "double";
      }
      else if(dataType.Equals("DATETYPE")) {
        dataTypeStr = "date";
      }
      return dataTypeStr;
    }
    /// <summary>
    /// Adds a default to an input fragment. Every fragment ends with the four characters '/',
    /// '&gt;', carriage return and line feed. When StringHelpers.mj does not hold for value,
    /// StringHelper.O is given input.Length - 4 to cut that ending, then default="…" holding
    /// StringHelpers.nm(value) and a new " /&gt;" ending are appended. Otherwise the fragment is
    /// returned unchanged.
    /// </summary>
    private string insToXML(string input, string value) {
      string funcStr = input;
      if(!StringHelpers.mj(value)) {
        funcStr = StringHelper.O(input, 0, input.Length - 4) + " default=\"" + StringHelpers.nm(value) + "\" />\r\n";
      }
      return funcStr;
    }
    /// <summary>
    /// Appends a row to Entries. WriteSchema reads these rows by index after the execute call, so
    /// the order in which they are added decides which rows count as leading title rows.
    /// </summary>
    public void AddRow(IRequestParams row) {
      this.Entries.Add(row);
    }
    /// <summary>
    /// A comma-separated list of report types with padding that every use trims. It feeds the
    /// ReportType values attribute, the name and description lookup in WriteSchema, and the
    /// position lookup into ReportDescriptions. Entries must stay in the same order and count as
    /// ReportDescriptions.
    /// </summary>
    static string ReportNames = "1099Detail  , APAgingDetail    , APAgingSummary    , ARAgingDetail    , ARAgingSummary    , AuditTrail  , BalanceSheetBudgetOverview    , BalanceSheetBudgetVsActual , BalanceSheetDetail   , BalanceSheetPrevYearComp           , BalanceSheetStandard   , BalanceSheetSummary   , CheckDetail  , CollectionsReport  , CustomDetail ,  CustomerBalanceDetail   , CustomerBalanceSummary   , DepositDetail  , EmployeeEarningsSummary   , EmployeeStateTaxesDetail    , EstimatesByJob   , ExpenseByVendorDetail    , ExpenseByVendorSummary    , GeneralLedger  , IncomeByCustomerDetail    , IncomeByCustomerSummary    , IncomeTaxDetail   , IncomeTaxSummary   , InventoryStockStatusByItem     , InventoryStockStatusByVendor     , InventoryValuationDetail   , InventoryValuationSummary   , ItemEstimatesVsActuals    , ItemProfitability  , JobEstimatesVsActualsDetail     , JobEstimatesVsActualsSummary     , JobProfitabilityDetail   , JobProfitabilitySummary   , JobProgressInvoicesVsEstimates     , Journal , MissingChecks  , OpenInvoices  , OpenPOs              , OpenPOsByJob                , OpenSalesOrderByCustomer      , OpenSalesOrderByItem      , PayrollItemDetail   , PayrollLiabilityBalances   , PayrollReviewDetail   , PayrollSummary  , PayrollTransactionDetail   , PayrollTransactionsByPayee    , PendingSales  , PhysicalInventoryWorksheet   , ProfitAndLossBudgetOverview     , ProfitAndLossBudgetPerformance   , ProfitAndLossBudgetVsActual      , ProfitAndLossByClass   , ProfitAndLossByJob   , ProfitAndLossDetail  , ProfitAndLossPrevYearComp          , ProfitAndLossStandard  , ProfitAndLossYTDComp         , PurchaseByItemDetail    , PurchaseByItemSummary    , PurchaseByVendorDetail    , PurchaseByVendorSummary    , SalesByCustomerDetail    , SalesByCustomerSummary    , SalesByItemDetail    , SalesByItemSummary    , SalesByRepDetail    , SalesByRepSummary    , SalesTaxLiability   , SalesTaxRevenueSummary    , TimeByItem   , TimeByJobDetail    , TimeByJobSummary    , TimeByName   , TrialBalance  , TxnDetailByAccount    , TxnListByCustomer    , TxnListByDate    , TxnListByVendor    , UnbilledCostsByJob    , UnpaidBillsDetail   , VendorBalanceDetail   , VendorBalanceSummary";
    /// <summary>
    /// The descriptions, matched to ReportNames by position only. Inserting or removing an entry
    /// here without the same change in ReportNames shifts every later description onto the wrong
    /// report.
    /// </summary>
    static string ReportDescriptions = "Detail 1099 , A/P Aging Detail , A/P Aging Summary , A/R Aging Detail , A/R Aging Summary , Audit Trail , Balance Sheet Budget Overview , Budget vs. Actual          , Balance Sheet Detail , Balance Sheet Prev Year Comparison , Balance Sheet Standard , Balance Sheet Summary , Check Detail , Collections Report , Custom Detail , Customer Balance Detail , Customer Balance Summary , Deposit Detail , Employee Earnings Summary , Employee State Taxes Detail , Estimates By Job , Expense By Vendor Detail , Expense By Vendor Summary , General Ledger , Income By Customer Detail , Income By Customer Summary , Income Tax Detail , Income Tax Summary , Inventory Stock Status By Item , Inventory Stock Status By Vendor , Inventory Valuation Detail , Inventory Valuation Summary , Item Estimates Vs Actuals , Item Profitability , Job Estimates Vs Actuals Detail , Job Estimates Vs Actuals Summary , Job Profitability Detail , Job Profitability Summary , Job Progress Invoices Vs Estimates , Journal , Missing Checks , Open Invoices , Open Purchase Orders , Open Purchase Orders By Job , Open Sales Orders By Customer , Open Sales Orders By Item , Payroll Item Detail , Payroll Liability Balances , Payroll Review Detail , Payroll Summary , Payroll Transaction Detail , Payroll Transactions By Payee , Pending Sales , Physical Inventory Worksheet , Budget Overview (Profit & Loss) , Profit & Loss Budget Performance , Budget vs Actual (Profit & Loss) , Profit & Loss By Class , Profit & Loss By Job , Profit & Loss Detail , Profit & Loss Prev Year Comparison , Profit & Loss Standard , Profit & Loss YTD Comparison , Purchase By Item Detail , Purchase By Item Summary , Purchase By Vendor Detail , Purchase By Vendor Summary , Sales By Customer Detail , Sales By Customer Summary , Sales By Item Detail , Sales By Item Summary , Sales By Rep Detail , Sales By Rep Summary , Sales Tax Liability , Sales Tax Revenue Summary , Time By Item , Time By Job Detail , Time By Job Summary , Time By Name , Trial Balance , Txn Detail By Account , Txn List By Customer , Txn List By Date , Txn List By Vendor , Unbilled Costs By Job , Unpaid Bills Detail , Vendor Balance Detail , Vendor Balance Summary";
    //date
    static string functionDate = ("<input name=\"ReportPeriod\"               "
     + ("desc=\"Report date range in the format fromdate:todate "
     + "where either value may be omitted for an open-ended range (e.g., 2009-12-25:)."
     + " Supported date format: yyyy-MM-dd.\" />\r\n"));
    //macro
    static string functionMacro = ("<input name=\"ReportDateRangeMacro\"       "
     + ("desc=\"A macro that can be specified for the report date range.\""
     + " value=\"ALL,TODAY,THISWEEK,THISWEEKTODATE,THISMONTH,"
     + "THISMONTHTODATE,THISQUARTER,THISQUARTERTODATE,THISYEAR,"
     + "THISYEARTODATE,YESTERDAY,LASTWEEK,LASTWEEKTODATE,"
     + "LASTMONTH,LASTMONTHTODATE,LASTQUARTER,LASTQUARTERTODATE,"
     + "LASTYEAR,LASTYEARTODATE,NEXTWEEK,NEXTFOURWEEKS,NEXTMONTH,"
     + "NEXTQUARTER,NEXTYEAR\" />\r\n"));
    //accountType
    static string functionAccountType = ("<input name=\"AccountType\"                "
     + ("desc=\"The specific type of account to request in the report.\""
     + " value=\"NONE,ACCOUNTSPAYABLE,ACCOUNTSRECEIVABLE,ALLOWEDFOR1099,"
     + "APANDSALESTAX,APORCREDITCARD,ARANDAP,ASSET,BALANCESHEET,BANK,BANKANDARANDAPANDUF,"
     + "BANKANDUF,COSTOFSALES,CREDITCARD,CURRENTASSET,CURRENTASSETANDEXPENSE,CURRENTLIABILITY,"
     + "EQUITY,EQUITYANDINCOMEANDEXPENSE,EXPENSEANDOTHEREXPENSE,FIXEDASSET,INCOMEANDEXPENSE,"
     + "INCOMEANDOTHERINCOME,LIABILITY,LIABILITYANDEQUITY,LONGTERMLIABILITY,NONPOSTING,ORDINARYEXPENSE,ORDINARYINCOME,"
     + "ORDINARYINCOMEANDCOGS,ORDINARYINCOMEANDEXPENSE,OTHERASSET,OTHERCURRENTASSET,OTHERCURRENTLIABILITY,"
     + "OTHEREXPENSE,OTHERINCOME,OTHERINCOMEOREXPENSE\" />\r\n"));
    //accountList
    static string functionAccountList = ("<input name=\"AccountList\"                "
     + ("desc=\"A comma separated list of account names or IDs. Also specify a value for AccountListType "
    + "if specifying a value for this input.\" />\r\n"));
    //accountListType
    static string functionAccountListType = ("<input name=\"AccountListType\"            "
     + ("desc=\"Allows the user to query for specific list accounts.\""
      + " value=\"LISTID,FULLNAME,LISTIDWITHCHILDREN,FULLNAMEWITHCHILDREN\" />\r\n"));
    //entityType
    static string functionEntityType = ("<input name=\"EntityType\"                 "
     + ("desc=\"The specific type of entity to request in the report.\""
      + " value=\"NONE,CUSTOMER,EMPLOYEE,OTHERNAME,VENDOR\" />\r\n"));
    //entityList
    static string functionEntityList = ("<input name=\"EntityList\"                 "
     + ("desc=\"A comma separated list of entity names or IDs. Also specify a value for EntityListType "
     + "if specifying a value for this input.\" />\r\n"));
    //entityListType
    static string functionEntityListType = ("<input name=\"EntityListType\"             "
     + ("desc=\"Allows the user to query for specific list of entities.\""
      + " value=\"LISTID,FULLNAME,LISTIDWITHCHILDREN,FULLNAMEWITHCHILDREN\" />\r\n"));
    //itemType
    static string functionItemType = ("<input name=\"ItemType\"                   "
     + ("desc=\"The specific type of item to request in the report.\""
      + " value=\"NONE,ALLEXCEPTFIXEDASSET,ASSEMBLY,DISCOUNT,FIXEDASSET,"
      + "INVENTORY,INVENTORYANDASSEMBLY,NONINVENTORY,OTHERCHARGE,PAYMENT,"
      + "SALES,SALESTAX,SERVICE\" />\r\n"));
    //itemList
    static string functionItemList = ("<input name=\"ItemList\"                   "
     + ("desc=\"A comma separated list of item names or IDs. Also specify a value for ItemListType "
    + "if specifying a value for this input.\" />\r\n"));
    //itemListType
    static string functionItemListType = ("<input name=\"ItemListType\"               "
     + ("desc=\"Allows the user to query for specific list of items.\""
      + " value=\"LISTID,FULLNAME,LISTIDWITHCHILDREN,FULLNAMEWITHCHILDREN\" />\r\n"));
    //classList
    static string functionClassList = ("<input name=\"ClassList\"                  "
     + ("desc=\"A comma separated list of class names or IDs. Also specify a value for ClassListType "
    + "if specifying a value for this input.\" />\r\n"));
    //classListType
    static string functionClassListType = ("<input name=\"ClassListType\"              "
     + ("desc=\"Allows the user to query for specific list of classes.\""
      + " value=\"LISTID,FULLNAME,LISTIDWITHCHILDREN,FULLNAMEWITHCHILDREN\" />\r\n"));
    //filter
    static string functionFilter = ("<input name=\"TransactionTypes\"           "
     + ("desc=\"A comma separated list of the transaction types you want the report to cover. "
     + "Values include ALL,ARREFUNDCREDITCARD,BILL,BILLPAYMENTCHECK,"
     + "BILLPAYMENTCREDITCARD,BUILDASSEMBLY,CHARGE,CHECK,CREDITCARDCHARGE,"
     + "CREDITCARDCREDIT,CREDITMEMO,DEPOSIT,ESTIMATE,INVENTORYADJUSTMENT,"
     + "INVOICE,ITEMRECEIPT,JOURNALENTRY,LIABILITYADJUSTMENT,PAYCHECK,PAYROLLLIABILITYCHECK,"
     + "PURCHASEORDER,RECEIVEPAYMENT,SALESORDER,SALESRECEIPT,SALESTAXPAYMENTCHECK,"
     + "TRANSFER,VENDORCREDIT,YTDADJUSTMENT.\" />\r\n"));
    //modifiedDateRange
    static string functionModifiedDateRange = ("<input name=\"ModifiedDateRange\"          "
     + ("desc=\"Date modified range in the format fromdate:todate where either value may be omitted "
     + "for an open-ended range (e.g., 2009-12-25:). Supported date format: yyyy-MM-dd.\" />\r\n"));
    //modifiedDateRangeMacro
    static string functionModifiedMacro = ("<input name=\"ModifiedDateRangeMacro\"     " +
     ("desc=\"A predefined date modified range.\""
     + " values=\"ALL,TODAY,THISWEEK,THISWEEKTODATE,THISMONTH,"
     + "THISMONTHTODATE,THISQUARTER,THISQUARTERTODATE,THISYEAR,"
     + "THISYEARTODATE,YESTERDAY,LASTWEEK,LASTWEEKTODATE,"
     + "LASTMONTH,LASTMONTHTODATE,LASTQUARTER,LASTQUARTERTODATE,"
     + "LASTYEAR,LASTYEARTODATE,NEXTWEEK,NEXTFOURWEEKS,NEXTMONTH,"
     + "NEXTQUARTER,NEXTYEAR\" />\r\n"));
    //detailLevel
    static string functionDetailLevel = ("<input name=\"DetailLevel\"                "
     + ("desc=\"The level of detail to include in the report.\""
      + " values=\"ALL, ALLEXCEPTSUMMARY, SUMMARYONLY\" />\r\n"));
    //columns
    static string functionColumns = ("<input name=\"SummarizeColumnsBy\"         "
     + ("desc=\"Determines which data the report calculates and how the columns "
     + "will be labeled across the top of the report.\""
     + " value=\"NONE,ACCOUNT,BALANCESHEET,CLASS,CUSTOMER,CUSTOMERTYPE,DAY,EMPLOYEE,FOURWEEK,HALFMONTH,"
     + "INCOMESTATEMENT,ITEMDETAIL,ITEMTYPE,MONTH,PAYEE,PAYMENTMETHOD,PAYROLLITEMDETAIL,QUARTER,SALESREP,SALESTAXCODE,"
     + "SHIPMETHOD,TERMS,TOTALONLY,TWOWEEK,VENDOR,VENDORTYPE,WEEK,YEAR\" />\r\n"));
    //rows
    static string functionRows = ("<input name=\"SummarizeRowsBy\"            "
     + ("desc=\"Determines along with includecolumnlist, in most cases, what data is calculated "
     + "for this report and controls how the rows are organized and labeled. For example, "
     + "if you set the value to Account, the reports row labels might be Checking, Savings, and so on.\""
     + " value=\"NONE,ACCOUNT,BALANCESHEET,CLASS,CUSTOMER,CUSTOMERTYPE,DAY,"
     + "EMPLOYEE,FOURWEEK,HALFMONTH,INCOMESTATEMENT,ITEMDETAIL,"
     + "ITEMTYPE,MONTH,PAYEE,PAYMENTMETHOD,PAYROLLITEMDETAIL,"
     + "QUARTER,SALESREP,SALESTAXCODE,SHIPMETHOD,TAXLINE,TERMS,TOTALONLY,"
     + "TWOWEEK,VENDOR,VENDORTYPE,WEEK,YEAR\" />\r\n"));
    //incSubColumns
    static string functionIncSubColumns = ("<input name=\"IncludeSubColumns\"          "
     + ("desc=\"A boolean indicating if subcolumns should be included.\" />\r\n"));
    //incColumns
    static string functionIncColumns = ("<input name=\"IncludeColumns\"             "
     + ("desc=\"A comma separated list of columns to include. "
      + "Supported values include ACCOUNT,AGING,"
      + "AMOUNT,AMOUNTDIFFERENCE,AVERAGECOST,BILLEDDATE,BILLINGSTATUS,CALCULATEDAMOUNT,CLASS,"
      + "CLEAREDSTATUS,COSTPRICE,CREDIT,CURRENCY,DATE,DEBIT,"
      + "DELIVERYDATE,DUEDATE,ESTIMATEACTIVE,EXCHANGERATE,"
      + "FOB,INCOMESUBJECTTOTAX,INVOICED,ITEM,ITEMDESC,"
      + "LASTMODIFIEDBY,LATESTORPRIORSTATE,MEMO,MODIFIEDTIME,"
      + "NAME,NAMEACCOUNTNUMBER,NAMEADDRESS,NAMECITY,"
      + "NAMECONTACT,NAMEEMAIL,NAMEFAX,NAMEPHONE,NAMESTATE,"
      + "NAMEZIP,OPENBALANCE,ORIGINALAMOUNT,PAIDAMOUNT,"
      + "PAIDSTATUS,PAIDTHROUGHDATE,PAYMENTMETHOD,PAYROLLITEM,"
      + "PONUMBER,PRINTSTATUS,PROGRESSAMOUNT,PROGRESSPERCENT,"
      + "QUANTITY,QUANTITYAVAILABLE,QUANTITYONHAND,QUANTITYONSALESORDER,"
      + "RECEIVEDQUANTITY,REFNUMBER,RUNNINGBALANCE,SALESREP,"
      + "SALESTAXCODE,SHIPDATE,SHIPMETHOD,SOURCENAME,"
      + "SPLITACCOUNT,SSNORTAXID,TAXLINE,TAXTABLEVERSION,"
      + "TERMS,TXNID,TXNNUMBER,TXNTYPE,UNITPRICE,USEREDIT,"
      + "VALUEONHAND,WAGEBASE,WAGEBASETIPS\" />\r\n"));
    //incAccounts
    static string functionIncAccounts = ("<input name=\"IncludeAccounts\"            "
     + ("desc=\"Indicates whether this report should include all accounts or just those "
     + "that are currently in use.\"" + " value=\"ALL,INUSE\" />\r\n"));
    //incCalendar
    static string functionIncCalendar = ("<input name=\"ReportCalendar\"             "
     + ("desc=\"Specifies the type of year that will be used for this report.\""
      + " values=\"NONE,CALENDARYEAR,FISCALYEAR,TAXYEAR\" />\r\n"));
    //returnRows
    static string functionReturnRows = ("<input name=\"ReturnRows\"                 "
     + ("desc=\"Specifies whether you want the report to include only rows with active information, "
     + "only rows with nonzero values, or all rows regardless of their content or active status.\""
      + " values=\"NONE,ACTIVEONLY,NONZERO,All\" />\r\n"));
    //returnColumns
    static string functionReturnColumns = ("<input name=\"ReturnColumns\"              "
     + ("desc=\"Specifies whether you want the report to include only columns with active information, "
     + "only columns with nonzero values, or all columns regardless of their content or active status.\""
     + " values=\"NONE,ACTIVEONLY,NONZERO,All\" />\r\n"));
    //postingStatus
    static string functionPostingStatus = ("<input name=\"PostingStatus\"              "
     + ("desc=\"Allows you to query for posting reports, nonposting reports, or reports that are either one.\""
      + " values=\"EITHER,NONPOSTING,POSTING\" />\r\n"));
    //openDate
    static string functionOpenDate = ("<input name=\"ReportAsOf\"                 "
     + ("desc=\"The report will return open balance information up to the "
     + "reportopenbalanceasof date.\" value=\"REPORTENDDATE,TODAY\" />\r\n"));
    //basis
    static string functionBasis = ("<input name=\"ReportBasis\"                "
     + ("desc=\"If reportbasis is Cash, the report bases income and expenses on the dates "
     + "when money changed hands. If Accrual, the report bases income on the dates when customers "
     + "were invoiced and bases expenses on the dates when bills were entered. If None, the report uses "
     + "the default report basis, which is either the QuickBooks preference setting or the QuickBooks default "
     + "for a given type of report. In a report response, the SDK returns None for "
     + "reports that do not support a report basis. (The 1099 report, for example, has its own basis for generation.)\" />\r\n"));
    //fiscalYear
    static string functionFiscalYear = ("<input name=\"FiscalYear\"                 "
     + ("desc=\"The fiscal year of the budget to be queried. For example, 2014.\" />\r\n"));
    //budgetCriterion
    static string functionBudgetCriterion = ("<input name=\"BudgetCriterion\"            "
     + ("desc=\"Specifies what this budget covers.\""
      + " value=\"NONE,ACCOUNTS,ACCOUNTSANDCLASSES,ACCOUNTSANDCUSTOMERS\" />\r\n"));
    //budgetColumn
    static string functionBudgetColumn = ("<input name=\"SummarizeBudgetColumnsBy\"   "
     + ("desc=\"The data the report calculates and how the columns will be labeled across "
     + "the top of the report.\"" + " values=\"NONE,CLASS,CUSTOMER,DATE\" />\r\n"));
    //budgetRow
    static string functionBudgetRow = ("<input name=\"SummarizeBudgetRowsBy\"      "
     + ("desc=\"How rows are to be labeled in the report. For example, "
     + "if you set the value to Account, the row labels of the report "
     + "might be Checking, Savings, and so on.\" values=\"NONE,CLASS,CUSTOMER,ACCOUNT\" />\r\n"));

    /// <summary>
    /// The prefix that marks a placeholder column name. A column at a position whose current name
    /// starts with it, such as Label or Label_2, takes later header text as is instead of gaining a
    /// prefix.
    /// </summary>
    static String nameLabel = "Label";

    /// <summary>
    /// The key under which each row's type is read. The column-discovery loop accepts only the
    /// value TitleData.
    /// </summary>
    static string columnRowType = "rowtype";
    /// <summary>
    /// The key under which each row's header texts are read, both for counting the positions and
    /// for reading the text at each position.
    /// </summary>
    static string columnHeaderCol = "column_value";
  }
}

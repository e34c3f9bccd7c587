/*
 * Builds a qbXML report request from the context's settings, sends it through a QbXmlDocument, and
 * turns the XML response into rows on the same context. ProcessReport drives the sequence.
 * ReadFilters fills the filter fields from settings, ResetState gives subclasses a hook,
 * BuildRequestXml wraps the subclass body and the present filters in the qbXML envelope, and the
 * response is parsed into navigator. ParseColumnTitles then reads every ColDesc into
 * columnDescriptions and rowTypes, WriteTitleRows emits one row per title level, and WriteDataRows
 * emits one row per non-empty ReportData child. Subclasses supply RequestName and
 * WriteRequestBody, and the private fields carry state from one step to the next.
 */
namespace QuickBooksConnector {
    /// <summary>
    /// The base report message set class.
    /// </summary>
    internal abstract class ReportRequestBase : QbXmlBuilder {
        /// <summary>
        /// reportDateMacro and reportPeriod are alternatives. BuildRequestXml writes the period
        /// only when it is enabled and the macro is absent or equal to DateMacro.All; otherwise it
        /// writes the macro, if there is one.
        /// </summary>
        private DateMacroFilter reportDateMacro = null;
        
        private DateRangeFilter reportPeriod = null;
        
        private AccountFilter accountFilter = null;
        
        private EntityFilter entityFilter = null;
        
        private ItemFilter itemFilter = null;
        
        private ListFilter classFilter = null;
        
        private ReportTxnTypeFilter txnTypeFilter = null;
        
        /// <summary>
        /// Paired with modifiedDateMacro by the same rule as reportPeriod and reportDateMacro, but
        /// for the modified-date filter.
        /// </summary>
        private DateRangeFilter modifiedDateRange = null;
        
        private DateMacroFilter modifiedDateMacro = null;
        
        private ReportDetailLevelFilter detailLevel = null;
        
        private ReportPostingStatusFilter postingStatus = null;

        private AccountInclusion includeAccounts = null;
        
        private ReportBasis reportBasis = null;
        
        /// <summary>
        /// Holds the parsed response, created in ProcessReport. ParseColumnTitles, WriteDataRows
        /// and TryGetAttribute all move it with SetXPath, so each call changes the position the
        /// next one starts from, and none of them can run before ProcessReport assigns it.
        /// </summary>
        private XmlPathNavigator navigator = null;
        
        /// <summary>
        /// When true, BuildRequestXml appends a literal IncludeSubcolumns element. When false,
        /// nothing is written for it.
        /// </summary>
        private bool includeSubcolumns = false;
        
        private ReportCalendar reportCalendar = null;
        
        private ReturnColumnsRowsParameter returnColumns = null;
        
        private ReturnColumnsRowsParameter returnRows = null;
        
        /// <summary>
        /// One ReportOptions per ColDesc of the last response, holding its dataType and the text of
        /// its ColTitle entries. The list is replaced on each ParseColumnTitles call.
        /// </summary>
        private ColumnNameList columnDescriptions = null;
        
        /// <summary>
        /// Receives a "TitleData" entry for each parsed column. WriteTitleRows reads it by title
        /// row index to set each title row's rowtype field.
        /// </summary>
        private ColumnNameList rowTypes = null;

        /// <summary>
        /// Internal and never created in this class, so a subclass must assign it. ReadFilters only
        /// sets its date when it already exists and reportasof is non-empty, and BuildRequestXml
        /// writes it only when IsEnabled2 returns true.
        /// </summary>
        internal AsOfDateFilter asOfFilter = null;
        
        /// <summary>
        /// Internal so subclasses can set it directly. ReadFilters also assigns it from the
        /// summarizecolumnsby setting, and BuildRequestXml writes it whenever it is non-null.
        /// </summary>
        internal SummarizeColumnsByFilter summarizeColumnsBy = null;
        
        internal SummarizeRowsByFilter summarizeRowsBy = null;
        
        /// <summary>
        /// Unlike the other filters, this list is created eagerly, because BuildRequestXml reads
        /// its count without a null check. ReadFilters adds the parsed includecolumns entries to
        /// it.
        /// </summary>
        internal ColumnNameList columnSelections = new ColumnNameList();

        /// <summary>
        /// Build the QBXML representation.
        /// </summary>
        /// <param name="version">
        /// The version supported.
        /// </param>
        /// <returns>
        /// QBXML.
        /// </returns>
        protected virtual string BuildRequestXml(string version) {
            XmlBuilder builder = new XmlBuilder();
            builder.Append("<?xml version=\"1.0\" ?>");
            // A null or empty version falls back to "3.0" in the processing instruction, so
            // version null yields <?qbxml version="3.0" ?>.
            builder.Append("<?qbxml version=\"" + ((QuickBooksConnector.StringHelpers.IsNullOrEmpty(version)) ? "3.0" : version) + "\" ?>");
            builder.Append("<QBXML>");
            builder.Append("<QBXMLMsgsRq onError=\"stopOnError\">");
            // The opening and closing request tags are both derived from RequestName. A name X
            // gives <XRq> here and </XRq> at the end, and ReportRootPath expects XRs in the
            // response.
            builder.Append("<" + this.RequestName() + "Rq>");
            // The subclass body is written first, so its elements come before every filter
            // element. The order of the appends below is the element order in the request.
            this.WriteRequestBody(builder);
            // The explicit range is written only if it exists, IsEnabled returns true, and no
            // macro other than All was given. If the range exists but is not enabled, the else
            // branch writes the macro when there is one. With neither, no report date element is
            // written.
            if (((reportPeriod != null) 
                        && (reportPeriod.IsEnabled() 
                        && ((reportDateMacro == null) 
                        || (reportDateMacro.GetMacro() == DateMacro.All))))) {
                reportPeriod.WriteTo(builder);
            }
            else {
                if ((reportDateMacro != null)) {
                    reportDateMacro.WriteTo(builder);
                }
            }
            if ((accountFilter != null)) {
                accountFilter.WriteTo(builder);
            }
            if ((entityFilter != null)) {
                entityFilter.WriteTo(builder);
            }
            if ((itemFilter != null)) {
                itemFilter.WriteTo(builder);
            }
            if ((classFilter != null)) {
                classFilter.WriteTo(builder);
            }
            if ((txnTypeFilter != null)) {
                txnTypeFilter.WriteTo(builder);
            }
            // Same choice as for the report date, applied to the modified-date range and macro.
            if (((modifiedDateRange != null) 
                        && (modifiedDateRange.IsEnabled() 
                        && ((modifiedDateMacro == null) 
                        || (modifiedDateMacro.GetMacro() == DateMacro.All))))) {
                modifiedDateRange.WriteTo(builder);
            }
            else {
                if ((modifiedDateMacro != null)) {
                    modifiedDateMacro.WriteTo(builder);
                }
            }
            if ((detailLevel != null)) {
                detailLevel.WriteTo(builder);
            }
            if ((postingStatus != null)) {
                postingStatus.WriteTo(builder);
            }
            if ((summarizeColumnsBy != null)) {
                summarizeColumnsBy.WriteTo(builder);
            }
            if ((summarizeRowsBy != null)) {
                summarizeRowsBy.WriteTo(builder);
            }
            if (includeSubcolumns) {
                builder.Append("<IncludeSubcolumns>true</IncludeSubcolumns>");
            }
            if ((reportCalendar != null)) {
                reportCalendar.WriteTo(builder);
            }
            if ((returnRows != null)) {
                returnRows.WriteTo(builder);
            }
            if ((returnColumns != null)) {
                returnColumns.WriteTo(builder);
            }
            // Each entry is cast to ColumnSelection, the type ReadFilters adds. An entry of
            // another type would raise InvalidCastException here.
            if ((columnSelections.GetCount() > 0)) {
                int index;
                for (index = 0; index < columnSelections.GetCount(); index++) {
                    ((ColumnSelection)(columnSelections.GetItem(index))).WriteTo(builder);
                }
            }
            if ((includeAccounts != null)) {
                includeAccounts.WriteTo(builder);
            }
            if (((asOfFilter != null) 
                        && asOfFilter.IsEnabled2())) {
                asOfFilter.WriteTo(builder);
            }
            if ((reportBasis != null)) {
                reportBasis.WriteTo(builder);
            }
            // Closes the request, message set and root in the reverse order they were opened.
            builder.Append("</" + this.RequestName() + "Rq>");
            builder.Append("</QBXMLMsgsRq>");
            builder.Append("</QBXML>");
            string xml = builder.ToString();
            return xml;
        }
        
        protected abstract void WriteRequestBody(XmlBuilder builder);
        
        protected abstract string RequestName();

        /// <summary>
        /// Send the report message set to the QuickBooks application.
        /// </summary>
        /// <param name="context">
        /// The IO circuit object.
        /// </param>
        protected internal void ProcessReport(RequestContext3 context) {
            // Filters are read before ResetState and before the request is built, so the XML
            // reflects the current settings. ResetState does nothing in this class and exists for
            // subclasses to override.
            ReadFilters(context);
            this.ResetState();
            QbXmlDocument document = new QbXmlDocument();
            // The connection string is applied only when the conn setting is non-empty.
            string connection = context.GetSetting("conn");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(connection)) {
                document.SetConnectionString(connection);
            }
            // The record file name is placed inside double quotes in the option string, so a
            // setting of out.xml becomes RecordToFile="out.xml".
            string recordFile = context.GetSetting("recordtofile");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(recordFile)) {
                document.AddOption("RecordToFile=\"" + recordFile + "\"");
            }
            string response = "";
            document.AddOption("IgnoreQBOEWarnings=True");
            string version = context.GetSetting("qbxmlversion");
            // The same qbxmlversion value goes to SetVersion and to BuildRequestXml, where an
            // empty value becomes "3.0" in the XML.
            document.SetVersion(version);
            document.AddOption("AuthFlags=15");
            ApplyConnectionSettingsToDocument(context, document);
            string request = BuildRequestXml(version);
            LogMessage(context, "Report Request: " + request);
            document.SetRequest(request);
            response = document.ProcessRequest();
            LogMessage(context, "Report Response: " + response);
            // Any exception while parsing is caught and ignored. Processing then continues into
            // the title and data steps with navigator in whatever state parsing left it. The raw
            // response has already been logged above.
            try {
                navigator = new XmlPathNavigator();
                navigator.SetBuildDom(true);
                navigator.SetConfig("CacheContent=true");
                navigator.Parse(response);
            }
            catch (System.Exception) {}
            // Order matters here. WriteTitleRows reads the lists that ParseColumnTitles builds,
            // and both writers advance the context with NextRow, so title rows come before data
            // rows.
            ParseColumnTitles(context);
            this.WriteTitleRows(context);
            WriteDataRows(context);
        }
        
        /// <summary>
        /// Fill the containers using the passed connection parameters.
        /// </summary>
        /// <param name="context">
        /// The Connection parameters.
        /// </param>
        protected internal void ReadFilters(RequestContext3 context) {
            // reportType is read once and gates the date macros, the detail level and the posting
            // status. The comparison with PHYSICALINVENTORYWORKSHEET is exact and case-sensitive,
            // and a null reporttype also skips those filters.
            string period = context.GetSetting("reportperiod");
            string reportType = context.GetSetting("reporttype");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(period)) {
                // The three strings are the outer element name and the names of its from and to
                // children. ParseRange reads the setting's text into them.
                reportPeriod = new DateRangeFilter("ReportPeriod", "FromReportDate", "ToReportDate");
                reportPeriod.ParseRange(period);
            }
            string modifiedRange = context.GetSetting("modifieddaterange");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(modifiedRange)) {
                modifiedDateRange = new DateRangeFilter("ReportModifiedDateRangeFilter", "FromReportModifiedDate", "ToReportModifiedDate");
                modifiedDateRange.ParseRange(modifiedRange);
            }
            string dateMacro = context.GetSetting("reportdaterangemacro");
            // For example, a null reporttype with reportdaterangemacro set leaves reportDateMacro
            // null, so BuildRequestXml can only write reportPeriod.
            if ((!QuickBooksConnector.StringHelpers.IsNullOrEmpty(dateMacro) 
                        && ((reportType != null) 
                        && !reportType.Equals("PHYSICALINVENTORYWORKSHEET")))) {
                // Created with All and then overwritten by the parsed macro. If the parsed value
                // is All, BuildRequestXml still prefers an enabled reportPeriod.
                reportDateMacro = new DateMacroFilter(DateMacro.All, "ReportDateMacro");
                reportDateMacro.SetMacro(DateMacro.Parse(dateMacro));
            }
            string modifiedMacro = context.GetSetting("modifieddaterangemacro");
            if ((!QuickBooksConnector.StringHelpers.IsNullOrEmpty(modifiedMacro) 
                        && ((reportType != null) 
                        && !reportType.Equals("PHYSICALINVENTORYWORKSHEET")))) {
                modifiedDateMacro = new DateMacroFilter(DateMacro.All, "ReportModifiedDateRangeMacro");
                modifiedDateMacro.SetMacro(DateMacro.Parse(modifiedMacro));
            }
            string accountType = context.GetSetting("accounttype");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(accountType)) {
                accountFilter = new AccountFilter();
                accountFilter.SetAccountType(AccountType.Parse(accountType));
            }
            // accountlists is checked after accounttype and replaces accountFilter outright, so
            // when both settings are present only the list filter remains. The entity and item
            // pairs below follow the same pattern.
            string accountLists = context.GetSetting("accountlists");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(accountLists)) {
                string accountListType = context.GetSetting("accountlisttype");
                accountFilter = new AccountFilter();
                accountFilter.SetElementType(ListElementType.Parse(accountListType));
                accountFilter.AddItems(accountLists);
            }
            string entityType = context.GetSetting("entitytype");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(entityType)) {
                entityFilter = new EntityFilter();
                entityFilter.SetEntityType(EntityType.Parse(entityType));
            }
            string entityLists = context.GetSetting("entitylists");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(entityLists)) {
                string entityListType = context.GetSetting("entitylisttype");
                entityFilter = new EntityFilter();
                entityFilter.SetElementType(ListElementType.Parse(entityListType));
                entityFilter.AddItems(entityLists);
            }
            string itemType = context.GetSetting("itemtype");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(itemType)) {
                itemFilter = new ItemFilter();
                itemFilter.SetItemType(ItemTypeFilter.Parse(itemType));
            }
            string itemLists = context.GetSetting("itemlists");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(itemLists)) {
                string itemListType = context.GetSetting("itemlisttype");
                itemFilter = new ItemFilter();
                itemFilter.SetElementType(ListElementType.Parse(itemListType));
                itemFilter.AddItems(itemLists);
            }
            string classLists = context.GetSetting("classlists");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(classLists)) {
                string classListType = context.GetSetting("classlisttype");
                classFilter = new ListFilter("ReportClassFilter");
                classFilter.SetElementType(ListElementType.Parse(classListType));
                classFilter.AddItems(classLists);
            }
            // The value is split on commas, each name is trimmed, and blanks are skipped, so "A,
            // ,B" adds two types. The filter is created on the first non-blank name, so an
            // all-blank setting leaves it null and nothing is written.
            string txnTypes = context.GetSetting("transactiontypes");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(txnTypes)) {
                string[] typeNames;
                typeNames = QuickBooksConnector.StringHelpers.Split(txnTypes, ",");
                int typeIndex;
                for (typeIndex = 0; typeIndex < typeNames.Length; typeIndex++) {
                    if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(typeNames[typeIndex].Trim())) {
                        if ((txnTypeFilter == null)) {
                            txnTypeFilter = new ReportTxnTypeFilter();
                        }
                        txnTypeFilter.AddTxnType(TxnTypeFilter.Parse(typeNames[typeIndex].Trim()));
                    }
                }
            }
            // Uses the same split, trim and blank-skip steps. A selection the list already
            // contains, according to Contains, is not added again, so first-seen order is kept.
            string columns = context.GetSetting("includecolumns");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(columns)) {
                string[] columnNames;
                columnNames = QuickBooksConnector.StringHelpers.Split(columns, ",");
                int columnIndex;
                for (columnIndex = 0; columnIndex < columnNames.Length; columnIndex++) {
                    if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(columnNames[columnIndex].Trim())) {
                        ColumnSelection selection;
                        selection = ColumnSelection.Parse(columnNames[columnIndex].Trim());
                        if (!columnSelections.Contains(selection)) {
                            columnSelections.Add(selection);
                        }
                    }
                }
            }
            // Detail level and posting status share the worksheet and null-reporttype exclusion
            // used for the date macros.
            string level = context.GetSetting("detaillevel");
            if ((!QuickBooksConnector.StringHelpers.IsNullOrEmpty(level) 
                        && ((reportType != null) 
                        && !reportType.Equals("PHYSICALINVENTORYWORKSHEET")))) {
                this.detailLevel = ReportDetailLevelFilter.Parse(level);
            }
            string posting = context.GetSetting("postingstatus");
            if ((!QuickBooksConnector.StringHelpers.IsNullOrEmpty(posting) 
                        && ((reportType != null) 
                        && !reportType.Equals("PHYSICALINVENTORYWORKSHEET")))) {
                postingStatus = ReportPostingStatusFilter.Parse(posting);
            }
            string rowsBy = context.GetSetting("summarizerowsby");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(rowsBy)) {
                summarizeRowsBy = SummarizeRowsByFilter.Parse(rowsBy);
            }
            string columnsBy = context.GetSetting("summarizecolumnsby");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(columnsBy)) {
                summarizeColumnsBy = SummarizeColumnsByFilter.Parse(columnsBy);
            }
            // Parsed only when the setting is non-empty. Otherwise the field keeps its value,
            // which defaults to false.
            string subcolumns = context.GetSetting("includesubcolumns");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(subcolumns)) {
                includeSubcolumns = BoolConverter.ParseBool(subcolumns);
            }
            string calendar = context.GetSetting("reportcalendar");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(calendar)) {
                reportCalendar = ReportCalendar.Parse(calendar);
            }
            string rows = context.GetSetting("returnrows");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(rows)) {
                returnRows = new ReturnColumnsRowsParameter("ReturnRows");
                returnRows.SetColumnsRowsType(ReturnColumnsRowsType.Parse(rows));
            }
            string returnedColumns = context.GetSetting("returncolumns");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(returnedColumns)) {
                returnColumns = new ReturnColumnsRowsParameter("ReturnColumns");
                returnColumns.SetColumnsRowsType(ReturnColumnsRowsType.Parse(returnedColumns));
            }
            string accounts = context.GetSetting("includeaccounts");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(accounts)) {
                this.includeAccounts = AccountInclusion.Parse(accounts);
            }
            string basis = context.GetSetting("reportbasis");
            if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(basis)) {
                this.reportBasis = ReportBasis.Parse(basis);
            }
            // Has an effect only when a subclass has already created asOfFilter. Without one, the
            // reportasof setting is ignored.
            string asOf = context.GetSetting("reportasof");
            if ((!QuickBooksConnector.StringHelpers.IsNullOrEmpty(asOf) 
                        && (asOfFilter != null))) {
                asOfFilter.SetAsOf(AsOfDate.Parse(asOf));
            }
        }
        
        /// <summary>
        /// Empty hook called after ReadFilters and before BuildRequestXml. Subclasses override it
        /// to prepare their own state for a new request.
        /// </summary>
        protected virtual void ResetState() {
        }
        
        /// <summary>
        /// Parse the report response.
        /// </summary>
        /// <param name="context">
        /// The IO circuit.
        /// </param>
        private void ParseColumnTitles(RequestContext3 context) {
            // Both lists are replaced on every call, so columns from an earlier response do not
            // carry over.
            columnDescriptions = new ColumnNameList();
            rowTypes = new ColumnNameList();
            bool moreColumns = true;
            int columnIndex = 0;
            string columnPath =(ReportRootPath() + "/ColDesc");
            string currentColumn;
            string[] attributeValue = new string[1];
            ReportOptions options;
            bool moreTitles;
            // Walks ColDesc[1], ColDesc[2] and so on (XPath positions are 1-based, hence
            // columnIndex + 1) until an exception ends the loop. A column whose processing throws
            // is not added, and no later column is read.
            do {
                currentColumn = columnPath + "[" + (columnIndex + 1) + "]";
                try {
                    navigator.SetXPath(currentColumn);
                    options = new ReportOptions();
                    options.DefaultType = navigator.GetAttribute("dataType");
                    moreTitles = true;
                    int titleIndex = 0;
                    string titlePath =(currentColumn + "/ColTitle");
                    // Titles are collected the same way, ColTitle[1], [2] and so on, until
                    // SetXPath throws. A title without a value attribute adds "", so a column with
                    // one valued title "Date" and one without ends with Context holding "Date" and
                    // "".
                    do {
                        string currentTitle = titlePath + "[" + (titleIndex + 1) + "]";
                        try {
                            navigator.SetXPath(currentTitle);
                            // TryGetAttribute moves navigator to the same path again and returns
                            // the attribute through the one-element array.
                            bool found = this.TryGetAttribute(currentTitle, "value", attributeValue);
                            if(found) {
                                options.Context.Add(attributeValue[0]);
                            }
                            else {
                                options.Context.Add("");
                            }
                            titleIndex++;
                        }
                        catch (System.Exception) {
                            moreTitles = false;
                        }
                    }
                    while(moreTitles);
                    columnDescriptions.Add(options);
                    rowTypes.Add("TitleData");
                    columnIndex++;
                }
                catch (System.Exception) {
                    moreColumns = false;
                }
            }
            while(moreColumns);
        }
        
        /// <summary>
        /// Generate the workarea.
        /// </summary>
        /// <param name="context">
        /// The io circuit object.
        /// </param>
        private void WriteTitleRows(RequestContext3 context) {
            string delimiter = context.GetSetting("delimiter");
            if ((columnDescriptions.GetCount() > 0)) {
                // The number of title rows comes from the first column alone; every other column
                // is read at the same row indexes. With 3 columns of 2 titles each, 2 rows are
                // written, each setting column_value and datatype for columns 0 to 2.
                int titleRows = ((ReportOptions) columnDescriptions.GetItem(0)).Context.GetCount();
                int row;
                for (row = 0; row < titleRows; row++) {
                    // line starts as null, and C# string concatenation treats null as empty. With
                    // titles "A" and "B" and delimiter ",", line becomes "A,B,".
                    string line = null;
                    int column;
                    for (column = 0; column < columnDescriptions.GetCount(); column++) {
                        string title =( string) ((ReportOptions) columnDescriptions.GetItem(column)).Context.GetItem(row);
                        context.SetColumn("column_value", title, column);
                        string dataType = ((ReportOptions) columnDescriptions.GetItem(column)).DefaultType;
                        context.SetColumn("datatype", dataType, column);
                        line = (line + (title + delimiter));
                    }
                    // The joined line is stored only when a delimiter is set. Without one, each
                    // title still goes to its own column.
                    if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(delimiter)) {
                        context.SetField("column_value", line);
                    }
                    // Every rowTypes entry is "TitleData", so each title row is tagged TitleData.
                    context.SetField("rowtype", ( string) rowTypes.GetItem(row));
                    context.NextRow();
                }
            }
        }
        
        /// <summary>
        /// Generate the work area on row report types
        /// </summary>
        /// <param name="context">
        /// The I/O Circuit
        /// </param>
        private void WriteDataRows(RequestContext3 context) {
            string delimiter = context.GetSetting("delimiter");
            // Each row path is dataPath followed by "[n]". GetChildCount on this path sets how
            // many rows are visited.
            string dataPath =( ReportRootPath() + "/ReportData/");
            navigator.SetXPath(dataPath);
            int rowCount = navigator.GetChildCount();
            int row;
            for (row = 0; row < rowCount; row++) {
                string line = "";
                navigator.SetXPath(dataPath + "[" + (row + 1) + "]");
                string rowType = navigator.GetElementName();
                // A TextRow writes only its value attribute to column 0 and builds no delimited
                // line.
                if (rowType.Equals("TextRow")) {
                    context.SetColumn("column_value", navigator.GetAttribute("value"), 0);
                    context.SetField("rowtype", rowType);
                }
                else {
                    int cellCount = navigator.GetChildCount();
                    // continue jumps past NextRow, so a non-text row with no children produces no
                    // output row.
                    if ((cellCount == 0)) {
                        continue;
                    }
                    string rowPath =( dataPath + "[" + (row + 1) + "]");
                    // lastColumn starts at 1 and colID is 1-based, so each jump between colIDs
                    // adds that many delimiters before the value. With colIDs 1, 2 and 5 and
                    // delimiter ",", line becomes "v1,v2,,,v5", and the final store appends one
                    // more ",". Children that are not ColData are ignored.
                    int lastColumn = 1;
                    int cell;
                    for (cell = 0; cell < cellCount; cell++) {
                        navigator.SetXPath(rowPath + "/[" + (cell + 1) + "]");
                        if (navigator.GetElementName().Equals("ColData")) {
                            int columnId =( BoolConverter.ParseInt(navigator.GetAttribute("colID")));
                            int gap = (columnId - lastColumn);
                            string value = navigator.GetAttribute("value");
                            while ((gap > 0)) {
                                line = (line + delimiter);
                                gap--;
                            }
                            // Stored at colID - 1, so colID 1 lands in zero-based column 0.
                            context.SetColumn("column_value", value, (columnId - 1));
                            line = (line + value);
                            lastColumn = columnId;
                        }
                    }
                    if (!QuickBooksConnector.StringHelpers.IsNullOrEmpty(delimiter)) {
                        context.SetField("column_value", (line + delimiter));
                    }
                    context.SetField("rowtype", rowType);
                }
                context.NextRow();
            }
        }
        
        /// <summary>
        /// Reads the value of the named attribute of a node.
        /// </summary>
        /// <param name="path">
        /// The XmlPath
        /// </param>
        /// <param name="attributeName">
        /// The attribute name
        /// </param>
        /// <param name="result">
        /// the return value
        /// </param>
        /// <returns>
        /// True if an attribute with the given name was found
        /// </returns>
        private bool TryGetAttribute(string path, string attributeName, string[] result) {
            // The one-element array serves as an out parameter. result[0] is reset to "" first, so
            // a miss never leaves a stale value. If several attributes share the name, the last
            // one wins. An exception is swallowed, and the method returns whatever found held when
            // it was raised.
            bool found = false;
            result[0] = "";
            try {
                navigator.SetXPath(path);
                int index;
                for (index = 0; index < navigator.GetAttributeCount(); index++) {
                    string attributeValue =( navigator.GetAttributeValue(index));
                    string name =( navigator.GetAttributeName(index));
                    if (name.Equals(attributeName)) {
                        // The matched value is unescaped before it is returned.
                        result[0] = UnescapeXml(attributeValue);
                        found = true;
                    }
                }
            }
            catch (System.Exception) {}
            return found;
        }
        
        /// <summary>
        /// The xml root path of the QBXML Report Response
        /// </summary>
        private string ReportRootPath() {
            // A RequestName of X gives /QBXML/QBXMLMsgsRs/XRs/ReportRet, matching the XRq element
            // written by BuildRequestXml.
            string path = ("/QBXML/QBXMLMsgsRs/" + (this.RequestName() + "Rs/ReportRet"));
            return path;
        }
        
        /// <summary>
        /// Decode the xml entities and replace the invalid
        /// characters of QuickBooks xml output.
        /// </summary>
        /// <param name="text">
        /// The string representation of the value to from xml
        /// </param>
        /// <returns>
        /// A workarea ready value converted from xml
        /// </returns>
        private static string UnescapeXml(string text) {
            string decoded = "";
            // Five named entities are decoded by plain string replacement, in the order written.
            decoded = text.Replace("&amp;", "&").Replace("&apos;", "\'").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");
            // ReplacementChars is matched as one whole string, not character by character, and
            // each occurrence becomes a single "?".
            decoded = decoded.Replace(ReportRequestBase.ReplacementChars, "?");
            string result = decoded;
            return result;
        }

        /// <summary>
        /// Static but not readonly. UnescapeXml uses it as one search string.
        /// </summary>
        private static string ReplacementChars = "\u00A1\u00A4 ";
    }
}

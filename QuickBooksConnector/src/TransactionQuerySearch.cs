/*
 * Turns search inputs into a single qbXML TransactionQueryRq, sends it through a QbXmlDocument,
 * and writes one result per returned transaction. Execute appends each filter element to the
 * request string in turn, with an id input replacing every other filter, and calls
 * BuildEntityFilter for the entity, account, item and class filters. MapResponse loads the
 * response into a fresh document and reads each transaction's fields by indexed path through
 * ReadXmlValue, which gives an empty string for anything missing. GetDescription publishes the
 * accepted inputs and outputs as metadata.
 */
using System;

namespace QuickBooksConnector
{
/// <summary>
/// Element order in the request follows the order of the string appends in Execute.
/// </summary>
internal class TransactionQuerySearch:QbXmlBuilder, IRequest
{
    private static string CommandName = "searchtransactions";

    public void Execute(RequestContext3 context)
    {
        // This document carries the connection settings and sends the request; the response is
        // parsed by a separate document in MapResponse.
        var xml = new QbXmlDocument();

        var qbxmlVersion = context.GetInput("qbxmlversion");

        /* Validate QBXML Version */
        CheckMinimumQbxmlVersion(qbxmlVersion, 4.0);

        // The version check sits before the try block, so whatever it raises does not pass through
        // the catch below. The version text goes straight into the qbxml processing instruction,
        // e.g. 13.0 gives qbxml version="13.0".
        String request = "<?xml version=\"1.0\" ?><?qbxml version=\"" + qbxmlVersion + "\"?>";
        // stopOnError tells QuickBooks to stop processing the message set at the first failing
        // request.
        request += "<QBXML><QBXMLMsgsRq onError=\"stopOnError\"><TransactionQueryRq>";

        try
        {
            ApplyConnectionSettingsToDocument(context, xml);
            var id = context.GetInput("id");
            // A TxnID lookup skips every other filter, so an id yields at most that one
            // transaction.
            if (StringHelpers.IsNullOrEmpty(id) == false)
                request += WrapOptionalElement("TxnID", id);
            else {

                // maxresults is passed through as MaxReturned without any check that it is a
                // number.
                var maxResults = context.GetInput("maxresults");
                if (StringHelpers.IsNullOrEmpty(maxResults) == false)
                    request += WrapOptionalElement("MaxReturned", maxResults);

                // Reference Number
                String referenceNumber = context.GetInput("referencenumber");
                // A reference-number filter is added only when both referencenumber and
                // referencenumbermatchtype are set; the match type is compared upper-cased, so
                // startswith and StartsWith both work.
                if (StringHelpers.IsNullOrEmpty(referenceNumber) == false)
                {
                    String matchType = context.GetInput("referencenumbermatchtype");
                    if (StringHelpers.IsNullOrEmpty(matchType) == false)
                    {
                        matchType = matchType.ToUpper();
                        if (matchType.Equals("EXACT"))
                        {
                            // EXACT maps to RefNumberCaseSensitive, an exact case-sensitive match,
                            // not to a RefNumberFilter.
                            request += WrapOptionalElement("RefNumberCaseSensitive", referenceNumber);
                        }
                        else if (matchType.Equals("STARTSWITH"))
                        {
                            request += WrapElementWithContent("RefNumberFilter", WrapOptionalElement("MatchCriterion", "StartsWith"), WrapOptionalElement("RefNumber", referenceNumber));
                        }
                        else if (matchType.Equals("ENDSWITH"))
                        {
                            request += WrapElementWithContent("RefNumberFilter", WrapOptionalElement("MatchCriterion", "EndsWith"), WrapOptionalElement("RefNumber", referenceNumber));
                        }
                        else if (matchType.Equals("CONTAINS"))
                        {
                            request += WrapElementWithContent("RefNumberFilter", WrapOptionalElement("MatchCriterion", "Contains"), WrapOptionalElement("RefNumber", referenceNumber));
                        }
                        else if (matchType.Equals("RANGE"))
                        {
                            try
                            {
                                // 501:505 gives FromRefNumber 501 and ToRefNumber 505; with no
                                // colon range[1] is out of bounds, and that exception becomes the
                                // invalid-range error below.
                                var range = referenceNumber.Split(':');
                                request += WrapElementWithContent("RefNumberRangeFilter", WrapOptionalElement("FromRefNumber", range[0]), WrapOptionalElement("ToRefNumber", range[1]));
                            }
                            catch (System.Exception ex)
                            {
                                throw ErrorFactory.CreateError("500", "A matchtype of RANGE was specified, but an invalid range was specified in referencenumber: {0}", new object[] { referenceNumber });
                            }
                        }
                        else
                        {
                            // Any other match type, e.g. LIKE, is rejected and reported in its
                            // upper-cased form.
                            throw ErrorFactory.CreateError("500", "An unknown matchtype was specified: {0}.", new object[] { matchType });
                        }
                    }
                }

                // Modified Date
                var modifiedDateMacro = context.GetInput("modifieddatemacro");
                var startModifiedDate = GetDateTimeText(context, context.GetInput("startmodifieddate"));
                var endModifiedDate = GetDateTimeText(context, context.GetInput("endmodifieddate"));
                // The explicit modified-date range is used only when at least one end is set and
                // modifieddatemacro equals All, ignoring case; otherwise the macro is sent as
                // DateMacro and any start or end modified dates are not sent. With only one end
                // set, just that From or To element goes inside the filter.
                if ((StringHelpers.IsNullOrEmpty(startModifiedDate) == false || StringHelpers.IsNullOrEmpty(endModifiedDate) == false) && StringHelper.EqualsIgnoreCase(modifiedDateMacro, "All"))
                {
                    if (StringHelpers.IsNullOrEmpty(startModifiedDate) == false && StringHelpers.IsNullOrEmpty(endModifiedDate) == false)
                    {
                        request += WrapElementWithContent("TransactionModifiedDateRangeFilter", WrapOptionalElement("FromModifiedDate", startModifiedDate), WrapOptionalElement("ToModifiedDate", endModifiedDate));
                    }
                    else if (StringHelpers.IsNullOrEmpty(startModifiedDate) == false)
                    {
                        request += WrapOptionalElement("TransactionModifiedDateRangeFilter", WrapOptionalElement("FromModifiedDate", startModifiedDate));
                    }
                    else
                    {
                        request += WrapOptionalElement("TransactionModifiedDateRangeFilter", WrapOptionalElement("ToModifiedDate", endModifiedDate));
                    }
                }
                else
                {
                    request += WrapOptionalElement("TransactionModifiedDateRangeFilter", WrapOptionalElement("DateMacro", modifiedDateMacro));
                }

                // Transaction Date
                var txnDateMacro = context.GetInput("transactiondatemacro");
                var startTxnDate = FormatDate(context.GetInput("starttxndate"));
                var endTxnDate = FormatDate(context.GetInput("endtxndate"));
                // Null ends become empty strings, so giving no dates produces a lone colon, which
                // the check below treats as no range; 2011-01-01 and 2011-03-03 give
                // 2011-01-01:2011-03-03.
                var dateRange = (startTxnDate == null ? "" :startTxnDate) + ":" + (endTxnDate == null?"":endTxnDate);
                if (StringHelpers.IsNullOrEmpty(dateRange) == false && dateRange.Equals(":") == false && StringHelper.EqualsIgnoreCase(txnDateMacro, "All"))
                {
                    try
                    {
                        // If the split returns fewer than two parts, dates[1] throws and the error
                        // reports the combined range text.
                        var dates = StringHelpers.Split(dateRange, false, ":");

                        request += WrapElementWithContent("TransactionDateRangeFilter", WrapOptionalElement("FromTxnDate", dates[0]), WrapOptionalElement("ToTxnDate", dates[1]));
                    }
                    catch (System.Exception ex)
                    {
                        throw ErrorFactory.CreateError("500", "A daterange was specified, but an invalid range was specified: {0}", new object[] { dateRange });
                    }
                }
                else
                {
                    // Reached whenever no transaction date was given or transactiondatemacro is
                    // anything but All.
                    request += WrapOptionalElement("TransactionDateRangeFilter", WrapOptionalElement("DateMacro", txnDateMacro));
                }

                // Each call reads an input and its type companion, e.g. account and accounttype,
                // and adds nothing when either is empty.
                request += BuildEntityFilter(context, "Entity");
                request += BuildEntityFilter(context, "Account");
                request += BuildEntityFilter(context, "Item");
                request += BuildEntityFilter(context, "Class");

                // Transaction Type Filter
                var transactionType = context.GetInput("type");
                if (StringHelpers.IsNullOrEmpty(transactionType) == false)
                {
                    // The type value is passed through as written inside TxnTypeFilter.
                    request += WrapOptionalElement("TransactionTypeFilter", WrapOptionalElement("TxnTypeFilter", transactionType));
                }

                // Transaction Posting Filter
                var postingStatus = context.GetInput("postingstatus");
                if (StringHelpers.IsNullOrEmpty(postingStatus) == false)
                {
                    // The posting status text is sent as written, with no translation or check.
                    request += WrapOptionalElement("TransactionPostingStatusFilter", postingStatus);
                }

                // Transaction Paid Filter
                var paidStatus = context.GetInput("paidstatus");
                if (StringHelpers.IsNullOrEmpty(paidStatus) == false)
                {
                    // Paid values are translated ignoring case: ALL to Either, PAID to Closed,
                    // UNPAID to Open; any other value adds no paid filter.
                    if (paidStatus.ToUpper().Equals("ALL"))
                    {
                        request += WrapOptionalElement("TransactionPaidStatusFilter", "Either");
                    }
                    else if (paidStatus.ToUpper().Equals("PAID"))
                    {
                        request += WrapOptionalElement("TransactionPaidStatusFilter", "Closed");
                    }
                    else if (paidStatus.ToUpper().Equals("UNPAID"))
                    {
                        request += WrapOptionalElement("TransactionPaidStatusFilter", "Open");
                    }
                }
            }
            // The closing tags are appended only if every filter step above completed without
            // throwing.
            request += "</TransactionQueryRq></QBXMLMsgsRq></QBXML>";

        }
        catch (System.Exception ex)
        {
            // Exceptions that IsNotFoundError accepts are dropped and execution goes on to send
            // the request; all others leave as an AdapterException.
            if (! IsNotFoundError(ex)) {
                throw new AdapterException(ex);
            }
        }

        // SendRequest returns the raw response text, which MapResponse turns into one result per
        // transaction.
        MapResponse(context, xml.SendRequest(request));
    }

    /// <summary>
    /// Each matching transaction becomes one pushed result whose outputs are read from the response
    /// by absolute path.
    /// </summary>
    internal void MapResponse(RequestContext3 context, String response)
    {
        var xml = new QbXmlDocument();
        xml.Config("EnforceMaxLength=False");
        xml.LoadXml(response);

        var statusMsg = "/QBXML/QBXMLMsgsRs/TransactionQueryRs/";
        xml.SelectPath(statusMsg);

        // The loop uses 1-based indexes, e.g. the second transaction's id is read from
        // /QBXML/QBXMLMsgsRs/TransactionQueryRs/[2]/TxnID.
        var count = xml.GetCount();

        for (int i = 1; i <= count; i++)
        {
            // Every read reselects an absolute path on the shared document, so the order of these
            // reads does not matter; a missing element yields an empty output rather than an
            // error.
            context.SetOutput("id", ReadXmlValue(xml, statusMsg + "[" + i + "]/TxnID"));
            context.SetOutput("timecreated", ReadXmlValue(xml, statusMsg + "[" + i + "]/TimeCreated"));
            context.SetOutput("timemodified", ReadXmlValue(xml, statusMsg + "[" + i + "]/TimeModified"));
            
            context.SetOutput("type", ReadXmlValue(xml, statusMsg + "[" + i + "]/TxnType"));
            context.SetOutput("entity", ReadXmlValue(xml, statusMsg + "[" + i + "]/EntityRef/FullName"));
            context.SetOutput("entityid", ReadXmlValue(xml, statusMsg + "[" + i + "]/EntityRef/ListID"));

            context.SetOutput("accountname", ReadXmlValue(xml, statusMsg + "[" + i + "]/AccountRef/FullName"));
            context.SetOutput("accountid", ReadXmlValue(xml, statusMsg + "[" + i + "]/AccountRef/ListID"));

            context.SetOutput("date", ReadXmlValue(xml, statusMsg + "[" + i + "]/TxnDate"));
            context.SetOutput("referencenumber", ReadXmlValue(xml, statusMsg + "[" + i + "]/RefNumber"));

            context.SetOutput("amount", ReadXmlValue(xml, statusMsg + "[" + i + "]/Amount"));

            context.SetOutput("currencyname", ReadXmlValue(xml, statusMsg + "[" + i + "]/CurrencyRef/FullName"));
            context.SetOutput("currencyid", ReadXmlValue(xml, statusMsg + "[" + i + "]/CurrencyRef/ListID"));
            context.SetOutput("exchangerate", ReadXmlValue(xml, statusMsg + "[" + i + "]/ExchangeRate"));

            context.SetOutput("memo", ReadXmlValue(xml, statusMsg + "[" + i + "]/Memo"));

            // Emits the outputs set above as one result before the next transaction is read.
            context.PushResult();
	    }

    }

    /// <summary>
    /// Any failure selecting the path or reading its value returns an empty string, so optional
    /// elements such as Memo or CurrencyRef may be absent. It also moves the document's current
    /// selection.
    /// </summary>
    internal String ReadXmlValue(QbXmlDocument xml, String path)
    {
        try
        {
            xml.SelectPath(path);
            return xml.GetValue();
        }
        catch (System.Exception)
        {
            return "";
        }
    }

    public string GetDescription()
    {
        // Metadata describing inputs, their allowed values and defaults, and outputs; Execute does
        // not read it when building the request.
        var info = new XmlBuilder();
        info.AppendLine("<rsb:info                     desc='Performs a generic Transaction Query in QuickBooks. Allows broad searches, but does not return fully populated transactions. Not supported when using QuickBooks Online Edition.'>");
        info.AppendLine(QbXmlBuilder.NamespaceDeclaration);
        info.AppendLine(QbXmlBuilder.ConnectionInputSpec);
        info.AppendLine("<input name=qbxmlversion       desc='The version of QBXML used. It is recommended that you set the QBXMLVersion property to correspond to the version of QuickBooks you are interacting with. The default value is 4.0.'  def='4.0' />");
        info.AppendLine("<input name=id             \t\tdesc='Quickbooks-assigned ID for a single transaction. Overrides all other search criteria. Will return only 1 result.'/>");
        info.AppendLine("<input name=referencenumber       \t\tdesc='The number for transaction (e.g.: Invoice #, PO #, etc.). Case sensitive. Use a colon (ex: 501:505) to input the referencenumber as a range.'/>");
        info.AppendLine("<input name=referencenumbermatchtype       \t\tdesc='The type of match to perform with referencenumber. If setting RANGE, referencenumber should be in the form (from:to), and either value may be omitted for an open ended range (e.g. 5:).' values='EXACT,STARTSWITH,ENDSWITH,CONTAINS,RANGE' default='EXACT' />");
        info.AppendLine("<input name=transactiondatemacro   desc='Filters results based on date of transaction.' values='All, LastCalendarQuarter, LastCalendarQuarterToDate, LastCalendarYear, LastCalendarYearToDate, LastFiscalQuarterToDate, LastFiscalYearToDate, LastMonthToDate, LastWeekToDate, NextCalendarQuarter, NextCalendarYear, NextFiscalQuarter, NextFiscalYear, NextFourWeeks, NextMonth, NextWeek, ThisCalendarQuarter, ThisCalendarQuarterToDate, ThisCalendarYear, ThisCalendarYearToDate, ThisFiscalQuarter, ThisFiscalYear, ThisMonth, ThisWeek, ThisWeekToDate, Today, Yesterday' default='All' />");
        info.AppendLine("<input name=modifieddatemacro    \tdesc='Filters results based on the last modified date of transaction in Quickbooks. Overrides moddaterange.' values='All, LastCalendarQuarter, LastCalendarQuarterToDate, LastCalendarYear, LastCalendarYearToDate, LastFiscalQuarterToDate, LastFiscalYearToDate, LastMonthToDate, LastWeekToDate, NextCalendarQuarter, NextCalendarYear, NextFiscalQuarter, NextFiscalYear, NextFourWeeks, NextMonth, NextWeek, ThisCalendarQuarter, ThisCalendarQuarterToDate, ThisCalendarYear, ThisCalendarYearToDate, ThisFiscalQuarter, ThisFiscalYear, ThisMonth, ThisWeek, ThisWeekToDate, Today, Yesterday' default='All' />");
        info.AppendLine("<input name=entity          \t\tdesc='The customer, employee, vendor, or other name associated with the transaction. '/>");
        info.AppendLine("<input name=entitytype      \t\tdesc='The type of match to perform with entity. ID refers to Quickbooks-assigned ListID for entity. WithChildren returns results matching children of the entity as well (i.e., matches a customer and the jobs for that customer).' values='Name, ID, NameWithChildren, IDWithChildren' default='Name' />");
        info.AppendLine("<input name=account         \t\tdesc='The account associated with the transaction. '/>");
        info.AppendLine("<input name=accounttype     \t\tdesc='The type of match to perform with account.' values='Name, ID, NameWithChildren, IDWithChildren' default='Name' />");
        info.AppendLine("<input name=item            \t\tdesc='An item appearing on the transaction. '/>");
        info.AppendLine("<input name=itemtype        \t\tdesc='The type of match to perform with item.' values='Name, ID, NameWithChildren, IDWithChildren' default='Name' />");
        info.AppendLine("<input name=class           \t\tdesc='The class applied to the transaction. '/>");
        info.AppendLine("<input name=classtype       \t\tdesc='The type of match to perform with class.' values='Name, ID, NameWithChildren, IDWithChildren' default='Name' />");
        info.AppendLine("<input name=maxresults     \t\tdesc='Maximum number of results to be returned from this search.'/>");
        info.AppendLine("<input name=type         \t\t  desc='Type of transaction to return.' values='All, ARRefundCreditCard, Bill, BillPaymentCheck, BillPaymentCreditCard, BuildAssembly, Charge, Check, CreditCardCharge, CreditCardCredit, CreditMemo, Deposit, Estimate, InventoryAdjustment, Invoice, ItemReceipt, JournalEntry, LiabilityAdjustment, Paycheck, PayrollLiabilityCheck, PurchaseOrder, ReceivePayment, SalesOrder, SalesReceipt, SalesTaxPaymentCheck, Transfer, VendorCredit, YTDAdjustment' default='All'/>");
        info.AppendLine("<input name=postingstatus   \t\tdesc='Posting status of transactions to return.' values='Either, NonPosting, Posting' default='Either' />");
        info.AppendLine("<input name=paidstatus      \t\tdesc='Paid status of transactions to return.' values='ALL, PAID, UNPAID' default='ALL' />");
        info.AppendLine("<input name=endmodifieddate     \tdesc='Latest modified date to search for. Limits the search to records modified on or before this date. Supported date format: yyyy-MM-dd.'/>");
        info.AppendLine("<input name=startmodifieddate   \tdesc='Earliest modified date to search for. Limits the search to records modified on or after this date. Supported date format: yyyy-MM-dd.'/>");
        info.AppendLine("<input name=endtxndate  \t      desc='Latest transaction date to search for. Limits the search to transactions with a date on or before TransactionDateEnd. Supported date format: yyyy-MM-dd.'/>");
        info.AppendLine("<input name=starttxndate  \t    desc='Earliest transaction date to search for. Limits the search to transactions with a date on or after TransactionDateStart. Supported date format: yyyy-MM-dd.'/>");
        info.AppendLine("<output name=type        \t\t  desc='The transaction type of the result.' />");
        info.AppendLine("<output name=id          \t\t  desc='The Quickbooks-assigned unique ID of the transaction.' />");
        info.AppendLine("<output name=timecreated       desc='The date the transaction was created in Quickbooks.' />");
        info.AppendLine("<output name=timemodified      desc='The time the transaction was last modified in Quickbooks.' />");
        info.AppendLine("<output name=entity        \t\tdesc='The name of the entity (customer, vendor, employee, other name) appearing on the transaction.' />");
        info.AppendLine("<output name=entityid       \t\tdesc='The Quickbooks-assigned unique ID of the transaction entity.' />");
        info.AppendLine("<output name=accountname    \t\tdesc='The name of the account appearing on the transaction.' />");
        info.AppendLine("<output name=accountid      \t\tdesc='The Quickbooks-assigned unique ID of the transaction account.' />");
        info.AppendLine("<output name=date        \t   \tdesc='The date of the transaction.' />");
        info.AppendLine("<output name=referencenumber      \t\tdesc='The reference number (Invoice #, PO #, etc.) of the transaction.' />");
        info.AppendLine("<output name=amount         \t\tdesc='The amount of the transaction.' />");
        info.AppendLine("<output name=memo           \t\tdesc='The memo appearing on the transaction.' />");
        info.AppendLine("</rsb:info>");

        return info.ToString();
    }

    /// <summary>
    /// Builds one Transaction&lt;Name&gt;Filter element from the input named by the lower-cased
    /// filter name and its type companion, or returns an empty string when either input is empty.
    /// For example, account Checking with accounttype namewithchildren gives a
    /// TransactionAccountFilter wrapping FullNameWithChildren Checking.
    /// </summary>
    internal String BuildEntityFilter(RequestContext3 context, String filterName)
    {
        String value = context.GetInput(filterName.ToLower());
        String filter = "";
        if (StringHelpers.IsNullOrEmpty(value) == false)
        {
            value = StringHelpers.NormalizeValue(value);
            String filterType = context.GetInput(filterName.ToLower() + "type");
            if (StringHelpers.IsNullOrEmpty(filterType) == false)
            {
                // The type is matched upper-cased, so Name, name and NAME all select FullName.
                filterType = filterType.ToUpper();
                if (filterType.Equals("ID"))
                {
                    filter = WrapOptionalElement("Transaction" + filterName + "Filter", WrapOptionalElement("ListID", value));
                }
                else if (filterType.Equals("IDWITHCHILDREN"))
                {
                    filter = WrapOptionalElement("Transaction" + filterName + "Filter", WrapOptionalElement("ListIDWithChildren", value));
                }
                else if (filterType.Equals("NAME"))
                {
                    filter = WrapOptionalElement("Transaction" + filterName + "Filter", WrapOptionalElement("FullName", value));
                }
                else if (filterType.Equals("NAMEWITHCHILDREN"))
                {
                    filter = WrapOptionalElement("Transaction" + filterName + "Filter", WrapOptionalElement("FullNameWithChildren", value));
                }
                else
                {
                    // An unrecognised type is an error naming the upper-cased filter, e.g. An
                    // unknown ACCOUNTtype was specified.
                    throw ErrorFactory.CreateError("500", "An unknown {0}type was specified: {1}", new object[] { filterName.ToUpper(), filterType });
                }
            }
        }
        return filter;
    }
    }
}

/*
 * Builds the field specifications for an estimate operation and moves values between a
 * RequestContext3 and an EstimateDeleteRequest in both directions. SetTransactionHeader,
 * SetLineItems and SetCustomFields copy context inputs onto the request, and LogRequest records it
 * when a "logfile" input is given. The WriteResponse overloads route through WriteResponseSection,
 * which logs the raw response and then writes header, line-item and linked-transaction values back
 * into the context as one or more rows. GetQbxmlMode() is the shared switch: mode 1 edits the line
 * items the request already holds and mode 0 appends fresh ones, and several methods branch on it.
 */
using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// Represents QuickBooks Estimate 
    /// </summary>
    internal class EstimateRequestBuilder : QbXmlBuilder
    {

        /// <summary>
        /// Static and concatenated once, when the type is initialized, from literal output specs
        /// plus the address, item custom field and custom field spec fragments supplied by
        /// QbXmlBuilder. Names ending in "#" are the per-line columns that WriteLineItems and
        /// WriteLinkedTransactions fill, once for each line or link. The trailing customFieldMode
        /// input defaults to XML and is read back in WriteLineItems when group-line custom fields
        /// are built.
        /// </summary>
        public static string OutputFields = @"<output name=referencenumber                desc='Transaction reference number.'/><output name=id                       desc='Transaction ID.'/><output name=customername             desc='Customer name this transaction is recorded under.'/><output name=customerid               desc='Customer name this transaction is recorded under.'/><output name=date                     desc='Transaction date.'/><output name=memo                     desc='Memo regarding this transaction.'/><output name=totalamount              desc='Total amount for this transaction.'/><output name=message                  desc='Message to customer.'/><output name=messageid                desc='Message to customer.'/><output name=salesrep             desc='Reference to (initials of) sales rep.'/><output name=salesrepid               desc='Reference to (initials of) sales rep.'/><output name=class                    desc='A reference to the class of transaction.'/><output name=classid                  desc='A reference to the class of transaction.'/><output name=fob                      desc='Freight on board.'/><output name=other                    desc='Other field for any extra data on the estimate.'/>" + QbXmlBuilder.BuildAddressOutputXml("billing", "Estimate", "billing ") + QbXmlBuilder.BuildAddressOutputXml("shipping", "Estimate", "shipping ") + @"<output name=subtotal                 desc='Gross subtotal. This does not include tax/amount already paid.'/><output name=tax                      desc='Total sales tax applied to this transaction.'/><output name=taxitem                 desc='The agency or group sales tax is paid to.'/><output name=taxitemid               desc='The agency or group sales tax is paid to.'/><output name=exchangerate             desc='Indicates the exchange rate for the transaction.'/><output name=taxpercent               desc='Percentage charged for sales tax.'/><output name=itemcount               desc='The count of line items.'/><output name=itemid#                 desc='The item identifier.'/><output name=itemlineid#             desc='The line id of the item. This lineId can be used to update this item.'/><output name=itemunitofmeasure#      desc='Unit of measure describing the Quantity.'/><output name=itemclass#              desc='Reference to the class of the item.'/><output name=itemclassid#            desc='Reference to the class of the item.'/><output name=itemservicedate#        desc='For Items that represent a service, ServiceDate refers to the date of service.'/><output name=itemoverrideaccount#    desc='An account which will override the default account for the line item.'/><output name=itemoverrideaccountid#  desc='An account which will override the default account for the line item.'/><output name=itemratepercent#        desc='A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/><output name=itemname#               desc='The item name.'/><output name=itemid#                 desc='The item name.'/><output name=itemgroup#              desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemgroupid#            desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemdescription#        desc='A description of the item.'/><output name=itemquantity#           desc='The quantity of the Item or ItemGroup specified in this line.'/><output name=itemrate#               desc='The unit rate charged for this item.'/><output name=itemtaxcode#            desc='Sales tax information for this item (taxable or non-taxable).'/><output name=itemtaxcodeid#          desc='Sales tax information for this item (taxable or non-taxable).'/><output name=itemamount#             desc='Total amount for this item.'/><output name=itemmarkuprate#         desc='Item markup rate, to be applied over the base purchase cost.'/><output name=itemmarkupratepercent#  desc='Item markup rate, to be applied over the base purchase cost.'/><output name=itemother1#             desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=itemother2#             desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=iteminventorysiteid#    desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/><output name=iteminventorysitename#  desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" + QbXmlBuilder.ItemCustomFieldsOutputSpec + "<output name=transactionid#                   desc='ID of a linked transaction.'/><output name=transactiontype#                 desc='Type of a linked transaction.'/><output name=transactionreferencenumber#            desc='Reference number of a linked transaction.'/><output name=transactionlinktype#             desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/><output name=transactionamount#               desc='Amount of a linked transaction.'/><output name=transactiondate#                 desc='Date of a linked transaction.'/><output name=template                 desc='Template used by this transaction.'/><output name=templateid               desc='Template used by this transaction.'/><output name=isactive                 desc='Whether or not the estimate is active.'/><output name=istobeemailed            desc='Whether or not this email is to be emailed.'/><output name=istaxincluded            desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/><output name=ponumber                 desc='The purchase order number.'/><output name=terms                    desc='A reference to terms of payment, predefined within QuickBooks.'/><output name=termsid                  desc='A reference to terms of payment, predefined within QuickBooks.'/><output name=duedate                  desc='Date when credit is due.'/><output name=customersalestaxname     desc='Name of the sales tax associated with the customer.'/><output name=customersalestaxid       desc='Id of the sales tax associated with the customer.'/><output name=timecreated              desc='The time the estimate was created.'/><output name=timemodified             desc='The time the estimate was modified.'/><output name=txnnumber                desc='The transaction number.'/><output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/><input name=customFieldMode           desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>" + QbXmlBuilder.CustomFieldOutputSpec;

        #region Inputs
        /// <summary>
        /// Built on each call rather than stored, so GetQbxmlMode() is checked every time and the
        /// result can differ between calls if the mode changes. Billing and shipping address inputs
        /// are spliced in through QbXmlBuilder.BuildAddressInputXml. The per-line inputs ending in
        /// "#" match the names that SetLineItems reads through context.Hv with a line index.
        /// </summary>
        protected internal virtual string BuildInputFields()
        {
            // itemlineid# and item_behavior# appear in the spec only in mode 1, because only the
            // mode 1 branch of SetLineItems locates existing lines by id and requires a behavior
            // of ADD, DELETE or UPDATE for each line.
            return 
@"<input name=ponumber             desc='The Purchase Order number.'/>" + 
@"<input name=terms                     desc='Terms of payment, predefined within QuickBooks (in Terms List).'/>" + 
@"<input name=termsid                   desc='Terms of payment, predefined within QuickBooks (in Terms List).'/>" + 
@"<input name=duedate                   desc='Date when credit is due (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" + 
@"<input name=date                      desc='Transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" + QbXmlBuilder.BuildAddressInputXml("billing", "Estimate", "billing ") + QbXmlBuilder.BuildAddressInputXml("shipping", "Estimate", "shipping ") + 
@"<input name=memo                      desc='Memo regarding this transaction.'/>" + 
@"<input name=fob                       desc='Freight on board.'/>" + 
@"<input name=other                     desc='Other field for any extra data on the estimate.'/>" + 
@"<input name=isactive                  desc='Boolean indicating whether this object is currently enabled for use by QuickBooks.' />" + 
@"<input name=istobeemailed             desc='Whether or not this email is to be emailed.'/>" +
@"<input name=istaxincluded             desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" + 
@"<input name=taxitem                   desc='The agency or group sales tax is paid to.'/>" + 
@"<input name=taxitemid                 desc='The agency or group sales tax is paid to.'/>" + 
@"<input name=message                   desc='Message to vendor/customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" + 
@"<input name=messageid                 desc='Message to vendor/customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" + 
@"<input name=salesrep                  desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" + 
@"<input name=salesrepid                desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" + 
@"<input name=class                     desc='A reference to the class of transaction.'/>" + 
@"<input name=classid                   desc='A reference to the class of transaction.'/>" + 
@"<input name=template                  desc='Template used by this transaction.'/>" + 
@"<input name=templateid                desc='Template used by this transaction.'/>" +
@"<input name=includelinkedtxns         desc='Indicates whether to include linked transactions in the response.' />" +
@"<input name=itemname#                 desc='Item name. Item must exist in QuickBooks (in Item list).'/>" + 
@"<input name=itemid#                   desc='Item name. Item must exist in QuickBooks (in Item list).'/>" + 
@"<input name=itemunitofmeasure#        desc='Unit of measure describing the Quantity. Requires QuickBooks 2008 or higher.'/>" + 
@"<input name=itemratepercent#          desc='A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/>" + 
@"<input name=itemclass#                desc='Reference to the class of the item.'/>" + 
@"<input name=itemclassid#              desc='Reference to the class of the item.'/>" + 
@"<input name=itemservicedate#          desc='For Items that represent a service, ServiceDate refers to the date of service.'/>" + 
@"<input name=itemoverrideaccount#      desc='An account which will override the default account for the line item.'/>" + 
@"<input name=itemoverrideaccountid#    desc='An account which will override the default account for the line item.'/>" + 
@"<input name=itemgroup#                desc='Item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" + 
@"<input name=itemgroupid#              desc='Item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" + 
@"<input name=itemdescription#          desc='A description of the item.'/>" + 
@"<input name=itemrate#                 desc='The unit rate charged for this item. Enter in the form of dollars and cents (i.e. 1.00).'/>" + 
@"<input name=itemother1#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" + 
@"<input name=itemother2#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" +
@"<input name=iteminventorysiteid#      desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>"+
@"<input name=iteminventorysitename#    desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>"+ 
@"<input name=itemamount#               desc='Item amount. Enter in the form of dollars and cents (i.e. 1.00).'/>" + 
@"<input name=itemtaxcode#              desc='Item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>" + 
@"<input name=itemtaxcodeid#            desc='Item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>" + 
@"<input name=itemquantity#             desc='The quantity of the Item or ItemGroup specified in this line.'/>" +
(GetQbxmlMode() == 1? "<input name=itemlineid#                       desc='The line id of the item. This lineId used to update this item.' />" :"")+
(GetQbxmlMode() == 1? "<input name=item_behavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") + 
@"<input name=itemmarkuprate#           desc='Item markup rate, to be applied over the base purchase cost.'/>" + 
@"<input name=itemmarkupratepercent#    desc='Item markup rate, to be applied over the base purchase cost.'/>";
        }
        #endregion 

        /// <summary>
        /// Copies header-level inputs onto the request, one independent check per input, so the
        /// order of the checks does not matter. Most inputs are forwarded whenever context.jq
        /// returns non-null, which means an empty string is still sent. includelinkedtxns and
        /// isactive are gated on StringHelpers.mj instead. Exceptions thrown anywhere in the block,
        /// including from FormatDate, are rethrown wrapped in AdapterException.
        /// </summary>
        protected internal void SetTransactionHeader(RequestContext3 context, EstimateDeleteRequest request)
        {
            try
            {
                // The single skip flag is reassigned before every check, so a true result for one
                // input has no effect on the next.
                bool skip = context.jq("referencenumber") == null;
                if (!skip) {
                    request.ir(context.jq("referencenumber"));
                }
                // Unlike the null checks around it, this input is gated on StringHelpers.mj, and
                // its value is passed as a "IncludeLinkedTxns=" name/value string rather than
                // through a dedicated setter.
                skip = StringHelpers.mj(context.jq("includelinkedtxns"));
                if (!skip) {
                    request.iQ("IncludeLinkedTxns=" + context.jq("includelinkedtxns"));
                }
                skip = context.jq("date") == null;
                if (!skip) {
                    // Both date inputs pass through FormatDate before they are set; the input spec
                    // accepts yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy and MM/dd/yyyy.
                    request.iK(this.FormatDate(context.jq("date")));
                }
                skip = context.jq("duedate") == null;
                if (!skip) {
                    request.Q(this.FormatDate(context.jq("duedate")));
                }
                skip = context.jq("terms") == null;
                if (!skip) {
                    request.io(context.jq("terms"));
                }
                skip = context.jq("termsid") == null;
                if (!skip) {
                    request.iw(context.jq("termsid"));
                }
                skip = context.jq("memo") == null;
                if (!skip) {
                    request.iU(context.jq("memo"));
                }
                skip = context.jq("taxitem") == null;
                if (!skip) {
                    request.iv(context.jq("taxitem"));
                }
                skip = context.jq("taxitemid") == null;
                if (!skip) {
                    request.@if(context.jq("taxitemid"));
                }
                skip = StringHelpers.mj(context.jq("isactive"));
                if (!skip) {
                    // The raw isactive text is converted with BoolConverter.d before it reaches
                    // request.g.
                    request.g(BoolConverter.d(context.jq("isactive")));
                }
                skip = context.jq("ponumber") == null;
                if (!skip) {
                    request.iH(context.jq("ponumber"));
                }
                skip = context.jq("fob") == null;
                if (!skip) {
                    // FOB, Other, ClassName, ClassId, TemplateName, TemplateId and ExchangeRate
                    // are all sent as "Name=value" strings through request.iQ. WriteHeaderFields
                    // later reads most of them back with request.iQ using the same names.
                    request.iQ("FOB=" + context.jq("fob"));
                }
                skip = context.jq("other") == null;
                if (!skip) {
                    request.iQ("Other=" + context.jq("other"));
                }
                skip = context.jq("message") == null;
                if (!skip) {
                    request.y(context.jq("message"));
                }
                skip = context.jq("messageid") == null;
                if (!skip) {
                    request.b(context.jq("messageid"));
                }
                skip = context.jq("salesrep") == null;
                if (!skip) {
                    request.it(context.jq("salesrep"));
                }
                skip = context.jq("salesrepid") == null;
                if (!skip) {
                    request.iN(context.jq("salesrepid"));
                }
                skip = context.jq("class") == null;
                if (!skip) {
                    request.iQ("ClassName=" + context.jq("class"));
                }
                skip = context.jq("classid") == null;
                if (!skip) {
                    request.iQ("ClassId=" + context.jq("classid"));
                }
                skip = context.jq("template") == null;
                if (!skip) {
                    request.iQ("TemplateName=" + context.jq("template"));
                }
                skip = context.jq("templateid") == null;
                if (!skip) {
                    request.iQ("TemplateId=" + context.jq("templateid"));
                }
                skip = context.jq("exchangerate") == null;
                if (!skip) {
                    request.iQ("ExchangeRate=" + context.jq("exchangerate"));
                }
                skip = context.jq("istaxincluded") == null;
                if (!skip) {
                    // Both flags go through StringHelpers.V with false as the second argument
                    // before being sent as IsTaxIncluded= and IsToBeEmailed= strings.
                    request.iQ("IsTaxIncluded=" + StringHelpers.V(context.jq("istaxincluded"), false));
                }
                skip = context.jq("istobeemailed") == null;
                if (!skip) {
                    request.iQ("IsToBeEmailed=" + StringHelpers.V(context.jq("istobeemailed"), false));
                }
            }
            catch (System.Exception ex)
            {
                // Wrapping keeps callers dealing with a single exception type, whatever actually
                // failed inside the header mapping.
                throw new AdapterException(ex);
            }
        }

        /// <summary>
        /// Maps the numbered item inputs onto request line items. In mode 1 each input line carries
        /// a behavior: ADD appends, and DELETE or UPDATE locate an existing line by itemlineid.
        /// Group lines gathered up front are reapplied after the main loop, and existing lines left
        /// untouched can then be removed on request. In mode 0 every input line is appended to the
        /// request in order. The mode 1 path reads the request's current line items, so those must
        /// already be loaded before this method is called.
        /// </summary>
        protected internal void SetLineItems(RequestContext3 context, EstimateDeleteRequest request) { /* Line items */
            // Stays null outside mode 1. It is dereferenced only inside the later mode 1 block,
            // where it has always been assigned.
            string[] existingLineIds = null;
            ColumnNameList groupLines = new ColumnNameList();
            int itemCount = 0;
            if (GetQbxmlMode() == 1) {
                // Takes a copy of the existing line ids before any line is added or deleted, so
                // the deleteabsentlines pass at the end compares against the original set and not
                // the edited one.
                existingLineIds = new string[request.b()];
                for (int i = 0; i < request.b(); i++) {
                    existingLineIds[i] = request.m(i);
                    // Each existing line whose request.Cg value fails the StringHelpers.mj test
                    // gets a LineItemRecord that collects group changes. These records are written
                    // back to the request by request.k after the main loop.
                    if (!StringHelpers.mj(request.Cg(i))) {
                        LineItemRecord groupLine = new LineItemRecord();
                        groupLine.P(2);
                        groupLine.YS(request.xe());
                        groupLine.Th(request.A(i));
                        groupLines.Add(groupLine);
                    }
                }
                // In mode 1 the number of lines processed comes from the item_behavior inputs
                // alone, which is why a missing behavior on any indexed line is treated as an
                // error below.
                itemCount = context.jU("item_behavior");
            }
            else if (GetQbxmlMode() == 0) {
                IRequestParams parameters = context.Xp();
                // In mode 0 the line count is the largest value that parameters.XX returns over
                // all names matching item*. For example, if one name yields 3 and another yields
                // 5, five lines are processed and any unset fields on the shorter columns come
                // back as missing values from context.Hv.
                string[] itemNames = parameters.XR("item*");
                itemCount = 0;
                for (int i = 0; i < itemNames.Length; i++) {
                    if (parameters.XX(itemNames[i]) > itemCount) itemCount = parameters.XX(itemNames[i]);
                }
                // request.J() is called once, before any line is appended in the loop below.
                request.J();
            }

            FieldFilter<string> seenLineIds = new FieldFilter<string>();
            // Holds a comma-terminated list of every existing line id this call updates or
            // deletes, including the group ids added after the loop. For example, updating ids 7
            // and 9 gives "7,9,".
            string touchedLineIds = "";
            for (int i = 0; i < itemCount; i++) {
                string lineId = context.Hv("itemlineid", i);
                string unitOfMeasure = context.Hv("itemunitofmeasure", i);
                string itemClass = context.Hv("itemclass", i);
                string itemClassId = context.Hv("itemclassid", i);
                string serviceDate = context.Hv("itemservicedate", i);
                string overrideAccount = context.Hv("itemoverrideaccount", i);
                string overrideAccountId = context.Hv("itemoverrideaccountid", i);
                string ratePercent = context.Hv("itemratepercent", i);
                string itemName = context.Hv("itemname", i);
                string itemId = context.Hv("itemid", i);
                string itemGroup = context.Hv("itemgroup", i);
                string itemGroupId = context.Hv("itemgroupid", i);
                string description = context.Hv("itemdescription", i);
                string quantity = context.Hv("itemquantity", i);
                string rate = context.Hv("itemrate", i);
                // A rate written as a percentage has its last character handed off through
                // StringHelper.O with start 0 and length minus one; for "10%" those arguments are
                // 0 and 2. The same trimming is applied on output in WriteLineItems.
                if (!StringHelpers.mj(rate) && rate.EndsWith("%")) {
                    rate = StringHelper.O(rate, 0, rate.Length - 1);
                }
                string taxCode = context.Hv("itemtaxcode", i);
                string taxCodeId = context.Hv("itemtaxcodeid", i);
                string amount = context.Hv("itemamount", i);
                string markupRate = context.Hv("itemmarkuprate", i);
                string markupRatePercent = context.Hv("itemmarkupratepercent", i);
                string other1 = context.Hv("itemother1", i);
                string other2 = context.Hv("itemother2", i);
                string inventorySiteId = context.Hv("iteminventorysiteid", i);
                string inventorySiteName = context.Hv("iteminventorysitename", i);
                string behavior = context.Hv("item_behavior", i);
                
                if (!seenLineIds.Contains(lineId)) seenLineIds.Add(lineId);
                int lineIndex = i;
                if (GetQbxmlMode() == 1) {
                    /* Update / Delete / Add */
                    if (StringHelpers.mj(behavior)) throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "item_behavior" });
                    // Any line that names a group or a line id is first offered to ApplyLineItem
                    // together with the collected group records. When that call returns true, the
                    // line has been handled there and the rest of this iteration is skipped.
                    if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId) && StringHelpers.mj(lineId))) {
                        if (ApplyLineItem(groupLines, 2, context, i)) continue;
                    }
                    if (behavior.ToUpper().Equals("ADD")) {
                        // A new line gets the id "-1", and its index is the current line count
                        // read before request.h() appends it. With three existing lines, the new
                        // line sits at index 3.
                        lineId = "-1";
                        lineIndex = request.b();
                        request.h();
                    } else if (!StringHelpers.mj(lineId)) {
                        touchedLineIds = touchedLineIds + lineId + ",";
                        int existingIndex = 0;
                        // Linear search by id. lineIndex starts at i and keeps that value only if
                        // no match is found, but in that case the error below is thrown first.
                        for (; existingIndex < request.b(); existingIndex++) {
                            if (lineId.Equals(request.m(existingIndex))) {
                                lineIndex = existingIndex;
                                break;
                            }
                        }
                        if (existingIndex == request.b()) throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[] { lineId });
                    }
                    else {
                        // Reached when the behavior is not ADD and no line id was given, because
                        // UPDATE and DELETE both need a line to act on.
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "itemlineid" });
                    }
                    if (behavior.ToUpper().Equals("DELETE")) {
                        // Deleting removes the line and moves on, so none of the field values read
                        // for this input line are applied.
                        request.d(lineIndex);
                        continue;
                    } else if (behavior.ToUpper().Equals("UPDATE")) {
                        // Only null values are filled from the existing line, not empty ones. This
                        // lets an update that omits the item or group keep the line's current
                        // identity, and that identity then drives the isGroup choice below.
                        if (itemGroup == null) itemGroup = request.CQ(lineIndex);
                        if (itemGroupId == null) itemGroupId = request.Cg(lineIndex);
                        if (itemName == null) itemName = request.x(lineIndex);
                        if (itemId == null) itemId = request.Li(lineIndex);
                    }
                    // Written for ADD as well as UPDATE, so a newly appended line carries the id
                    // "-1".
                    request.A(lineIndex, lineId);
                }
                else if (GetQbxmlMode() == 0) {
                    // Mode 0 appends one line per input index. lineIndex stays equal to i, so
                    // these lines line up with the input numbering when the request started empty
                    // after request.J().
                    request.h();
                }

                bool isGroup = false;
                // Group fields take precedence. A line that names both a group and an item is
                // treated as a group line, and one that names neither stays a non-group line.
                if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId))) { isGroup = true; }
                else if (!(StringHelpers.mj(itemName) && StringHelpers.mj(itemId))) { isGroup = false; }

                if (!StringHelpers.mj(quantity)) request.b(lineIndex, quantity);
                if (HasValue(unitOfMeasure)) request.c(lineIndex, unitOfMeasure);
                // Group lines receive only quantity, unit of measure and the group reference.
                // Every other per-item field read above is ignored for them.
                if (isGroup) {
                    if (!StringHelpers.mj(itemGroup)) request.ws(lineIndex, itemGroup);
                    if (!StringHelpers.mj(itemGroupId)) request.wA(lineIndex, itemGroupId);
                } else {
                    if (!StringHelpers.mj(itemName)) request.y(lineIndex, itemName);
                    if (!StringHelpers.mj(itemId)) request.h(lineIndex, itemId);
                    if (HasValue(description)) request.x(lineIndex, description);
                    if (HasValue(itemClass)) request.E(lineIndex, itemClass);
                    if (HasValue(itemClassId)) request.u(lineIndex, itemClassId);
                    if (HasValue(serviceDate)) request.O(lineIndex, this.FormatDate(serviceDate));
                    if (HasValue(overrideAccount)) request.ww(lineIndex, overrideAccount);
                    if (HasValue(overrideAccountId)) request.wj(lineIndex, overrideAccountId);
                    // An amount is sent only when no rate percent was given, since a percentage
                    // line is described by its percentage rather than a fixed amount.
                    if (!StringHelpers.mj(amount) && StringHelpers.mj(ratePercent)) request.m(lineIndex, amount);
                    if (HasValue(taxCode)) request.Z(lineIndex, taxCode);
                    if (HasValue(taxCodeId)) request.wI(lineIndex, taxCodeId);
                    if (HasValue(other1)) request.wf(lineIndex, other1);
                    if (HasValue(other2)) request.wv(lineIndex, other2);
                    // Inventory site values are sent as "LineItems[n].InventorySiteId=" strings,
                    // where n is the request index. WriteLineItems reads them back under the same
                    // indexed names.
                    if (HasValue(inventorySiteId)) request.iQ("LineItems[" + lineIndex + "].InventorySiteId=" + inventorySiteId);
                    if (HasValue(inventorySiteName)) request.iQ("LineItems[" + lineIndex + "].InventorySiteName=" + inventorySiteName);
                    // Rate wins over rate percent, and markup rate wins over markup rate percent.
                    // When both of a pair are supplied, the second one is dropped silently.
                    if (!StringHelpers.mj(rate)) { request.g(lineIndex, rate); }
                    else if (!StringHelpers.mj(ratePercent)) { request.n(lineIndex, ratePercent); }
                    if (!StringHelpers.mj(markupRate)) { request.wk(lineIndex, markupRate); }
                    else if (!StringHelpers.mj(markupRatePercent)) { request.wy(lineIndex, markupRatePercent); }
                }
                // An update that leaves both amount and rate percent empty gets its amount
                // recomputed from the line's current rate and quantity, as read back from the
                // request after the changes above. For example, a rate of 2.50 and a quantity of 4
                // give FormatAmount(10).
                if (GetQbxmlMode() == 1 && behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(amount) && StringHelpers.mj(ratePercent)) {
                    double currentRate = 0;
                    double currentQuantity = 0;
                    currentRate = ParseAmountOrMinusOne(request.Lr(lineIndex));
                    currentQuantity = ParseAmountOrMinusOne(request.Lb(lineIndex));
                    // The product is written only when both parsed values are zero or more. If
                    // either parse yields a negative number, the existing amount is left as it is.
                    if (currentRate >= 0 && currentQuantity >= 0) request.m(lineIndex, FormatAmount(currentRate * currentQuantity));
                }
            }

            // Group records are applied only after every input line has been processed. Appends
            // and deletes in the main loop shift indices, so existing groups are found again by
            // line id rather than by the position they had when they were collected.
            if (GetQbxmlMode() == 1)
            {
                for (int i = 0; i < groupLines.F(); i++)
                {
                    int lineCount = request.b();
                    LineItemRecord groupLine = (LineItemRecord)groupLines.Q(i);
                    string groupLineId = groupLine.d();
                    // A group record with id "-1" is appended as a new line at the count read just
                    // before request.h(). Any other id is recorded as touched and written to the
                    // matching line, and nothing happens if no line matches.
                    if (groupLineId.Equals("-1")) {
                        request.h();
                        request.k(lineCount, groupLine.b());
                    }
                    else {
                        touchedLineIds = touchedLineIds + groupLineId + ",";
                        for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
                        {
                            if (groupLineId.Equals(request.m(lineIndex)))
                            {
                                request.k(lineIndex, groupLine.b());
                                break;
                            }
                        }
                    }
                }
                if (GetQbxmlMode() == 1) {
                    // Deleting untouched lines is opt-in. It runs only when the deleteabsentlines
                    // input, lowercased, contains "estimatelineitems".
                    if (!StringHelpers.mj(context.jq("deleteabsentlines"))) {
                        string deleteAbsentLines = context.jq("deleteabsentlines").ToLower();
                        if (deleteAbsentLines.Contains("estimatelineitems")) {
                            for (int i = 0; i < existingLineIds.Length; i++) {
                                string existingLineId = existingLineIds[i];
                                // An original line id counts as touched when it occurs anywhere in
                                // touchedLineIds. The matching line is then looked up by id on
                                // each pass, because every deletion shifts the positions of the
                                // lines after it.
                                if (touchedLineIds.IndexOf(existingLineId) == -1) {
                                    for (int lineIndex = 0; lineIndex < request.b(); lineIndex++) {
                                        if (existingLineId.Equals(request.m(lineIndex))) {
                                            request.d(lineIndex);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Checked after all adds, deletes and group writes, so any combination of inputs
                // that would leave the estimate with no line items is rejected with error 500.
                if (request.b() == 0) {
                    throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
                }
            }
        }

        /// <summary>
        /// Adds the numbered customfield_name and customfield_value pairs to the request and then
        /// hands off to AddEstimateCustomFields. IncludeRetElements is always set, whether or not
        /// any field is given. Names that fail the StringHelpers.mj test are skipped, and a null
        /// value becomes an empty string, so a named field with no value is still sent.
        /// request.ij(request.xG()) runs once when the count is positive and again after at least
        /// one named field has been added.
        /// </summary>
        protected internal void SetCustomFields(RequestContext3 context, EstimateDeleteRequest request)
        { /* Custom fields */
            int fieldCount = context.jU("customfield_name");
            bool hasFields = false;
            request.iQ("IncludeRetElements=TxnID,EditSequence,DataExtRet");
            if (fieldCount > 0)
            {
                request.ij(request.xG());
            }
            for (int i = 0; i < fieldCount; i++)
            {
                string fieldName = context.Hv("customfield_name", i);
                if (!StringHelpers.mj(fieldName))
                {
                    string fieldValue = context.Hv("customfield_value", i);
                    fieldValue = fieldValue == null ? "" : fieldValue;
                    request.wD(fieldName, fieldValue);
                    hasFields = true;
                }
            }
            if (hasFields)
            {
                request.ij(request.xG());
            }

            this.AddEstimateCustomFields(context, request);
        }

        /// <summary>
        /// Passing an empty FieldFilter selects every header field, because each guard in
        /// WriteHeaderFields passes when the filter count is zero.
        /// </summary>
        protected internal void WriteResponse(RequestContext3 context, EstimateDeleteRequest request)
        { /* Parse Response */
            WriteResponse(context, request, new FieldFilter<string>());
        }

        protected internal void WriteResponse(RequestContext3 context, EstimateDeleteRequest request, FieldFilter<string> fields)
        { /* Parse Response */
            WriteResponseSection(context, request, "", fields);
        }

        /// <summary>
        /// The raw response is logged first. outputitem "lineitem" emits one row per line item and
        /// "linkedtxn" one row per linked transaction, with the header repeated on every row. Any
        /// other value, including none, emits a single row holding the header, every line-item
        /// column and every linked-transaction column. In that case rows@next and context.XU() are
        /// called here once, instead of inside the writers.
        /// </summary>
        protected internal void WriteResponseSection(RequestContext3 context, EstimateDeleteRequest request, string nextRows, FieldFilter<string> fields)
        {
            LogResponse(context, request);
            string outputItem = context.jq("outputitem");
            if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem")) {
                WriteLineItems(context, request, true, nextRows, fields);
            } else if (!StringHelpers.mj(outputItem) && outputItem.Equals("linkedtxn")) {
                WriteLinkedTransactions(context, request, true, nextRows, fields);
            } else {
                WriteHeaderFields(context, request, fields);
                WriteLineItems(context, request, false, nextRows, fields);
                WriteLinkedTransactions(context, request, false, nextRows, fields);
                context.Hf("rows@next", nextRows);
                context.XU();
            }
        }

        /// <summary>
        /// Each guard has the form !(count != 0 &amp;&amp; !Contains(key)), so a field is written
        /// when the filter is empty or names its key. For example, a filter of {TxnID, Memo} writes
        /// only id and memo, plus the custom field values set at the end. Date, due date and the
        /// two time stamps are also skipped when their request values fail the StringHelpers.mj
        /// test.
        /// </summary>
        private void WriteHeaderFields(RequestContext3 context, EstimateDeleteRequest request, FieldFilter<string> fields)
        {
            int fieldCount = fields.c();
            if (!(fieldCount != 0 && !fields.Contains("TxnID")))
            {
                context.Hf("id", request.xG());
            }
            if (!(fieldCount != 0 && !fields.Contains("RefNumber")))
            {
                context.Hf("referencenumber", request.xR());
            }
            if (!(fieldCount != 0 && !fields.Contains("CustomerRef")))
            {
                context.Hf("customerid", request.O());
                context.Hf("customername", request.k());
            }
            if (!(fieldCount != 0 && !fields.Contains("TxnDate")) && !StringHelpers.mj(request.xk()))
            {
                context.Hf("date", request.xk());
            }
            if (!(fieldCount != 0 && !fields.Contains("DueDate")) && !StringHelpers.mj(request.A()))
            {
                context.Hf("duedate", request.A());
            }
            if (!(fieldCount != 0 && !fields.Contains("PONumber")))
            {
                context.Hf("ponumber", request.V());
            }
            if (!(fieldCount != 0 && !fields.Contains("TermsRef")))
            {
                context.Hf("termsid", request.xI());
                context.Hf("terms", request.xd());
            }
            if (!(fieldCount != 0 && !fields.Contains("Memo")))
            {
                context.Hf("memo", request.u());
            }
            if (!(fieldCount != 0 && !fields.Contains("IsActive")))
            {
                context.Hf("isactive", request.F() + "");
            }
            if (!(fieldCount != 0 && !fields.Contains("IsTaxIncluded")))
            {
                context.Hf("istaxincluded", request.iQ("IsTaxIncluded"));
            }
            if (!(fieldCount != 0 && !fields.Contains("CustomerMsgRef")))
            {
                context.Hf("messageid", request.m());
                context.Hf("message", request.d());
            }
            if (!(fieldCount != 0 && !fields.Contains("SalesRepRef")))
            {
                context.Hf("salesrepid", request.xQ());
                context.Hf("salesrep", request.xL());
            }
            if (!(fieldCount != 0 && !fields.Contains("ClassRef")))
            {
                context.Hf("classid", request.iQ("ClassId"));
                context.Hf("class", request.iQ("ClassName"));
            }
            if (!(fieldCount != 0 && !fields.Contains("TemplateRef")))
            {
                context.Hf("templateid", request.iQ("TemplateId"));
                context.Hf("template", request.iQ("TemplateName"));
            }
            if (!(fieldCount != 0 && !fields.Contains("TotalAmount")))
            {
                context.Hf("totalamount", request.x());
            }
            if (!(fieldCount != 0 && !fields.Contains("BillAddress")))
            {
                SetAddressFields(context, "billing", request.Q());
            }
            if (!(fieldCount != 0 && !fields.Contains("ShipAddress")))
            {
                SetAddressFields(context, "shipping", request.iQ("ShippingAddress"));
            }
            if (!(fieldCount != 0 && !fields.Contains("Subtotal")))
            {
                context.Hf("subtotal", request.xw());
            }
            if (!(fieldCount != 0 && !fields.Contains("FOB")))
            {
                context.Hf("fob", request.iQ("FOB"));
            }
            if (!(fieldCount != 0 && !fields.Contains("Other")))
            {
                context.Hf("other", request.iQ("Other"));
            }
            if (!(fieldCount != 0 && !fields.Contains("SalesTaxTotal")))
            {
                context.Hf("tax", request.xO());
            }
            if (!(fieldCount != 0 && !fields.Contains("ItemSalesTaxRef")))
            {
                context.Hf("taxitemid", request.xm());
                context.Hf("taxitem", request.xp());
            }
            if (!(fieldCount != 0 && !fields.Contains("SalesTaxPercentage")))
            {
                context.Hf("taxpercent", request.iQ("SalesTaxPercentage"));
            }
            if (!(fieldCount != 0 && !fields.Contains("EditSequence")))
            {
                context.Hf("exchangerate", request.iQ("ExchangeRate"));
            }
            if (!(fieldCount != 0 && !fields.Contains("TimeCreated")) && !StringHelpers.mj(request.iQ("TimeCreated")))
            {
                context.Hf("timecreated", request.iQ("TimeCreated"));
            }
            if (!(fieldCount != 0 && !fields.Contains("TimeModified")) && !StringHelpers.mj(request.iQ("TimeModified")))
            {
                context.Hf("timemodified", request.iQ("TimeModified"));
            }
            if (!(fieldCount != 0 && !fields.Contains("TxnNumber")))
            {
                context.Hf("txnnumber", request.iQ("TransactionNumber"));
            }
            if (!(fieldCount != 0 && !fields.Contains("CustomerSalesTaxCodeRef")))
            {
                context.Hf("customersalestaxid", request.iQ("CustomerSalesTaxId"));
                context.Hf("customersalestaxname", request.iQ("CustomerSalesTaxName"));

            }
            if (!(fieldCount != 0 && !fields.Contains("Notes")))
            {
                // The istobeemailed value is taken by loading the raw response from request.xx()
                // into a separate QbXmlDocument with EnforceMaxLength=False and reading
                // IsToBeEmailed from it, not from a request getter.
                QbXmlDocument response = new QbXmlDocument();
                response.V("EnforceMaxLength=False");
                response.b(request.xx());
                context.Hf("istobeemailed", response.A("IsToBeEmailed"));
            }
            if (!(fieldCount != 0 && !fields.Contains("EditSequence")))
            {
                context.Hf("editsequence", request.iQ("EditSequence"));
            }
            if (!(fieldCount != 0 && !fields.Contains("Notes")))
            {
                int transactionCount = request.y();
                context.Hf("transactioncount", transactionCount + "");
            }
            if (!(fieldCount != 0 && !fields.Contains("Notes")))
            {
                int lineCount = request.b();
                context.Hf("itemcount", lineCount + "");
            }
            // Runs whatever the filter contains, so custom field values taken from the raw
            // response are always written.
            SetCustomFieldValues(context, request.xx());
        }

        /// <summary>
        /// Writes the "#" columns for each linked transaction. Null reference number, type and
        /// amount become empty strings, and the date is written only when it passes the
        /// StringHelpers.mj test. With writeRows true, each link becomes its own row with the
        /// header repeated. Otherwise the values accumulate into the single row that
        /// WriteResponseSection closes.
        /// </summary>
        private void WriteLinkedTransactions(RequestContext3 context, EstimateDeleteRequest request, bool writeRows, string nextRows, FieldFilter<string> fields)
        {
            for (int i = 0; i < request.y(); i++)
            {
                context.Hf("transactionid#", request.iC(i));
                if (!StringHelpers.mj(request.Cx(i)))
                {
                    context.Hf("transactiondate#", request.Cx(i));
                }
                context.Hf("transactionlinktype#", request.@is(i));
                context.Hf("transactionreferencenumber#", request.iL(i) == null ? "" : request.iL(i));
                context.Hf("transactiontype#", request.ii(i) == null ? "" : request.ii(i));
                context.Hf("transactionamount#", request.CA(i) == null ? "" : request.CA(i));
                if (writeRows)
                {
                    WriteHeaderFields(context, request, fields);
                    context.Hf("rows@next", nextRows);
                    context.XU();
                }
            }
        }

        /// <summary>
        /// Writes the "#" columns for each request line item. A line with a group name produces a
        /// row for the group itself and then one row per member line taken from a LineItemRecord
        /// built from request.xe() and request.A(i). A line without a group produces one row. When
        /// writeRows is true, each row is closed with the header, rows@next and context.XU().
        /// </summary>
        private void WriteLineItems(RequestContext3 context, EstimateDeleteRequest request, bool writeRows, string nextRows, FieldFilter<string> fields)
        {
            for (int i = 0; i < request.b(); i++)
            {
                context.Hf("itemid#", request.Li(i));
                context.Hf("itemlineid#", request.m(i));
                context.Hf("itemname#", request.x(i));
                context.Hf("itemgroup#", request.CQ(i));
                context.Hf("itemgroupid#", request.Cg(i));
                context.Hf("itemunitofmeasure#", request.Ly(i));
                context.Hf("itemratepercent#", request.LQ(i));
                context.Hf("itemclass#", request.Lg(i));
                context.Hf("itemclassid#", request.Ld(i));
                context.Hf("itemservicedate#", request.LA(i));
                context.Hf("itemoverrideaccount#", request.CE(i));
                context.Hf("itemoverrideaccountid#", request.Cb(i));
                context.Hf("itemdescription#", request.LE(i));
                context.Hf("itemquantity#", request.Lb(i));
                // The trailing "%" is trimmed the same way as on input, so a percentage rate
                // round-trips as a plain number.
                String rate = request.Lr(i);
                if (!StringHelpers.mj(rate) && rate.EndsWith("%")) {
                    rate = StringHelper.O(rate, 0, rate.Length - 1);
                }
                context.Hf("itemrate#", rate);
                context.Hf("itemtaxcode#", request.Lx(i));
                context.Hf("itemtaxcodeid#", request.Ci(i));
                context.Hf("itemother1#", request.Cy(i));
                context.Hf("itemother2#", request.Cr(i));
                context.Hf("itemmarkuprate#", request.Cd(i));
                context.Hf("itemmarkupratepercent#", request.Cm(i));
                context.Hf("iteminventorysiteid#", request.iQ("LineItems[" + i + "].InventorySiteId"));
                context.Hf("iteminventorysitename#", request.iQ("LineItems[" + i + "].InventorySiteName"));
                context.Hf("ItemUOMSetListID#", request.iQ("LineItems.OverrideUOMSetId[" + i + "]"));
                context.Hf("ItemUOMSetFullName#", request.iQ("LineItems.OverrideUOMSetName[" + i + "]"));
                string itemGroup = request.CQ(i);
                if (!StringHelpers.mj(itemGroup))
                {
                    LineItemRecord groupLine = new LineItemRecord();
                    groupLine.P(2);
                    groupLine.YS(request.xe());
                    groupLine.Th(request.A(i));
                    // A group row takes its amount from groupLine.r() instead of the request line,
                    // and its custom fields come from BuildCustomFieldsXml using the
                    // customFieldMode input.
                    context.Hf("itemamount#", groupLine.r());
                    context.Hf("itemcustomfields#", BuildCustomFieldsXml(context, request.A(i), true, context.jq("customFieldMode")));
                    if (writeRows)
                    {
                        WriteHeaderFields(context, request, fields);
                        context.Hf("rows@next", nextRows);
                        context.XU();
                    }
                    // Member rows reuse the group's name and id and clear both markup columns, so
                    // no markup value carried over from an earlier row appears on them.
                    for (int j = 0; j < groupLine.P(); j++)
                    {
                        context.Hf("itemamount#", groupLine.V(j));
                        context.Hf("itemid#", groupLine.i(j));
                        context.Hf("itemlineid#", groupLine.Yh(j));
                        context.Hf("itemname#", groupLine.Z(j));
                        context.Hf("itemgroup#", groupLine.u());
                        context.Hf("itemgroupid#", groupLine.h());
                        context.Hf("itemunitofmeasure#", groupLine.Yc(j));
                        context.Hf("itemratepercent#", groupLine.YA(j));
                        context.Hf("itemclass#", groupLine.g(j));
                        context.Hf("itemclassid#", groupLine.A(j));
                        context.Hf("itemservicedate#", groupLine.Yg(j));
                        context.Hf("itemoverrideaccount#", groupLine.YO(j));
                        context.Hf("itemoverrideaccountid#", groupLine.Yx(j));
                        context.Hf("itemdescription#", groupLine.S(j));
                        context.Hf("itemquantity#", groupLine.YV(j));
                        rate = groupLine.Yr(j);
                        if (!StringHelpers.mj(rate) && rate.EndsWith("%")) {
                            rate = StringHelper.O(rate, 0, rate.Length - 1);
                        }
                        context.Hf("itemrate#", rate);
                        context.Hf("itemtaxcode#", groupLine.Yb(j));
                        context.Hf("itemtaxcodeid#", groupLine.Yu(j));
                        context.Hf("itemother1#", groupLine.YP(j));
                        context.Hf("itemother2#", groupLine.Ym(j));
                        context.Hf("itemmarkuprate#", "");
                        context.Hf("itemmarkupratepercent#", "");
                        context.Hf("itemcustomfields#", GetCustomFieldsXml(context, groupLine.O(j)));
                        context.Hf("ItemIsGetPrintItemsInGroup#", groupLine.E() + "");
                        if (writeRows)
                        {
                            WriteHeaderFields(context, request, fields);
                            context.Hf("rows@next", nextRows);
                            context.XU();
                        }
                    }
                }
                else
                {
                    context.Hf("itemcustomfields#", GetCustomFieldsXml(context, request.A(i)));
                    context.Hf("itemamount#", request.Lm(i));
                    if (writeRows)
                    {
                        WriteHeaderFields(context, request, fields);
                        context.Hf("rows@next", nextRows);
                        context.XU();
                    }
                }
            }
        }

        /// <summary>
        /// Logs only when the logfile input passes the StringHelpers.mj test. The message is
        /// labelled "Update request" in mode 1 and "Add request" in mode 0, and both include
        /// request.xC(). Any other mode is labelled with StringHelpers.rr(this) and leaves out the
        /// request text.
        /// </summary>
        protected internal void LogRequest(RequestContext3 context, EstimateDeleteRequest request){ /* Log Request */
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile)) {
                string message = "";
                if (GetQbxmlMode() == 1) {
                    message = message + "Update request:\r\n" + request.xC() + "\r\n";
                }
                else if (GetQbxmlMode() == 0) {
                    message = message + "Add request:\r\n" + request.xC() + "\r\n";
                }
                else {
                    message = message + StringHelpers.rr(this) + " request sent:\r\n";
                }
                LogManager.Q(logFile).A(3, "\r\n" + message);
            }
        }

        /// <summary>
        /// Called from WriteResponseSection before any output is written, so the raw response text
        /// from request.xx() is logged even if writing the rows fails afterwards.
        /// </summary>
        protected internal void LogResponse(RequestContext3 context, EstimateDeleteRequest request){ /* Log Response */
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile)) {
                LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + request.xx());
            }
        }

    }
}

/*
 * Turns sales order data in two directions: caller parameters in a RequestContext3 are copied into
 * an ExtendedConfigurationWrapper request, and a returned sales order is copied back into output
 * values on that context. GetInputFields and the static OutputFields string hold the field specs
 * that name those parameters and outputs. ApplyRequestFields, ApplyLineItems and AddCustomFields
 * fill the request. WriteOutputRows drives WriteHeader, WriteLinkedTransactions and WriteLineItems
 * to write the response, with LogResponse running first. GetQbxmlMode picks the path: mode 1,
 * which LogRequest labels an update, edits existing lines by line id and item_behavior, while mode
 * 0, labelled an add, rebuilds every line from nothing.
 */
using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// GetQbxmlMode, FormatDate, HasValue, FormatAmount, ParseAmountOrMinusOne and the custom field
    /// helpers are called here without being declared, so they come from QbXmlBuilder. The only
    /// field this class declares is the static OutputFields, so each method works on the context
    /// and request it is handed.
    /// </summary>
    internal class SalesOrderHandler : QbXmlBuilder
    {
        
        /// <summary>
        /// The input spec is concatenated anew on every call, so the mode-dependent entries reflect
        /// GetQbxmlMode at that moment. Names ending in # are per-line fields, and ApplyLineItems
        /// reads their values by index under the bare name, so itemname# is read as itemname for
        /// line i.
        /// </summary>
        protected internal virtual string GetInputFields() {
            return "" +
            "<input name=ponumber                  desc='Purchase Order number.'/>" +
            "<input name=terms                     desc='Terms of payment, predefined within QuickBooks (Terms List).'/>" +
            "<input name=termsid                   desc='Terms of payment, predefined within QuickBooks (Terms List).'/>" +
            "<input name=duedate                   desc='Date when payment is due (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
            "<input name=includelinkedtxns         desc='Indicates whether to include linked transactions in the response.'/>" +
            "<input name=istobeprinted             desc='Whether this invoice is to be printed.' />" +
            "<input name=istobeemailed             desc='Whether this invoice is to be emailed.'/>" +
            "<input name=istaxincluded             desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" +
            "<input name=other                     desc='Pre-defined QuickBooks Custom Field.' />" +
            "<input name=fob                       desc='Freight on board.' />" +
            "<input name=taxitem                   desc='The agency or group sales tax is paid to.'/>" +
            "<input name=taxitemid                 desc='The agency or group sales tax is paid to.'/>" +
            ((GetQbxmlMode() == 1) ? (
            "<input name=ismanuallyclosed          desc='Whether this Sales Order is manually closed.' />"
            ) : "") +
            "<input name=date                      desc='Transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
            "<input name=shipmethod                   desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>" +
            "<input name=shipmethodid                 desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>" +
            "<input name=shipdate                  desc='Shipping date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
            QbXmlBuilder.BuildAddressInputXml("billing", "SalesOrder", "billing ") +
            QbXmlBuilder.BuildAddressInputXml("shipping", "SalesOrder", "shipping ") +
            "<input name=memo                      desc='Memo regarding this transaction.'/>" +
            "<input name=message                   desc='Message to customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" +
            "<input name=messageid                 desc='Message to customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" +
            "<input name=salesrep                  desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" +
            "<input name=salesrepid                desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" +
            "<input name=class                     desc='A reference to the class of transaction.'/>" +
            "<input name=classid                   desc='A reference to the class of transaction.'/>" +
            "<input name=template                  desc='Template used by this transaction.'/>" +
            "<input name=templateid                desc='Template used by this transaction.'/>" +
            "<input name=itemname#                 desc='The name of the item. The item must exist in QuickBooks (in Item list).'/>" +
            ((GetQbxmlMode() == 1) ? (
            "<input name=itemlineid#              desc='The line id of the item. This lineId can be used to update this item.'/>"
            ) : "") +
            ((GetQbxmlMode() == 1) ? (
            "<input name=item_behavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>"
            ) : "") +
            "<input name=itemunitofmeasure#        desc='Unit of measure describing the Quantity. Requires QBXML Version 7.0 or higher.'/>" +
            "<input name=itemratepercent#          desc='A markup or discount percentage.'/>" +
            "<input name=itemclass#                desc='Reference to the class of the item.'/>" +
            "<input name=itemclassid#              desc='Reference to the class of the item.'/>" +
            ((GetQbxmlMode() == 1) ? (
            "<input name=itemmanuallyclosed#      desc='Manually closed of the item.' />"
            ) : "") +
            "<input name=itemgroup#                desc='Item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" +
            "<input name=itemgroupid#              desc='Item group id. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" +
            "<input name=itemdescription#          desc='Item description.'/>" +
            "<input name=itemother1#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" +
            "<input name=itemother2#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" +
            "<input name=itemrate#                 desc='Item rate. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
            "<input name=itemamount#               desc='Item amount. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
            "<input name=iteminventorysiteid#      desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" +
            "<input name=iteminventorysitename#    desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" +
            "<input name=itemserialnumber#         desc='The serial number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" +
            "<input name=itemlotnumber#            desc='The lot number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" +
            "<input name=itemtaxcode#              desc='Item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>" +
            "<input name=itemtaxcodeid#            desc='Item tax code id.'/>" +
            "<input name=itempricelevel#           desc='Item price level name. This must exist in QuickBooks (Price Level list).'/>" +
            "<input name=itempricelevelid#         desc='Item price level id. This must exist in QuickBooks (Price Level list).'/>" +
            "<input name=itemquantity#             desc='Item quantity.'/>" +
            "<input name=customFieldMode           desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>"
            ;
        }

        
        /// <summary>
        /// Runs once for the type, before OutputFields or another static member is first used, so
        /// the output spec never depends on the mode and is built only once. Unlike the input spec,
        /// it lists every per-line field unconditionally, itemlineid# and itemmanuallyclosed#
        /// included. It ends with the shared item and transaction custom field specs taken from
        /// QbXmlBuilder.
        /// </summary>
        static SalesOrderHandler() {
            OutputFields = "" +
            
            
             /*<output name=...> tags */
            "<output name=referencenumber           desc='Transaction reference number.'/>" +
            "<output name=id                      desc='Transaction ID.'/>" +
            "<output name=customername            desc='Customer name this transaction is recorded under.'/>" +
            "<output name=customerid              desc='Customer id this transaction is recorded under.'/>" +
            "<output name=date                    desc='Transaction date.'/>" +
            "<output name=shipmethod                 desc='Shipping method.'/>" +
            "<output name=shipmethodid               desc='Shipping method.'/>" +
            "<output name=shipdate                desc='Shipping date.'/>" +
            "<output name=memo                    desc='Memo regarding this transaction.'/>" +
            "<output name=fob                     desc='Freight on board.' />" +
            "<output name=totalamount             desc='Total amount for this transaction.'/>" +
            "<output name=message                 desc='A reference to a predefined message that will appear to the customer.'/>" +
            "<output name=messageid               desc='A reference to a predefined message that will appear to the customer.'/>" +
            "<output name=salesrep            desc='Reference to (initials of) sales rep.'/>" +
            "<output name=salesrepid              desc='Reference to (initials of) sales rep.'/>" +
            "<output name=class                   desc='A reference to the class of transaction.'/>" +
            "<output name=classid                 desc='A reference to the class of transaction.'/>" +
            QbXmlBuilder.BuildAddressOutputXml("billing", "SalesOrder", "billing ") +
            QbXmlBuilder.BuildAddressOutputXml("shipping", "SalesOrder", "shipping ") +
            "<output name=subtotal                desc='Gross subtotal. This doesnt include tax/amount already paid.'/>" +
            "<output name=tax                     desc='Total sales tax applied to this transaction.'/>" +
            "<output name=taxitem                 desc='The agency or group sales tax is paid to.'/>" +
            "<output name=taxitemid               desc='The agency or group sales tax is paid to.'/>" +
            "<output name=taxpercent              desc='Percentage charged for sales tax.'/>" +
            "<output name=itemcount               desc='The count of line items.'/>" +
            "<output name=itemid#                 desc='Item id.'/>" +
            "<output name=itemname#               desc='Item name.'/>" +
            "<output name=itemunitofmeasure#      desc='Unit of measure describing the Quantity.'/>" +
            "<output name=itemratepercent#        desc='A markup or discount percentage.'/>" +
            "<output name=itemclass#              desc='Reference to the class of the item.'/>" +
            "<output name=itemclassid#            desc='Reference to the class of the item.'/>" +
            "<output name=iteminvoicedamount#     desc='The amount of this sales order line that has been invoiced.'/>" +
            "<output name=itemmanuallyclosed#     desc='Manually closed of the item.'/>" +
            "<output name=itemlineid#             desc='The line id of the item. This lineId can be used to update this item.'/>" +
            "<output name=itemgroup#              desc='Item group name. Reference to a group of line items this item is part of.'/>" +
            "<output name=itemgroupid#            desc='Item group id. Reference to a group of line items this item is part of.'/>" +
            "<output name=itemdescription#        desc='Item description.'/>" +
            "<output name=itemquantity#           desc='Item quantity.'/>" +
            "<output name=itemrate#               desc='Item rate.'/>" +
            "<output name=itemother1#             desc='Standard QuickBooks Custom Field available for transaction line items.'/>" +
            "<output name=itemother2#             desc='Standard QuickBooks Custom Field available for transaction line items.'/>" +
            "<output name=itemtaxcode#            desc='Sales tax information for this item (taxable or non-taxable).'/>" +
            "<output name=itemtaxcodeid#          desc='Sales tax information for this item (taxable or non-taxable).'/>" +
            "<output name=iteminventorysiteid#    desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" +
            "<output name=iteminventorysitename#  desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" +
            "<output name=itemserialnumber#       desc='The serial number of this item. This needs QBXML version at least 11.0.'/>" +
            "<output name=itemlotnumber#          desc='The lot number of this item. This needs QBXML version at least 11.0.'/>" +
            QbXmlBuilder.ItemCustomFieldsOutputSpec +
            "<output name=itemamount#             desc='Total amount for this item.'/>" +
            "<output name=transactionid#          desc='ID of a linked transaction.'/>" +
            "<output name=transactiontype#        desc='Type of a linked transaction.'/>" +
            "<output name=transactionreferencenumber#            desc='Reference number of a linked transaction.'/>" +
            "<output name=transactionlinktype#     desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/>" +
            "<output name=transactionamount#       desc='Amount of a linked transaction.'/>" +
            "<output name=transactiondate#         desc='Date of a linked transaction.'/>" +
            "<output name=template                 desc='Template used by this transaction.'/>" +
            "<output name=templateid               desc='Template used by this transaction.'/>" +
            "<output name=ponumber                 desc='Purchase Order number.'/>" +
            "<output name=txnnumber                desc='The transaction number.'/>" +
            "<output name=terms                    desc='Payment terms.'/>" +
            "<output name=termsid                  desc='Payment terms.'/>" +
            "<output name=other                    desc='Pre-defined QuickBooks Custom Field.' />" +
            "<output name=duedate                  desc='Date when payment is due.'/>" +
            "<output name=includelinkedtxns        desc='Indicates whether to include linked transactions in the response.'/>" +
            "<output name=customertaxcode          desc='The tax code specific to this customer.'/>" +
            "<output name=customertaxcodeid        desc='The tax code specific to this customer.'/>" +
            "<output name=istobeprinted            desc='Whether this invoice is to be printed.'/>" +
            "<output name=istobeemailed            desc='Whether this invoice is to be emailed.'/>" +
            "<output name=ismanuallyclosed         desc='Whether this Sales Order is manually closed.'/>" +
            "<output name=isfullyinvoiced          desc='Whether this Sales Order is fully invoiced.'/>" +
            "<output name=istaxincluded            desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" +
            "<output name=timecreated              desc='The time the Sales Order was created.'/>" +
            "<output name=timemodified             desc='The time the Sales Order was modified.'/>" +
            "<output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>" +
            QbXmlBuilder.CustomFieldOutputSpec;
        }

        
        /// <summary>
        /// Public and writable. Only the static constructor assigns it, and no method in this class
        /// reads it.
        /// </summary>
        public static string OutputFields;

        
        /// <summary>
        /// executes the custom fields request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply to, may not be null</param>
        protected internal void AddCustomFields(RequestContext3 context, ExtendedConfigurationWrapper request) {
            // The number of custom field pairs comes from context.jU for customfield_name. Values
            // of customfield_value beyond that count are never read, and a value is looked up only
            // for a name that is kept.
            int count = context.jU("customfield_name");
            // Set only when a pair is actually added, so input whose names all fail the
            // StringHelpers.mj test skips the second Apply below.
            bool hasFields = false;
            // need txn ID and edit sequence
            request.Translate("IncludeRetElements=TxnID,EditSequence,DataExtRet");
            //if we are updating, send in the txn ID
            if (count > 0) {
                // This Apply runs before any AddPair call and only when count is positive. A
                // request with no custom field names never reaches it, but still has its
                // IncludeRetElements set above.
                request.Apply(request.GetPrefix());
            }
            for (int i = 0; i < count; i++) {
                string name = context.Hv("customfield_name", i);
                // A name for which StringHelpers.mj returns true is skipped with its value unread,
                // and the loop moves on to the next index.
                if (!StringHelpers.mj(name)) {
                    string value = context.Hv("customfield_value", i);
                    // A missing value is sent as an empty string rather than null, so a name given
                    // without a matching value still produces a pair.
                    value = value == null ? "" : value;
                    request.AddPair(name, value);
                    hasFields = true;
                }
            }
            // send in custom fields
            if (hasFields) {
                // The second Apply follows the pairs and uses the same GetPrefix value as the
                // first. AddSalesOrderCustomFields runs after it in every case, even when count is
                // zero.
                request.Apply(request.GetPrefix());
            }
            // continue with the rest of request fields
            AddSalesOrderCustomFields(context, request);
        }
        
        /// <summary>
        /// executes the request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply to, may not be null</param>
        /// <exception cref="AdapterException">when a serious error occurs</exception>
        protected internal void BuildAddRequest(RequestContext3 context, ExtendedConfigurationWrapper request) {
            // Writes a single response with an empty pagination token and a freshly built filter
            // with nothing added. WriteHeader treats a filter as restricted only when its c()
            // result is nonzero.
            WriteOutput(context, request, new FieldFilter<string>());
        }
        
        /// <summary>
        /// executes the request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply to, may not be null</param>
        /// <param name="fields">a set of output fields to store, as per outrestrict parameter</param>
        /// <exception cref="AdapterException">when a serious error occurs</exception>
        protected internal void WriteOutput(RequestContext3 context, ExtendedConfigurationWrapper request, FieldFilter<string> fields) {
            // Passes an empty string as the token, so every row written through this entry point
            // gets an empty rows@next.
            WriteOutputRows(context, request, "", fields);
        }
        
        /// <summary>
        /// executes the request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply to, may not be null</param>
        /// <param name="nextToken">next pagination token or blank</param>
        /// <param name="fields">a set of output fields to store, as per outrestrict parameter</param>
        /// <exception cref="AdapterException">when a serious error occurs</exception>
        protected internal void WriteOutputRows(RequestContext3 context, ExtendedConfigurationWrapper request, string nextToken, FieldFilter<string> fields) {
            // Any exception thrown while logging or writing, including one raised inside the
            // helpers below, reaches the caller wrapped in a new AdapterException.
            try {
                // Logging comes first, so the raw response reaches the log file even when writing
                // the output fails afterward.
                LogResponse(context, request);
        
                string outputItem = context.jq("outputitem");
                // outputitem is compared case-sensitively. Only the exact strings lineitem and
                // linkedtxn select the row-per-entry paths. Any other value, including one that
                // fails the StringHelpers.mj test, falls to the single-row branch.
                if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem")) {
                    // One row is written per line item or group line, each carrying its own copy
                    // of the header. The header never gets a row of its own in this mode.
                    WriteLineItems(context, request, true, nextToken, fields);
                } else if (!StringHelpers.mj(outputItem) && outputItem.Equals("linkedtxn")) {
                    // One row is written per linked transaction. When GetTotalCount is zero,
                    // nothing in this branch calls XU, so the response produces no row at all.
                    WriteLinkedTransactions(context, request, true, nextToken, fields);
                } else {
                    // Single-row mode writes the header, then linked transactions, then line items
                    // into the same pending values with writeRows false. Only the XU call below
                    // ends the row.
                    WriteHeader(context, request, fields);
                    WriteLinkedTransactions(context, request, false, nextToken, fields);
                    WriteLineItems(context, request, false, nextToken, fields);
                    // rows@next carries the token handed in by the caller. It is empty when the
                    // call comes through WriteOutput.
                    context.Hf("rows@next", nextToken);
                    context.XU();
                }
            } catch (Exception ex) {
                // enclose
                throw new AdapterException(ex);
            }
        }
        
        /// <summary>
        /// applies response data to the header
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="response">the response to apply, may not be null</param>
        /// <param name="fields">a set of output fields to store, as per outrestrict parameter</param>
        private void WriteHeader(RequestContext3 context, ExtendedConfigurationWrapper response, FieldFilter<string> fields) {
            // restricted is true when fields.c() is nonzero. In that case each block below is
            // skipped unless the filter contains the QuickBooks element name that governs it, such
            // as TxnID for id. With an unrestricted filter, every block runs.
            bool restricted = fields.c() != 0;
            QbXmlDocument document;
            int linkedCount;
            // The empty then-branch is the skip and the else-branch does the write, a pattern
            // every field below repeats.
            if (restricted && !fields.Contains("TxnID")) {}
            else { context.Hf("id", response.GetPrefix()); }
            if (restricted && !fields.Contains("RefNumber")) {}
            else { context.Hf("referencenumber", response.GetFormat()); }
            if (restricted && !fields.Contains("CustomerRef")) {}
            else {
                // customerid and customername share the CustomerRef element, so the filter keeps
                // or drops them together. The same pairing holds for ship method, sales rep,
                // class, terms, template, currency, tax item, customer tax code and message.
                context.Hf("customerid", response.GetDetail());
                context.Hf("customername", response.GetCode());
            }
            // Besides the filter, the date is skipped when StringHelpers.mj returns true for the
            // response value, so no date key is set for an absent date. shipdate, duedate,
            // timecreated and timemodified follow the same rule; other fields are passed to Hf as
            // the response gives them.
            if ((restricted && !fields.Contains("TxnDate")) || StringHelpers.mj(response.GetLegend())) {}
            else { context.Hf("date", response.GetLegend()); }
            if ((restricted && !fields.Contains("ShipDate")) || StringHelpers.mj(response.GetPath())) {}
            else { context.Hf("shipdate", response.GetPath()); }
            if ((restricted && !fields.Contains("DueDate")) || StringHelpers.mj(response.GetReason())) {}
            else { context.Hf("duedate", response.GetReason()); }
            if (restricted && !fields.Contains("Other")) {}
            else { context.Hf("other", response.GetHeader()); }
            // includelinkedtxns has no filter check and is set on every call, from IsEnabled
            // converted through StringHelpers.ms.
            context.Hf("includelinkedtxns", StringHelpers.ms(response.IsEnabled()));
            if (restricted && !fields.Contains("ShipMethodRef")) {}
            else {
                context.Hf("shipmethodid", response.GetScope());
                context.Hf("shipmethod", response.GetOwner());
            }
            if (restricted && !fields.Contains("Memo")) {}
            else { context.Hf("memo", response.GetPendingText()); }
            if (restricted && !fields.Contains("BillAddress")) {}
            else { context.Hf("fob", response.Translate("FOB")); }
            if (restricted && !fields.Contains("SalesRepRef")) {}
            else {
                context.Hf("salesrepid", response.GetSuffix());
                context.Hf("salesrep", response.GetSeparator());
            }
            if (restricted && !fields.Contains("ClassRef")) {}
            else {
                // Class, template, currency, exchange rate and several later fields are read by
                // name through Translate rather than through a dedicated getter. Their id and name
                // parts are stored under separate keys.
                context.Hf("classid", response.Translate("ClassId"));
                context.Hf("class", response.Translate("ClassName"));
            }
            if (restricted && !fields.Contains("PONumber")) {}
            else { context.Hf("ponumber", response.GetFooter()); }
            if (restricted && !fields.Contains("TermsRef")) {}
            else {
                context.Hf("termsid", response.GetNote());
                context.Hf("terms", response.GetExtra());
            }
            if (restricted && !fields.Contains("TemplateRef")) {}
            else {
                context.Hf("templateid", response.Translate("TemplateId"));
                context.Hf("template", response.Translate("TemplateName"));
            }
            if (restricted && !fields.Contains("CurrencyRef")) {}
            else {
                context.Hf("currencyid", response.Translate("CurrencyId"));
                context.Hf("currencyname", response.Translate("CurrencyName"));
            }
            if (restricted && !fields.Contains("ExchangeRate")) {}
            else { context.Hf("exchangerate", response.Translate("ExchangeRate")); }
            if (restricted && !fields.Contains("IsTaxIncluded")) {}
            else { context.Hf("istaxincluded", response.Translate("IsTaxIncluded")); }
            if (restricted && !fields.Contains("IsToBeEmailed")) {}
            else { context.Hf("istobeemailed", response.Translate("IsToBeEmailed")); }
            if (restricted && !fields.Contains("TotalAmountInHomeCurrency")) {}
            else { context.Hf("totalamountinhomecurrency", response.Translate("TotalAmountInHomeCurrency")); }
            if (restricted && !fields.Contains("SalesTaxTotal")) {}
            else { context.Hf("tax", response.GetLocale()); }
            if (restricted && !fields.Contains("ItemSalesTaxRef")) {}
            else {
                context.Hf("taxitemid", response.GetHost());
                context.Hf("taxitem", response.GetTitle());
            }
            if (restricted && !fields.Contains("SalesTaxPercentage")) {}
            else { context.Hf("taxpercent", response.Translate("SalesTaxPercentage")); }
            if (restricted && !fields.Contains("CustomerSalesTaxCodeRef")) {}
            else {
                context.Hf("customertaxcodeid", response.Translate("CustomerSalesTaxId"));
                context.Hf("customertaxcode", response.Translate("CustomerSalesTaxName"));
            }
            if (restricted && !fields.Contains("TxnNumber")) {} else { context.Hf("txnnumber", response.Translate("TransactionNumber")); }
            if ((restricted && !fields.Contains("TimeCreated")) || StringHelpers.mj(response.Translate("TimeCreated"))) {}
            else { context.Hf("timecreated", response.Translate("TimeCreated")); }
            if ((restricted && !fields.Contains("TimeModified")) || StringHelpers.mj(response.Translate("TimeModified"))) {}
            else { context.Hf("timemodified", response.Translate("TimeModified")); }
            if (restricted && !fields.Contains("IsFullyInvoiced")) {}
            else { context.Hf("isfullyinvoiced", Convert.ToString(response.GetVisible())); }
            if (restricted && !fields.Contains("IsManuallyClosed")) {}
            else {
                // GetCapacity codes map to text: 0 to Not Set, 1 to True, 2 to False, and 3 to its
                // own digits. Any other code sets no ismanuallyclosed value. ApplyRequestFields
                // stores codes 1 and 2 for true and false input.
                switch (response.GetCapacity()) {
            
                case 0:
                    context.Hf("ismanuallyclosed", "Not Set");
                    break;
            
                case 1:
                    context.Hf("ismanuallyclosed", "True");
                    break;
            
                case 2:
                    context.Hf("ismanuallyclosed", "False");
                    break;
            
                case 3:
                    context.Hf("ismanuallyclosed", Convert.ToString(response.GetCapacity()));
                    break;
                }
            }
            if (restricted && !fields.Contains("IsToBePrinted")) {}
            else { context.Hf("istobeprinted", Convert.ToString(response.GetLocked())); }
            if (restricted && !fields.Contains("IsToBeEmailed")) {}
            else {
                // istobeemailed is read again here by parsing the raw GetRemarks text into a new
                // QbXmlDocument set up with EnforceMaxLength=False, instead of going through
                // Translate as the earlier block does.
                document = new QbXmlDocument();
                document.V("EnforceMaxLength=False");
                document.b(response.GetRemarks());
                context.Hf("istobeemailed", document.A("IsToBeEmailed"));
            }
            // Billing values come from GetMessage and shipping values from GetDefault. Each is
            // passed with the same prefix that GetInputFields and OutputFields use when building
            // the billing and shipping address specs.
            if (restricted && !fields.Contains("BillAddress")) {}
            else { SetAddressFields(context, "billing", response.GetMessage()); }
            if (restricted && !fields.Contains("ShipAddress")) {}
            else { SetAddressFields(context, "shipping", response.GetDefault()); }
            // Here itemcount is governed by SalesOrderLineRet, while WriteLineItems sets itemcount
            // again with no filter check.
            if (restricted && !fields.Contains("SalesOrderLineRet")) {}
            else { context.Hf("itemcount", Convert.ToString(response.GetEntryCount())); }
            if (restricted && !fields.Contains("Subtotal")) {}
            else { context.Hf("subtotal", response.GetUrl()); }
            if (restricted && !fields.Contains("TotalAmount")) {}
            else { context.Hf("totalamount", response.GetSite()); }
            if (restricted && !fields.Contains("CustomerMsgRef")) {}
            else {
                context.Hf("messageid", response.GetSummary());
                context.Hf("message", response.GetSubject());
            }
            if (restricted && !fields.Contains("LinkedTxn")) {}
            else {
                // transactioncount uses the same GetTotalCount that WriteLinkedTransactions loops
                // over, so it matches the number of transaction# entries.
                linkedCount = response.GetTotalCount();
                context.Hf("transactioncount", Convert.ToString(linkedCount));
            }
            if (restricted && !fields.Contains("EditSequence")) {}
            else { context.Hf("editsequence", response.Translate("EditSequence")); }
            // Custom field values are set from the raw response text on every call, outside the
            // filter.
            SetCustomFieldValues(context, response.GetRemarks());
        }
        
        /// <summary>
        /// applies linked transaction data of the response
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="response">the response to apply, may not be null</param>
        /// <param name="writeRows">whether to include the header and write a row per linked transaction</param>
        /// <param name="nextToken">next token</param>
        /// <param name="fields">a set of output fields to store, as per outrestrict parameter</param>
        private void WriteLinkedTransactions(RequestContext3 context, ExtendedConfigurationWrapper response, bool writeRows, string nextToken, FieldFilter<string> fields) {
            // For each linked transaction index i, the GetSnapshot values for that index are
            // copied into the six transaction# keys. GetTotalCount is evaluated again on every
            // pass.
            for (int i = 0; i < response.GetTotalCount(); i++) {
                context.Hf("transactionid#", response.GetSnapshotLabel(i));
                // transactiondate# is set only when the response has a date for that transaction
                // that passes the StringHelpers.mj test. The other five keys are set for every
                // index.
                if (!StringHelpers.mj(response.GetSnapshotValue(i))) {
                    context.Hf("transactiondate#", response.GetSnapshotValue(i));
                }
                context.Hf("transactionlinktype#", response.GetSnapshotKind(i));
                context.Hf("transactionreferencenumber#", response.GetSnapshotHint(i));
                context.Hf("transactiontype#", response.GetSnapshotGroup(i));
                context.Hf("transactionamount#", response.GetSnapshotName(i));
                
                // In row mode, each linked transaction gets the full header and ends its own row,
                // so three linked transactions give three XU calls. In single-row mode the loop
                // sets the same keys again on each pass with no row boundary between them.
                if(writeRows) {
                    WriteHeader(context, response, fields);
                    context.Hf("rows@next", nextToken);
                    context.XU();
                }
            }
        }
        
        /// <summary>
        /// applies line item data of the response
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="response">the response to apply, may not be null</param>
        /// <param name="writeRows">whether to include the header and write a row per line item</param>
        /// <param name="nextToken">next token</param>
        /// <param name="fields">a set of output fields to store, as per outrestrict parameter</param>
        private void WriteLineItems(RequestContext3 context, ExtendedConfigurationWrapper response, bool writeRows, string nextToken, FieldFilter<string> fields) {
            // Copies each top-level line entry into the item# keys. An item group expands into one
            // entry for the group plus one for each line of its LineItemRecord, and in row mode
            // each of these ends a row that carries the header.
            int count = response.GetEntryCount();
            // itemcount counts the top-level entries from GetEntryCount, so a group counts once
            // however many lines it holds.
            context.Hf("itemcount", Convert.ToString(count));
            
            for(int i = 0;i<count; i++){
                // Plain and group entries alike get these identity and quantity keys first. The
                // group branch below then sets amount and custom fields differently for each kind.
                context.Hf("itemid#", response.GetEntryLabel(i));
                context.Hf("itemname#", response.GetEntryNote(i));
                context.Hf("itemlineid#", response.GetEntryName(i));
                context.Hf("itemgroup#", response.GetEntryTitleText(i));
                context.Hf("itemgroupid#", response.GetEntryUnit(i));
                context.Hf("itemquantity#", response.GetEntryHint(i));
                
                // A rate ending in % is passed to StringHelper.O with 0 and rate.Length - 1. For
                // 12.5%, of length 5, that call gets 0 and 4. Rates without % are stored as given.
                string rate = response.GetEntryOwner(i);
                if (!StringHelpers.mj(rate)) {
                    if (rate.EndsWith("%")) {
                        rate = StringHelper.O(rate, 0, rate.Length - 1);
                    }
                }
                context.Hf("itemrate#", rate);
                context.Hf("itemother1#", response.GetEntryCategory(i));
                context.Hf("itemother2#", response.GetEntryGroup(i));
                context.Hf("itemdescription#", response.GetEntryValue(i));
                context.Hf("itemtaxcode#", response.GetEntryOrder(i));
                context.Hf("itemtaxcodeid#", response.GetEntryRank(i));
                
                context.Hf("itemunitofmeasure#", response.GetEntryKind(i));
                context.Hf("itemratepercent#", response.GetEntryScope(i));
                context.Hf("itemclass#", response.GetEntryIcon(i));
                context.Hf("itemclassid#", response.GetEntryStatus(i));
                context.Hf("iteminvoicedamount#", response.GetEntryLevel(i));
                
                // Inventory site, serial and lot numbers are read through Translate with a path
                // that puts the index after LineItems, as in LineItems[2].SerialNumber for the
                // third line. ApplyLineItems writes through the same paths.
                context.Hf("iteminventorysiteid#", response.Translate("LineItems[" + i + "].InventorySiteId"));
                context.Hf("iteminventorysitename#", response.Translate("LineItems[" + i + "].InventorySiteName"));
                context.Hf("itemserialnumber#", response.Translate("LineItems[" + i + "].SerialNumber"));
                context.Hf("itemlotnumber#", response.Translate("LineItems[" + i + "].LotNumber"));
                // The unit-of-measure set paths put the index after the property instead, as in
                // LineItems.OverrideUOMSetId[2] for the third line.
                context.Hf("ItemUOMSetListID#", response.Translate("LineItems.OverrideUOMSetId[" + i + "]"));
                context.Hf("ItemUOMSetFullName#", response.Translate("LineItems.OverrideUOMSetName[" + i + "]"));
                // GetEntryWeight uses the header's codes: 0 gives NotSet, 1 gives True, 2 gives
                // False, and any other code gives its number as text. ApplyLineItems stores 1 or 2
                // for true or false input.
                int closed = response.GetEntryWeight(i);
                if (closed == 0) {
                    context.Hf("itemmanuallyclosed#", "NotSet");
                }
                else if (closed == 1) {
                    context.Hf("itemmanuallyclosed#", "True");
                }
                else if (closed == 2) {
                    context.Hf("itemmanuallyclosed#", "False");
                }
                else {
                    context.Hf("itemmanuallyclosed#", Convert.ToString(closed));
                }
                            
                // A group name that passes the StringHelpers.mj test marks an item group. The
                // group's lines are loaded into a LineItemRecord from GetTrailer and the entry's
                // GetEntryTitle value before anything else for the group is written.
                string group = response.GetEntryTitleText(i);
                if (!StringHelpers.mj(group)) {
                    LineItemRecord record = new LineItemRecord(); record.P(5);
                    record.YS(response.GetTrailer());
                    record.Th(response.GetEntryTitle(i));
                    // The group's own entry takes its amount from the record. Its custom fields
                    // come from BuildCustomFieldsXml, which is passed true and the customFieldMode
                    // input that the input spec defaults to XML.
                    context.Hf("itemamount#", record.r());
                    context.Hf("itemcustomfields#", BuildCustomFieldsXml(context, response.GetEntryTitle(i), true, context.jq("customFieldMode")));

                    // In row mode the group entry ends its own row before any of its child lines
                    // are written.
                    if(writeRows) {
                        WriteHeader(context, response, fields);
                        context.Hf("rows@next", nextToken);
                        context.XU();
                    }

                    // Each child line sets the item# keys from the record by line index, while the
                    // group name and id come from the record as a whole. If record.P() gives 3 for
                    // a group, row mode writes four rows for it: one for the group and three for
                    // its children.
                    for (int line = 0;line<record.P(); line++){
                        context.Hf("itemamount#", record.V(line));
                        context.Hf("itemid#", record.i(line));
                        context.Hf("itemname#", record.Z(line));
                        context.Hf("itemlineid#", record.Yh(line));
                        context.Hf("itemgroup#", record.u());
                        context.Hf("itemgroupid#", record.h());
                        context.Hf("itemquantity#", record.YV(line));

                        rate = record.Yr(line);
                        if (!StringHelpers.mj(rate)) {
                            if (rate.EndsWith("%")) {
                                rate = StringHelper.O(rate, 0, rate.Length - 1);
                            }
                        }
                        context.Hf("itemrate#", rate);
                        context.Hf("itemother1#", record.YP(line));
                        context.Hf("itemother2#", record.Ym(line));
                        context.Hf("itemdescription#", record.S(line));
                        context.Hf("itemtaxcode#", record.Yb(line));
                        context.Hf("itemtaxcodeid#", record.Yu(line));
                        context.Hf("itemunitofmeasure#", record.Yc(line));
                        context.Hf("itemratepercent#", record.YA(line));
                        context.Hf("itemclass#", record.g(line));
                        context.Hf("itemclassid#", record.A(line));
                        // itemIsGetPrintItemsInGroup# is set only for child lines, from
                        // record.E().
                        context.Hf("itemIsGetPrintItemsInGroup#", Convert.ToString(record.E()));
                        // Child lines get an empty invoiced amount, because no per-line invoiced
                        // value is read from the record.
                        context.Hf("iteminvoicedamount#", "");
                        closed = record.YT(line);
                        if (closed == 0) {
                            context.Hf("itemmanuallyclosed#", "NotSet");
                        }
                        else if (closed == 1) {
                            context.Hf("itemmanuallyclosed#", "True");
                        }
                        else if (closed == 2) {
                            context.Hf("itemmanuallyclosed#", "False");
                        }
                        else {
                            context.Hf("itemmanuallyclosed#", Convert.ToString(closed));
                        }

                        // Child custom fields come from GetCustomFieldsXml on the record's own
                        // line data, not from the top-level entry's GetEntryTitle.
                        context.Hf("itemcustomfields#", GetCustomFieldsXml(context, record.O(line)));
                        
                        if(writeRows) {
                            WriteHeader(context, response, fields);
                            context.Hf("rows@next", nextToken);
                            context.XU();
                        }
                    }
                }
                else {
                    // An entry without a group name takes its custom fields from
                    // GetCustomFieldsXml and its amount from GetEntryAlias, then ends a single row
                    // in row mode.
                    context.Hf("itemcustomfields#", GetCustomFieldsXml(context, response.GetEntryTitle(i)));
                    context.Hf("itemamount#", response.GetEntryAlias(i));
                    
                    if(writeRows) {
                        WriteHeader(context, response, fields);
                        context.Hf("rows@next", nextToken);
                        context.XU();
                    }
                }
            }
        }
        
        /// <summary>
        /// applies params to request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply to, may not be null</param>
        /// <exception cref="AdapterException">when a serious error occurs</exception>
        protected internal void ApplyRequestFields(RequestContext3 context, ExtendedConfigurationWrapper request) {
            // Copies header inputs into the request, and any failure reaches the caller as an
            // AdapterException. Most fields are applied whenever context.jq returns non-null, so
            // an explicitly empty value still reaches the request. The three boolean inputs are
            // applied only when StringHelpers.mj returns false for them, and are converted by
            // BoolConverter.d.
            try {
                if (context.jq("referencenumber") != null) {
                    request.SetFormat(context.jq("referencenumber"));
                }

                if (context.jq("date") != null) {
                    // The three dates are passed through FormatDate before being stored. The
                    // reference number and other text fields are stored as given.
                    request.SetLegend(this.FormatDate(context.jq("date")));
                }

                if (context.jq("shipdate") != null) {
                    request.SetPath(this.FormatDate(context.jq("shipdate")));
                }

                if (context.jq("duedate") != null) {
                    request.SetReason(this.FormatDate(context.jq("duedate")));
                }

                if (context.jq("taxitem") != null) {
                    request.SetTitle(context.jq("taxitem"));
                }

                if (context.jq("taxitemid") != null) {
                    request.SetHost(context.jq("taxitemid"));
                }

                if (context.jq("other") != null) {
                    request.SetHeader(context.jq("other"));
                }

                // The key for this flag is QbXmlBuilder.to rather than a literal. Its converted
                // value goes to SetEnabled.
                if (!StringHelpers.mj(context.jq(QbXmlBuilder.to))) {
                    request.SetEnabled(BoolConverter.d(context.jq(QbXmlBuilder.to)));
                }

                if (!StringHelpers.mj(context.jq("istobeprinted"))) {
                    request.SetLocked(BoolConverter.d(context.jq("istobeprinted")));
                }

                if (context.jq("shipmethod") != null) {
                    request.SetOwner(context.jq("shipmethod"));
                }

                if (context.jq("shipmethodid") != null) {
                    request.SetScope(context.jq("shipmethodid"));
                }

                if (context.jq("terms") != null) {
                    request.SetExtra(context.jq("terms"));
                }

                if (context.jq("termsid") != null) {
                    request.SetNote(context.jq("termsid"));
                }

                if (context.jq("memo") != null) {
                    request.SetPendingText(context.jq("memo"));
                }

                if (context.jq("fob") != null) {
                    // Fields without a dedicated setter are passed to Translate as Name=value
                    // text, built by plain concatenation of the input value.
                    request.Translate("FOB=" + context.jq("fob"));
                }

                if (context.jq("ponumber") != null) {
                    request.SetFooter(context.jq("ponumber"));
                }

                if (context.jq("message") != null) {
                    request.SetSubject(context.jq("message"));
                }

                if (context.jq("messageid") != null) {
                    request.SetSummary(context.jq("messageid"));
                }

                if (context.jq("salesrep") != null) {
                    request.SetSeparator(context.jq("salesrep"));
                }

                if (context.jq("salesrepid") != null) {
                    request.SetSuffix(context.jq("salesrepid"));
                }

                if (context.jq("class") != null) {
                    request.Translate("ClassName=" + context.jq("class"));
                }

                if (context.jq("classid") != null) {
                    request.Translate("ClassId=" + context.jq("classid"));
                }

                if (context.jq("template") != null) {
                    request.Translate("TemplateName=" + context.jq("template"));
                }

                if (context.jq("templateid") != null) {
                    request.Translate("TemplateId=" + context.jq("templateid"));
                }

                if (context.jq("customersalestaxname") != null) {
                    request.Translate("CustomerSalesTaxName=" + context.jq("customersalestaxname"));
                }

                if (context.jq("customersalestaxid") != null) {
                    request.Translate("CustomerSalesTaxId=" + context.jq("customersalestaxid"));
                }

                if (context.jq("exchangerate") != null) {
                    request.Translate("ExchangeRate=" + context.jq("exchangerate"));
                }

                if (context.jq("istaxincluded") != null) {
                    request.Translate("IsTaxIncluded=" + context.jq("istaxincluded"));
                }

                if (context.jq("istobeemailed") != null) {
                    // istobeemailed is passed through StringHelpers.V with false before being
                    // appended, unlike the other Translate values.
                    request.Translate("IsToBeEmailed=" + StringHelpers.V(context.jq("istobeemailed"), false));
                }

                if (context.jq("totalamountinhomecurrency") != null) {
                    request.Translate("TotalAmountInHomeCurrency=" + context.jq("totalamountinhomecurrency"));
                }

                // ismanuallyclosed becomes code 1 when BoolConverter.d returns true and code 2
                // otherwise. WriteHeader turns these codes back into True and False.
                if (!StringHelpers.mj(context.jq("ismanuallyclosed"))) {
                    if (BoolConverter.d(context.jq("ismanuallyclosed"))) {
                        request.SetCapacity(1);
                    } else {
                        request.SetCapacity(2);
                    }
                }
            }
            catch (Exception ex) {
                // enclose
                throw new AdapterException(ex);
            }
        }
        
        /// <summary>
        /// applied params to request
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request to apply lines to, may not be null</param>
        protected internal void ApplyLineItems(RequestContext3 context, ExtendedConfigurationWrapper request) {
            // Holds the line ids the request had before any change, filled only in mode 1. The
            // deleteabsentlines step at the end compares them with the ids the input named.
            string[] existingLineIds = null;
            // In mode 1, holds one LineItemRecord per existing group entry. ApplyLineItem may
            // claim input lines for these records, and the records are written back after the main
            // loop.
            ColumnNameList groupRecords = new ColumnNameList();

            int lineCount = 0;

            // Mode 1 edits existing lines in place. It snapshots their ids, captures each entry
            // with a group id that passes the StringHelpers.mj test in a LineItemRecord, and takes
            // the loop count from context.jU for item_behavior.
            if (GetQbxmlMode() == 1) {
                existingLineIds = new string[request.GetEntryCount()];
                for (int i = 0; i < request.GetEntryCount(); i++) {
                    existingLineIds[i] = request.GetEntryName(i);
                    if (!StringHelpers.mj(request.GetEntryUnit(i))) {
                        LineItemRecord record = new LineItemRecord();
                        record.P(5);
                        record.YS(request.GetTrailer());
                        record.Th(request.GetEntryTitle(i));
                        groupRecords.Add(record);
                    }
                }
                lineCount = context.jU("item_behavior");
            } else if (GetQbxmlMode() == 0) {
                // Mode 0 builds lines from nothing. The loop count is the largest XX result among
                // parameter names matching item*, so results of 3 for itemname and 2 for
                // itemquantity make the loop run 3 times. Any other mode leaves lineCount at 0 and
                // changes nothing.
                IRequestParams parameters = context.Xp();
                string[] names = parameters.XR("item*");
                lineCount = 0;
                for (int i = 0; i < names.Length; i++) {
                    if (parameters.XX(names[i]) > lineCount) {
                        lineCount = parameters.XX(names[i]);
                    }
                }
                // Clearing the entries is what lets mode 0 use i as the entry index, since exactly
                // one entry is appended on each pass.
                request.ClearEntries();
            }

            FieldFilter<string> lineIds = new FieldFilter<string>();
            // Comma-joined ids of existing lines that the input or a group record named, collected
            // for the deleteabsentlines step. ADD lines and lines claimed by ApplyLineItem are not
            // added here.
            string processedIds = "";
            for (int i = 0; i < lineCount; i++) {
                // All per-line inputs for index i are read up front. In UPDATE, a null group,
                // group id, item name or item id is later filled from the existing entry.
                string itemName = context.Hv("itemname", i);
                string itemId = context.Hv("itemid", i);
                string unitOfMeasure = context.Hv("itemunitofmeasure", i);
                string ratePercent = context.Hv("itemratepercent", i);
                string itemClass = context.Hv("itemclass", i);
                string itemClassId = context.Hv("itemclassid", i);
                string manuallyClosed = context.Hv("itemmanuallyclosed", i);
                string lineId = context.Hv("itemlineid", i);
                string group = context.Hv("itemgroup", i);
                string groupId = context.Hv("itemgroupid", i);
                string description = context.Hv("itemdescription", i);
                string quantity = context.Hv("itemquantity", i);
                string rate = context.Hv("itemrate", i);
                // A trailing % is handled as in WriteLineItems, and the result is what the rate
                // priority chain below sees.
                if (!StringHelpers.mj(rate)) {
                    if (rate.EndsWith("%")) {
                        rate = StringHelper.O(rate, 0, rate.Length - 1);
                    }
                }
                string other1 = context.Hv("itemother1", i);
                string other2 = context.Hv("itemother2", i);
                string priceLevel = context.Hv("itempricelevel", i);
                string priceLevelId = context.Hv("itempricelevelid", i);
                string taxCode = context.Hv("itemtaxcode", i);
                string taxCodeId = context.Hv("itemtaxcodeid", i);
                string amount = context.Hv("itemamount", i);
                string siteId = context.Hv("iteminventorysiteid", i);
                string siteName = context.Hv("iteminventorysitename", i);
                string serialNumber = context.Hv("itemserialnumber", i);
                string lotNumber = context.Hv("itemlotnumber", i);
                string behavior = context.Hv("item_behavior", i);

                //Validations for line items
                if (!lineIds.Contains(lineId)) {
                    lineIds.Add(lineId);
                }

                // index starts as i, which is the right entry in mode 0. In mode 1 it is replaced
                // by the appended or matched entry position below.
                int index = i;
                if (GetQbxmlMode() == 1) {
                    // In mode 1, item_behavior is required for every line. The first line without
                    // it raises error 500 and stops the whole request.
                    if (StringHelpers.mj(behavior)) {
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "item_behavior" });
                    } else if (!StringHelpers.mj(group) || 
                            !StringHelpers.mj(groupId) || 
                            !StringHelpers.mj(lineId)) {
                        // Lines naming a group, group id or line id are first offered to
                        // ApplyLineItem along with the group records and 5. When it returns true,
                        // the line is left to those records and skipped here, behavior and all.
                        if (ApplyLineItem(groupRecords, 5, context, i)) {
                            continue;
                        }
                    }
                    // Behavior is compared upper-cased, so add, Add and ADD match alike. ADD
                    // appends a new entry at the end and marks it with line id -1.
                    if (behavior.ToUpper().Equals("ADD")) {
                        lineId = "-1";
                        index = request.GetEntryCount();
                        request.AddEntry();
                    } else if (!StringHelpers.mj(lineId)) {
                        // Any other behavior needs a line id that matches an existing entry's
                        // GetEntryName. The search runs over the entries as they stand at that
                        // moment, so earlier deletions do not misdirect it.
                        processedIds += lineId + ",";
                        int position;
                        for (position = 0; position < request.GetEntryCount(); position++) {
                            if (lineId.Equals(request.GetEntryName(position))) {
                                index = position;
                                break;
                            }
                        }
                        // position equals the count only when the search ended without a match,
                        // which raises error 500 naming the line id.
                        if (position == request.GetEntryCount()) {
                            throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[] { lineId });
                        }
                    } else {
                        // A line that is not ADD and has no line id is rejected with error 500.
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "itemlineid" });
                    }

                    // DELETE removes the matched entry and skips all field handling for this line.
                    if (behavior.ToUpper().Equals("DELETE")) {
                        request.RemoveEntry(index);
                        continue;
                    } else if (behavior.ToUpper().Equals("UPDATE")) {
                        // UPDATE fills only null inputs from the existing entry, so the
                        // group-or-item choice below sees the entry's current kind. An input given
                        // as an empty string stays empty.
                        if (group == null) {
                            group = request.GetEntryTitleText(index);
                        }
                        if (groupId == null) {
                            groupId = request.GetEntryUnit(index);
                        }
                        if (itemName == null) {
                            itemName = request.GetEntryNote(index);
                        }
                        if (itemId == null) {
                            itemId = request.GetEntryLabel(index);
                        }
                    }
                    // The line id is written back, so an ADD entry carries -1 and an updated entry
                    // keeps its id. A behavior other than ADD, DELETE or UPDATE also reaches this
                    // point and gets field handling without the null filling.
                    request.SetEntryName(index, lineId);
                } else if (GetQbxmlMode() == 0) {
                    // Mode 0 appends one entry per pass after ClearEntries, so the new entry sits
                    // at position i.
                    request.AddEntry();
                }
                //End of validations

                //Process add
                // check mutual exclusion of item specs.. 
                // since there's no foolproof way to tell if they 
                //specified service # and last one wins, 
                //we can't try to handle fallthroughs, have to pick a path
                bool isGroup = false;
                // The line is treated as a group when a group name or id is given, even if an item
                // name is also given. With neither, isGroup stays false and the plain item fields
                // below are applied.
                if (!StringHelpers.mj(group) || !StringHelpers.mj(groupId)) {
                    // item group details
                    isGroup = true;
                } else if (!StringHelpers.mj(itemName) || !StringHelpers.mj(itemId)) {
                    // service item
                    isGroup = false;
                }

                // Quantity and unit of measure apply to groups and plain items alike. Every other
                // field below applies only to plain items.
                if (!StringHelpers.mj(quantity)) {
                    request.SetEntryHint(index, quantity);
                }

                if (HasValue(unitOfMeasure)) {
                    request.SetEntryKind(index, unitOfMeasure);
                }
                if (isGroup) {
                    if (!StringHelpers.mj(group)) {
                        request.SetEntryTitleText(index, group);
                    }
                    if (!StringHelpers.mj(groupId)) {
                        request.SetEntryUnit(index, groupId);
                    }
                } else {
                    if (!StringHelpers.mj(itemName)) {
                        request.SetEntryNote(index, itemName);
                    }
                    if (!StringHelpers.mj(itemId)) {
                        request.SetEntryLabel(index, itemId);
                    }
                    if (HasValue(description)) {
                        request.SetEntryValue(index, description);
                    }
                    if (HasValue(itemClass)) {
                        request.SetEntryIcon(index, itemClass);
                    }
                    if (HasValue(itemClassId)) {
                        request.SetEntryStatus(index, itemClassId);
                    }

                    // A fixed amount is stored only when no rate percent is given, so an amount
                    // supplied together with a rate percent is dropped.
                    if (!StringHelpers.mj(amount) && StringHelpers.mj(ratePercent)) {
                        request.SetEntryAlias(index, amount);
                    }

                    if (HasValue(taxCode)) {
                        request.SetEntryOrder(index, taxCode);
                    }

                    if (HasValue(taxCodeId)) {
                        request.SetEntryRank(index, taxCodeId);
                    }

                    if (HasValue(other1)) {
                        request.SetEntryCategory(index, other1);
                    }

                    if (HasValue(other2)) {
                        request.SetEntryGroup(index, other2);
                    }

                    // Inventory site, serial and lot values use the same LineItems[index] paths
                    // that WriteLineItems reads. They are built from index rather than i, so in
                    // mode 1 they land on the matched entry.
                    if (HasValue(siteId)) {
                        request.Translate("LineItems[" + index + "].InventorySiteId=" + siteId);
                    }

                    if (HasValue(siteName)) {
                        request.Translate("LineItems[" + index + "].InventorySiteName=" + siteName);
                    }

                    if (HasValue(serialNumber)) {
                        request.Translate("LineItems[" + index + "].SerialNumber=" + serialNumber);
                    }

                    if (HasValue(lotNumber)) {
                        request.Translate("LineItems[" + index + "].LotNumber=" + lotNumber);
                    }

                    // manuallyClosed is stored as 1 for true and 2 for false, the codes
                    // WriteLineItems reads back.
                    if (HasValue(manuallyClosed)) {
                        if (BoolConverter.d(manuallyClosed)) {
                            request.SetEntryWeight(index, 1);
                        } else {
                            request.SetEntryWeight(index, 2);
                        }
                    }
                    // we can set these now, before tax code
                    if (!StringHelpers.mj(rate)) {
                        // Only the first of rate, rate percent, price level name and price level
                        // id that passes the StringHelpers.mj test is applied. With a rate of 5
                        // and a price level of Retail, only the rate is stored.
                        request.SetEntryOwner(index, rate);
                    } else if (!StringHelpers.mj(ratePercent)) {
                        request.SetEntryScope(index, ratePercent);
                    } else if (!StringHelpers.mj(priceLevel)) {
                        request.SetEntryFlags(index, priceLevel);
                    } else if (!StringHelpers.mj(priceLevelId)) {
                        request.SetEntryColor(index, priceLevelId);
                    }
                }

                // For an UPDATE with no amount and no rate percent, the amount is recomputed from
                // the entry's stored rate and quantity, which may come from this input or from the
                // entry itself. A rate of 2.50 and a quantity of 4 give 10.0, which is passed to
                // FormatAmount.
                if (GetQbxmlMode() == 1 &&
                        behavior.ToUpper().Equals("UPDATE") &&
                        StringHelpers.mj(amount) && StringHelpers.mj(ratePercent)) {
                    double rateValue = 0.0;
                    double quantityValue = 0.0;
                    rateValue = ParseAmountOrMinusOne(request.GetEntryOwner(index));
                    quantityValue = ParseAmountOrMinusOne(request.GetEntryHint(index));
                    // A negative result from ParseAmountOrMinusOne for either value leaves the
                    // entry's amount as it was.
                    if (rateValue >= 0.0 && quantityValue >= 0.0) {
                        request.SetEntryAlias(index, FormatAmount(rateValue * quantityValue));
                    }
                }
            }

            // After the input lines, each group record is written back. A record whose
            // recordLineId is -1 is appended as a new entry; any other is matched by line id,
            // added to processedIds and set in place, and an id with no match is passed over.
            if (GetQbxmlMode() == 1) {
                for (int i = 0; i < groupRecords.F(); i++) {
                    // total is read before AddEntry, so it is the index of the entry AddEntry
                    // creates.
                    int total = request.GetEntryCount();
                    LineItemRecord record = (LineItemRecord) groupRecords.Q(i);
                    string recordLineId = record.d();
                    if (recordLineId.Equals("-1")) {
                        request.AddEntry();
                        request.SetEntryTitle(total, record.b());
                        continue;
                    }
                    processedIds += recordLineId + ",";
                    for (int position = 0; position < total; position++) {
                        if (recordLineId.Equals(request.GetEntryName(position))) {
                            request.SetEntryTitle(position, record.b());
                            break;
                        }
                    }
                }
                // When deleteabsentlines contains salesorderlineitems (compared lower-cased), each
                // line that existed before this call and whose id does not appear in processedIds
                // is removed. With existing ids A and B and input naming only A, B is deleted.
                if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines"))) {
                    string deleteAbsent = context.jq("deleteabsentlines").ToLower();
                    if (deleteAbsent.Contains("salesorderlineitems")) {
                        for (int i = 0; i < existingLineIds.Length; i++) {
                            string existingId = existingLineIds[i];
                            if (processedIds.IndexOf(existingId) == -1) {
                                for (int position = 0; position < request.GetEntryCount(); position++) {
                                    if (existingId.Equals(request.GetEntryName(position))) {
                                        request.RemoveEntry(position);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // In mode 1, a request left with no lines raises error 500, whether the lines went
                // through DELETE or deleteabsentlines. A whole transaction has to be deleted by
                // its id instead.
                if (request.GetEntryCount() == 0) {
                    throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
                }
            }
        }
        
        /// <summary>
        /// dumps request to log
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="request">the request, may not be null</param>
        protected internal void LogRequest(RequestContext3 context,ExtendedConfigurationWrapper request) {
            // Writes to the log only when StringHelpers.mj returns false for the logfile input.
            // The label follows GetQbxmlMode, Update for 1 and Add for 0, and the request body
            // comes from GetNotes.
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile)) {
                string message = "";
                if(GetQbxmlMode()==1) {
                    message = message + "Update request:\r\n" + request.GetNotes() + "\r\n";
                }
                else if (GetQbxmlMode()==0) {
                    message = message + "Add request:\r\n" + request.GetNotes() + "\r\n";
                }
                else {
                    // Any other mode logs only a line built from StringHelpers.rr applied to this
                    // object, without the request body.
                    message = message + StringHelpers.rr(this) + " request sent\r\n";
                }
                LogManager.Q(logFile).A(3, "\r\n" + message);
            }
        }
        
        /// <summary>
        /// dumps response to log
        /// </summary>
        /// <param name="context">the parameter container, may not be null</param>
        /// <param name="response">the response, may not be null</param>
        protected internal void LogResponse(RequestContext3 context,ExtendedConfigurationWrapper response) {
            // Logs the raw GetRemarks text whenever a logfile is given. This is the same text
            // WriteHeader parses for istobeemailed and custom field values.
            string logFile = context.jq("logfile");
            if (!StringHelpers.mj(logFile)) {
                LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + response.GetRemarks());
            }
        }
    }
}

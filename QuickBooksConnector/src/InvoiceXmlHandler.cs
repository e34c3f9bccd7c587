/*
 * Describes the columns an invoice operation accepts and returns, and moves values between a
 * RequestContext3 and an InvoiceData object. The static output spec and the mode-dependent input
 * spec list the accepted names. MapRequestParameters copies header values onto the invoice,
 * MapLineItems builds or edits its line items, and MapCustomFields attaches custom fields.
 * GetQbxmlMode steers the item path: mode 1 edits existing lines by line id with an item_behavior
 * per row, while mode 0 appends one line per row. WriteOutput reads the invoice back into the
 * context in one of three layouts chosen by outputitem, and the log methods write only when a
 * logfile value is given.
 */
using System;
using System.Collections.Generic;
using QuickBooksConnector;

namespace QuickBooksConnector
{
    /// <summary>
    /// Keeps no instance fields. All per-request data travels through the RequestContext3 and
    /// InvoiceData arguments, and mode, date formatting and custom-field handling come from
    /// QbXmlBuilder members.
    /// </summary>
    internal class InvoiceXmlHandler : QbXmlBuilder
    {
        /// <summary>
        /// Built once by the static constructor and shared by every instance. Names that end in '#'
        /// are the same column names that WriteLineItems and WriteLinkedTransactions write once per
        /// entry.
        /// </summary>
        public static string OutputSpec;
        /// <summary>
        /// Runs once before the type is first used. It joins the literal entries with the billing
        /// and shipping address fragments from QbXmlBuilder.BuildAddressOutputXml and the shared
        /// item and invoice custom-field specs, so the order of the concatenation is the order of
        /// the entries.
        /// </summary>
        static InvoiceXmlHandler()
        {
            // The spaces between the name and desc attributes are part of each literal, so the
            // string keeps this column alignment exactly as typed.
            OutputSpec = "<output name=referencenumber            desc='The transaction reference number.'/>" +
                "<output name=id                       desc='The unique identifier for the invoice.'/>" +
                "<output name=customername             desc='The name of the customer on the invoice.'/>" +
                "<output name=customerid               desc='The id of the customer on the invoice.'/>" +
                "<output name=account                  desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
                "<output name=accountid                desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
                "<output name=includelinkedtxns        desc='Indicates whether to include linked transactions in the response.' />" +
                "<output name=linktotxnid              desc='The LinkToTxnId property allows you to link to an entire transaction, pulling in all of its line items.'/>" +
                "<output name=date                     desc='The date of the transaction.'/>" +
                "<output name=shipmethod                  desc='The shipping method associated with the invoice.'/>" +
                "<output name=shipmethodid                desc='The shipping method associated with the invoice.'/>" +
                "<output name=shipdate                 desc='The shipping date associated with the invoice.'/>" +
                "<output name=memo                     desc='A memo regarding this transaction.'/>" +
                "<output name=amount                  desc='The total amount for this invoice.'/>" +
                "<output name=fob                      desc='Freight on board.'/>" +
                "<output name=message                  desc='A message to the customer to appear in the invoice.'/>" +
                "<output name=messageid                desc='A message to the customer to appear in the invoice.'/>" +
                "<output name=salesrep                 desc='A reference to (initials of) sales rep.'/>" +
                "<output name=salesrepid               desc='A reference to (initials of) sales rep.'/>" +
                "<output name=class                    desc='A reference to the class of transaction.'/>" +
                "<output name=classid                  desc='A reference to the class of transaction.'/>" +
                QbXmlBuilder.BuildAddressOutputXml("billing", "Invoice", "billing ") +
                QbXmlBuilder.BuildAddressOutputXml("shipping", "Invoice", "shipping ") +
                "<output name=subtotal                 desc='The gross subtotal of the invoice. This does not include tax/amount already paid.'/>" +
                "<output name=tax                      desc='The total sales tax applied to this transaction.'/>" +
                "<output name=taxitem                 desc='The agency or group sales tax is paid to.'/>" +
                "<output name=taxitemid               desc='The agency or group sales tax is paid to.'/>" +
                "<output name=taxpercent               desc='The percentage charged for sales tax.'/>" +
                "<output name=itemcount                desc='The count of line items.'/>" +
                "<output name=itemid#                  desc='The item identifier.'/>" +
                "<output name=itemname#                desc='The item name.'/>" +
                "<output name=itemlineid#              desc='The line id of the item. This lineId can be used to update this item.'/>" +
                "<output name=itemunitofmeasure#       desc='Unit of measure describing the Quantity.'/>" +
                "<output name=itemclass#               desc='Reference to the class of the item.'/>" +
                "<output name=itemclassid#             desc='Reference to the class of the item.'/>" +
                "<output name=itemlinktotxnid#         desc='A link to an existing SalesOrder transaction.'/>" +
                "<output name=itemlinktotxnlineid#     desc='A link to a specific line of an existing SalesOrder transaction.'/>" +
                "<output name=itemoverrideaccount#     desc='An account which will override the default account for the line item.'/>" +
                "<output name=itemservicedate#         desc='For Items that represent a service, ServiceDate refers to the date of service.'/>" +
                "<output name=itemratepercent#         desc='A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/>" +
                "<output name=itemgroup#               desc='Item group name. Reference to a group of line items this item is part of.'/>" +
                "<output name=itemgroupid#             desc='Item group id. Reference to a group of line items this item is part of.'/>" +
                "<output name=itemdescription#         desc='A description of the item.'/>" +
                "<output name=itemquantity#            desc='The quantity of the Item or ItemGroup specified in this line.'/>" +
                "<output name=itemrate#                desc='The unit rate charged for this item.'/>" +
                "<output name=itemtaxcode#             desc='Sales tax information for this item (taxable or non-taxable).'/>" +
                "<output name=itemtaxcodeid#           desc='Sales tax information for this item (taxable or non-taxable).'/>" +
                "<output name=itemamount#              desc='Total amount for this item.'/>" +
                "<output name=itemother1#              desc='The Other1 field of this lineitem. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<output name=itemother2#              desc='The Other2 field of this lineitem. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<output name=iteminventorysiteid#     desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" +
                "<output name=iteminventorysitename#   desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" +
                "<output name=itemserialnumber#        desc='The serial number of this item. This needs QBXML version at least 11.0.'/>" +
                "<output name=itemlotnumber#           desc='The lot number of this item. This needs QBXML version at least 11.0.'/>" +
                QbXmlBuilder.ItemCustomFieldsOutputSpec +
                "<output name=transactionid#                   desc='The ID of the linked transaction.'/>" +
                "<output name=transactiontype#                 desc='The type of the linked transaction.'/>" +
                "<output name=transactionreferencenumber#            desc='The reference number of the linked transaction.'/>" +
                "<output name=transactionlinktype#             desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/>" +
                "<output name=transactionamount#               desc='The amount of the linked transaction.'/>" +
                "<output name=transactiondate#                 desc='The date of the linked transaction.'/>" +
                "<output name=txnnumber                desc='The transaction number.'/>" +
                "<output name=template                 desc='The template used by this transaction.'/>" +
                "<output name=templateid               desc='The template used by this transaction.'/>" +
                "<output name=istaxincluded            desc='Determines if tax is included in the transaction amount.'/>" +
                "<output name=suggesteddiscountamount  desc='A suggested discount amount for the Invoice.'/>" +
                "<output name=suggesteddiscountdate    desc='A suggested discount date for the Invoice.'/>" +
                "<output name=exchangerate             desc='Currency exchange rate for this invoice.'/>" +
                "<output name=balanceinhomecurrency    desc='Balance remaining in units of the home currency.'/>" +
                "<output name=currencyname             desc='Name of the currency code used for this invoice.'/>" +
                "<output name=currencyid               desc='Id of the currency code used for this invoice.'/>" +
                "<output name=ponumber                 desc='The purchase order number.'/>" +
                "<output name=duedate                  desc='The date when payment is due.'/>" +
                "<output name=terms                    desc='The payment terms.'/>" +
                "<output name=appliedamount            desc='The total amount of applied credits and payments.'/>" +
                "<output name=balance                  desc='The unpaid amount for this sale.'/>" +
                "<output name=customertaxcode          desc='The tax code specific to this customer.'/>" +
                "<output name=customertaxcodeid        desc='The tax code specific to this customer.'/>" +
                "<output name=istobeprinted            desc='Whether this invoice is to be printed.'/>" +
                "<output name=istobeemailed            desc='Whether this invoice is to be emailed.'/>" +
                "<output name=ispaid                   desc='Whether this invoice has been paid in full.'/>" +
                "<output name=ispending                desc='The transaction status (whether this transaction has been completed or it is still pending).'/>" +
                "<output name=isfinancecharge          desc='Whether this invoice includes a finance charge.'/>" +
                "<output name=timecreated              desc='The time the invoice was created.'/>" +
                "<output name=timemodified             desc='The time the invoice was modified.'/>" +
                "<output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>" +
                "<output name=other\t\t                 desc='Other data associated with the invoice. QBXMLVersion must be set to 6.0 or higher.'/>" +
                QbXmlBuilder.CustomFieldOutputSpec;
        }

        /// <summary>
        /// Rebuilt on every call rather than cached, because two entries depend on GetQbxmlMode.
        /// Only in mode 1 does the spec gain item_behavior# and itemlineid#, the two names
        /// MapLineItems needs to add, delete or update existing lines. In any other mode both
        /// entries become empty strings and drop out of the result.
        /// </summary>
        protected internal override string BuildInputSpec()
        {
            // The whole spec is one concatenation. The conditional parts are wrapped in
            // parentheses so the ternary applies only to its own entry and not to the rest of the
            // chain.
            string __default = "<input name=ponumber             desc='The purchase order number.'/>" +
                "<input name=terms                     desc='The terms of payment, predefined within QuickBooks (Terms List).'/>" +
                "<input name=duedate                   desc='The date when payment is due (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
                "<input name=account                   desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
                "<input name=accountid                 desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
                "<input name=ispending                 desc='The transaction status (whether this transaction has been completed or it is still pending). True or False.'/>" +
                "<input name=isfinancecharge           desc='Indicates whether a finance-charge item has been added to this invoice.' values='NotSet,IsFinanceCharge,NotFinanceCharge' />" +
                "<input name=istobeemailed             desc='Whether this invoice is to be emailed.'/>" +
                "<input name=includelinkedtxns         desc='Indicates whether to include linked transactions in the response.' />" +
                "<input name=istobeprinted             desc='Whether this invoice is to be printed.'/>" +
                "<input name=linktotxnid#              desc='The LinkToTxnId property allows you to link to an entire transaction, pulling in all of its line items.'/>" +
                "<input name=taxitem                   desc='The agency or group sales tax is paid to.'/>" +
                "<input name=taxitemid                 desc='The agency or group sales tax is paid to.'/>" +
                "<input name=customertaxcode           desc='The tax code specific to this customer.'/>" +
                "<input name=customertaxcodeid         desc='The tax code specific to this customer.'/>" +
                "<input name=istaxincluded             desc='Determines if tax is included in the transaction amount.'/>" +
                "<input name=template                  desc='A reference to a template specifying how to print the transaction.'/>" +
                "<input name=templateid                desc='A reference to a template specifying how to print the transaction.'/>" +
                "<input name=exchangerate              desc='Currency exchange rate for this invoice.'/>" +
                "<input name=balanceinhomecurrency     desc='Balance remaining in units of the home currency.'/>" +
                "<input name=currencyname              desc='Name of the currency code used for this invoice.'/>" +
                "<input name=currencyid                desc='Id of the currency code used for this invoice.'/>" +
                "<input name=fob                       desc='Freight on board.'/>" +
                "<input name=date                      desc='The transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
                "<input name=shipmethod                   desc='The shipping method associated with the invoice. This must exist in QuickBooks (in Ship Via List).'/>" +
                "<input name=shipmethodid                 desc='The shipping method associated with the invoice. This must exist in QuickBooks (in Ship Via List).'/>" +
                "<input name=shipdate                  desc='The shipping date associated with the invoice. (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
                QbXmlBuilder.BuildAddressInputXml("billing", "Invoice", "billing ") +
                QbXmlBuilder.BuildAddressInputXml("shipping", "Invoice", "shipping ") +
                "<input name=memo                      desc='A memo regarding this transaction.'/>" +
                "<input name=template                  desc='The template of the invoice.' />" +
                "<input name=templateid                desc='The template of the invoice.' />" +
                "<input name=message                   desc='A message to customer to appear in the invoice. This must exist in QuickBooks (in Customer Message list).'/>" +
                "<input name=messageid                 desc='A message to customer to appear in the invoice. This must exist in QuickBooks (in Customer Message list).'/>" +
                "<input name=salesrep                  desc='A reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" +
                    "<input name=salesrepid                desc='A reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" +
                "<input name=class                     desc='A reference to the class of transaction.'/>" +
                    "<input name=classid                   desc='A reference to the class of transaction.'/>" +
                "<input name=other\t\t \t\t\t           desc='Other data associated with the invoice. QBXMLVersion must be set to 6.0 or higher.'/>" +
                (GetQbxmlMode() == 1 ? "<input name=item_behavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") +
                (GetQbxmlMode() == 1 ? "<input name=itemlineid#              desc='The line id of the item. This lineId can be used to update this item.'/>" : "") +
                "<input name=itemunitofmeasure#       desc='Unit of measure describing the Quantity. QBXMLVersion must be set to 7.0 or higher.'/>" +
                "<input name=itemclass#               desc='Reference to the class of the item.'/>" +
                "<input name=itemclassid#             desc='Reference to the class of the item.'/>" +
                "<input name=itemlinktotxnid#         desc='A link to an existing SalesOrder transaction. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<input name=itemlinktotxnlineid#     desc='A link to a specific line of an existing SalesOrder transaction. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<input name=itemoverrideaccount#     desc='An account which will override the default account for the line item.'/>" +
                "<input name=itemoverrideaccountid#   desc='An account which will override the default account for the line item.'/>" +
                "<input name=itemservicedate#         desc='For Items that represent a service, ServiceDate refers to the date of service.'/>" +
                "<input name=itemratepercent#         desc='A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/>" +
                "<input name=itemname#                desc='The item name. Item must exist in QuickBooks (in Item list).'/>" +
                "<input name=itemid#                  desc='The item id. Item must exist in QuickBooks (in Item list).'/>" +
                "<input name=itemgroup#               desc='The item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" +
                "<input name=itemgroupid#             desc='The item group id. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>" +
                "<input name=itemdescription#         desc='A description of the item.'/>" +
                "<input name=itemrate#                desc='The unit rate charged for this item. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
                "<input name=itemamount#              desc='The total amount for the item. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
                "<input name=iteminventorysiteid#     desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" +
                "<input name=iteminventorysitename#   desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" +
                "<input name=itemserialnumber#        desc='The serial number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" +
                "<input name=itemlotnumber#           desc='The lot number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" +
                "<input name=itemtaxcode#             desc='The item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>" +
                "<input name=itemtaxcodeid#           desc='The item tax code id.'/>" +
                "<input name=itempricelevel#          desc='The item price level name. This must exist in QuickBooks (Price Level list).'/>" +
                "<input name=itemquantity#            desc='The quantity of the Item or ItemGroup specified in this line.'/>" +
                "<input name=itemother1#              desc='The Other1 field of this lineitem. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<input name=itemother2#              desc='The Other2 field of this lineitem. QBXMLVersion must be set to 6.0 or higher.'/>" +
                "<input name=customFieldMode          desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>";
            // The caller receives the finished text. No field keeps it, which is why the mode
            // check runs again on the next call.
            return __default;
        }

        /// <summary>
        /// Copies invoice-level values from the request onto the invoice, one key at a time. Two
        /// kinds of guard appear: a plain null test, which forwards any non-null string, even an
        /// empty one, and a guard built on StringHelpers.mj or HasValue. Some keys go to a
        /// dedicated invoice method. Others become a "Key=value" string passed to invoice.KS, and
        /// WriteInvoiceFields reads those back with the same key names.
        /// </summary>
        protected internal void MapRequestParameters(RequestContext3 context, InvoiceData invoice)
        {
            if (context.jq("referencenumber") != null)
                invoice.Ly(context.jq("referencenumber"));
            // The text is converted by BoolConverter.d before it reaches the invoice. The other
            // flags, such as includelinkedtxns and istobeprinted, follow the same pattern.
            if (!StringHelpers.mj(context.jq("ispending")))
                invoice.HS(BoolConverter.d(context.jq("ispending")));
            // Every date value passes through FormatDate before it is stored. BuildInputSpec lists
            // the formats it accepts, for example 2024-03-31 or 03/31/2024.
            if (context.jq("date") != null)
                invoice.Kc(FormatDate(context.jq("date")));
            if (context.jq("shipdate") != null)
                invoice.LJ(FormatDate(context.jq("shipdate")));
            if (context.jq("duedate") != null)
                invoice.J(FormatDate(context.jq("duedate")));
            if (context.jq("shipmethod") != null)
                invoice.KI(context.jq("shipmethod"));
            if (context.jq("shipmethodid") != null)
                invoice.Lr(context.jq("shipmethodid"));
            if (context.jq("terms") != null)
                invoice.Ke(context.jq("terms"));
            if (context.jq("termsid") != null)
                invoice.Ka(context.jq("termsid"));
            if (context.jq("memo") != null)
                invoice.Mz(context.jq("memo"));
            if (context.jq("ponumber") != null)
                invoice.Lc(context.jq("ponumber"));
            // The value is sent as a "FOB=" string. For example, fob "Origin" becomes
            // "FOB=Origin", and WriteInvoiceFields later reads it with invoice.KS("FOB").
            if (context.jq("fob") != null)
                invoice.KS("FOB=" + context.jq("fob"));
            if (context.jq("message") != null)
                invoice.b(context.jq("message"));
            if (context.jq("messageid") != null)
                invoice.y(context.jq("messageid"));
            if (context.jq("salesrep") != null)
                invoice.LT(context.jq("salesrep"));
            if (context.jq("salesrepid") != null)
                invoice.Lb(context.jq("salesrepid"));
            // Class and class id both use the KS string form, under the keys ClassName and
            // ClassId. WriteInvoiceFields reads those keys back for the class and classid columns.
            if (context.jq("class") != null)
                invoice.KS("ClassName=" + context.jq("class"));
            if (context.jq("classid") != null)
                invoice.KS("ClassId=" + context.jq("classid"));
            if (context.jq("taxitem") != null)
                invoice.KL(context.jq("taxitem"));
            if (context.jq("taxitemid") != null)
                invoice.KM(context.jq("taxitemid"));
            // The customer tax code follows the same pattern under the keys CustomerSalesTaxName
            // and CustomerSalesTaxId, which WriteInvoiceFields reads back.
            if (context.jq("customertaxcode") != null)
                invoice.KS("CustomerSalesTaxName=" + context.jq("customertaxcode"));
            if (context.jq("customertaxcodeid") != null)
                invoice.KS("CustomerSalesTaxId=" + context.jq("customertaxcodeid"));

            // linktotxnid is an indexed input, unlike most header keys. The count sent here bounds
            // the loop below, and nothing is sent when it is zero.
            int linktxncount = context.jU("linktotxnid");
            if (linktxncount > 0)
            {
                // The count string goes first, and then each index string is sent right before its
                // value. With two ids the sequence is "LinkToTxnIdCount=2", "LinkToTxnIdIndex=0",
                // the first id, "LinkToTxnIdIndex=1", the second id.
                invoice.KS("LinkToTxnIdCount=" + linktxncount);
                for (int i = 0; i < linktxncount; ++i)
                {
                    invoice.KS("LinkToTxnIdIndex=" + i);
                    invoice.MG(context.Hv("linktotxnid", i));
                }                
            }

            if (context.jq("account") != null)
                invoice.S(context.jq("account"));
            if (context.jq("accountid") != null)
                invoice.c(context.jq("accountid"));
            if (!StringHelpers.mj(context.jq("includelinkedtxns")))
                invoice.Hc(BoolConverter.d(context.jq("includelinkedtxns")));
            // The email flag passes through StringHelpers.V with false before it is embedded.
            // WriteInvoiceFields runs the stored text through the same call, so input and output
            // share one form.
            if (!StringHelpers.mj(context.jq("istobeemailed")))
                invoice.KS("IsToBeEmailed=" + StringHelpers.V(context.jq("istobeemailed"), false));
            if (!StringHelpers.mj(context.jq("istobeprinted")))
                invoice.Hd(BoolConverter.d(context.jq("istobeprinted")));
            if (HasValue(context.jq("template")))
                invoice.KU(context.jq("template"));
            if (HasValue(context.jq("templateid")))
                invoice.KK(context.jq("templateid"));
            // These keys are forwarded as raw request text with no conversion. A value such as
            // exchangerate "1.25" is stored as "ExchangeRate=1.25".
            if (!StringHelpers.mj(context.jq("istaxincluded")))
                invoice.KS("IsTaxIncluded=" + context.jq("istaxincluded"));
            if (!StringHelpers.mj(context.jq("exchangerate")))
                invoice.KS("ExchangeRate=" + context.jq("exchangerate"));
            if (!StringHelpers.mj(context.jq("balanceinhomecurrency")))
                invoice.KS("BalanceInHomeCurrency=" + context.jq("balanceinhomecurrency"));
            if (!StringHelpers.mj(context.jq("currencyname")))
                invoice.KS("CurrencyName=" + context.jq("currencyname"));
            if (!StringHelpers.mj(context.jq("currencyid")))
                invoice.KS("CurrencyId=" + context.jq("currencyid"));
            if (!StringHelpers.mj(context.jq("other")))
                invoice.KS("Other=" + context.jq("other"));

            // Maps the three names listed in BuildInputSpec to numbers with exact, case-sensitive
            // Equals: NotSet to 0, IsFinanceCharge to 1, NotFinanceCharge to 2. Any other text,
            // such as "notset", matches no branch and leaves the invoice unchanged.
            // WriteInvoiceFields turns 0, 1 and 2 back into the same three names.
            if (context.jq("isfinancecharge") != null)
            {
                string isfinancechargevalue = context.jq("isfinancecharge");
                if (isfinancechargevalue.Equals("NotSet"))
                {
                    invoice.r(0);
                }
                else if (isfinancechargevalue.Equals("IsFinanceCharge"))
                {
                    invoice.r(1);
                }
                else if (isfinancechargevalue.Equals("NotFinanceCharge"))
                {
                    invoice.r(2);
                }
            }
        }

        /// <summary>
        /// Builds the invoice's line items from the indexed item* request values. In mode 1 each
        /// row carries an item_behavior of ADD, DELETE or UPDATE and targets an existing line by
        /// its itemlineid. Line ids seen along the way are collected so lines the request never
        /// named can be removed afterwards. In mode 0 the lines are reset once and one line is
        /// appended per row. Rows carrying group references are handled apart from ordinary item
        /// rows in both modes.
        /// </summary>
        protected internal void MapLineItems(RequestContext3 context, InvoiceData invoice)
        {
            // In mode 1 this becomes a snapshot of the line ids present before any edit, which the
            // deleteabsentlines step at the end checks against. In other modes it stays null.
            string[] itemlineidlist = null;
            // Collects a LineItemRecord for each existing line whose invoice.Mq value passes the
            // !StringHelpers.mj test. WriteLineItems writes that same getter as itemgroupid#. The
            // post-loop pass applies the collected records back onto the invoice.
            ColumnNameList items = new ColumnNameList();
            int count = 0;
            if (GetQbxmlMode() == 1)
            {
                itemlineidlist = new string[invoice.eS()];
                int countl = 0;
                while (countl < invoice.eS())
                {
                    // The id is stored for every line, whether or not it is a group line, so the
                    // snapshot covers the whole list.
                    itemlineidlist[countl] = invoice.Hy(countl);
                    if (!StringHelpers.mj(invoice.Mq(countl)))
                    {
                        LineItemRecord i = new LineItemRecord();
                        // A record is set up the same way WriteLineItems sets one up: P(3), then
                        // invoice.eh(), then invoice.Hb for the same index.
                        i.P(3);
                        i.YS(invoice.eh());
                        i.Th(invoice.Hb(countl));
                        items.Add(i);
                    }
                    ++countl;
                }
                // In mode 1 the loop bound comes from the item_behavior key alone, so the other
                // item* values are read only at indexes below this bound.
                count = context.jU("item_behavior");
            }
            else
                if (GetQbxmlMode() == 0)
                {
                    // In mode 0 the bound is the largest ti.XX result across all names matching
                    // "item*". If itemname gives 3 and itemquantity gives 2, count is 3. A name
                    // with a smaller value then yields its own lookups for the missing indexes.
                    IRequestParams ti = context.Xp();
                    string[] tip = ti.XR("item*");
                    count = 0;
                    for (int c = 0; c < tip.Length; ++c)
                    {
                        if (ti.XX(tip[c]) > count)
                        {
                            count = ti.XX(tip[c]);
                        }
                    }
                    // This runs once, before the row loop that calls invoice.ee per row. When the
                    // mode is neither 0 nor 1, count stays 0, no row is processed and the mode 1
                    // post-pass is skipped as well.
                    invoice.et();
                }
            // Collects every line id a mode 1 row or group record named, each followed by a comma,
            // for example "L1,L2,". The deleteabsentlines step searches this text with IndexOf.
            string deleteabsentlines = "";
            for (int j = 0; j < count; ++j)
            {                
                string itemname = context.Hv("itemname", j);
                string itemid = context.Hv("itemid", j);
                string itemlineid = context.Hv("itemlineid", j);
                string itemunitofmeasure = context.Hv("itemunitofmeasure", j);
                string itemclass = context.Hv("itemclass", j);
                string itemclassid = context.Hv("itemclassid", j);
                string itemlinktotxnid = context.Hv("itemlinktotxnid", j);
                string itemlinktotxnlineid = context.Hv("itemlinktotxnlineid", j);
                string itemoverrideaccount = context.Hv("itemoverrideaccount", j);
                string itemoverrideaccountid = context.Hv("itemoverrideaccountid", j);
                string itemservicedate = context.Hv("itemservicedate", j);
                string itemratepercent = context.Hv("itemratepercent", j);
                string itempricelevel = context.Hv("itempricelevel", j);
                string itempricelevelid = context.Hv("itempricelevelid", j);
                string itemgroup = context.Hv("itemgroup", j);
                string itemgroupid = context.Hv("itemgroupid", j);
                string itemdescription = context.Hv("itemdescription", j);
                string itemquantity = context.Hv("itemquantity", j);
                string itemrate = context.Hv("itemrate", j);
                // Only one trailing percent sign is removed, so "12.5%" becomes "12.5" and a value
                // without a percent sign is unchanged. WriteLineItems strips the sign the same way
                // on output.
                if (!StringHelpers.mj(itemrate) && itemrate.EndsWith("%"))
                {
                    itemrate = itemrate.Substring(0, itemrate.Length - 1);
                }
                string itemtaxcode = context.Hv("itemtaxcode", j);
                string itemtaxcodeid = context.Hv("itemtaxcodeid", j);
                string itemamount = context.Hv("itemamount", j);
                string itemother1 = context.Hv("itemother1", j);
                string itemother2 = context.Hv("itemother2", j);
                string iteminventorysiteid = context.Hv("iteminventorysiteid", j);
                string iteminventorysitename = context.Hv("iteminventorysitename", j);
                string itemserialnumber = context.Hv("itemserialnumber", j);
                string itemlotnumber = context.Hv("itemlotnumber", j);
                string itembehavior = context.Hv("item_behavior", j);
                
                // The line index this row writes to. It starts as the row index j, and in mode 1
                // it is moved to the appended slot or to the matching existing line.
                int lca = j;
                if (GetQbxmlMode() == 1)
                {
                    // Every mode 1 row must carry a behavior, so a missing item_behavior at any
                    // index stops the whole mapping with error "500".
                    if (StringHelpers.mj(itembehavior))
                    {
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "item_behavior" });
                    }

                    // Rows that name a group or an existing line id are first offered to
                    // ApplyLineItem with the collected group records. When it returns true the row
                    // is fully handled and the rest of the loop body is skipped.
                    if (!StringHelpers.mj(itemgroup) || !StringHelpers.mj(itemgroupid) || !StringHelpers.mj(itemlineid))
                    {
                        if (ApplyLineItem(items, 3, context, j))
                        {
                            continue;
                        }
                    }

                    // The behavior is compared after ToUpper, so "add" and "Add" also match. For
                    // ADD, the new index is the line count read before invoice.ee: with 4 existing
                    // lines, lca becomes 4. The line id becomes "-1".
                    if (itembehavior.ToUpper().Equals("ADD"))
                    {
                        itemlineid = "-1";
                        lca = invoice.eS();
                        invoice.ee();
                    }
                    else
                    {
                        // Any behavior other than ADD needs an itemlineid, which is recorded
                        // before the search. A value other than DELETE or UPDATE still goes
                        // through this lookup and is then written like an update, but without the
                        // fill-in of missing references.
                        if (!StringHelpers.mj(itemlineid))
                        {
                            deleteabsentlines += itemlineid + ",";
                            int lcaa = 0;
                            while (lcaa < invoice.eS())
                            {
                                if (itemlineid.Equals(invoice.Hy(lcaa)))
                                {
                                    lca = lcaa;
                                    break;
                                }
                                ++lcaa;
                            }
                            // The search reaches the line count only when no id matched, because a
                            // match breaks out early. In that case the request names a line that
                            // is not on the invoice, and the mapping stops with an error.
                            if (lcaa == invoice.eS())
                            {
                                throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[] { itemlineid });
                            }
                        }
                        else
                        {
                            throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "itemlineid" });
                        }
                    }

                    if (itembehavior.ToUpper().Equals("DELETE"))
                    {
                        // invoice.HP is called at the matched index and the rest of the row is
                        // skipped. The id stays in deleteabsentlines, so the final pass does not
                        // treat this line as absent.
                        invoice.HP(lca);
                        continue;
                    }
                    else if (itembehavior.ToUpper().Equals("UPDATE"))
                    {
                        // Only null references are filled from the line at lca, never empty
                        // strings. This keeps an update that sends only, say, a new quantity on
                        // the line's current group or item, so the branch choice below does not
                        // change the line's kind.
                        if (itemgroup == null)
                        {
                            itemgroup = invoice.Mb(lca);
                        }
                        if (itemgroupid == null)
                        {
                            itemgroupid = invoice.Mq(lca);
                        }
                        if (itemname == null)
                        {
                            itemname = invoice.HT(lca);
                        }
                        if (itemid == null)
                        {
                            itemid = invoice.HJ(lca);
                        }                        
                    }

                    // The line's id is set here: ADD rows send "-1", and update rows send the id
                    // they matched.
                    invoice.A(lca, itemlineid);
                }
                else
                {
                    if (GetQbxmlMode() == 0)
                    {
                        // Mode 0 calls invoice.ee once per row, right after the single invoice.et
                        // call made before the loop.
                        invoice.ee();
                    }
                }

                // Chooses how a row is written. Group references take priority. An item name or id
                // comes next. A row with neither but with itemlinktotxnid is flagged as a link
                // row. For example, itemlinktotxnid "T7" with no group, name or id sets the link
                // flag.
                bool itemsetid = false;
                bool itemlinktotxnASItemID = false;

                if (!StringHelpers.mj(itemgroup) || !StringHelpers.mj(itemgroupid))
                {
                    itemsetid = true;
                }
                else
                {
                    if (!StringHelpers.mj(itemname) || !StringHelpers.mj(itemid))
                    {
                        itemsetid = false;
                    }
                    else
                    {
                        if (!StringHelpers.mj(itemlinktotxnid))
                        {
                            itemlinktotxnASItemID = true;
                        }
                    }
                }

                // Quantity and unit of measure are written for every remaining row before the
                // branch, so group, link and item rows all receive them.
                if (!StringHelpers.mj(itemquantity))
                {
                    invoice.b(lca, itemquantity);
                }
                if (HasValue(itemunitofmeasure))
                {
                    invoice.c(lca, itemunitofmeasure);
                }

                // The link form is used only in mode 0. In mode 1 a link-only row goes to the item
                // branch with itemsetid false and writes only the fields that are present.
                if (itemlinktotxnASItemID && GetQbxmlMode() == 0)
                {
                    if (HasValue(itemlinktotxnid))
                    {
                        invoice.wD(lca, itemlinktotxnid);
                    }
                    if (HasValue(itemlinktotxnlineid))
                    {
                        invoice.wq(lca, itemlinktotxnlineid);
                    }
                    if (!StringHelpers.mj(itemamount))
                    {
                        invoice.Z(lca, itemamount);
                    }
                }
                else
                {
                    // A group row writes only its group name and id here. Its description, rate,
                    // amount and other item fields are not applied to the line.
                    if (itemsetid)
                    {
                        if (!StringHelpers.mj(itemgroup))
                        {
                            invoice.wk(lca, itemgroup);
                        }
                        if (!StringHelpers.mj(itemgroupid))
                        {
                            invoice.wy(lca, itemgroupid);
                        }
                    }
                    else
                    {
                        if (!StringHelpers.mj(itemname))
                        {
                            invoice.y(lca, itemname);
                        }
                        if (!StringHelpers.mj(itemid))
                        {
                            invoice.h(lca, itemid);
                        }
                        if (HasValue(itemdescription))
                        {
                            invoice.x(lca, itemdescription);
                        }
                        if (HasValue(itemclass))
                        {
                            invoice.m(lca, itemclass);
                        }
                        if (HasValue(itemclassid))
                        {
                            invoice.O(lca, itemclassid);
                        }
                        if (HasValue(itemservicedate))
                        {
                            invoice.wI(lca, FormatDate(itemservicedate));
                        }
                        if (HasValue(itemoverrideaccount))
                        {
                            invoice.wf(lca, itemoverrideaccount);
                        }
                        if (HasValue(itemoverrideaccountid))
                        {
                            invoice.wv(lca, itemoverrideaccountid);
                        }
                        // An explicit amount is applied only when no rate percent is given. A row
                        // sending both itemamount and itemratepercent keeps the percentage and
                        // drops the amount.
                        if (!StringHelpers.mj(itemamount) && StringHelpers.mj(itemratepercent))
                        {
                            invoice.Z(lca, itemamount);
                        }
                        if (HasValue(itemtaxcode))
                        {
                            invoice.ww(lca, itemtaxcode);
                        }
                        if (HasValue(itemtaxcodeid))
                        {
                            invoice.wj(lca, itemtaxcodeid);
                        }
                        if (HasValue(itemother1))
                        {
                            invoice.ws(lca, itemother1);
                        }
                        if (HasValue(itemother2))
                        {
                            invoice.wA(lca, itemother2);
                        }
                        if(HasValue(iteminventorysiteid))
                        {
                            invoice.KS("LineItems[" + lca + "].InventorySiteId=" + iteminventorysiteid);
                        }
                        if(HasValue(iteminventorysitename))
                        {
                            invoice.KS("LineItems[" + lca + "].InventorySiteName=" + iteminventorysitename);
                        }
                        if(HasValue(itemserialnumber))
                        {
                            invoice.KS("LineItems[" + lca + "].SerialNumber=" + itemserialnumber);
                        }
                        if(HasValue(itemlotnumber))
                        {
                            invoice.KS("LineItems[" + lca + "].LotNumber=" + itemlotnumber);
                        }

                        // Only the first present price source is used, in this order: itemrate,
                        // then itemratepercent, then itempricelevel, then itempricelevelid. A row
                        // with both a rate and a price level sends only the rate.
                        if (!StringHelpers.mj(itemrate))
                        {
                            invoice.g(lca, itemrate);
                        }
                        else if (!StringHelpers.mj(itemratepercent))
                        {
                            invoice.n(lca, itemratepercent);
                        }
                        else if (!StringHelpers.mj(itempricelevel))
                        {
                            invoice.E(lca, itempricelevel);
                        }
                        else if (!StringHelpers.mj(itempricelevelid))
                        {
                            invoice.u(lca, itempricelevelid);
                        }

                        // For a mode 1 UPDATE row without an amount or a rate percent, an amount
                        // is computed from the line's two stored values as they stand after this
                        // row's writes. WriteLineItems outputs those values as itemrate# and
                        // itemquantity#.
                        if (GetQbxmlMode() == 1 && itembehavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(itemamount) && StringHelpers.mj(itemratepercent))
                        {
                            double qtyd = 0;
                            double rated = 0;
                            qtyd = ParseAmountOrMinusOne(invoice.MM(lca));
                            rated = ParseAmountOrMinusOne(invoice.MI(lca));
                            // ParseAmountOrMinusOne gives negative results for values it rejects,
                            // so the product is written only when both values are zero or more.
                            // For a quantity of 3 and a rate of 2.50, FormatAmount receives 7.5.
                            if (qtyd >= 0 && rated >= 0)
                            {
                                invoice.Z(lca, FormatAmount(qtyd * rated));
                            }
                        }
                    }
                }
            }   
            // After all rows are processed, mode 1 applies the group records kept in items. Then
            // it removes lines the request did not mention, if asked, and refuses to leave the
            // invoice empty.
            if(GetQbxmlMode()==1)
            {
                for (int c = 0; c < items.F(); ++c)
                {
                    // lp is the line count before this record is applied. A record with line id
                    // "-1" is appended at that index. Any other record is matched only among the
                    // first lp lines.
                    int lp = invoice.eS();
                    LineItemRecord i = (LineItemRecord) items.Q(c);
                    string itemlineid = i.d();
                    if (itemlineid.Equals("-1"))
                    {
                        invoice.ee();
                        invoice.k(lp, i.b());
                    }
                    else
                    {
                        // The id counts as mentioned even if no line matches. An unmatched record
                        // is skipped without an error, unlike the row loop above.
                        deleteabsentlines += itemlineid + ",";
                        int lpp = 0;
                        while (lpp < lp)
                        {
                                if (itemlineid.Equals(invoice.Hy(lpp)))
                                {
                                    invoice.k(lpp, i.b());
                                    break;
                                }
                        ++lpp;
                        }
                    }
                }

                // Pruning runs only when the deleteabsentlines request value, lowercased, contains
                // "invoicelineitems". A value such as "InvoiceLineItems" qualifies.
                if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
                {
                    string deletelistforcheck = context.jq("deleteabsentlines").ToLower();
                    if(deletelistforcheck.Contains("invoicelineitems"))
                    {
                        // itemlineidlist is always set at this point, because this block runs only
                        // in mode 1. Each original id that IndexOf cannot find in the accumulated
                        // text is removed by invoice.HP at its current index.
                        for (int county = 0; county < itemlineidlist.Length; ++county)
                        {
                            string itemLineId = itemlineidlist[county];
                            if (deleteabsentlines.IndexOf(itemLineId) == -1)
                            {
                                int htj = 0;
                                while (htj < invoice.eS())
                                {
                                    if (itemLineId.Equals(invoice.Hy(htj)))
                                    {
                                        invoice.HP(htj);
                                        break;
                                    }
                                    ++htj;
                                }
                            }
                        }
                    }
                }

                // An update may not leave zero lines. A request that deletes the only line,
                // directly or through pruning, ends with error "500".
                if (invoice.eS() == 0)
                {
                    throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
                }
            }
        }

        /// <summary>
        /// The "IncludeRetElements=TxnID,EditSequence,DataExtRet" string is sent on every call.
        /// invoice.Kd receives invoice.eB() before the loop when the customfield_name count is
        /// positive, and again after the loop when at least one named field was added. Entries with
        /// a name that fails the !StringHelpers.mj test are skipped. A null value is sent as an
        /// empty string. Item-level custom fields follow through AddItemCustomFields.
        /// </summary>
        protected internal void MapCustomFields(RequestContext3 context,InvoiceData invoice)
		{
			int customfieldcount=context.jU("customfield_name");
			bool found=false;
			invoice.KS("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			if(customfieldcount>0)
			{
				invoice.Kd(invoice.eB());
			}
			for(int i=0;i<customfieldcount;i++)
			{
				string CustomFieldName=context.Hv("customfield_name",i);
				if(!StringHelpers.mj(CustomFieldName))
				{
					string CustomFieldValue=context.Hv("customfield_value",i);
					CustomFieldValue=(CustomFieldValue!=null)?CustomFieldValue:"";
					invoice.wh(CustomFieldName,CustomFieldValue);
					found=true;
				}
			}
			if(found)
			{
				invoice.Kd(invoice.eB());
			}
			AddItemCustomFields(context,invoice);
        }

        /// <summary>
        /// Uses an empty RowS and a new FieldFilter, then leaves the layout choice to WriteOutput.
        /// </summary>
        protected internal void BuildResponse(RequestContext3 context, InvoiceData invoice, System.Globalization.CultureInfo cul)
        {
            WriteOutput(context, invoice, "", new FieldFilter<string>(), cul);
        }

        /// <summary>
        /// Logs the response and then picks the layout by an exact, case-sensitive match on
        /// outputitem. "lineitem" writes line items in single mode, "linkedtxn" writes linked
        /// transactions in single mode, and any other value writes header fields, linked
        /// transactions and line items together before one rows@next and one context.XU call. In
        /// single mode each writer sets rows@next and calls context.XU after every entry. Any
        /// exception is wrapped in AdapterException.
        /// </summary>
        protected internal void WriteOutput(RequestContext3 context,InvoiceData invoice,string RowS,FieldFilter<string> fl,System.Globalization.CultureInfo cul)
        {
            try
            {
                LogResponse(context, invoice);
                string outputitem = context.jq("outputitem");
                if (!StringHelpers.mj(outputitem) && outputitem.Equals("lineitem"))
                {
                    WriteLineItems(context, invoice, true, RowS, fl, cul);
                }
                else
                    if (!StringHelpers.mj(outputitem) && outputitem.Equals("linkedtxn"))
                {
                    WriteLinkedTransactions(context, invoice, true, RowS, fl, cul);
                }
                else
                    {
                        // In the combined layout the header is written first. The per-entry
                        // writers run with single false, so their '#' columns are added to the
                        // same output without extra XU calls.
                        WriteInvoiceFields(context, invoice, fl, cul);
                        WriteLinkedTransactions(context, invoice, false, RowS, fl, cul);
                        WriteLineItems(context, invoice, false, RowS, fl, cul);

                        context.Hf("rows@next", RowS);
                        context.XU();
                    }
            }
            catch (System.Exception ss)
            {
                throw new AdapterException(ss);
            }
        }

        /// <summary>
        /// Writes the invoice-level columns. When fl.c() returns 0, every gated field is written.
        /// Otherwise a field is written only when fl.Contains reports its element name, such as
        /// TxnID or RefNumber. linktotxnid and includelinkedtxns have no gate, and the date, time
        /// and other fields near the end are also skipped when empty.
        /// </summary>
        private void WriteInvoiceFields(RequestContext3 context,InvoiceData invoice, FieldFilter<string> fl,System.Globalization.CultureInfo cul)
        {
            int ol = fl.c();
            if(ol==0 || fl.Contains("TxnID"))
            {
                context.Hf("id", invoice.eB());
            }
            if (ol == 0 || fl.Contains("RefNumber"))
            {
                context.Hf("referencenumber", invoice.eN());
            }
            if (ol == 0 || fl.Contains("Memo"))
            {
                context.Hf("memo", invoice.ev());
            }
            if (ol == 0 || fl.Contains("PONumber"))
            {
                context.Hf("ponumber", invoice.ea());
            }
            if (ol == 0 || fl.Contains("IsPending"))
            {
                // The boolean and numeric results are joined with "" to turn them into text. A
                // true pending flag is written as "True".
                context.Hf("ispending", invoice.y() + "");
            }
            if (ol == 0 || fl.Contains("IsPaid"))
            {
                context.Hf("ispaid", invoice.k() + "");
            }
            if (ol == 0 || fl.Contains("IsTaxIncluded"))
            {
                context.Hf("istaxincluded", invoice.KS("IsTaxIncluded"));
            }
            if (ol == 0 || fl.Contains("SuggestedDiscountAmount"))
            {
                context.Hf("suggesteddiscountamount", invoice.KS("SuggestedDiscountAmount"));
            }
            if (ol == 0 || fl.Contains("ExchangeRate"))
            {
                context.Hf("exchangerate", invoice.KS("ExchangeRate"));
            }
            if (ol == 0 || fl.Contains("BalanceRemainingInHomeCurrency"))
            {
                context.Hf("balanceinhomecurrency", invoice.KS("BalanceInHomeCurrency"));
            }
            if (ol == 0 || fl.Contains("BalanceRemaining"))
            {
                context.Hf("balance", invoice.x());
            }
            if (ol == 0 || fl.Contains("SalesTaxPercentage"))
            {
                context.Hf("taxpercent", invoice.KS("SalesTaxPercentage"));
            }
            if (ol == 0 || fl.Contains("IsToBePrinted"))
            {
                context.Hf("istobeprinted", invoice.Z() + "");
            }
            if (ol == 0 || fl.Contains("AppliedAmount"))
            {
                context.Hf("appliedamount", invoice.S());
            }
            if (ol == 0 || fl.Contains("IsToBeEmailed"))
            {
                // The stored text goes through StringHelpers.V with false, the same call
                // MapRequestParameters uses, before it is turned into text.
                context.Hf("istobeemailed", StringHelpers.V(invoice.KS("IsToBeEmailed"), false) + "");
            }
            if (ol == 0 || fl.Contains("EditSequence"))
            {
                context.Hf("editsequence", invoice.KS("EditSequence"));
            }
            if (ol == 0 || fl.Contains("TxnNumber"))
            {
                context.Hf("txnnumber", invoice.KS("TransactionNumber"));
            }
            if (ol == 0 || fl.Contains("BillAddress"))
            {
                SetAddressFields(context, "billing", invoice.W());
            }
            if (ol == 0 || fl.Contains("ShipAddress"))
            {
                SetAddressFields(context, "shipping", invoice.ed());
            }
            if (ol == 0 || fl.Contains("FOB"))
            {
                context.Hf("fob", invoice.KS("FOB"));
            }
            // These two are written on every call, whatever the filter holds.
            context.Hf("linktotxnid", invoice.eg());
            context.Hf("includelinkedtxns", invoice.i() + "");
            if (ol == 0 || fl.Contains("CustomerRef"))
            {
                context.Hf("customername", invoice.F());
                context.Hf("customerid", invoice.h());
            }
            if (ol == 0 || fl.Contains("ShipMethodRef"))
            {
                context.Hf("shipmethod", invoice.eF());
                context.Hf("shipmethodid", invoice.ep());
            }
            if (ol == 0 || fl.Contains("TermsRef"))
            {
                context.Hf("terms", invoice.St());
                context.Hf("termsid", invoice.eZ());
            }
            if (ol == 0 || fl.Contains("SalesRepRef"))
            {
                context.Hf("salesrep", invoice.eq());
                context.Hf("salesrepid", invoice.eJ());
            }
            if (ol == 0 || fl.Contains("ClassRef"))
            {
                context.Hf("class", invoice.KS("ClassName"));
                context.Hf("classid", invoice.KS("ClassId"));
            }
            if (ol == 0 || fl.Contains("ARAccountRef"))
            {
                context.Hf("account", invoice.g());
                context.Hf("accountid", invoice.r());
            }
            if (ol == 0 || fl.Contains("CurrencyRef"))
            {
                context.Hf("currencyname", invoice.KS("CurrencyName"));
                context.Hf("currencyid", invoice.KS("CurrencyId"));
            }
            if (ol == 0 || fl.Contains("CustomerMsgRef"))
            {
                context.Hf("message", invoice.O());
                context.Hf("messageid", invoice.J());
            }
            if (ol == 0 || fl.Contains("ItemSalesTaxRef"))
            {
                context.Hf("taxitem", invoice.eL());
                context.Hf("taxitemid", invoice.ei());
            }
            if (ol == 0 || fl.Contains("TemplateRef"))
            {
                context.Hf("template", invoice.ey());
                context.Hf("templateid", invoice.ek());
            }
            if (ol == 0 || fl.Contains("CustomerSalesTaxCodeRef"))
            {
                context.Hf("customertaxcode", invoice.KS("CustomerSalesTaxName"));
                context.Hf("customertaxcodeid", invoice.KS("CustomerSalesTaxId"));
            }
            // One gate covers both counts. transactioncount comes from invoice.er(), the bound
            // WriteLinkedTransactions loops over, and itemcount comes from invoice.eS(), the bound
            // WriteLineItems loops over.
            if (ol == 0 || fl.Contains("InvoiceLineRet"))
            {
                string trqty = invoice.er() + "";
                string itemqty = invoice.eS() + "";
                
                context.Hf("transactioncount", trqty);
                context.Hf("itemcount", itemqty);
            }
            if (ol == 0 || fl.Contains("IsFinanceCharge"))
            {
                // This reverses the mapping in MapRequestParameters: 0 is NotSet, 1 is
                // IsFinanceCharge, 2 is NotFinanceCharge. Any other number writes no
                // isfinancecharge column.
                if (invoice.c() == 0)
                {
                    context.Hf("isfinancecharge", "NotSet");
                }
                else if (invoice.c() == 1)
                {
                    context.Hf("isfinancecharge", "IsFinanceCharge");
                }
                else if (invoice.c() == 2)
                {
                    context.Hf("isfinancecharge", "NotFinanceCharge");
                }               
            }
            // subtotal is written as stored. amount is computed only when both Subtotal and
            // SalesTaxTotal pass the filter. Each part is parsed with StringHelpers.U under the
            // given culture, and an empty string counts as 0. With an en-US culture, "100.00" and
            // "8.25" give amount "108.25".
            if (ol == 0 || fl.Contains("Subtotal"))
            {
                double subtoatl = 0;
                if(!invoice.ec().Equals(""))
                    subtoatl=StringHelpers.U(invoice.ec(),0,cul);
                context.Hf("subtotal", invoice.ec());
                if (ol == 0 || fl.Contains("SalesTaxTotal"))
                {
                    double salestaxtotal = 0;
                    if (!invoice.eO().Equals(""))
                        salestaxtotal = StringHelpers.U(invoice.eO(), 0, cul);
                    context.Hf("amount", (subtoatl+salestaxtotal).ToString(cul));
                    context.Hf("tax", invoice.eO());
                }
            }
            // These columns are written only when the filter allows them and the stored value
            // passes the !StringHelpers.mj test, so an empty date gives no column rather than an
            // empty one.
            if ((ol == 0 || fl.Contains("SuggestedDiscountDate")) && !StringHelpers.mj(invoice.KS("SuggestedDiscountDate")))
            {
                context.Hf("suggesteddiscountdate", invoice.KS("SuggestedDiscountDate"));
            }
            if ((ol == 0 || fl.Contains("TxnDate")) && !StringHelpers.mj(invoice.Se()))
            {
                context.Hf("date", invoice.Se());
            }
            if ((ol == 0 || fl.Contains("ShipDate")) && !StringHelpers.mj(invoice.eU()))
            {
                context.Hf("shipdate", invoice.eU());
            }
            if ((ol == 0 || fl.Contains("DueDate")) && !StringHelpers.mj(invoice.d()))
            {
                context.Hf("duedate", invoice.d());
            }
            if ((ol == 0 || fl.Contains("Other")) && !StringHelpers.mj(invoice.KS("other")))
            {
                context.Hf("other", invoice.KS("other"));
            }
            if ((ol == 0 || fl.Contains("TimeCreated")) && !StringHelpers.mj(invoice.KS("TimeCreated")))
            {
                context.Hf("timecreated", invoice.KS("TimeCreated"));
            }
            if ((ol == 0 || fl.Contains("TimeModified")) && !StringHelpers.mj(invoice.KS("TimeModified")))
            {
                context.Hf("timemodified", invoice.KS("TimeModified"));
            }
            // The custom-field values come from invoice.eM(), the same text LogResponse writes
            // after "Response:". They are written for every filter setting.
            SetCustomFieldValues(context, invoice.eM());
        }

        /// <summary>
        /// Writes one set of '#' columns per linked transaction, up to invoice.er(). A null
        /// reference number or type is written as an empty string. When single is true, each
        /// transaction also gets the header fields, rows@next and its own context.XU call.
        /// </summary>
        private void WriteLinkedTransactions(RequestContext3 context, InvoiceData invoice, bool single, string RowS, FieldFilter<string> fl,System.Globalization.CultureInfo cul)
        {
            for(int i=0;i<invoice.er();i++)
            {
                context.Hf("transactionid#", invoice.Mw(i));
                context.Hf("transactiondate#", invoice.MJ(i));
                context.Hf("transactionlinktype#", invoice.Mr(i));
                context.Hf("transactionreferencenumber#", invoice.Mf(i) == null ? "" : invoice.Mf(i));
                context.Hf("transactiontype#", invoice.MX(i) == null ? "" : invoice.MX(i));
                context.Hf("transactionamount#", invoice.MN(i));

                if (single)
                {
                    WriteInvoiceFields(context, invoice, fl,cul);
                    context.Hf("rows@next", RowS);
                    context.XU();
                }
            }
        }

        /// <summary>
        /// Writes one set of '#' columns per invoice line, up to invoice.eS(). The rate loses one
        /// trailing percent sign before it is written. When invoice.Mb for the line, which is also
        /// written as itemgroup#, passes the !StringHelpers.mj test, the line is expanded through a
        /// LineItemRecord. Otherwise the amount and custom fields come straight from the invoice.
        /// </summary>
        private void WriteLineItems(RequestContext3 context,InvoiceData invoice,bool single,string RowS,FieldFilter<string> fl,System.Globalization.CultureInfo cul)
        {
            for (int i = 0; i < invoice.eS(); ++i)
            {
                context.Hf("itemid#", invoice.HJ(i));
                context.Hf("itemlineid#", invoice.Hy(i));
                context.Hf("itemname#", invoice.HT(i));
                context.Hf("itemgroup#", invoice.Mb(i));
                context.Hf("itemgroupid#", invoice.Mq(i));
                context.Hf("itemquantity#", invoice.MI(i));
                string rate = invoice.MM(i);
                if (!StringHelpers.mj(rate) && rate.EndsWith("%"))
                {
                    rate = rate.Substring(0, rate.Length - 1);
                }
                context.Hf("itemrate#", rate);
                context.Hf("itemdescription#", invoice.Hr(i));
                context.Hf("itemtaxcode#", invoice.Mc(i));
                context.Hf("itemtaxcodeid#", invoice.MS(i));
                context.Hf("itemunitofmeasure#", invoice.MH(i));
                context.Hf("itemratepercent#", invoice.ML(i));
                context.Hf("itemclass#", invoice.MK(i));
                context.Hf("itemclassid#", invoice.MU(i));
                // The service date is written only when present, so an empty one gives no column
                // instead of an empty value.
                if (!StringHelpers.mj(invoice.Me(i)))
                {
                    context.Hf("itemservicedate#", invoice.Me(i));
                }
                context.Hf("itemoverrideaccount#", invoice.Md(i));
                context.Hf("itemoverrideaccountid#", invoice.MP(i));
                context.Hf("itemlinktotxnid#", invoice.Mv(i));
                context.Hf("itemlinktotxnlineid#", invoice.MT(i));
                context.Hf("itemother1#", invoice.My(i));
                context.Hf("itemother2#", invoice.Mo(i));
                context.Hf("iteminventorysiteid#",invoice.KS("LineItems["+i+"].InventorySiteId"));
                context.Hf("iteminventorysitename#",invoice.KS("LineItems["+i+"].InventorySiteName"));
                context.Hf("itemserialnumber#",invoice.KS("LineItems["+i+"].SerialNumber"));
                context.Hf("itemlotnumber#",invoice.KS("LineItems["+i+"].LotNumber"));
                // These keys put the index after the property name,
                // "LineItems.OverrideUOMSetId[2]", unlike the inventory keys above, which put it
                // after LineItems.
                context.Hf("ItemUOMSetListID#", invoice.KS("LineItems.OverrideUOMSetId[" + i + "]"));
                context.Hf("ItemUOMSetFullName#", invoice.KS("LineItems.OverrideUOMSetName[" + i + "]"));
                string itemid=invoice.Mb(i);
                if (!StringHelpers.mj(itemid))
                {
                    // The record is set up exactly as in MapLineItems: P(3), then invoice.eh(),
                    // then invoice.Hb(i). Its r() result fills itemamount# for the line, and the
                    // custom fields use the customFieldMode request value.
                    LineItemRecord iil = new LineItemRecord();
                    iil.P(3);
                    iil.YS(invoice.eh());
                    iil.Th(invoice.Hb(i));
                    context.Hf("itemamount#", iil.r());
                    context.Hf("itemcustomfields#", BuildCustomFieldsXml(context, invoice.Hb(i), true, context.jq("customFieldMode")));
                    // In single mode the line's own columns are written once before its
                    // sub-entries, so a line with two sub-entries produces three XU calls.
                    if (single)
                    {
                        WriteInvoiceFields(context, invoice, fl,cul);
                        context.Hf("rows@next", RowS);
                        context.XU();
                    }

                    // Each sub-entry overwrites the line's '#' columns with its own values from
                    // the record. The group name and id come from the record without an index, and
                    // the link columns still come from invoice line i, so they match across the
                    // sub-entries.
                    for (int c = 0; c < iil.P(); ++c)
                    {
                        context.Hf("itemamount#", iil.V(c));
                        context.Hf("itemid#", iil.i(c));
                        context.Hf("itemlineid#", iil.Yh(c));
                        context.Hf("itemname#", iil.Z(c));
                        context.Hf("itemgroup#", iil.u());
                        context.Hf("itemgroupid#", iil.h());
                        context.Hf("itemquantity#", iil.YV(c));
                        rate = iil.Yr(c);
                        if (!StringHelpers.mj(rate) && rate.EndsWith("%"))
                        {
                            rate = rate.Substring(0, rate.Length - 1);
                        }
                        context.Hf("itemrate#", rate);
                        context.Hf("itemdescription#", iil.S(c));
                        context.Hf("itemtaxcode#", iil.Yb(c));
                        context.Hf("itemunitofmeasure#", iil.Yc(c));
                        context.Hf("itemratepercent#", iil.YA(c));
                        context.Hf("itemclass#", iil.g(c));
                        context.Hf("itemclassid#", iil.A(c));
                        context.Hf("itemservicedate#", iil.Yg(c));
                        context.Hf("itemoverrideaccount#", iil.YO(c));
                        context.Hf("itemoverrideaccountid#", iil.Yx(c));
                        context.Hf("itemlinktotxnid#", invoice.Mv(i));
                        context.Hf("itemlinktotxnlineid#", invoice.MT(i));
                        context.Hf("itemother1#", iil.YP(c));
                        context.Hf("itemother2#", iil.Ym(c));
                        context.Hf("itemcustomfields#", GetCustomFieldsXml(context, iil.O(c)));
                        // This column is written only for these sub-entries. Non-group lines never
                        // set it.
                        context.Hf("itemIsGetPrintItemsInGroup#", iil.E() + "");
                        if (single)
                        {
                            WriteInvoiceFields(context, invoice, fl,cul);
                            context.Hf("rows@next", RowS);
                            context.XU();
                        }
                    }

                }
                else
                {
                    // Non-group lines take both their custom fields and their amount straight from
                    // the invoice at index i.
                    context.Hf("itemcustomfields#", GetCustomFieldsXml(context, invoice.Hb(i)));
                    context.Hf("itemamount#", invoice.Ma(i));

                    if (single)
                    {
                        WriteInvoiceFields(context, invoice, fl,cul);
                        context.Hf("rows@next", RowS);
                        context.XU();
                    }
                }
            }
        }

		/// <summary>
		/// Writes only when the logfile value passes the !StringHelpers.mj test. Mode 1 is labelled
		/// "Update request" and mode 0 "Add request", and both are followed by invoice.eW(). Any
		/// other mode writes StringHelpers.rr(this) with " request sent". The text is handed to
		/// LogManager.Q(logfile).A with a leading line break.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context,InvoiceData invoice)
		{
			string logfile=context.jq("logfile");
			if(!StringHelpers.mj(logfile))
			{
				string log="";
				if(GetQbxmlMode()==1)
				{
					log+="Update request:\r\n"+invoice.eW()+"\r\n";
				}
				else
					if(GetQbxmlMode()==0)
				{
					log+="Add request:\r\n"+invoice.eW()+"\r\n";
				}
					else
				{
					log+=StringHelpers.rr(this)+" request sent\r\n";
				}
				LogManager.Q(logfile).A(3,"\r\n"+log);
			}
		}

		/// <summary>
		/// Called first by WriteOutput, before any column is written. It uses the same logfile
		/// guard and sends invoice.eM() after a "Response:" label.
		/// </summary>
		protected internal void LogResponse(RequestContext3 context,InvoiceData invoice)
		{
			string logfile=context.jq("logfile");
			if(!StringHelpers.mj(logfile))
			{
				LogManager.Q(logfile).A(3,"\r\nResponse:\r\n"+invoice.eM());
			}
        }
    }

}

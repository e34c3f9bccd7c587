/*
 * Maps ReceivePayment inputs onto a ConfigurationWrapper and writes the stored payment back out as
 * result rows. ReceivePaymentRequest2.Execute applies connection settings, then MapPaymentFields
 * copies the header fields and finishes with ApplyAppliedToLines, and LogRequest records the
 * request. Next it either runs Reset, maps custom fields and writes rows through ProcessResponse,
 * WriteResponseRows, WriteTransactionFields and WriteAppliedToRows, or saves the request text to a
 * file. GetQbxmlMode steers several steps: 0 selects add handling and 1 update handling for the
 * applied-to lines, the log label and the input spec. ReceivePaymentRequest2 fixes the mode at 0.
 */
using System;

namespace QuickBooksConnector
{
    /// <summary>
    /// Holds the mapping and output logic. A subclass's GetQbxmlMode override decides which
    /// mode-dependent branches below run.
    /// </summary>
    internal class ReceivePaymentBase : QbXmlBuilder
    {
        /// <summary>
        /// Returns the applied-to and header input specs as one string. The appliedto_behavior
        /// input is inserted between them only when GetQbxmlMode returns 1. The amount input is not
        /// part of this string; ReceivePaymentRequest2 adds it itself.
        /// </summary>
        virtual protected internal string BuildInputFields()
        {
            // Inputs whose names end in # are the ones ApplyAppliedToLines reads per line index
            // through Hv.
            string zz = "<input name='customername'               desc='The name of the customer. Either id or name must be provided.' /><input name='customerid'                      desc='The id of the customer. Either id or name must be provided.' /><input name='autoapply'                       desc='How the payment should be applied.' value='ExistingTransactions,FutureTransactions,Custom' /><input name='appliedtorefid#'                 desc='The ref id to be applied. In a ReceivePayment message, each AppliedTo aggregate represents the transaction that this part of the payment is being applied to.' /><input name='appliedtocreditappliedamount#'   desc='The credit applied amount to be applied.' /><input name='appliedtocreditmemoid#'          desc='The credit memo id to be applied.' /><input name='appliedtodiscountaccountid#'     desc='The discount account id to be applied.' /><input name='appliedtodiscountaccountname#'   desc='The discount account name to be applied.' /><input name='appliedtodiscountamount#'        desc='The discount amount to be applied.' /><input name='appliedtopaymentamount#'         desc='The payment amount to be applied.' />";
            if (GetQbxmlMode() == 1)
            {
                zz += "<input name=appliedto_behavior#  desc='The behavior for the appliedto. This is required for updating appliedto. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>";
            }
            zz += "<input name='accountsreceivableid'            desc='A reference to the Accounts Receivable account where the money received from this transaction will go. This may be done with its Id or its full Name.' /><input name='accountsreceivablename'          desc='A reference to the Accounts Receivable account where the money received from this transaction will go. This may be done with its Id or its full Name.' /><input name='deposittoaccountid'              desc='The account id that the payment should be deposited to.' /><input name='deposittoaccountname'            desc='The account name that the payment should be deposited to.' /><input name='memo'                            desc='A memo to appear on internal reports.' /><input name='exchangerate'                    desc='The exachange rate of the payment currency to the home currency.' /><input name='totalamountinhomecurrency'       desc='The total amount in home currency.' /><input name='referencenumber'                 desc='The number of the ReceivePayment' /><input name='paymentmethodid'                 desc='The id of the paymentmethod to update.' /><input name='paymentmethodname'               desc='A reference to the method of payment used. e.g. Cash.' /><input name='date'                            desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.' />";

            return zz;
        }

        #region Methods

        /// <summary>
        /// Rebuilds or edits the payment's applied-to lines. The number of lines processed is the
        /// count jU gives for appliedtorefid. Every other per-line value is read at the same index,
        /// so values past that count are never read.
        /// </summary>
        protected internal void ApplyAppliedToLines(RequestContext3 input, ConfigurationWrapper payment)
        {
            string[] appliedIds = null;
            int numappliedto = input.jU("appliedtorefid");
            bool update;
            // Lines are replaced (update false) in mode 0, and in mode 1 when the payment holds no
            // lines yet. They are edited in place in mode 1 with existing lines and in any other
            // mode value. For example, mode 1 with 2 stored lines gives true, and mode 1 with 0
            // lines gives false.
            if (GetQbxmlMode() == 0)
            {
                update = false;
            }
            else if (GetQbxmlMode() == 1 && payment.GetItemCount() == 0)
            {
                update = false;
            }
            else
            {
                update = true;
            }
            if (update == true)
            {
                // This snapshot of the existing ref ids is taken before any line is added or
                // removed. The absent-line pass uses these original ids and not the live list.
                appliedIds = new string[payment.GetItemCount()];
                for (int i = 0; i < payment.GetItemCount(); i++)
                {
                    appliedIds[i] = payment.GetItemFormat(i);
                }
            }
            else if (update == false)
            {
                // Replace mode drops every stored line first, so each input appended below lands
                // at index i. appliedIds stays null on this path and is read only by the
                // absent-line pass, which requires update true.
                payment.ClearItems();
            }
            // Collects the ref id of every non-ADD line as "id1,id2," for the absent-line pass.
            // ADD lines are not recorded.
            string appliedIdString = "";

            for (int i = 0; i < numappliedto; i++)
            {
                string appliedtorefid = input.Hv("appliedtorefid", i);
                string appliedtocreditappliedamount = input.Hv("appliedtocreditappliedamount", i);
                string appliedtocreditmemoid = input.Hv("appliedtocreditmemoid", i);
                string appliedtodiscountaccountid = input.Hv("appliedtodiscountaccountid", i);
                string appliedtodiscountaccountname = input.Hv("appliedtodiscountaccountname", i);
                string appliedtodiscountamount = input.Hv("appliedtodiscountamount", i);
                string appliedtopaymentamount = input.Hv("appliedtopaymentamount", i);
                string appliedToBehavior = input.Hv("appliedto_behavior", i);
                // The input index matches the line position only in replace mode. The edit
                // branches overwrite it with the real position.
                int lineIndex = i;
                if (update == true)
                {
                    // In edit mode every line needs a behaviour. The value is compared after
                    // ToUpper, so add, Add and ADD all match. Any value other than ADD, including
                    // UPDATE, DELETE or an unlisted word, takes the lookup path.
                    if (QuickBooksConnector.StringHelpers.mj(appliedToBehavior))
                    {
                        throw
                        ErrorFactory.CreateError("500",
                        "The {0} must be specified for Update items.",
                        new object[]{
                                    "appliedto_behavior"
                            });

                    }
                    else if (appliedToBehavior.ToUpper().Equals("ADD"))
                    {
                        payment.AddItem();
                        // ADD always appends a fresh line and targets it, without matching its ref
                        // id against existing lines.
                        lineIndex = payment.GetItemCount() - 1;
                    }
                    else
                    {
                        appliedIdString += appliedtorefid + ",";
                        int j;
                        // Picks the first stored line whose GetItemFormat equals the ref id. A
                        // null ref id never matches and falls through to an append.
                        for (j = 0; j < payment.GetItemCount(); j++)
                        {
                            if (appliedtorefid != null && appliedtorefid.Equals(payment.GetItemFormat(j)))
                            {
                                lineIndex = j;
                                break;
                            }
                        }
                        // No current line has this ref id, so a new line is appended. Its index
                        // equals the current line count before the append.
                        if (j == payment.GetItemCount())
                        {
                            lineIndex = j;
                            payment.AddItem();
                        }
                    }
                    // DELETE removes the line chosen above and skips the field setters. If the ref
                    // id matched nothing, the line just appended is removed again: for example, 2
                    // lines, append to 3, remove index 2, back to 2.
                    if (appliedToBehavior.ToUpper().Equals("DELETE"))
                    {
                        payment.RemoveItemAt(lineIndex);
                        continue;
                    }
                }
                else if (update == false)
                {
                    // This check runs inside the loop, so it fails only when at least one
                    // applied-to line is given. It needs mj to report false for autoapply and
                    // matches ExistingTransactions case-sensitively.
                    if (!QuickBooksConnector.StringHelpers.mj(input.jq("autoapply")) && input.jq("autoapply").Equals("ExistingTransactions"))
                    {
                        throw
                          ErrorFactory.CreateError("500",
                          "AutoApply must be set to either Custom or FutureTransactions if ApplyTo level details are specified when inserting a ReceivePayment!",
                          new object[0]);
                    }
                    payment.AddItem();
                }
                // Each setter runs only when HasValue accepts the input. In edit mode an omitted
                // value leaves the line's stored value as it was, and in replace mode the new line
                // keeps what AddItem gave it.
                if (this.HasValue(appliedtorefid))
                {
                    payment.SetItemFormat(lineIndex, appliedtorefid);
                }
                if (this.HasValue(appliedtocreditappliedamount))
                {
                    payment.SetItemValue(lineIndex, appliedtocreditappliedamount);
                }
                if (this.HasValue(appliedtocreditmemoid))
                {
                    payment.SetItemLabel(lineIndex, appliedtocreditmemoid);
                }
                if (this.HasValue(appliedtodiscountaccountid))
                {
                    payment.SetItemKey(lineIndex, appliedtodiscountaccountid);
                }
                if (this.HasValue(appliedtodiscountaccountname))
                {
                    payment.SetItemTag(lineIndex, appliedtodiscountaccountname);
                }
                if (this.HasValue(appliedtodiscountamount))
                {
                    payment.SetItemDescription(lineIndex, appliedtodiscountamount);
                }
                if (this.HasValue(appliedtopaymentamount))
                {
                    payment.SetItemUnit(lineIndex, appliedtopaymentamount);
                }
            }
            // The absent-line pass runs only in edit mode, and only when the lowercased
            // deleteabsentlines contains receivepaymentlineitems. The token can therefore sit
            // inside a longer value, in any case.
            if (update == true && !QuickBooksConnector.StringHelpers.mj(input.jq("deleteabsentlines")))
            {
                string deleteablines = input.jq("deleteabsentlines").ToLower();
                if (deleteablines.Contains("receivepaymentlineitems"))
                {
                    // Each snapshot id counts as listed when IndexOf finds its text in
                    // appliedIdString; otherwise the first current line with that id is removed.
                    // For example, originals A, B and C with UPDATE inputs A and B give "A,B,", so
                    // only C's line goes.
                    for (int i = 0; i < appliedIds.Length; i++)
                    {
                        string id = appliedIds[i];
                        if (appliedIdString.IndexOf(id) == -1)
                        {
                            for (int j = 0; j < payment.GetItemCount(); j++)
                            {
                                if (id.Equals(payment.GetItemFormat(j)))
                                {
                                    payment.RemoveItemAt(j);
                                    break;
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each header input onto payment only when HasValue accepts it, so omitted inputs
        /// leave stored values untouched.
        /// </summary>
        protected internal void MapPaymentFields(RequestContext3 input, ConfigurationWrapper payment)
        {
            string customername = input.jq("customername");
            if (HasValue(customername))
            {
                payment.SetSuffix(customername);
            }
            string customerid = input.jq("customerid");
            if (HasValue(customerid))
            {
                payment.SetPrefix(customerid);
            }
            string amount = input.jq("amount");
            if (HasValue(amount))
            {
                payment.SetName(amount);
            }
            string autoapply = input.jq("autoapply");
            // autoapply maps case-sensitively to order codes: ExistingTransactions gives 2,
            // FutureTransactions 1 and Custom 3. Any other text sets no order.
            // WriteTransactionFields maps the same codes back.
            if (!QuickBooksConnector.StringHelpers.mj(autoapply))
            {
                if (autoapply.Equals("ExistingTransactions"))
                {
                    payment.SetOrder(2);
                }
                else if (autoapply.Equals("FutureTransactions"))
                {
                    payment.SetOrder(1);
                }
                else if (autoapply.Equals("Custom"))
                {
                    payment.SetOrder(3);
                }
            }
            string accountsreceivableid = input.jq("accountsreceivableid");
            if (HasValue(accountsreceivableid))
            {
                payment.SetHeader(accountsreceivableid);

            }
            // This reads "accountsreceivablename" as listed in the input spec.
            string accountsreceivable = input.jq("accountsreceivablename");
            if (HasValue(accountsreceivable))
            {
                payment.SetFooter(accountsreceivable);

            }
            string deposittoaccountid = input.jq("deposittoaccountid");
            if (HasValue(deposittoaccountid))
            {
                payment.SetSeparator(deposittoaccountid);

            }
            string deposittoaccountname = input.jq("deposittoaccountname");
            if (HasValue(deposittoaccountname))
            {
                payment.SetDefault(deposittoaccountname);
            }
            string memo = input.jq("memo");
            if (HasValue(memo))
            {
                payment.SetPath(memo);
            }
            string referencenumber = input.jq("referencenumber");
            if (HasValue(referencenumber))
            {
                payment.SetExtra(referencenumber);
            }
            string paymentmethodname = input.jq("paymentmethodname");
            if (HasValue(paymentmethodname))
            {
                payment.SetHost(paymentmethodname);
            }
            string paymentmethodid = input.jq("paymentmethodid");
            if (HasValue(paymentmethodid))
            {
                payment.SetUrl(paymentmethodid);
            }
            string date = input.jq("date");
            if (HasValue(date))
            {
                // Only the date goes through FormatDate; every other header value is stored as
                // given.
                payment.SetLegend(FormatDate(date));
            }
            // Applied-to lines are processed last, after all header fields are set. Their
            // autoapply check reads the raw input, not the order set above.
            ApplyAppliedToLines(input, payment);
        }

        /// <summary>
        /// Adds one pair per non-blank customfield_name# input. The count comes from jU for
        /// customfield_name, and each value is read at the same index, with a null value becoming
        /// an empty string. For example, names a, blank, b give two pairs, a and b.
        /// </summary>
        protected internal void MapCustomFields(RequestContext3 input, ConfigurationWrapper payment)
        {
            int customfield_count = input.jU("customfield_name");
            bool has_custom_field = false;
            // This setting is applied before any pair, even when no custom fields are given.
            payment.Translate("IncludeRetElements=TxnID,EditSequence,DataExtRet");

            if (customfield_count > 0)
            {
                // Apply with the note runs once before the loop when any name is counted, and
                // again after it only if a pair was added. With only blank names it therefore runs
                // once.
                payment.Apply(payment.GetNote());
            }

            for (int j = 0; j < customfield_count; j++)
            {
                string dataext_name = input.Hv("customfield_name", j);
                if (!QuickBooksConnector.StringHelpers.mj(dataext_name))
                {
                    string dataext_value = input.Hv("customfield_value", j);
                    dataext_value = dataext_value != null ? dataext_value : "";
                    payment.AddPair(dataext_name, dataext_value);
                    has_custom_field = true;
                }
            }

            if (has_custom_field)
            {
                payment.Apply(payment.GetNote());
            }
        }

        /// <summary>
        /// A new FieldFilter is passed on, and WriteTransactionFields writes every column when its
        /// c() returns 0.
        /// </summary>
        protected internal void ProcessResponse(RequestContext3 input, ConfigurationWrapper payment, string positive)
        {
            ProcessResponseWithFields(input, payment, "", new FieldFilter<string>());
        }

        /// <summary>
        /// The iteratorId passed on is an empty string, so rows@next is written as empty.
        /// </summary>
        protected internal void ProcessResponseWithFields(RequestContext3 input, ConfigurationWrapper payment, string positive, FieldFilter<string> requestedColumns)
        {
            WriteResponseRows(input, payment, "", "", requestedColumns);
        }
        /// <summary>
        /// Logs the response first, then picks the row shape from outputitem. Unless outputitem is
        /// exactly applyto, one transaction row is built: header fields, every line's # fields,
        /// then rows@next and a single HL call. With applyto, each line is handled with XU and
        /// carries the header fields again.
        /// </summary>
        protected internal void WriteResponseRows(RequestContext3 input, ConfigurationWrapper payment, string positive, string iteratorId, FieldFilter<string> requestedColumns)
        {
            LogResponse(input, payment);

            IsEnabled = true;
            string outputItem = input.jq("outputitem");
            // The comparison is case-sensitive, so ApplyTo takes the transaction branch.
            if ((QuickBooksConnector.StringHelpers.mj(outputItem) || !outputItem.Equals("applyto")))
            {

                WriteTransactionFields(input, payment, requestedColumns);
                WriteAppliedToRows(input, payment, false, iteratorId, requestedColumns);
                input.Hf("rows@next", iteratorId);
                input.HL(positive, null);
            }
            else
            {
                WriteAppliedToRows(input, payment, true, iteratorId, requestedColumns);
            }
        }


        /// <summary>
        /// Writes the header values of r. A column is written when c() returns 0 or the filter
        /// contains the name it checks, such as TxnID for id. autoapply ignores the filter and is
        /// written only for order codes 1, 2 and 3.
        /// </summary>
        void WriteTransactionFields(RequestContext3 input, ConfigurationWrapper r, FieldFilter<string> requestedColumns)
        {
            int requestedColumnCount = requestedColumns.c();
            if (requestedColumnCount == 0 || requestedColumns.Contains("TxnID"))
            {
                input.Hf("id", r.GetNote());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("RefNumber"))
            {
                input.Hf("referencenumber", r.GetExtra());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("UnusedPayment"))
            {
                input.Hf("unusedpayment", r.GetRaw());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("TotalAmount"))
            {
                input.Hf("amount", r.GetName());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("TxnNumber"))
            {
                input.Hf("txnnumber", r.Translate("TransactionNumber"));
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("Memo"))
            {
                input.Hf("memo", r.GetPath());
            }
            if (r.GetOrder() == 2)
            {
                input.Hf("autoapply", "ExistingTransactions");
            }
            else if (r.GetOrder() == 1)
            {
                input.Hf("autoapply", "FutureTransactions");
            }
            else if (r.GetOrder() == 3)
            {
                input.Hf("autoapply", "Custom");
            }
            // Reference columns write name and id together under one filter entry; for example,
            // CustomerRef gives customername and customerid.
            if (requestedColumnCount == 0 || requestedColumns.Contains("ARAccountRef"))
            {
                input.Hf("accountsreceivablename", r.GetFooter());
                input.Hf("accountsreceivableid", r.GetHeader());

            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("CustomerRef"))
            {
                input.Hf("customername", r.GetSuffix());
                input.Hf("customerid", r.GetPrefix());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("DepositToAccountRef"))
            {
                input.Hf("deposittoaccountname", r.GetDefault());
                input.Hf("deposittoaccountid", r.GetSeparator());
            }
            if (requestedColumnCount == 0 || requestedColumns.Contains("PaymentMethodRef"))
            {
                input.Hf("paymentmethodname", r.GetHost());
                input.Hf("paymentmethodid", r.GetUrl());
            }
            // These optional values are written only when the filter passes and mj also reports
            // false for the value itself.
            if ((requestedColumnCount == 0 || requestedColumns.Contains("ExchangeRate")) && !QuickBooksConnector.StringHelpers.mj(r.Translate("ExchangeRate")))
            {
                input.Hf("exchangerate", r.Translate("ExchangeRate"));
            }
            if ((requestedColumnCount == 0 || requestedColumns.Contains("TotalAmountInHomeCurrency")) && !QuickBooksConnector.StringHelpers.mj(r.Translate("TotalAmountInHomeCurrency")))
            {
                input.Hf("totalamountinhomecurrency", r.Translate("TotalAmountInHomeCurrency"));
            }
            if ((requestedColumnCount == 0 || requestedColumns.Contains("TimeCreated")) && !QuickBooksConnector.StringHelpers.mj(r.Translate("TimeCreated")))
            {
                input.Hf("timecreated", r.Translate("TimeCreated"));
            }
            if ((requestedColumnCount == 0 || requestedColumns.Contains("TimeModified")) && !QuickBooksConnector.StringHelpers.mj(r.Translate("TimeModified")))
            {
                input.Hf("timemodified", r.Translate("TimeModified"));
            }
            if ((requestedColumnCount == 0 || requestedColumns.Contains("TxnDate")) && !QuickBooksConnector.StringHelpers.mj(r.GetLegend()))
            {
                input.Hf("date", r.GetLegend());
            }

            // Custom field values come from GetMode on every call, whatever the filter. In applyto
            // output they repeat for each line.
            SetCustomFieldValues(input, r.GetMode());
        }

        /// <summary>
        /// Writes each stored line's values under # names. With addRow true, each line also writes
        /// the header fields and rows@next, and XU is called once per line. With no stored lines,
        /// the applyto branch writes nothing at all.
        /// </summary>
        void WriteAppliedToRows(RequestContext3 input, ConfigurationWrapper r, bool addRow, string iteratorId, FieldFilter<string> requestedColumns)
        {
            int appliedToCount = r.GetItemCount();
            for (int j = 0; j < appliedToCount; j++)
            {
                input.Hf("appliedtoamount#", r.GetItemText(j));
                input.Hf("appliedtobalanceremaining#", r.GetItemValue(j));
                input.Hf("appliedtocreditappliedamount#", r.GetItemLabel(j));
                input.Hf("appliedtocreditmemoid#", r.GetItemHint(j));
                input.Hf("appliedtodiscountaccountid#", r.GetItemKey(j));
                input.Hf("appliedtodiscountaccountname#", r.GetItemTag(j));
                input.Hf("appliedtodiscountamount#", r.GetItemDescription(j));
                input.Hf("appliedtopaymentamount#", r.GetItemUnit(j));
                input.Hf("appliedtorefid#", r.GetItemFormat(j));
                input.Hf("appliedtoreferencenumber#", r.GetItemCaption(j));
                // The txn date is the only line value skipped when mj reports true for it; the
                // rest are written as returned.
                if (!QuickBooksConnector.StringHelpers.mj(r.GetItemAlias(j)))
                {
                    input.Hf("appliedtotxndate#", r.GetItemAlias(j));
                }
                input.Hf("appliedtotxntype#", r.GetItemGroup(j));
                if (addRow)
                {
                    WriteTransactionFields(input, r, requestedColumns);
                    input.Hf("rows@next", iteratorId);
                    input.XU();
                }
            }
        }

        /// <summary>
        /// Logs only when mj reports false for logfile. Mode 1 labels the text Update and mode 0
        /// labels it Add, both followed by GetLabel's text. Any other mode writes rr(this) and
        /// "request sent" instead. The entry always starts with a line break.
        /// </summary>
        protected internal void LogRequest(RequestContext3 input, ConfigurationWrapper payment)
        {
            string logfile = input.jq("logfile");
            if (!QuickBooksConnector.StringHelpers.mj(logfile))
            {
                string req = "";
                if (GetQbxmlMode() == 1)
                {
                    req = req + "Update request:\r\n" + payment.GetLabel() + "\r\n";
                }
                else if (GetQbxmlMode() == 0)
                {
                    req = req + "Add request:\r\n" + payment.GetLabel() + "\r\n";
                }
                else
                {
                    req = req + QuickBooksConnector.StringHelpers.rr(this) + " request sent\r\n";
                }
                QuickBooksConnector.LogManager.Q(logfile).A(3, "\r\n" + req);
            }
        }

        /// <summary>
        /// Logs GetMode's text under a Response heading, again only when logfile is given.
        /// WriteResponseRows calls this before writing any row.
        /// </summary>
        protected internal void LogResponse(RequestContext3 input, ConfigurationWrapper r)
        {
            string logfile = input.jq("logfile");
            if (!QuickBooksConnector.StringHelpers.mj(logfile))
            {
                QuickBooksConnector.LogManager.Q(logfile).A(3, "\r\nResponse:\r\n" + r.GetMode());
            }
        }
        #endregion

        /// <summary>
        /// Output spec for both row shapes. Its names match the keys written by
        /// WriteTransactionFields and WriteAppliedToRows, and the custom field outputs are appended
        /// last.
        /// </summary>
        public static string OutputFields = "<output name='unusedpayment'                     desc='This property will contain the amount of the payment that was not applied to existing invoices.' />" +
            "<output name='amount'                          desc='The amount of the payment received from the Customer.' />" +
            "<output name='autoapply'                       desc='How the payment should be applied.' />" +
            "<output name='appliedtoamount#'                desc='The amount to be applied.'/>" +
            "<output name='appliedtobalanceremaining#'      desc='The balance remaining to be applied.'/>" +
            "<output name='appliedtocreditappliedamount#'   desc='The credit applied amount to be applied.'/>" +
            "<output name='appliedtocreditmemoid#'          desc='The credit memo id to be applied.'/>" +
            "<output name='appliedtodiscountaccountid#'     desc='The discount account id to be applied.'/>" +
            "<output name='appliedtodiscountaccountname#'   desc='The discount account name to be applied.'/>" +
            "<output name='appliedtodiscountamount#'        desc='The discount amount to be applied.'/>" +
            "<output name='appliedtopaymentamount#'         desc='The credit memo id to be applied.'/>" +
            "<output name='appliedtorefid#'                 desc='The ref id to be applied.'/>" +
            "<output name='appliedtoreferencenumber#'       desc='The ref number to be applied.'/>" +
            "<output name='appliedtotxndate#'               desc='The txn date to be applied.'/>" +
            "<output name='appliedtotxntype#'               desc='The txn type to be applied.'/>" +
            "<output name='accountsreceivableid'            desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
            "<output name='accountsreceivablename'          desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" +
            "<output name='customerid'                      desc='The Customer id property indicates the Customer who has purchased goods or services from the company.'/>" +
            "<output name='customername'                    desc='The Customer name property indicates the Customer who has purchased goods or services from the company.'/>" +
            "<output name='deposittoaccountid'              desc='The account that the payment should be deposited to.'/>" +
            "<output name='deposittoaccountname'            desc='The account that the payment should be deposited to.'/>" +
            "<output name='paymentmethodid'                 desc='This property is used to reference an object that is already done within QuickBooks. '/>" +
            "<output name='paymentmethodname'               desc='This property is used to reference an object that is already done within QuickBooks. '/>" +
            "<output name='memo'                            desc='A memo to appear on internal reports.'/>" +
            "<output name='exchangerate'                    desc='The exachange rate of the payment currency to the home currency.' />" +
            "<output name='totalamountinhomecurrency'       desc='The total amount in home currency.' />" +
            "<output name='id'                              desc='An Id is an alphanumerical identifier assigned by the server whenever an object is added to QuickBooks. '/>" +
            "<output name='txnnumber'                       desc='The transaction number.' />" +
            "<output name='referencenumber'                 desc='This is the reference number assigned to a transaction. '/>" +
            "<output name='timecreated'                     desc='The time the payment was created.'/>" +
            "<output name='timemodified'                    desc='The time the payment was modified.'/>" +
            "<output name='date'                            desc='The date of the transaction.'/>" + QbXmlBuilder.CustomFieldOutputSpec;
    }

    /// <summary>
    /// Add variant. Its fixed mode 0 makes ApplyAppliedToLines replace lines rather than edit them.
    /// </summary>
    class ReceivePaymentRequest2 : ReceivePaymentBase, IRequest
    {
        /// <summary>
        /// Puts amount and the outputitem choice ahead of BuildInputFields. The outputitem values
        /// transaction and applyto match the check in WriteResponseRows. With mode 0,
        /// appliedto_behavior is left out of the spec.
        /// </summary>
        public string BuildRequestInfo()
        {
            XmlBuilder sb = new XmlBuilder();
            sb.XI("<rsb:info                   desc='Adds a ReceivePayment in QuickBooks.'>");
            sb.XI(QbXmlBuilder.NamespaceDeclaration);
            sb.XI(QbXmlBuilder.CommonInputSpec);
            sb.XI(QbXmlBuilder.WriteToFileInputSpec);
            sb.XI("<input name='amount'        desc='The amount of the payment received from the Customer. This property is required.' />");
            sb.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
            sb.XI(BuildInputFields());
            sb.XI(QbXmlBuilder.CustomFieldInputSpec);
            sb.XI(ReceivePaymentBase.OutputFields);
            sb.XI("</rsb:info>");
            string info = sb.ToString();

            return info;
        }
        /// <summary>
        /// Mapping and logging happen before the writetofile branch, so the request is logged on
        /// both paths.
        /// </summary>
        public void Execute(RequestContext3 input)
        {
            ConfigurationWrapper payment = new ConfigurationWrapper();
            try
            {
                this.ApplyConnectionSettingsToConfiguration(input, payment);
                MapPaymentFields(input, payment);
                LogRequest(input, payment);
                // When mj reports true for writetofile, Reset runs, custom fields are mapped and
                // rows are written. Otherwise FullRequest=True is set and GetLabel's text is
                // saved, so custom fields are never added on the save path.
                if (QuickBooksConnector.StringHelpers.mj(input.jq("writetofile")))
                {
                    payment.Reset();
                    MapCustomFields(input, payment);
                    ProcessResponse(input, payment, "Add ReceivePayment Success.");
                }
                else
                {
                    payment.Translate("FullRequest=True");
                    this.SaveRequestXmlToFile(input, payment.GetLabel());
                }
            }
            catch (System.Exception ex)
            {
                // Every failure, including the ErrorFactory errors raised while mapping lines, is
                // rethrown wrapped in an AdapterException.
                throw new AdapterException(ex);
            }

        }

        /// <summary>
        /// Mode 0 is the value the base reads as add: ApplyAppliedToLines clears existing lines,
        /// LogRequest writes Add request, and BuildInputFields leaves out appliedto_behavior.
        /// </summary>
        protected internal override int GetQbxmlMode()
        {
            int mode = 0;
            return mode;
        }
    }
}

/*
 * Shared deposit logic. The static output specs and the virtual input specs feed the schema text,
 * ApplyDepositHeader copies header inputs and then line items into a DepositMessageBuilder, and
 * ProcessResponse passes message values to the context under the output names. GetQbxmlMode,
 * overridden by subclasses, decides how lines are handled: mode 0 calls pM once per item index,
 * while mode 1 edits existing lines by itemlineid and item_behavior and can drop lines that are
 * not named. ApplyCustomFields, LogRequest and LogResponse use the same message, and both logs use
 * the logfile input. DepositRequest shows the expected order: header, then request log, then
 * either send with custom fields and response processing, or save to file.
 */
using System;
using QuickBooksConnector;
namespace QuickBooksConnector
{
    internal class DepositRequestBase : QbXmlBuilder
    {
        /// <summary>
        /// Each header output name here matches a key that WriteHeaderFields writes. The
        /// custom-field output spec is placed last, after the fixed fields.
        /// </summary>
        public static readonly string HeaderOutputs = string.Concat(new object[]
		{
			"<output name=id           ",
			"\t                 desc='ID of the Deposit.'/>",
			"<output name=cashbackaccount           \t   desc='Account reference to the bank or credit card company.'/>",
			"<output name=cashbackaccountid          \t   desc='Account reference to the bank or credit card company.'/>",
			"<output name=cashbackamount           \t     desc='Cash Back Amount.'/>",
			"<output name=cashbackid           \t         desc='Id of the cash back transaction.'/>",
			"<output name=cashbackmemo           \t       desc='Additional info for the cash back transaction'/>",
			"<output name=deposittoaccount           \t   desc='Account to deposit funds to'/>",
			"<output name=deposittoaccountid          \t desc='Account to deposit funds to'/>",
			"<output name=memo           \t               desc='Memo to appear on internal reports only.'/>",
			"<output name=totaldeposit           \t       desc='The total of the deposit.'/>",
			"<output name=date           \t               desc='Date of transaction.'/>",
			"<output name=txnnumber                      desc='The transaction number.'/>",
			"<output name=currencyname                   desc='The name of the type of currency being used.'/>",
			"<output name=currencyid                     desc='The unique id of the type of currency being used.'/>",
			"<output name=exchangerate                   desc='Indicates the exchange rate for the transaction.' />",
			"<output name=timecreated                    desc='The time the vendor was created.'/>",
			"<output name=timemodified                   desc='The time the vendor was modified.'/>",
			QbXmlBuilder.CustomFieldOutputSpec
		});

        /// <summary>
        /// Names ending in # are per-line outputs, and WriteLineItems writes each of these keys
        /// once for every line item. itemcount itself is written by WriteHeaderFields from pK().
        /// </summary>
        public static readonly string LineItemOutputs = "<output name=itemcount                     desc='The count of line items.'/><output name=itemaccount#                  desc='A reference to the account funds are being deposited to.'/><output name=itemaccountid#                desc='A reference to the account funds are being deposited to.'/><output name=itemamount#                   desc='The total amount of this deposit line item. This should be a positive number.'/><output name=itemchecknumber#              desc='The check number for this deposit line item.'/><output name=itemclass#                    desc='Specifies the class of the deposit line item.'/><output name=itemclassid#                  desc='Specifies the class of the deposit line item.'/><output name=itementityname#               desc='An entity name for this deposit line item.'/><output name=itementityid#                 desc='An entity name for this deposit line item.'/><output name=itemmemo#                     desc='A memo for this deposit line.'/><output name=itempaymentid#                desc='The PaymentTxnId for this deposit line item.'/><output name=itempaymentlineid#            desc='The PaymentTxnLineId for this deposit line item.'/><output name=itempaymentmethod#            desc='The payment method (funding source) for this deposit line item. For example: \"cash\", \"check\", or \"Master Card\".'/><output name=itempaymentmethodid#          desc='The payment method (funding source) for this deposit line item.'/><output name=itemlineid#                   desc='The line id of the item. This lineId can be used to update this item.'/><output name=itemrefid#                    desc='Identification number of the transaction associated with this deposit line.'/><output name=itemtxntype#                  desc='Type of a linked transaction.'/>";

        /// <summary>
        /// Being virtual, this list can be replaced by a subclass; the names here are the ones
        /// ApplyDepositHeader reads.
        /// </summary>
        protected internal virtual string GetCashBackInputs()
        {
            string inputs = "<input name=cashbackaccount           \t  desc='Account reference to the bank or credit card company.'/><input name=cashbackaccountid           \t   desc='Account reference to the bank or credit card company.'/><input name=cashbackamount           \t     desc='Cash Back Amount.'/><input name=cashbackmemo           \t       desc='Additional info for the cash back transaction'/><input name=deposittoaccount           \t   desc='Account to deposit funds to'/><input name=deposittoaccountid          \t   desc='Account to deposit funds to'/><input name=memo           \t               desc='Memo to appear on internal reports only.'/><input name=date                  \t         desc='Date of transaction.'/><input name=currencyname                    desc='The name of the type of currency being used.'/><input name=currencyid                      desc='The unique id of the type of currency being used.'/><input name=exchangerate                    desc='Indicates the exchange rate for the transaction.' />";
            return inputs;
        }

        /// <summary>
        /// The item_behavior and itemlineid inputs are appended only in mode 1, the only path of
        /// ApplyLineItems that uses them. In mode 0 the list ends with itempaymentmethodid#.
        /// GetQbxmlMode is virtual and is called twice.
        /// </summary>
        protected internal virtual string GetDepositItemInputs()
        {
            string inputs = "<input name=itemaccount#     \t\t\t desc='A reference to the account funds are being deposited to.' /><input name=itemaccountid#     \t\t\t\t  desc='A reference to the account funds are being deposited to.' /><input name=itemamount#     \t\t\t\t      desc='The total amount of this deposit line item. This should be a positive number.' /><input name=itemchecknumber#     \t\t\t\tdesc='The check number for this deposit line item.' /><input name=itemclass#     \t\t\t\t      desc='Specifies the class of the deposit line item.' /><input name=itemclassid#     \t\t\t\t    desc='Specifies the class of the deposit line item.' /><input name=itementityname#     \t\t\t  \tdesc='An entity name for this deposit line item.' /><input name=itementityid#     \t\t\t\t    desc='An entity name for this deposit line item.' /><input name=itemmemo#     \t\t\t\t        desc='A memo for this deposit line.' /><input name=itempaymentid#     \t\t\t\t  desc='The PaymentTxnId for this deposit line item.' /><input name=itempaymentlineid#     \t\t\tdesc='The PaymentTxnLineId for this deposit line item.' /><input name=itempaymentmethod#         \tdesc='The payment method (funding source) for this deposit line item. For example: \"cash\", \"check\", or \"Master Card\".' /><input name=itempaymentmethodid#     \t\tdesc='The payment method (funding source) for this deposit line item.' />" + ((GetQbxmlMode() == 1) ? "<input name=item_behavior#    desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") + ((GetQbxmlMode() == 1) ? "<input name=itemlineid#      desc='The line id of the item. This lineId used to update this item.' />" : "");
            return inputs;
        }

        /// <summary>
        /// Each header input reaches the message only when HasValue accepts it, so absent inputs
        /// are never passed on.
        /// </summary>
        protected internal void ApplyDepositHeader(RequestContext3 context, DepositMessageBuilder message)
        {
            string cashBackAccount = context.jq("cashbackaccount");
            bool skip = !HasValue(cashBackAccount);
            if (!skip)
            {
                message.y(cashBackAccount);
            }
            string cashBackAccountId = context.jq("cashbackaccountid");
            skip = !HasValue(cashBackAccountId);
            if (!skip)
            {
                message.r(cashBackAccountId);
            }
            string cashBackAmount = context.jq("cashbackamount");
            skip = !HasValue(cashBackAmount);
            if (!skip)
            {
                message.n(cashBackAmount);
            }
            string cashBackMemo = context.jq("cashbackmemo");
            skip = !HasValue(cashBackMemo);
            if (!skip)
            {
                message.b(cashBackMemo);
            }
            string depositToAccount = context.jq("deposittoaccount");
            skip = !HasValue(depositToAccount);
            if (!skip)
            {
                message.rW(depositToAccount);
            }
            string depositToAccountId = context.jq("deposittoaccountid");
            skip = !HasValue(depositToAccountId);
            if (!skip)
            {
                message.ro(depositToAccountId);
            }
            string memo = context.jq("memo");
            skip = !HasValue(memo);
            if (!skip)
            {
                message.rs(memo);
            }
            string date = context.jq("date");
            skip = !HasValue(date);
            if (!skip)
            {
                // The date goes through FormatDate before it is set; the raw input is never passed
                // on.
                message.rE(this.FormatDate(date));
            }
            string currencyName = context.jq("currencyname");
            skip = !HasValue(currencyName);
            if (!skip)
            {
                // Currency and exchange-rate values are passed to rU as Key=value text; for
                // example, currencyname EUR becomes CurrencyName=EUR.
                message.rU("CurrencyName=" + currencyName);
            }
            string currencyId = context.jq("currencyid");
            skip = !HasValue(currencyId);
            if (!skip)
            {
                message.rU("CurrencyId=" + currencyId);
            }
            string exchangeRate = context.jq("exchangerate");
            skip = !HasValue(exchangeRate);
            if (!skip)
            {
                message.rU("ExchangeRate=" + exchangeRate);
            }
            // Line items are applied last, after every header field; DepositRequest reaches
            // ApplyLineItems only through this call.
            ApplyLineItems(context, message);
        }

        /// <summary>
        /// First decides how many input indexes to read, then applies each one. In mode 1 an index
        /// is mapped to an existing line by itemlineid; in mode 0 every index gets a pM call. Any
        /// other mode leaves itemCount at 0 and changes no lines.
        /// </summary>
        private void ApplyLineItems(RequestContext3 context, DepositMessageBuilder message)
        {
            string[] existingLineIds = null;
            int itemCount = 0;
            bool skip = !(GetQbxmlMode() == 1);
            if (!skip)
            {
                // The existing line ids are copied before any change. The absent-line pass
                // therefore compares against the lines present on entry, even after adds and
                // deletes have shifted positions.
                existingLineIds = new string[message.pK()];
                for (int i = 0; i < message.pK(); i++)
                {
                   existingLineIds[i] = message.rt(i);
                 }
             
                // In mode 1, itemCount is the value jU returns for item_behavior, so the number of
                // lines processed is driven by that input alone.
                itemCount = context.jU("item_behavior");
            }
            else
            {
                skip = !(GetQbxmlMode() == 0);
                if (!skip)
                {
                    IRequestParams parameters = context.Xp();
                    // In mode 0, itemCount ends as the largest XX value among parameter names
                    // matching item*; for example, XX values 2 for itemmemo and 3 for itemamount
                    // give 3.
                    string[] itemNames = parameters.XR("item*");
                    itemCount = 0;
                    for (int i = 0; i < itemNames.Length; i++)
                    {
                        skip = parameters.XX(itemNames[i]) <= itemCount;
                        if (!skip)
                        {
                            itemCount = parameters.XX(itemNames[i]);
                        }
                    }

                    message.pq();
                }
            }

            string updatedLineIds = "";
            // Every field is read for each index, including itemlineid and item_behavior, which
            // only the mode-1 branch uses.
            for (int i = 0; i < itemCount; i++)
            {
                string account = context.Hv("itemaccount", i);
                string accountId = context.Hv("itemaccountid", i);
                string amount = context.Hv("itemamount", i);
                string checkNumber = context.Hv("itemchecknumber", i);
                string itemClass = context.Hv("itemclass", i);
                string itemClassId = context.Hv("itemclassid", i);
                string entityName = context.Hv("itementityname", i);
                string entityId = context.Hv("itementityid", i);
                string itemMemo = context.Hv("itemmemo", i);
                string paymentId = context.Hv("itempaymentid", i);
                string paymentLineId = context.Hv("itempaymentlineid", i);
                string paymentMethod = context.Hv("itempaymentmethod", i);
                string paymentMethodId = context.Hv("itempaymentmethodid", i);
                string lineId = context.Hv("itemlineid", i);
                string behavior = context.Hv("item_behavior", i);
                // index starts as the input position i. Mode 1 replaces it with the message
                // position of the line being added or edited.
                int index = i;
                skip = !(GetQbxmlMode() == 1);
                if (!skip)
                {
                    // In mode 1, a line whose item_behavior makes mj return true stops the whole
                    // request with a 500 error.
                    skip = !QuickBooksConnector.StringHelpers.mj(behavior);
                    if (!skip)
                    {
                        string errorCode = "500";
                        string errorText = "The {0} must be specified for Update items.";
                        object[] errorArgs = new object[1];
                        errorArgs[0] = "item_behavior";
                        throw ErrorFactory.CreateError(errorCode, errorText, errorArgs);
                    }

                    // ADD is matched case-insensitively through ToUpper. The new line gets line id
                    // -1, and index is pK() read before pM(); for example, with 4 lines present,
                    // the new line is addressed as 4.
                    skip = !behavior.ToUpper().Equals("ADD");
                    if (!skip)
                    {
                        lineId = "-1";
                        index = message.pK();
                        message.pM();
                    }
                    else
                    {
                        // Any behavior other than ADD, including DELETE and unrecognised values,
                        // needs an itemlineid that matches an existing line.
                        skip = QuickBooksConnector.StringHelpers.mj(lineId);
                        if (!skip)
                        {
                            // The id is recorded before the lookup and for deletes too, so the
                            // absent-line pass never treats an explicitly edited or deleted line
                            // as absent. Each entry ends with a comma; for example, ids 7 and 9
                            // give "7,9,".
                            updatedLineIds = updatedLineIds + lineId + ",";
                            int position = 0;
                            // This is a linear search over current positions, and position equals
                            // pK() only when no line matched.
                            while (position < message.pK())
                            {
                                skip = !lineId.Equals(message.rt(position));
                                if (!skip)
                                {
                                    index = position;
                                    break;
                                }

                                position++;
                            }

                            skip = !(position == message.pK());
                            if (!skip)
                            {
                                string errorCode = "500";
                                string errorText = "The line item of lineid {0} can not be found.";
                                object[] errorArgs = new object[1];
                                errorArgs[0] = lineId;
                                throw ErrorFactory.CreateError(errorCode, errorText, errorArgs);
                            }
                        }
                        else
                        {
                            string errorCode = "500";
                            string errorText = "The {0} must be specified for update or delete line items.";
                            object[] errorArgs = new object[1];
                            errorArgs[0] = "itemlineid";
                            throw ErrorFactory.CreateError(errorCode, errorText, errorArgs);
                        }
                    }

                    // DELETE removes the line at its found position and skips every field update
                    // for it. Any behavior that is neither ADD nor DELETE falls through here and
                    // is handled as an update.
                    skip = !behavior.ToUpper().Equals("DELETE");
                    if (!skip)
                    {
                        message.W(index);
                        continue;
                    }

                    // For ADD this writes line id -1 to the new line; for updates it writes back
                    // the matched id.
                    message.A(index, lineId);
                }
                else
                {
                    // In mode 0, each input index calls pM once and keeps index equal to i.
                    skip = !(GetQbxmlMode() == 0);
                    if (!skip)
                    {
                        message.pM();
                    }
                }

                // Account, account id, amount, entity name and entity id are gated by mj, and the
                // remaining fields by HasValue; an absent field is not passed to the message.
                skip = QuickBooksConnector.StringHelpers.mj(account);
                if (!skip)
                {
                    message.k(index, account);
                }

                skip = QuickBooksConnector.StringHelpers.mj(accountId);
                if (!skip)
                {
                    message.n(index, accountId);
                }

                skip = QuickBooksConnector.StringHelpers.mj(amount);
                if (!skip)
                {
                    message.y(index, amount);
                }

                skip = QuickBooksConnector.StringHelpers.mj(entityName);
                if (!skip)
                {
                    message.x(index, entityName);
                }

                skip = QuickBooksConnector.StringHelpers.mj(entityId);
                if (!skip)
                {
                    message.W(index, entityId);
                }

                skip = !HasValue(checkNumber);
                if (!skip)
                {
                    message.S(index, checkNumber);
                }

                skip = !HasValue(itemClass);
                if (!skip)
                {
                    message.d(index, itemClass);
                }

                skip = !HasValue(itemClassId);
                if (!skip)
                {
                    message.E(index, itemClassId);
                }

                skip = !HasValue(itemMemo);
                if (!skip)
                {
                    message.F(index, itemMemo);
                }

                skip = !HasValue(paymentId);
                if (!skip)
                {
                    message.r(index, paymentId);
                }

                skip = !HasValue(paymentLineId);
                if (!skip)
                {
                    message.m(index, paymentLineId);
                }

                skip = !HasValue(paymentMethod);
                if (!skip)
                {
                    message.nC(index, paymentMethod);
                }

                skip = !HasValue(paymentMethodId);
                if (!skip)
                {
                    message.h(index, paymentMethodId);
                }
            }

            // The absent-line pass runs only in mode 1, and only when deleteabsentlines passes the
            // mj check and, lowercased, contains depositlineitems. Mode 1 also guarantees that
            // existingLineIds was filled.
            skip = GetQbxmlMode() != 1 || QuickBooksConnector.StringHelpers.mj(context.jq("deleteabsentlines"));
            if (!skip)
            {
                string deleteAbsentLines = context.jq("deleteabsentlines").ToLower();
                skip = !deleteAbsentLines.Contains("depositlineitems");
                if (!skip)
                {
                    // For example, with lines A, B and C on entry, A updated and B deleted,
                    // updatedLineIds is "A,B,", so only C is removed here.
                    for (int i = 0; i < existingLineIds.Length; i++)
                    {
                        string existingLineId = existingLineIds[i];
                        // A snapshot id that IndexOf finds anywhere in the comma-joined
                        // updatedLineIds text is kept; any other id is deleted.
                        skip = !(updatedLineIds.IndexOf(existingLineId) == -1);
                        if (!skip)
                        {
                            int position = 0;
                            while (position < message.pK())
                            {
                                // The match is made against the line id rt, and message positions
                                // are searched again because earlier deletions have shifted them.
                                skip = !existingLineId.Equals(message.rt(position));
                                if (!skip)
                                {
                                    message.W(position);
                                    break;
                                }

                                position++;
                            }
                        }
                    }
                }
            }

            // After all edits, a mode-1 message must keep at least one line. Removing every line,
            // whether by DELETE or by the absent-line pass, raises a 500 error instead.
            skip = GetQbxmlMode() != 1 || message.pK() != 0;
            if (!skip)
            {
                throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
            }
        }

        /// <summary>
        /// Passes a new FieldFilter and an empty next-rows value. ProcessResponseWithFilter and
        /// ProcessResponseCore let callers narrow the header fields or pass rows@next.
        /// </summary>
        protected internal void ProcessResponse(RequestContext3 context, DepositMessageBuilder message)
        {
            ProcessResponseWithFilter(context, message, new FieldFilter<string>());
        }

        protected internal void ProcessResponseWithFilter(RequestContext3 context, DepositMessageBuilder message, FieldFilter<string> filter)
        {
            ProcessResponseCore(context, message, "", filter);
        }

        /// <summary>
        /// The response is logged first. When outputitem equals lineitem (a case-sensitive Equals),
        /// every line becomes its own output row carrying the header fields. Any other or missing
        /// value, such as the default transaction, gives one row with the header fields, all line
        /// fields and a single XU call.
        /// </summary>
        protected internal void ProcessResponseCore(RequestContext3 context, DepositMessageBuilder message, string nextRows, FieldFilter<string> filter)
        {
            LogResponse(context, message);
            string outputItem = context.jq("outputitem");
            bool skip = QuickBooksConnector.StringHelpers.mj(outputItem) || !outputItem.Equals("lineitem");
            if (!skip)
            {
                WriteLineItems(context, message, true, nextRows, filter);
            }
            else
            {
                WriteHeaderFields(context, message, filter);
                WriteLineItems(context, message, false, nextRows, filter);
                context.Hf("rows@next", nextRows);
                context.XU();
            }
        }

        private void WriteHeaderFields(RequestContext3 context, DepositMessageBuilder message, FieldFilter<string> filter)
        {
            // A filterCount of zero writes every group. Otherwise a group is written only when the
            // filter Contains its element name; for example, a filter holding just TxnID writes
            // only id, plus the custom fields, which are always set.
            int filterCount = filter.c();
            bool skip = filterCount != 0 && !filter.Contains("CashBackInfoRet");
            if (!skip)
            {
                context.Hf("cashbackaccount", message.pw());
                context.Hf("cashbackaccountid", message.pp());
                context.Hf("cashbackamount", message.pe());
                context.Hf("cashbackid", message.pB());
                context.Hf("cashbackmemo", message.pU());
            }

            skip = filterCount != 0 && !filter.Contains("DepositToAccountRef");
            if (!skip)
            {
                context.Hf("deposittoaccountid", message.pa());
                context.Hf("deposittoaccount", message.pI());
            }

            skip = filterCount != 0 && !filter.Contains("CurrencyRef");
            if (!skip)
            {
                // Currency values are read back through rU by the same keys that
                // ApplyDepositHeader used in its Key=value text.
                context.Hf("currencyid", message.rU("CurrencyId"));
                context.Hf("currencyname", message.rU("CurrencyName"));
            }

            skip = filterCount != 0 && !filter.Contains("TxnID");
            if (!skip)
            {
                context.Hf("id", message.wv());
            }

            skip = filterCount != 0 && !filter.Contains("Memo");
            if (!skip)
            {
                context.Hf("memo", message.pD());
            }

            skip = filterCount != 0 && !filter.Contains("DepositTotal");
            if (!skip)
            {
                context.Hf("totaldeposit", message.wf());
            }

            skip = filterCount != 0 && !filter.Contains("TxnNumber");
            if (!skip)
            {
                context.Hf("txnnumber", message.rU("TransactionNumber"));
            }

            skip = filterCount != 0 && !filter.Contains("ExchangeRate");
            if (!skip)
            {
                // A null exchange rate is written as an empty string via ??, unlike the other
                // fields here.
                context.Hf("exchangerate", message.rU("ExchangeRate")??"");
            }

            skip = filterCount != 0 && !filter.Contains("DepositLineRet");
            if (!skip)
            {
                // itemcount is pK() turned into text; for example, 3 lines give "3".
                context.Hf("itemcount", "" + message.pK());
            }

            // Because && binds tighter than ||, the date is skipped either when it is filtered out
            // or when mj returns true for the message date. The two time fields below follow the
            // same rule.
            skip = filterCount != 0 && !filter.Contains("TxnDate") || QuickBooksConnector.StringHelpers.mj(message.wL());
            if (!skip)
            {
                context.Hf("date", message.wL());
            }

            skip = filterCount != 0 && !filter.Contains("TimeCreated") || QuickBooksConnector.StringHelpers.mj(message.rU("TimeCreated"));
            if (!skip)
            {
                context.Hf("timecreated", message.rU("TimeCreated"));
            }

            skip = filterCount != 0 && !filter.Contains("TimeModified") || QuickBooksConnector.StringHelpers.mj(message.rU("TimeModified"));
            if (!skip)
            {
                context.Hf("timemodified", message.rU("TimeModified"));
            }

            // Custom field values from pz are set whatever the filter holds.
            SetCustomFieldValues(context, message.pz());
        }

        /// <summary>
        /// Writes one set of # keys per line, in message order. With rowPerItem, each line also
        /// gets a copy of the header fields, rows@next and an XU call; otherwise the caller
        /// finishes the single row.
        /// </summary>
        private void WriteLineItems(RequestContext3 context, DepositMessageBuilder message, bool rowPerItem, string nextRows, FieldFilter<string> filter)
        {
            for (int i = 0; i < message.pK(); i++)
            {
                context.Hf("itemaccount#", message.E(i));
                context.Hf("itemaccountid#", message.x(i));
                context.Hf("itemlineid#", message.rt(i));
                context.Hf("itemamount#", message.V(i));
                context.Hf("itemchecknumber#", message.m(i));
                context.Hf("itemclass#", message.l(i));
                context.Hf("itemclassid#", message.A(i));
                context.Hf("itementityname#", message.F(i));
                context.Hf("itementityid#", message.d(i));
                context.Hf("itemmemo#", message.rr(i));
                context.Hf("itempaymentid#", message.rp(i));
                context.Hf("itempaymentlineid#", message.rK(i));
                context.Hf("itempaymentmethod#", message.rn(i));
                context.Hf("itempaymentmethodid#", message.ry(i));
                context.Hf("itemrefid#", message.rb(i));
                // The linked transaction type is read per line by an indexed key; for example,
                // TxnType[2] is used for the third line.
                context.Hf("itemtxntype#", message.rU("TxnType[" + i + "]"));
                bool skip = !rowPerItem;
                if (!skip)
                {
                    WriteHeaderFields(context, message, filter);
                    context.Hf("rows@next", nextRows);
                    context.XU();
                }
            }
        }

        /// <summary>
        /// IncludeRetElements is set on every call. rj(wv()) runs once when customfield_name gives
        /// a positive count, and again when at least one name passes the mj check.
        /// </summary>
        protected internal void ApplyCustomFields(RequestContext3 context, DepositMessageBuilder message)
        {
            int customFieldCount = context.jU("customfield_name");
            bool hasCustomFields = false;
            message.rU("IncludeRetElements=TxnID,EditSequence,DataExtRet");
            bool skip = customFieldCount <= 0;
            if (!skip)
            {
                message.rj(message.wv());
            }

            for (int i = 0; i < customFieldCount; i++)
            {
                // A name rejected by mj is skipped together with its value. Later pairs are not
                // shifted, because each name and value share index i.
                string name = context.Hv("customfield_name", i);
                skip = QuickBooksConnector.StringHelpers.mj(name);
                if (!skip)
                {
                    string value = context.Hv("customfield_value", i);
                    // A missing value is sent as an empty string, so a named field without a value
                    // is still passed to nn.
                    value = value != null ? value : "";
                    message.nn(name, value);
                    hasCustomFields = true;
                }
            }

            skip = !hasCustomFields;
            if (!skip)
            {
                message.rj(message.wv());
            }
        }

        /// <summary>
        /// Writes only when logfile passes the mj check, and the label follows the mode. Mode 1
        /// logs Update request with the po() XML, mode 0 logs Add request with it, and any other
        /// mode logs only the StringHelpers.rr(this) text followed by request sent.
        /// </summary>
        protected internal void LogRequest(RequestContext3 context, DepositMessageBuilder message)
        {
            string logFile = context.jq("logfile");
            bool skip = QuickBooksConnector.StringHelpers.mj(logFile);
            if (!skip)
            {
                string logText = "";
                skip = !(GetQbxmlMode() == 1);
                if (!skip)
                {
                    logText = logText + "Update request:\r\n" + message.po() + "\r\n";
                }
                else
                {
                    skip = !(GetQbxmlMode() == 0);
                    if (!skip)
                    {
                        logText = logText + "Add request:\r\n" + message.po() + "\r\n";
                    }
                    else
                    {
                        logText = logText + QuickBooksConnector.StringHelpers.rr(this) + " request sent\r\n";
                    }
                }

                QuickBooksConnector.LogManager.Q(logFile).A(3, "\r\n" + logText);
            }
        }

        /// <summary>
        /// Logs pz() under a Response heading to the same logfile as LogRequest, and only when
        /// logfile passes the mj check.
        /// </summary>
        protected internal void LogResponse(RequestContext3 context, DepositMessageBuilder message)
        {
            string logFile = context.jq("logfile");
            bool skip = QuickBooksConnector.StringHelpers.mj(logFile);
            if (!skip)
            {
                QuickBooksConnector.LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + message.pz());
            }
        }

    }

}

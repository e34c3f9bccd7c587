/*
 * Builds a check request from named inputs, and turns a returned check back into named outputs. It
 * handles whole-check fields, item lines (including item groups) and expense lines separately. The
 * *InputSpec methods and the *OutputSpec strings declare the names that ApplyCheckFieldsFiltered,
 * ApplyItemLines, ApplyExpenseLines and the Write* methods pass to context.jq, context.Hv and
 * context.Hf. GetQbxmlMode() picks the path: in mode 1, which LogRequest logs as an update, each
 * line input carries a behavior and a line id and is matched against lines already on the request;
 * in mode 0, logged as an add, lines are appended in input order. On output, ApplyResponseLines
 * chooses between one row for the whole check and one row per line.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// GetQbxmlMode, HasValue, FormatAmount, ParseAmountOrMinusOne and the address and custom-field
	/// helpers called without qualification here come from QbXmlBuilder or its bases, so their
	/// behavior is shared with the other builders.
	/// </summary>
	internal class CheckRequestBuilder : QbXmlBuilder
	{
		/// <summary>
		/// Names ending in # are per-line inputs that ApplyItemLines reads by index through
		/// context.Hv. itemlineid and item_behavior are declared only in mode 1, because only that
		/// path matches inputs to existing lines and needs a behavior for each one.
		/// </summary>
		protected internal virtual string ItemInputSpec()
		{
			string spec = "<input name=itemname#                    desc='The name of the kind of item.' /><input name=itemid#                           desc='The id of the kind of item.' /><input name=itemgroup#                        desc='The name of the group of line items.' /><input name=itemgroupid#                      desc='The id of the group of line items.' /><input name=itemdescription#                  desc='A description of the item.' /><input name=itemquantity#                     desc='The quantity of items or item group.' /><input name=itemtaxcode#                      desc='Sales tax information for this item. Needs QBXML Version 6.0 or higher.' /><input name=itemtaxcodeid#                    desc='Sales tax information for this item. Needs QBXML Version 6.0 or higher.' /><input name=itemamount#                       desc='The total amount of this item.' /><input name=itemunitofmeasure#                desc='Unit of measure describing the Quantity. Needs QBXML Version 7.0 or higher' /><input name=itemoverrideaccount#              desc='An account which will override the default account for the line item.' /><input name=itemoverrideaccountid#            desc='An account which will override the default account for the line item.' /><input name=itemcost#                         desc='Unit cost for an item.' /><input name=itemcustomer#                     desc='The name of the customer who ordered the item. ' /><input name=itemcustomerid#                   desc='The id of the customer who ordered the item. ' /><input name=itemclass#                        desc='The class of item.' /><input name=itemclassid#                      desc='The class of item.' />" + ((GetQbxmlMode() != 1) ? "" : "<input name=itemlineid#     desc='The line id of the item. This lineId used to update this item.' />") + ((GetQbxmlMode() != 1) ? "" : "<input name=item_behavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>") + "<input name=itembillablestatus#               desc='Billing status of this item.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";
			return spec;
		}

		/// <summary>
		/// Follows the same per-line # naming as the item spec. expensebehavior appears only in
		/// mode 1, while expenselineid is always declared, even though ApplyExpenseLines only looks
		/// up line ids in mode 1.
		/// </summary>
		protected internal virtual string ExpenseInputSpec()
		{
			string spec = "<input name=expenseaccount#               desc='The account that this expense line is being charged to.'/><input name=expenseaccountid#                  desc='The account that this expense line is being charged to.'/><input name=expensememo#                       desc='A memo for this expense line.'/><input name=expenseamount#                     desc='The total amount of this expense line.' /><input name=expensebillablestatus#             desc='The billing status of this expense line. '  values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' /><input name=expensecustomer#                   desc='The customer associated with this expense line.' /><input name=expensecustomerid#                 desc='The customer associated with this expense line.' /><input name=expenseclass#                      desc='The class name of this expense. ' /><input name=expenseclassid#                    desc='The class id of this expense. ' /><input name=expensetaxcode#                    desc='Sales tax information for this item. Only available in international editions of QuickBooks.' /><input name=expensetaxcodeid#                  desc='Sales tax information for this item. Only available in international editions of QuickBooks.' />" + ((GetQbxmlMode() != 1) ? "" : "<input name=expensebehavior#  desc='The behavior for the expense. This is required for updating expenses. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>") + "<input name=expenselineid#                     desc='The line id of this item. The lineId can be used to update this item.'/> ";
			return spec;
		}

		/// <summary>
		/// Whole-check inputs without a # suffix. The address inputs come from AddressInputXml with
		/// an empty prefix, which matches the empty prefix BuildAddressString and SetAddressFields
		/// use for this check.
		/// </summary>
		protected internal virtual string CheckInputSpec()
		{
			string spec = "<input name=account          desc='The name of the account funds are being drawn from.' /><input name=accountid             desc='The id of the account funds are being drawn from.'/><input name=date                  desc='Date of transaction.' /><input name=memo                  desc='Memo for the check.'/><input name=payee                 desc='The name of the payee of check.'/><input name=payeeid               desc='The id of the payee of check.'/><input name=referencenumber       desc='Reference number for the transaction.'/><input name=istobeprinted         desc='Boolean indicating whether or not the transaction is to be printed.' /><input name=applychecktotxnid     desc='Identifies the transaction to be paid by this check.' /><input name=applychecktotxnamount desc='The amount of the transaction to be paid by this check.' /><input name=currencyname          desc='The name of the type of currency being used.'/><input name=currencyid            desc='The unique id of the type of currency being used.'/><input name=exchangerate          desc='Indicates the exchange rate for the transaction.' /><input name=istaxincluded         desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/><input name=customFieldMode    desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>" + QbXmlBuilder.AddressInputXml("", "Check");
			return spec;
		}

		/// <summary>
		/// Passes a null filter, so ApplyItemLines and ApplyExpenseLines receive no field
		/// restriction from this entry point.
		/// </summary>
		protected internal void ApplyCheckFields(RequestContext3 context, CheckDeleteRequest request)
		{
			ApplyCheckFieldsFiltered(context, request, null);
		}

		/// <summary>
		/// Copies each whole-check input onto the request, then applies item lines and then expense
		/// lines. The empty-transaction check at the end only sees the final line counts because
		/// both line passes run first.
		/// </summary>
		protected internal void ApplyCheckFieldsFiltered(RequestContext3 context, CheckDeleteRequest request, FieldFilter<string> fields)
		{
			string account = context.jq("account");
			string accountId;
			string memo;
			string payee;
			string payeeId;
			string referenceNumber;
			string isToBePrinted;
			string isTaxIncluded;
			string currencyName;
			string currencyId;
			string exchangeRate;
			string applyToTxnId;
			string applyToTxnAmount;
			string date;
			// Each input follows the same pattern: it is fetched by name through context.jq and
			// passed to the request only when HasValue accepts it, so inputs that are absent leave
			// the request's value as it was.
			if (HasValue(account))
			{
				request.W(account);
			}
			accountId = context.jq("accountid");
			if (HasValue(accountId))
			{
				request.O(accountId);
			}
			// Unlike the other fields, the address string is passed to request.r without any
			// presence check, built from the context and the request's current value from
			// request.F().
			request.r(BuildAddressString(context, "", request.F()));
			memo = context.jq("memo");
			if (HasValue(memo))
			{
				request.Kq(memo);
			}
			payee = context.jq("payee");
			if (HasValue(payee))
			{
				request.KX(payee);
			}
			payeeId = context.jq("payeeid");
			if (HasValue(payeeId))
			{
				request.KO(payeeId);
			}
			referenceNumber = context.jq("referencenumber");
			if (HasValue(referenceNumber))
			{
				request.Kr(referenceNumber);
			}
			isToBePrinted = context.jq("istobeprinted");
			if (HasValue(isToBePrinted))
			{
				// The text flag is converted through BoolConverter.d before it reaches the
				// request, instead of being passed as a string.
				request.Os(BoolConverter.d(isToBePrinted));
			}
			isTaxIncluded = context.jq("istaxincluded");
			if (HasValue(isTaxIncluded))
			{
				// This and the following fields go through request.KL as "Name=value" strings, the
				// same names that WriteCheckFields later reads back with KL("Name").
				request.KL("IsTaxIncluded=" + StringHelpers.V(isTaxIncluded, false));
			}
			currencyName = context.jq("currencyname");
			if (HasValue(currencyName))
			{
				request.KL("CurrencyName=" + currencyName);
			}
			currencyId = context.jq("currencyid");
			if (HasValue(currencyId))
			{
				request.KL("CurrencyId=" + currencyId);
			}
			exchangeRate = context.jq("exchangerate");
			if (HasValue(exchangeRate))
			{
				request.KL("ExchangeRate=" + exchangeRate);
			}
			applyToTxnId = context.jq("applychecktotxnid");
			if (HasValue(applyToTxnId))
			{
				request.KL("ApplyCheckToTxnId=" + applyToTxnId);
			}
			applyToTxnAmount = context.jq("applychecktotxnamount");
			if (HasValue(applyToTxnAmount))
			{
				// The amount is parsed and reformatted before it is sent, so "12.5" is passed on
				// as FormatAmount(12.5) rather than as the raw text.
				request.KL("ApplyCheckToTxnAmount=" + FormatAmount(ParseAmountOrMinusOne(applyToTxnAmount)));
			}
			date = context.jq("date");
			if (HasValue(date))
			{
				// The date string is normalized through FormatDate before it reaches the request.
				request.Ka(FormatDate(date));
			}
			// Item lines are handled before expense lines. Both passes can delete lines in mode 1,
			// so the counts checked below reflect both passes.
			ApplyItemLines(context, request, fields);
			ApplyExpenseLines(context, request, fields);
			// In mode 1, a request left with zero expense lines and zero item lines is rejected.
			// Each pass alone only sets its Clear…LinesFlag, but emptying both is refused here
			// with error 500.
			if (GetQbxmlMode() == 1 && request.E() == 0 && request.y() == 0)
			{
				throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
			}
		}

		/// <summary>
		/// Sends custom-field name and value pairs, indexed 0 to count-1.
		/// context.jU("customfield_name") gives the number of entries.
		/// </summary>
		protected internal void ApplyCustomFields(RequestContext3 context, CheckDeleteRequest request)
		{
			int count = context.jU("customfield_name");
			bool hasCustomFields = false;
			// This KL string is set on every call, even when there are no custom-field inputs.
			request.KL("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			// request.HO() is passed to KG once before the loop when any custom-field entries
			// exist, and again after the loop only if at least one pair was actually passed to qv.
			if (0 < count)
			{
				request.KG(request.HO());
			}
			int index = 0;
			// Entries whose name fails the StringHelpers.mj test are skipped, and a missing value
			// becomes an empty string. For example, names ["A",""] and values ["1",null] send only
			// ("A","1").
			while (index < count)
			{
				string name = context.Hv("customfield_name", index);
				if (!StringHelpers.mj(name))
				{
					string value = context.Hv("customfield_value", index);
					value = value != null ? value : "";
					request.qv(name, value);
					hasCustomFields = true;
				}
				index++;
			}
			if (hasCustomFields)
			{
				request.KG(request.HO());
			}
			// Check-level custom fields are handled by AddCheckCustomFields after the indexed
			// pairs, whatever count was.
			AddCheckCustomFields(context, request);
		}

		/// <summary>
		/// Writes every check field, because an empty filter has c() of 0, with no next-rows
		/// marker.
		/// </summary>
		protected internal void ApplyCheckFieldsAll(RequestContext3 context, CheckDeleteRequest request)
		{
			ApplyResponseLines(context, request, "", new FieldFilter<string>());
		}

		/// <summary>
		/// Routes output on the outputitem input. "expenseitem" or "lineitem" emits one row per
		/// line with the check fields repeated on each row. Anything else emits a single row
		/// holding the check fields and all lines. nextRows is written as rows@next on every
		/// emitted row.
		/// </summary>
		protected internal void ApplyResponseLines(RequestContext3 context, CheckDeleteRequest request, string nextRows, FieldFilter<string> fields)
		{
			// The response is logged before any field is written, so the log entry exists even if
			// a later step throws.
			LogResponse(context, request);
			string outputItem = context.jq("outputitem");
			// The comparison is exact and case-sensitive, so "ExpenseItem" falls through to the
			// single-row branch.
			if (!StringHelpers.mj(outputItem) && outputItem.Equals("expenseitem"))
			{
				WriteExpenseLines(context, request, true, nextRows, fields);
			}
			else if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem"))
			{
				WriteItemLines(context, request, true, nextRows, fields);
			}
			else
			{
				// In the single-row branch, bFirst is false, so the line writers never call
				// context.XU. The one XU call below closes the row, even when the check has no
				// lines.
				WriteCheckFields(context, request, fields);
				WriteExpenseLines(context, request, false, nextRows, fields);
				WriteItemLines(context, request, false, nextRows, fields);
				context.Hf("rows@next", nextRows);
				context.XU();
			}
		}

		/// <summary>
		/// Writes whole-check fields to the context, limited to the names in the filter. A filter
		/// with c() of 0 means no restriction, so every field is written.
		/// </summary>
		private void WriteCheckFields(RequestContext3 context, CheckDeleteRequest request, FieldFilter<string> fields)
		{
			// fieldCount is read once and reused by every test below. For example, a filter
			// holding only "Memo" writes memo and, unconditionally, the custom fields.
			int fieldCount = fields.c();
			if (fieldCount == 0 || fields.Contains("AccountRef"))
			{
				context.Hf("accountid", request.J());
				context.Hf("account", request.r());
			}
			if (fieldCount == 0 || fields.Contains("PayeeEntityRef"))
			{
				context.Hf("payeeid", request.Hr());
				context.Hf("payee", request.HF());
			}
			if (fieldCount == 0 || fields.Contains("CurrencyRef"))
			{
				context.Hf("currencyid", request.KL("CurrencyId"));
				context.Hf("currencyname", request.KL("CurrencyName"));
			}
			if (fieldCount == 0 || fields.Contains("TxnID"))
			{
				context.Hf("id", request.HO());
			}
			if (fieldCount == 0 || fields.Contains("Address"))
			{
				SetAddressFields(context, "", request.F());
			}
			if (fieldCount == 0 || fields.Contains("Amount"))
			{
				context.Hf("amount", request.b());
			}
			if (fieldCount == 0 || fields.Contains("Memo"))
			{
				context.Hf("memo", request.HJ());
			}
			if (fieldCount == 0 || fields.Contains("RefNumber"))
			{
				context.Hf("referencenumber", request.Hm());
			}
			if (fieldCount == 0 || fields.Contains("IsToBePrinted"))
			{
				context.Hf("istobeprinted", "" + request.O());
			}
			if (fieldCount == 0 || fields.Contains("IsTaxIncluded"))
			{
				context.Hf("istaxincluded", request.KL("IsTaxIncluded") ?? "");
			}
			if (fieldCount == 0 || fields.Contains("ExchangeRate"))
			{
				context.Hf("exchangerate", request.KL("ExchangeRate") ?? "");
			}
			// date, timecreated and timemodified are skipped when their value fails
			// StringHelpers.mj, unlike the other fields, which are written even when empty.
			if ((fieldCount == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(request.HW()))
			{
				context.Hf("date", request.HW());
			}
			if (fieldCount == 0 || fields.Contains("TxnNumber"))
			{
				context.Hf("txnnumber", request.KL("TransactionNumber"));
			}
			if ((fieldCount == 0 || fields.Contains("TimeCreated")) && !StringHelpers.mj(request.KL("TimeCreated")))
			{
				context.Hf("timecreated", request.KL("TimeCreated"));
			}
			if ((fieldCount == 0 || fields.Contains("TimeModified")) && !StringHelpers.mj(request.KL("TimeModified")))
			{
				context.Hf("timemodified", request.KL("TimeModified"));
			}
			// The line counts are written as strings, so "itemcount" is "3" for three item lines.
			// The counts themselves are read regardless of the filter.
			int itemCount = request.y();
			if (fieldCount == 0 || fields.Contains("ItemLineRet"))
			{
				context.Hf("itemcount", "" + itemCount);
			}
			int expenseCount = request.E();
			if (fieldCount == 0 || fields.Contains("ExpenseLineRet"))
			{
				context.Hf("expenseitemcount", "" + expenseCount);
			}
			// Custom-field values are written outside any filter test, so they appear even with a
			// restrictive filter.
			SetCustomFieldValues(context, request.Hu());
		}

		/// <summary>
		/// Writes the values of each expense line under the # output names. With bFirst true, each
		/// line also gets the check fields, rows@next and an XU call, so three expense lines
		/// produce three XU calls and zero lines produce none.
		/// </summary>
		private void WriteExpenseLines(RequestContext3 context, CheckDeleteRequest request, bool bFirst, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < request.E(); i++)
			{
				context.Hf("expensememo#", request.Oa(i));
				context.Hf("expenseaccount#", request.Z(i));
				context.Hf("expenseaccountid#", request.J(i));
				context.Hf("expenseamount#", request.Oq(i));
				context.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(request.OO(i)));
				context.Hf("expensecustomer#", request.OW(i));
				context.Hf("expensecustomerid#", request.OI(i));
				context.Hf("expenseclass#", request.OK(i));
				context.Hf("expenseclassid#", request.OX(i));
				context.Hf("expensetaxcode#", request.OG(i));
				context.Hf("expensetaxcodeid#", request.OL(i));
				context.Hf("expenselineid#", request.Or(i));
				context.Hf("expensecustomfield#", GetCustomFieldsXml(context, request.KL("ExpenseLineAggregate[" + i + "]")));
				if (bFirst)
				{
					WriteCheckFields(context, request, fields);
					context.Hf("rows@next", nextRows);
					context.XU();
				}
			}
		}

		/// <summary>
		/// Writes item lines. A line whose group name (XZ) fails StringHelpers.mj is written
		/// directly. Otherwise the line is written as a group row and then expanded into its child
		/// lines through a LineItemRecord, so with bFirst true a group with two children produces
		/// three XU calls.
		/// </summary>
		private void WriteItemLines(RequestContext3 context, CheckDeleteRequest request, bool bFirst, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < request.y(); i++)
			{
				context.Hf("itemname#", request.OC(i));
				context.Hf("itemid#", request.Oe(i));
				context.Hf("itemlineid#", request.OY(i));
				context.Hf("itemgroup#", request.XZ(i));
				context.Hf("itemgroupid#", request.XJ(i));
				context.Hf("itemdescription#", request.Ot(i));
				context.Hf("itemquantity#", request.OV(i));
				context.Hf("itemtaxcode#", request.OZ(i));
				context.Hf("itemtaxcodeid#", request.XO(i));
				context.Hf("itemunitofmeasure#", request.OB(i));
				context.Hf("itemoverrideaccount#", request.Xr(i));
				context.Hf("itemoverrideaccountid#", request.XV(i));
				context.Hf("itemcost#", request.Of(i));
				context.Hf("itemcustomer#", request.ON(i));
				context.Hf("itemcustomerid#", request.Op(i));
				context.Hf("itemclass#", request.OJ(i));
				context.Hf("itemclassid#", request.OU(i));
				context.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(request.XW(i)));
				// A line without a group name takes its amount and custom fields straight from the
				// request, and continue skips the group expansion below.
				if (StringHelpers.mj(request.XZ(i)))
				{
					context.Hf("itemcustomfields#", GetCustomFieldsXml(context, request.OD(i)));
					context.Hf("itemamount#", request.OM(i));
					if (bFirst)
					{
						WriteCheckFields(context, request, fields);
						context.Hf("rows@next", nextRows);
						context.XU();
					}
					continue;
				}
				// The group record is built from request.HE() and the line's OD(i) value, in the
				// same sequence ApplyItemLines uses when it collects group records.
				LineItemRecord groupRecord = new LineItemRecord();
				groupRecord.P(0);
				groupRecord.YS(request.HE());
				groupRecord.Th(request.OD(i));
				// The group row's amount comes from the record, not from the request line. Its
				// custom fields use BuildCustomFieldsXml with the customFieldMode input, whereas
				// other lines use GetCustomFieldsXml.
				context.Hf("itemamount#", groupRecord.r());
				context.Hf("itemcustomfields#", BuildCustomFieldsXml(context, request.OD(i), true, context.jq("customFieldMode")));
				if (bFirst)
				{
					WriteCheckFields(context, request, fields);
					context.Hf("rows@next", nextRows);
					context.XU();
				}
				// Each child overwrites the same item# names with its own values. The group name
				// and id come from the record for every child, so children show the group they
				// belong to.
				for (int j = 0; j < groupRecord.P(); j++)
				{
					context.Hf("itemamount#", groupRecord.V(j));
					context.Hf("itemname#", groupRecord.Z(j));
					context.Hf("itemid#", groupRecord.i(j));
					context.Hf("itemlineid#", groupRecord.Yh(j));
					context.Hf("itemgroup#", groupRecord.u());
					context.Hf("itemgroupid#", groupRecord.h());
					context.Hf("itemdescription#", groupRecord.S(j));
					context.Hf("itemquantity#", groupRecord.YV(j));
					context.Hf("itemtaxcode#", groupRecord.Yb(j));
					context.Hf("itemtaxcodeid#", groupRecord.Yu(j));
					context.Hf("itemunitofmeasure#", groupRecord.Yc(j));
					context.Hf("itemoverrideaccount#", groupRecord.YO(j));
					context.Hf("itemoverrideaccountid#", groupRecord.Yx(j));
					context.Hf("itemcost#", groupRecord.u(j));
					context.Hf("itemcustomer#", groupRecord.c(j));
					context.Hf("itemcustomerid#", groupRecord.b(j));
					context.Hf("itemclass#", groupRecord.g(j));
					context.Hf("itemclassid#", groupRecord.A(j));
					context.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(groupRecord.r(j)));
					context.Hf("itemcustomfields#", GetCustomFieldsXml(context, groupRecord.O(j)));
					if (bFirst)
					{
						WriteCheckFields(context, request, fields);
						context.Hf("rows@next", nextRows);
						context.XU();
					}
				}
			}
		}

		/// <summary>
		/// Applies the indexed item inputs to the request. In mode 1, each input carries a
		/// behavior: ADD appends a line, UPDATE and DELETE locate a line by itemlineid, and any
		/// other value takes the UPDATE lookup path but without the null fallbacks. Group inputs
		/// are diverted to ApplyLineItem and written back afterwards. In mode 0, one line is added
		/// per input index.
		/// </summary>
		private void ApplyItemLines(RequestContext3 context, CheckDeleteRequest request, FieldFilter<string> fields)
		{
			// lineIds stays null outside mode 1. Only the mode-1 delete-absent pass below reads
			// it.
			string[] lineIds = null;
			ColumnNameList groupRecords = new ColumnNameList();
			int count = 0;
			// The snapshot of existing line ids is taken before any input is applied. The
			// delete-absent pass therefore only considers lines that were already present, never
			// lines added here with id "-1".
			if (GetQbxmlMode() == 1)
			{
				lineIds = new string[request.y()];
				for (int i = 0; i < request.y(); i++)
				{
					lineIds[i] = request.OY(i);
					// Every existing line with a group id gets its own LineItemRecord in
					// groupRecords, so ApplyLineItem can match group inputs against it by line id.
					if (!StringHelpers.mj(request.XJ(i)))
					{
						LineItemRecord groupRecord = new LineItemRecord();
						groupRecord.P(0);
						groupRecord.YS(request.HE());
						groupRecord.Th(request.OD(i));
						groupRecords.Add(groupRecord);
					}
				}
				// In mode 1, the number of inputs equals the number of item_behavior entries.
				// Indexes beyond that are ignored even if other item inputs go further.
				count = context.jU("item_behavior");
			}
			else if (GetQbxmlMode() == 0)
			{
				// In mode 0, the count is the largest XX value among the names XR returns for
				// "item*". For example, values 2 and 3 give count 3, so every index with any item
				// input is visited.
				IRequestParams parameters = context.Xp();
				string[] names = parameters.XR("item*");
				count = 0;
				for (int i = 0; i < names.Length; i++)
				{
					if (parameters.XX(names[i]) > count)
					{
						count = parameters.XX(names[i]);
					}
				}
				// request.m() is called once before any mode-0 line is added.
				request.m();
			}
			// Comma-separated ids of lines named by UPDATE or DELETE inputs and by non-ADD groups.
			// The delete-absent pass skips these ids.
			string processedLineIds = "";
			for (int i = 0; i < count; i++)
			{
				string lineId = context.Hv("itemlineid", i);
				string itemName = context.Hv("itemname", i);
				string itemId = context.Hv("itemid", i);
				string description = context.Hv("itemdescription", i);
				string quantity = context.Hv("itemquantity", i);
				string unitOfMeasure = context.Hv("itemunitofmeasure", i);
				string cost = context.Hv("itemcost", i);
				string amount = context.Hv("itemamount", i);
				string customer = context.Hv("itemcustomer", i);
				string customerId = context.Hv("itemcustomerid", i);
				string itemClass = context.Hv("itemclass", i);
				string itemClassId = context.Hv("itemclassid", i);
				string taxCode = context.Hv("itemtaxcode", i);
				string taxCodeId = context.Hv("itemtaxcodeid", i);
				string billableStatus = context.Hv("itembillablestatus", i);
				string overrideAccount = context.Hv("itemoverrideaccount", i);
				string overrideAccountId = context.Hv("itemoverrideaccountid", i);
				string itemGroup = context.Hv("itemgroup", i);
				string itemGroupId = context.Hv("itemgroupid", i);
				string behavior = context.Hv("item_behavior", i);
				int lineIndex = i;
				if (GetQbxmlMode() == 1)
				{
					// A missing behavior is an error for every input index in mode 1, not just for
					// lines being changed.
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "item_behavior" });
					}
					// Inputs that name a group or a line id are first offered to ApplyLineItem
					// with the collected group records. When it returns true, the input is fully
					// handled there and none of the line logic below runs.
					if ((!StringHelpers.mj(itemGroup) || !StringHelpers.mj(itemGroupId) || !StringHelpers.mj(lineId)) && ApplyLineItem(groupRecords, 0, context, i))
					{
						continue;
					}
					// lineIndex takes request.y() before request.W() is called, so it is one past
					// the lines that existed before this input. The line id is set to "-1", the
					// same marker the group pass below tests for.
					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						lineIndex = request.y();
						request.W();
					}
					else
					{
						// For any behavior other than ADD, a line id is required and must match a
						// current line's OY value, or error 500 is thrown. The id is recorded as
						// processed before the search.
						if (!StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";
							int position = 0;
							// Matching is done against the request's current lines, so positions
							// stay correct after an earlier DELETE in this loop.
							while (position < request.y())
							{
								if (lineId.Equals(request.OY(position)))
								{
									lineIndex = position;
									break;
								}
								position++;
							}
							if (position == request.y())
							{
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[] { lineId });
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "itemlineid" });
						}
					}
					// DELETE removes the matched line and skips all field handling. The following
					// inputs search the shortened line list.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						request.OH(lineIndex);
						continue;
					}
					// On UPDATE, only null inputs fall back to the line's current group, name and
					// id. An empty string is kept and then fails the presence tests below, leaving
					// the line's value unchanged.
					if (behavior.ToUpper().Equals("UPDATE"))
					{
						if (itemGroup == null)
						{
							itemGroup = request.XZ(lineIndex);
						}
						if (itemGroupId == null)
						{
							itemGroupId = request.XJ(lineIndex);
						}
						if (itemName == null)
						{
							itemName = request.OC(lineIndex);
						}
						if (itemId == null)
						{
							itemId = request.Oe(lineIndex);
						}
					}
					// The line id is written back to its line. For ADD this is "-1".
					request.Hr(lineIndex, lineId);
				}
				else if (GetQbxmlMode() == 0)
				{
					// In mode 0, request.W() is called for each input index, and lineIndex stays
					// equal to i.
					request.W();
				}
				// A group name or id makes the input a group line. Otherwise it is treated as a
				// plain item, and the else-if only restates the default.
				bool isGroup = false;
				if (!StringHelpers.mj(itemGroup) || !StringHelpers.mj(itemGroupId))
				{
					isGroup = true;
				}
				else if (!StringHelpers.mj(itemName) || !StringHelpers.mj(itemId))
				{
					isGroup = false;
				}
				// Quantity and unit of measure apply to both group and plain lines. The fields in
				// the else branch apply only to plain items.
				if (!StringHelpers.mj(quantity))
				{
					request.HE(lineIndex, quantity);
				}
				if (HasValue(unitOfMeasure))
				{
					request.HO(lineIndex, unitOfMeasure);
				}
				if (isGroup)
				{
					if (!StringHelpers.mj(itemGroup))
					{
						request.qL(lineIndex, itemGroup);
					}
					if (!StringHelpers.mj(itemGroupId))
					{
						request.qr(lineIndex, itemGroupId);
					}
				}
				else
				{
					if (!StringHelpers.mj(itemName))
					{
						request.Hb(lineIndex, itemName);
					}
					if (!StringHelpers.mj(itemId))
					{
						request.HS(lineIndex, itemId);
					}
					if (HasValue(description))
					{
						request.Hu(lineIndex, description);
					}
					if (!StringHelpers.mj(cost))
					{
						request.Hm(lineIndex, cost);
					}
					if (!StringHelpers.mj(amount))
					{
						request.HW(lineIndex, amount);
					}
					if (HasValue(customer))
					{
						request.Hy(lineIndex, customer);
					}
					if (HasValue(customerId))
					{
						request.qJ(lineIndex, customerId);
					}
					if (HasValue(itemClass))
					{
						request.qH(lineIndex, itemClass);
					}
					if (HasValue(itemClassId))
					{
						request.qq(lineIndex, itemClassId);
					}
					if (HasValue(taxCode))
					{
						request.qa(lineIndex, taxCode);
					}
					if (HasValue(taxCodeId))
					{
						request.qD(lineIndex, taxCodeId);
					}
					if (!StringHelpers.mj(billableStatus))
					{
						request.qI(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
					}
					if (HasValue(overrideAccount))
					{
						request.qX(lineIndex, overrideAccount);
					}
					if (HasValue(overrideAccountId))
					{
						request.qN(lineIndex, overrideAccountId);
					}
				}
				// On a mode-1 UPDATE without an amount, the amount is recomputed from the line's
				// cost and quantity. For example, cost "2.50" and quantity "4" give
				// FormatAmount(10.0). If either parsed value is below zero, the amount is left
				// alone.
				if (GetQbxmlMode() == 1 && behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(amount))
				{
					double unitCost = 0.0;
					double itemQuantity = 0.0;
					unitCost = ParseAmountOrMinusOne(request.Of(lineIndex));
					itemQuantity = ParseAmountOrMinusOne(request.OV(lineIndex));
					if (0.0 <= unitCost && 0.0 <= itemQuantity)
					{
						request.HW(lineIndex, FormatAmount(unitCost * itemQuantity));
					}
				}
			}
			// The group records, possibly changed by ApplyLineItem, are written back to the
			// request. This happens after the input loop, so positions reflect any deletions made
			// there.
			if (GetQbxmlMode() == 1)
			{
				for (int i = 0; i < groupRecords.F(); i++)
				{
					int lineCount = request.y();
					LineItemRecord groupRecord = (LineItemRecord)groupRecords.Q(i);
					string groupLineId = groupRecord.d();
					// A record whose id is "-1" gets a new line. lineCount is read before
					// request.W(), so with three lines the record's b() value is written at index
					// 3.
					if (groupLineId.Equals("-1"))
					{
						request.W();
						request.HF(lineCount, groupRecord.b());
						continue;
					}
					// An existing group's id is recorded as processed and its value is written at
					// the matching position. A record whose id matches no line is silently
					// dropped.
					processedLineIds = processedLineIds + groupLineId + ",";
					int position = 0;
					while (position < lineCount)
					{
						if (groupLineId.Equals(request.OY(position)))
						{
							request.HF(position, groupRecord.b());
							break;
						}
						position++;
					}
				}
				// The deleteabsentlines input is compared in lower case. Only values containing
				// "checklineitems" trigger this pass, so one input can also name
				// "checkexpenselines" for the expense pass.
				if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
				{
					string deleteMode = context.jq("deleteabsentlines").ToLower();
					if (deleteMode.Contains("checklineitems"))
					{
						for (int i = 0; i < lineIds.Length; i++)
						{
							string existingLineId = lineIds[i];
							// A line listed in the snapshot but absent from processedLineIds is
							// removed at its current position. The test is a substring search on
							// the comma-joined string.
							if (processedLineIds.IndexOf(existingLineId) != -1)
							{
								continue;
							}
							int position = 0;
							while (position < request.y())
							{
								if (existingLineId.Equals(request.OY(position)))
								{
									request.OH(position);
									break;
								}
								position++;
							}
						}
					}
				}
				// If inputs were given and no item lines remain, ClearItemLinesFlag is set so an
				// empty item list is still sent.
				if (count > 0 && request.y() == 0)
				{
					request.KL("ClearItemLinesFlag=True");
				}
			}
		}

		/// <summary>
		/// Applies the indexed expense inputs with the same behavior rules as ApplyItemLines, minus
		/// group handling and the UPDATE fallbacks. Any behavior other than ADD or DELETE is
		/// handled like UPDATE.
		/// </summary>
		private void ApplyExpenseLines(RequestContext3 context, CheckDeleteRequest request, FieldFilter<string> fields)
		{
			string[] lineIds = null;
			int count = 0;
			if (GetQbxmlMode() == 1)
			{
				// Snapshot of the expense line ids taken before inputs are applied, used only by
				// the delete-absent pass.
				lineIds = new string[request.E()];
				for (int i = 0; i < request.E(); i++)
				{
					lineIds[i] = request.Or(i);
				}
				// The expensebehavior entries set the input count in mode 1, just as item_behavior
				// does for items.
				count = context.jU("expensebehavior");
			}
			else if (GetQbxmlMode() == 0)
			{
				// In mode 0, the count is the largest XX value over the "expense*" names, and
				// request.S() is called once before any line is added.
				IRequestParams parameters = context.Xp();
				string[] names = parameters.XR("expense*");
				count = 0;
				for (int i = 0; i < names.Length; i++)
				{
					if (parameters.XX(names[i]) > count)
					{
						count = parameters.XX(names[i]);
					}
				}
				request.S();
			}
			string processedLineIds = "";
			for (int i = 0; i < count; i++)
			{
				string account = context.Hv("expenseaccount", i);
				string accountId = context.Hv("expenseaccountid", i);
				string memo = context.Hv("expensememo", i);
				string amount = context.Hv("expenseamount", i);
				string billableStatus = context.Hv("expensebillablestatus", i);
				string customer = context.Hv("expensecustomer", i);
				string customerId = context.Hv("expensecustomerid", i);
				string expenseClass = context.Hv("expenseclass", i);
				string expenseClassId = context.Hv("expenseclassid", i);
				string taxCode = context.Hv("expensetaxcode", i);
				string taxCodeId = context.Hv("expensetaxcodeid", i);
				string lineId = context.Hv("expenselineid", i);
				string behavior = context.Hv("expensebehavior", i);
				int lineIndex = i;
				if (GetQbxmlMode() == 1)
				{
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "expensebehavior" });
					}
					// ADD takes the line count from before request.u() as the index and sets the
					// line id to "-1". Other behaviors require an expenselineid that matches a
					// current line.
					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						lineIndex = request.E();
						request.u();
					}
					else
					{
						if (!StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";
							int position = 0;
							// Positions come from the request's current expense lines, so they
							// stay correct after a DELETE earlier in the same request.
							while (position < request.E())
							{
								if (lineId.Equals(request.Or(position)))
								{
									lineIndex = position;
									break;
								}
								position++;
							}
							if (position == request.E())
							{
								throw ErrorFactory.CreateError("500", "The expense item of lineid {0} can not be found.", new object[] { lineId });
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "expenselineid" });
						}
					}
					// DELETE removes the matched line through request.V and skips every field
					// write for that input.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						request.V(lineIndex);
						continue;
					}
					// Writes the line id back to the line: "-1" for added lines, or the matched id
					// otherwise.
					request.m(lineIndex, lineId);
				}
				else if (GetQbxmlMode() == 0)
				{
					request.u();
				}
				// Fields are only written when present, so an UPDATE that gives just an amount
				// leaves the account, memo and other fields of the matched line as they were.
				if (!StringHelpers.mj(account))
				{
					request.r(lineIndex, account);
				}
				if (!StringHelpers.mj(accountId))
				{
					request.J(lineIndex, accountId);
				}
				if (HasValue(memo))
				{
					request.W(lineIndex, memo);
				}
				if (!StringHelpers.mj(amount))
				{
					request.F(lineIndex, amount);
				}
				if (!StringHelpers.mj(billableStatus))
				{
					request.b(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
				}
				if (HasValue(customer))
				{
					request.O(lineIndex, customer);
				}
				if (HasValue(customerId))
				{
					request.E(lineIndex, customerId);
				}
				if (HasValue(expenseClass))
				{
					request.u(lineIndex, expenseClass);
				}
				if (HasValue(expenseClassId))
				{
					request.S(lineIndex, expenseClassId);
				}
				if (HasValue(taxCode))
				{
					request.HJ(lineIndex, taxCode);
				}
				if (HasValue(taxCodeId))
				{
					request.y(lineIndex, taxCodeId);
				}
			}
			// This pass runs only for deleteabsentlines values containing "checkexpenselines".
			// lineIds is never null here, because this branch also requires mode 1.
			if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
			{
				string deleteMode = context.jq("deleteabsentlines").ToLower();
				if (deleteMode.Contains("checkexpenselines"))
				{
					for (int i = 0; i < lineIds.Length; i++)
					{
						string existingLineId = lineIds[i];
						if (processedLineIds.IndexOf(existingLineId) != -1)
						{
							continue;
						}
						int position = 0;
						while (position < request.E())
						{
							if (existingLineId.Equals(request.Or(position)))
							{
								request.V(position);
								break;
							}
							position++;
						}
					}
				}
			}
			// If expense inputs were given and none remain, ClearExpenseLinesFlag is set,
			// mirroring ClearItemLinesFlag.
			if (GetQbxmlMode() == 1 && 0 < count && request.E() == 0)
			{
				request.KL("ClearExpenseLinesFlag=True");
			}
		}

		/// <summary>
		/// Writes the request text to the log named by the logfile input, and does nothing when
		/// that input fails StringHelpers.mj.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context, CheckDeleteRequest request)
		{
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				string message = "";
				// Mode 1 is logged as an update and mode 0 as an add, each with request.HS(). Any
				// other mode logs only the name from StringHelpers.rr(this), without the request
				// text.
				if (GetQbxmlMode() == 1)
				{
					message = message + "Update request:\r\n" + request.HS() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					message = message + "Add request:\r\n" + request.HS() + "\r\n";
				}
				else
				{
					message = message + StringHelpers.rr(this) + " request sent\r\n";
				}
				LogManager.Q(logFile).A(3, "\r\n" + message);
			}
		}

		/// <summary>
		/// Logs request.Hu() under a "Response:" header to the logfile, the same value
		/// WriteCheckFields passes to SetCustomFieldValues.
		/// </summary>
		protected internal void LogResponse(RequestContext3 context, CheckDeleteRequest request)
		{
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + request.Hu());
			}
		}

		/// <summary>
		/// Names without # are the whole-check outputs written by WriteCheckFields, followed by the
		/// shared address and custom-field output specs.
		/// </summary>
		public static readonly string CheckOutputSpec = "<output name=id                                 desc='ID of the Check.'/><output name=account                          desc='The name of the account that funds are being drawn from.'/><output name=accountid                        desc='The id of the account that funds are being drawn from.'/><output name=amount                           desc='Amount of the transaction.'/><output name=memo                             desc='Date when payment is due.'/><output name=payee                            desc='The name of the payee for the Check.'/><output name=payeeid                          desc='The id of the payee for the Check.'/><output name=referencenumber                  desc='Reference number for the transaction.'/><output name=istobeprinted                    desc='Boolean indicating whether or not the transaction is to be printed.'/><output name=date                             desc='Date of the transaction.'/><output name=txnnumber                        desc='The transaction number.'/><output name=timecreated                      desc='The time the check was created.'/><output name=timemodified                     desc='The time the check was modified.'/><output name=currencyname                     desc='The name of the type of currency being used.'/><output name=currencyid                       desc='The unique id of the type of currency being used.'/><output name=exchangerate                     desc='Indicates the exchange rate for the transaction.' /><output name=istaxincluded                    desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" + QbXmlBuilder.AddressOutputXml("", "Check") + QbXmlBuilder.CustomFieldOutputSpec;

		/// <summary>
		/// Item outputs: itemcount once per check and the # names per line, matching the names
		/// WriteItemLines writes.
		/// </summary>
		public static readonly string ItemOutputSpec = "<output name=itemcount                         desc='The count of line items.'/><output name=itemname#                       desc='The item name.'/><output name=itemid#                         desc='The item id.'/><output name=itemgroup#                      desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemgroupid#                    desc='Item group id. Reference to a group of line items this item is part of.'/><output name=itemdescription#                desc='A description of the item.'/><output name=itemquantity#                   desc='The quantity of items or item group.'/><output name=itemtaxcode#                    desc='Sales tax information for this item.'/><output name=itemtaxcodeid#                  desc='Sales tax information for this item.'/><output name=itemamount#                     desc='Total amount for this item.'/><output name=itemunitofmeasure#              desc='Unit of measure describing the Quantity.'/><output name=itemcost#                       desc='Unit cost for item.'/><output name=itemcustomer#                   desc='The name of the customer who ordered the item.'/><output name=itemcustomerid#                 desc='The id of the customer who ordered the item.'/><output name=itemclass#                      desc='The class name of this item.'/><output name=itemclassid#                    desc='The class id of this item.'/><output name=itemoverrideaccount#            desc='An account which will override the default account for the line item.' /><output name=itemoverrideaccountid#          desc='An account which will override the default account for the line item.' /><output name=itemlineid#                     desc='The line id of the item. This lineId can be used to update this item.'/><output name=itembillablestatus#             desc='Billing status of this item.'/>" + QbXmlBuilder.ItemCustomFieldsOutputSpec;

		/// <summary>
		/// Expense outputs: expenseitemcount once per check and the # names per line, matching the
		/// names WriteExpenseLines writes.
		/// </summary>
		public static readonly string ExpenseOutputSpec = "<output name=expenseitemcount                   desc='The number of expense items associated with the Check.'/><output name=expensememo#                     desc='A memo for this expense line.'/> <output name=expenseaccount#                  desc='The account that this expense line is being charged to.'/> <output name=expenseaccountid#                desc='The account that this expense line is being charged to.'/> <output name=expenseamount#                   desc='The total amount of this expense line.'/> <output name=expensebillablestatus#           desc='The billing status of this expense line.'/> <output name=expensecustomer#                 desc='The customer associated with this expense line.'/> <output name=expensecustomerid#               desc='The customer associated with this expense line.'/> <output name=expenseclass#                    desc='The class name of this expense.'/> <output name=expenseclassid#                  desc='The class name of this expense.'/> <output name=expensetaxcode#                  desc='Sales tax information for this item.'/> <output name=expensetaxcodeid#                desc='Sales tax information for this item.'/> <output name=expenselineid#                   desc='The line id of this item. The lineId can be used to update this item.'/> " + QbXmlBuilder.ExpenseCustomFieldOutputSpec;
	}
}

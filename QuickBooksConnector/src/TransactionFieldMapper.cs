/*
 * Describes the input and output fields of a credit card charge operation as markup strings,
 * copies request parameters onto a transaction object, and writes that transaction back out as
 * rows. MapRequestToTransaction sets the header values and then hands off to MapItemLines and
 * MapExpenseLines. Those two behave by mode: in mode 1 each request row carries a behavior of ADD,
 * DELETE or UPDATE and targets existing lines by line id, while in mode 0 every row becomes a
 * line. WriteOutputRows logs the response, then emits one row for the whole transaction or one row
 * per item or expense line, as the outputitem parameter chooses.
 */
namespace QuickBooksConnector {
	using System;




	using System.Data.Common;


	/// <summary>
	/// Depends on QbXmlBuilder for the mode, value checks, date and amount formatting, custom field
	/// specs and custom field handling; every mapping and output method here reads the mode through
	/// GetQbxmlMode.
	/// </summary>
	internal class TransactionFieldMapper : QbXmlBuilder {
		/// <summary>
		/// Names ending in # are the per-line fields that MapItemLines reads by row index.
		/// itemlineid and item_behavior are listed only in mode 1, which is the only mode where
		/// MapItemLines requires a behavior and looks lines up by id.
		/// </summary>
		protected internal virtual string ItemInputFields() {
			string fields = "<input name=itemname#     \t\t\t\t    desc='The name of the kind of item.' /><input name=itemid#     \t\t\t\t            desc='The id of the kind of item.' /><input name=itemgroup#     \t\t\t\t        desc='The name of the group of line items.' /><input name=itemgroupid#     \t\t\t\t      desc='The id of the group of line items.' /><input name=itemdescription#     \t\t\t    desc='A description of the item.' /><input name=itemquantity#     \t\t\t\t      desc='The quantity of items or item group.' /><input name=itemtaxcode#     \t\t\t        desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' /><input name=itemtaxcodeid#     \t\t\t\t    desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' /><input name=itemamount#     \t\t\t\t        desc='The total amount of this item.' /><input name=itemunitofmeasure#     \t\t    desc='Unit of measure describing the Quantity. This requires QBXML Version 7.0 or higher.' /><input name=itemoverrideaccount#     \t    desc='An account which will override the default account for the line item.' /><input name=itemoverrideaccountid#         desc='An account which will override the default account for the line item.' /><input name=itemcost#     \t\t\t\t          desc='Unit cost for an item.' /><input name=itemcustomer#     \t\t\t\t      desc='The name of the customer who ordered the item. ' /><input name=itemcustomerid#     \t\t\t\t    desc='The unique id of the customer who ordered the item. ' /><input name=itemclass#     \t\t\t\t        desc='The class of item.' /><input name=itemclassid#     \t\t\t\t      desc='Unique id for the class of item.' />" + ((this.GetQbxmlMode() == 1) ? "<input name=itemlineid#     desc='The line id of the item. This lineId used to update this item.' />" : "") + ((this.GetQbxmlMode() == 1) ? ("<input name=item_behavior#   desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>") : ("")) + "<input name=itembillablestatus#     \t\t\t\tdesc='Billing status of this item.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";
			return fields;
		}

		/// <summary>
		/// Unlike the item spec, expenselineid is listed in every mode, but expensebehavior appears
		/// only in mode 1, where MapExpenseLines rejects a row without it.
		/// </summary>
		protected internal virtual string ExpenseInputFields() {
			string fields = "<input name=expenseaccount#            desc='The account that this expense is being charged to.'/><input name=expenseaccountid#               desc='The account that this expense is being charged to.'/><input name=expensememo#                    desc='A memo for this expense line.'/><input name=expenseamount#     \t           desc='The total amount of this expense line.' /><input name=expensebillablestatus#     \t\t desc='The billing status of this expense line. '  values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' /><input name=expensecustomer#     \t\t\t\t   desc='The customer associated with this expense line.' /><input name=expensecustomerid#     \t\t\t\t desc='The unique id of the customer associated with this expense line.' /><input name=expenseclass#     \t\t\t\t       desc='The class name of this expense. ' /><input name=expenseclassid#     \t\t\t\t     desc='The class name of this expense. ' /><input name=expensetaxcode#     \t\t\t\t     desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' /><input name=expensetaxcodeid#     \t\t\t\t   desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />" + ((this.GetQbxmlMode() == 1) ? ("<input name=expensebehavior#  desc='The behavior for the expense. This is required for updating expenses. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>") : ("")) + "<input name=expenselineid#                  desc='The line id of this item. The lineId can be used to update this item.'/> ";
			return fields;
		}

		/// <summary>
		/// The names match what WriteItemRows writes for each line, plus itemcount, which
		/// WriteTransactionFields writes once per row.
		/// </summary>
		public static readonly string ItemOutputFields = "<output name=itemcount                      desc='The count of line items.'/><output name=itemname#                      desc='The item name.'/><output name=itemid#                        desc='The item id.'/><output name=itemgroup#                     desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemgroupid#                   desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemdescription#               desc='A description of the item.'/><output name=itemquantity#                  desc='The quantity of items or item group.'/><output name=itemtaxcode#                   desc='Sales tax information for this item.'/><output name=itemtaxcodeid#                 desc='Sales tax information for this item.'/><output name=itemamount#                    desc='Total amount for this item.'/><output name=itemunitofmeasure#             desc='Unit of measure describing the Quantity.'/><output name=itemoverrideaccount#     \t\t\t desc='An account which will override the default account for the line item.' /><output name=itemoverrideaccountid#     \t\t desc='An account which will override the default account for the line item.' /><output name=itemcost#                      desc='Unit cost for item.'/><output name=itemcustomer#                  desc='The name of the customer who ordered the item.'/><output name=itemcustomerid#                desc='The unique id of the customer who ordered the item..'/><output name=itemclass#                     desc='The class name of the item.'/><output name=itemclassid#                   desc='The class name of the item.'/><output name=itemlineid#                    desc='The line id of the item. This lineId can be used to update this item.'/><output name=itembillablestatus#            desc='Billing status of this item.'/>";

		/// <summary>
		/// Because ExpenseInputFields and ItemInputFields are virtual and called at run time, a
		/// subclass override changes the combined spec, and the mode-dependent entries reflect the
		/// mode at the moment of the call.
		/// </summary>
		protected internal virtual string TransactionInputFields() {
			string fields = "<input name=accountid             desc='The account id, reference to the bank or credit card company.'/><input name=accountname                desc='The account name, reference to the bank or credit card company.'/><input name=memo                       desc='Memo to appear on internal reports only.'/><input name=payeeid                    desc='The payee id, reference to entity from whom merchandise was purchased.'/><input name=payeename                  desc='The payee name, reference to entity from whom merchandise was purchased.'/><input name=referencenumber            desc='Reference number for the transaction.'/><input name=date                       desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.' /><input name=exchangerate               desc='Exchange Rate is the market price for which this currency can be exchanged for the currency used by the QuickBooks company file as the home currency.'/><input name=istaxincluded              desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" + QbXmlBuilder.CustomFieldInputSpec + this.ExpenseInputFields() + this.ItemInputFields();
			return fields;
		}

		/// <summary>
		/// Starts with expenseitemcount, which WriteTransactionFields writes, followed by the
		/// per-line names WriteExpenseRows writes.
		/// </summary>
		public static readonly string ExpenseOutputFields = "<output name=expenseitemcount     \t           desc='The count of expense lines.'/><output name=expensememo#                   desc='A memo for this expense line.'/> <output name=expenseaccount#                desc='The account that this expense is being charged to.'/> <output name=expenseaccountid#              desc='The account that this expense is being charged to.'/> <output name=expenseamount#                 desc='The total amount of this expense line.'/> <output name=expensebillablestatus#         desc='The billing status of this expense line.'/> <output name=expensecustomer#               desc='The customer associated with this expense line.'/> <output name=expensecustomerid#             desc='The unique id of the customer associated with this expense line.'/> <output name=expenseclass#                  desc='The class name of this expense.'/> <output name=expenseclassid#                desc='The class name of this expense.'/> <output name=expensetaxcode#                desc='Sales tax information for this item.'/> <output name=expensetaxcodeid#              desc='Sales tax information for this item.'/> <output name=expenselineid#                 desc='The line id of this item. The lineId can be used to update this item.'/> ";

		/// <summary>
		/// Static initializers run in textual order, so ExpenseOutputFields and ItemOutputFields,
		/// declared above, are already set when this concatenation runs; moving this field above
		/// them would concatenate null, which C# treats as empty, and drop those entries.
		/// </summary>
		public static readonly string TransactionOutputFields = "<output name=id           \t\t            desc='The refId of the record.'/><output name=accountid                   desc='The account id, reference to the bank or credit card company.'/><output name=accountname                 desc='The account name, reference to the bank or credit card company.'/><output name=memo                        desc='Memo to appear on internal reports only.'/><output name=payeeid                     desc='The payee id, reference to entity from whom merchandise was purchased.'/><output name=payeename                   desc='The payee name, reference to entity from whom merchandise was purchased.'/><output name=referencenumber             desc='Reference number for the transaction.'/><output name=date                        desc='Date of transaction.'/><output name=amount                      desc='The amount of transaction.'/><output name=exchangerate                desc='Exchange Rate is the market price for which this currency can be exchanged for the currency used by the QuickBooks company file as the home currency.'/><output name=istaxincluded               desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/><output name=timemodified                desc='When the transaction was modified.'/><output name=timecreated                 desc='When the transaction was created.'/>" + QbXmlBuilder.CustomFieldOutputSpec + ExpenseOutputFields + ItemOutputFields;

		/// <summary>
		/// Each header value is copied only when HasValue accepts it, so parameters left out of the
		/// request leave the transaction's current values alone. The tax totals, exchange rate and
		/// tax-included flag are passed to Hr as "Name=value" strings rather than through their own
		/// setters.
		/// </summary>
		protected internal void MapRequestToTransaction(RequestContext3 request, CreditCardChargeDeleteRequest transaction) {
			string accountId = request.jq("accountid");
			if (this.HasValue(accountId)) {
				transaction.Q(accountId);
			}

			string accountName = request.jq("accountname");
			if (this.HasValue(accountName)) {
				transaction.y(accountName);
			}

			string memo = request.jq("memo");
			if (this.HasValue(memo)) {
				transaction.QC(memo);
			}

			string payeeId = request.jq("payeeid");
			if (this.HasValue(payeeId)) {
				transaction.QZ(payeeId);
			}

			string payeeName = request.jq("payeename");
			if (this.HasValue(payeeName)) {
				transaction.HQ(payeeName);
			}

			string referenceNumber = request.jq("referencenumber");
			if (this.HasValue(referenceNumber)) {
				transaction.HT(referenceNumber);
			}

			// The date goes through FormatDate before it reaches the transaction, so the caller's
			// raw date text is never sent as it is.
			string date = request.jq("date");
			if (this.HasValue(date)) {
				transaction.Hn(this.FormatDate(date));
			}

			string tax1Total = request.jq("tax1total");
			if (this.HasValue(tax1Total)) {
				transaction.Hr("Tax1Total=" + tax1Total);
			}

			string tax2Total = request.jq("tax2total");
			if (this.HasValue(tax2Total)) {
				transaction.Hr("Tax2Total=" + tax2Total);
			}

			string exchangeRate = request.jq("exchangerate");
			if (this.HasValue(exchangeRate)) {
				transaction.Hr("ExchangeRate=" + exchangeRate);
			}

			string isTaxIncluded = request.jq("istaxincluded");
			if (this.HasValue(isTaxIncluded)) {
				transaction.Hr("IsTaxIncluded=" + StringHelpers.V(isTaxIncluded, false));
			}

			// Item lines are mapped before expense lines, and the last-line check below must come
			// after both, because it inspects what the two mappings leave behind.
			this.MapItemLines(request, transaction);
			this.MapExpenseLines(request, transaction);
			// In mode 1 this rejects, with error 500, a result in which both line counts checked
			// are zero, meaning the request removed every line; the message points the caller to a
			// delete by transaction id instead.
			if (this.GetQbxmlMode() == 1 && transaction.i() == 0 && transaction.k() == 0) {
				throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.");
			}
		}

		/// <summary>
		/// Works in two phases. First it fixes how many request rows to read and, in mode 1,
		/// records what already exists. Then it walks the rows, adding, deleting or updating lines.
		/// After that, mode 1 writes collected group lines back, optionally removes lines no row
		/// touched, and flags an emptied line list.
		/// </summary>
		private void MapItemLines(RequestContext3 request, CreditCardChargeDeleteRequest transaction) {
			// Stays null outside mode 1; only the mode 1 blocks at the end read it.
			string[] existingLineIds = null;
			ColumnNameList groupLines = new ColumnNameList();
			int lineCount = 0;
			if (this.GetQbxmlMode() == 1) {
				// The snapshot is taken before any row is applied, so lines added during this call
				// are never candidates for deleteabsentlines removal.
				existingLineIds = new string[transaction.k()];
				for (int i = 0; (i < transaction.k()); i++) {
					existingLineIds[i] = transaction.QB(i);
					// Lines with a group id are copied into LineItemRecord objects built from
					// transaction data at that position, so ApplyLineItem can change their
					// sub-lines and the group pass after the loop can write them back.
					if (!StringHelpers.mj(transaction.Qg(i))) {
						LineItemRecord group = new LineItemRecord();
						group.P(0);
						group.YS(transaction.Nm());
						group.Th(transaction.QF(i));
						groupLines.Add(group);
					}
				}

				// In mode 1 the number of rows comes from the item_behavior parameter alone, so a
				// row without a behavior value is not counted.
				lineCount = request.jU("item_behavior");
			}
			else if (this.GetQbxmlMode() == 0) {
				IRequestParams parameters = request.Xp();
				// In mode 0 the row count is the largest count among all item* parameters.
				// Example: three itemname values and two itemamount values give lineCount 3, and
				// row 2 is read with no amount.
				string[] itemNames = parameters.XR("item*");
				lineCount = 0;
				for (int i = 0; (i < itemNames.Length); i++) {
					if (parameters.XX(itemNames[i]) > lineCount) {
						lineCount = parameters.XX(itemNames[i]);
					}
				}

				transaction.d();
			}

			// Collects the ids of lines that rows named, each followed by a comma; the
			// deleteabsentlines step searches this string to decide which old lines to keep.
			string touchedLineIds = "";
			for (int index = 0; (index < lineCount); index++) {
				string lineId = request.Hv("itemlineid", index);
				string itemName = request.Hv("itemname", index);
				string itemId = request.Hv("itemid", index);
				string description = request.Hv("itemdescription", index);
				string quantity = request.Hv("itemquantity", index);
				string unitOfMeasure = request.Hv("itemunitofmeasure", index);
				string cost = request.Hv("itemcost", index);
				string amount = request.Hv("itemamount", index);
				string customer = request.Hv("itemcustomer", index);
				string customerId = request.Hv("itemcustomerid", index);
				string itemClass = request.Hv("itemclass", index);
				string itemClassId = request.Hv("itemclassid", index);
				string taxCode = request.Hv("itemtaxcode", index);
				string taxCodeId = request.Hv("itemtaxcodeid", index);
				string billableStatus = request.Hv("itembillablestatus", index);
				string overrideAccount = request.Hv("itemoverrideaccount", index);
				string overrideAccountId = request.Hv("itemoverrideaccountid", index);
				string itemGroup = request.Hv("itemgroup", index);
				string itemGroupId = request.Hv("itemgroupid", index);
				string behavior = request.Hv("item_behavior", index);
				// Starts as the request row index, which is the position used in mode 0; in mode 1
				// it is replaced by the position of the matched or added line.
				int lineIndex = index;
				if (this.GetQbxmlMode() == 1) {
					// Mode 1 needs an explicit behavior on every row, because nothing else decides
					// between adding a line and changing an existing one.
					if (StringHelpers.mj(behavior)) {
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "item_behavior");
					}

					// A row naming a group, a group id or a line id is first offered to
					// ApplyLineItem along with the collected group records. When that call returns
					// true the row is finished, and the normal line handling below is skipped for
					// it.
					if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId) && StringHelpers.mj(lineId))) {
						if (this.ApplyLineItem(groupLines, 0, request, index)) {
							continue;
						}
					}

					// For ADD the line id becomes "-1", the same marker the group pass later
					// treats as new, and the position is read from the transaction before the add
					// call.
					if (behavior.ToUpper().Equals("ADD")) {
						lineId = "-1";
						lineIndex = transaction.k();
						transaction.J();
					}
					else {
						// Update and delete must name an existing line id. The id is looked up in
						// the current lines, so the indexes stay right after an earlier delete.
						if (!StringHelpers.mj(lineId)) {
							// The id is recorded before the search, so an id that matches no line
							// has still been recorded when the error is thrown.
							touchedLineIds = (touchedLineIds + (lineId + ","));
							int position;
							for (position = 0; (position < transaction.k()); position++) {
								if (lineId.Equals(transaction.QB(position))) {
									lineIndex = position;
									break;
								}
							}

							// The loop only reaches the line count when no id matched.
							if (position == transaction.k()) {
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", lineId);
							}
						}
						else {
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "itemlineid");
						}
					}

					// A deleted line gets no field updates. Later rows still find their targets
					// because every lookup searches by id, not by the row's own index.
					if (behavior.ToUpper().Equals("DELETE")) {
						transaction.Qy(lineIndex);
						continue;
					}

					// On UPDATE, a group, group id, name or id that is null in the request is
					// taken from the existing line, so the isGroup decision and the setters below
					// keep the line's identity. Only null is filled in this way; an empty string
					// from the request is kept.
					if (behavior.ToUpper().Equals("UPDATE")) {
						if (itemGroup == null) {
							itemGroup = transaction.QI(lineIndex);
						}

						if (itemGroupId == null) {
							itemGroupId = transaction.Qg(lineIndex);
						}

						if (itemName == null) {
							itemName = transaction.Qo(lineIndex);
						}

						if (itemId == null) {
							itemId = transaction.QE(lineIndex);
						}
					}

					// Writes the line id at the target position; for an ADD this is the "-1"
					// marker set above.
					transaction.Z(lineIndex, lineId);
				}
				else if (this.GetQbxmlMode() == 0) {
					transaction.J();
				}

				// A line counts as a group when at least one of the group name and group id is
				// given. Group lines receive only quantity, unit of measure and the group
				// reference, and the item, cost, amount, customer, class, tax, billing and account
				// fields of that row are ignored.
				bool isGroup = false;
				if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId))) {
					isGroup = true;
				}

				if (!StringHelpers.mj(quantity)) {
					transaction.au(lineIndex, quantity);
				}

				if (this.HasValue(unitOfMeasure)) {
					transaction.aC(lineIndex, unitOfMeasure);
				}

				if (isGroup) {
					if (!StringHelpers.mj(itemGroup)) {
						transaction.ab(lineIndex, itemGroup);
					}

					if (!StringHelpers.mj(itemGroupId)) {
						transaction.ar(lineIndex, itemGroupId);
					}
				}
				else {
					if (!StringHelpers.mj(itemName)) {
						transaction.aa(lineIndex, itemName);
					}

					if (!StringHelpers.mj(itemId)) {
						transaction.aw(lineIndex, itemId);
					}

					if (this.HasValue(description)) {
						transaction.aI(lineIndex, description);
					}

					if (!StringHelpers.mj(cost)) {
						transaction.aj(lineIndex, cost);
					}

					if (!StringHelpers.mj(amount)) {
						transaction.ad(lineIndex, amount);
					}

					if (this.HasValue(customer)) {
						transaction.aX(lineIndex, customer);
					}

					if (this.HasValue(customerId)) {
						transaction.@as(lineIndex, customerId);
					}

					if (this.HasValue(itemClass)) {
						transaction.aN(lineIndex, itemClass);
					}

					if (this.HasValue(itemClassId)) {
						transaction.aM(lineIndex, itemClassId);
					}

					if (this.HasValue(taxCode)) {
						transaction.ay(lineIndex, taxCode);
					}

					if (this.HasValue(taxCodeId)) {
						transaction.aL(lineIndex, taxCodeId);
					}

					if (!StringHelpers.mj(billableStatus)) {
						transaction.aK(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
					}

					if (this.HasValue(overrideAccount)) {
						transaction.aP(lineIndex, overrideAccount);
					}

					if (this.HasValue(overrideAccountId)) {
						transaction.aE(lineIndex, overrideAccountId);
					}
				}

				// When an UPDATE row gives no amount, the amount is recomputed from the line's
				// stored cost and quantity. Example: cost "2.50" and quantity "4" give 10.0, which
				// is passed through FormatAmount. If either value parses below zero, the old
				// amount stays.
				if ((((this.GetQbxmlMode() == 1) && behavior.ToUpper().Equals("UPDATE")) && StringHelpers.mj(amount))) {
					double unitCost = 0;
					double unitQuantity = 0;
					unitCost = this.ParseAmountOrMinusOne(transaction.Qn(lineIndex));
					unitQuantity = this.ParseAmountOrMinusOne(transaction.QT(lineIndex));
					if ((unitCost >= 0 && unitQuantity >= 0)) {
						transaction.ad(lineIndex, this.FormatAmount((unitCost * unitQuantity)));
					}
				}
			}

			// Writes each collected group record back to the transaction. A record whose line id
			// is "-1" becomes a new line at the end; any other record is matched by id among the
			// positions that existed before that record's step, and a record whose id matches no
			// line is skipped.
			if (this.GetQbxmlMode() == 1) {
				for (int index = 0; (index < groupLines.F()); index++) {
					int currentCount = transaction.k();
					LineItemRecord groupLine = ((LineItemRecord) groupLines.Q(index));
					string groupLineId = groupLine.d();
					if (groupLineId.Equals("-1")) {
						transaction.J();
						transaction.ah(currentCount, groupLine.b());
					}
					else {
						touchedLineIds = (touchedLineIds + (groupLineId + ","));
						for (int position = 0; (position < currentCount); position++) {
							if (groupLineId.Equals(transaction.QB(position))) {
								transaction.ah(position, groupLine.b());
								break;
							}
						}
					}
				}

				if (this.GetQbxmlMode() == 1) {
					// The parameter is lowercased and searched for creditcardchargelineitems. When
					// found, each line from the entry snapshot whose id no row named is removed,
					// searching by id each time because earlier removals shift positions.
					if (!StringHelpers.mj(request.jq("deleteabsentlines"))) {
						string deleteAbsentLines = request.jq("deleteabsentlines").ToLower();
						if (deleteAbsentLines.Contains("creditcardchargelineitems")) {
							for (int index = 0; (index < existingLineIds.Length); index++) {
								string existingLineId = existingLineIds[index];
								if ((touchedLineIds.IndexOf(existingLineId) == -1)) {
									for (int position = 0; (position < transaction.k()); position++) {
										if (existingLineId.Equals(transaction.QB(position))) {
											transaction.Qy(position);
											break;
										}
									}
								}
							}
						}
					}

					// When rows were given but no item lines remain, the transaction receives
					// ClearItemLinesFlag=True.
					if ((lineCount > 0 && transaction.k() == 0)) {
						transaction.Hr("ClearItemLinesFlag=True");
					}
				}
			}
		}

		/// <summary>
		/// Mirrors MapItemLines for expense lines, without any group handling: it reads the row
		/// count, applies each row by behavior or appends it, then optionally removes untouched
		/// lines and flags an emptied list.
		/// </summary>
		private void MapExpenseLines(RequestContext3 request, CreditCardChargeDeleteRequest transaction) {
			string[] existingLineIds = null;
			int lineCount = 0;
			if (this.GetQbxmlMode() == 1) {
				// Snapshot of the expense line ids present on entry, taken before any row changes
				// them; it stays null outside mode 1.
				existingLineIds = new string[transaction.i()];
				for (int i = 0; (i < transaction.i()); i++) {
					existingLineIds[i] = transaction.Z(i);
				}

				lineCount = request.jU("expensebehavior");
			}
			else if (this.GetQbxmlMode() == 0) {
				IRequestParams parameters = request.Xp();
				// As for items, the row count in mode 0 is the highest count among all expense*
				// parameters.
				string[] expenseNames = parameters.XR("expense*");
				lineCount = 0;
				for (int i = 0; (i < expenseNames.Length); i++) {
					if (parameters.XX(expenseNames[i]) > lineCount) {
						lineCount = parameters.XX(expenseNames[i]);
					}
				}

				transaction.g();
			}

			string touchedLineIds = "";
			for (int index = 0; (index < lineCount); index++) {
				string account = request.Hv("expenseaccount", index);
				string accountId = request.Hv("expenseaccountid", index);
				string memo = request.Hv("expensememo", index);
				string amount = request.Hv("expenseamount", index);
				string billableStatus = request.Hv("expensebillablestatus", index);
				string customer = request.Hv("expensecustomer", index);
				string customerId = request.Hv("expensecustomerid", index);
				string expenseClass = request.Hv("expenseclass", index);
				string expenseClassId = request.Hv("expenseclassid", index);
				string taxCode = request.Hv("expensetaxcode", index);
				string taxCodeId = request.Hv("expensetaxcodeid", index);
				string lineId = request.Hv("expenselineid", index);
				string behavior = request.Hv("expensebehavior", index);
				int lineIndex = index;
				if (this.GetQbxmlMode() == 1) {
					if (StringHelpers.mj(behavior)) {
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "expensebehavior");
					}

					// ADD rows use "-1" as the line id, and their position is read from the
					// transaction before the add call.
					if (behavior.ToUpper().Equals("ADD")) {
						lineId = "-1";
						lineIndex = transaction.i();
						transaction.m();
					}
					else {
						// The lookup uses the current expense lines, so the indexes stay right
						// after an earlier delete.
						if (!StringHelpers.mj(lineId)) {
							touchedLineIds = (touchedLineIds + (lineId + ","));
							int position;
							for (position = 0; (position < transaction.i()); position++) {
								if (lineId.Equals(transaction.Z(position))) {
									lineIndex = position;
									break;
								}
							}

							if (position == transaction.i()) {
								throw ErrorFactory.CreateError("500", "The expense item of lineid {0} can not be found.", lineId);
							}
						}
						else {
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "expenselineid");
						}
					}

					// A deleted expense line gets no field updates; later rows find their lines by
					// id, so shifted positions do no harm.
					if (behavior.ToUpper().Equals("DELETE")) {
						transaction.F(lineIndex);
						continue;
					}

					// Every row that reaches this point in mode 1 is an ADD or some other
					// non-DELETE behavior; any value other than ADD and DELETE is handled like an
					// update of the named line.
					transaction.T(lineIndex, lineId);
				}
				else if (this.GetQbxmlMode() == 0) {
					transaction.m();
				}

				// Only values present in the row are written, so an update leaves every field it
				// does not mention as it was.
				if (!StringHelpers.mj(account)) {
					transaction.u(lineIndex, account);
				}

				if (!StringHelpers.mj(accountId)) {
					transaction.h(lineIndex, accountId);
				}

				if (this.HasValue(memo)) {
					transaction.F(lineIndex, memo);
				}

				if (!StringHelpers.mj(amount)) {
					transaction.d(lineIndex, amount);
				}

				if (!StringHelpers.mj(billableStatus)) {
					transaction.y(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
				}

				if (this.HasValue(customer)) {
					transaction.b(lineIndex, customer);
				}

				if (this.HasValue(customerId)) {
					transaction.r(lineIndex, customerId);
				}

				if (this.HasValue(expenseClass)) {
					transaction.E(lineIndex, expenseClass);
				}

				if (this.HasValue(expenseClassId)) {
					transaction.P(lineIndex, expenseClassId);
				}

				if (this.HasValue(taxCode)) {
					transaction.O(lineIndex, taxCode);
				}

				if (this.HasValue(taxCodeId)) {
					transaction.V(lineIndex, taxCodeId);
				}
			}

			if (this.GetQbxmlMode() == 1) {
				if (!StringHelpers.mj(request.jq("deleteabsentlines"))) {
					string deleteAbsentLines = request.jq("deleteabsentlines").ToLower();
					// Active only when the lowercased parameter contains
					// creditcardchargeexpenseitems, which is separate from the item keyword, so
					// callers can prune one kind of line without the other.
					if (deleteAbsentLines.Contains("creditcardchargeexpenseitems")) {
						for (int index = 0; (index < existingLineIds.Length); index++) {
							string existingLineId = existingLineIds[index];
							if ((touchedLineIds.IndexOf(existingLineId) == -1)) {
								for (int position = 0; (position < transaction.i()); position++) {
									if (existingLineId.Equals(transaction.Z(position))) {
										transaction.F(position);
										break;
									}
								}
							}
						}
					}
				}

				// When expense rows were given but no expense lines remain, the transaction
				// receives ClearExpenseLinesFlag=True.
				if ((((this.GetQbxmlMode() == 1) && (lineCount > 0)) && transaction.i() == 0)) {
					transaction.Hr("ClearExpenseLinesFlag=True");
				}
			}
		}

		/// <summary>
		/// The IncludeRetElements string is always passed, even when there are no custom fields. A
		/// row with an empty name is skipped, while a name with no value is sent with an empty
		/// string. AddCreditCardChargeCustomFields runs last, after these name and value pairs.
		/// </summary>
		protected internal void MapCustomFields(RequestContext3 request, CreditCardChargeDeleteRequest transaction) {
			int customFieldCount = request.jU("customfield_name");
			bool hasCustomFields = false;
			transaction.Hr("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			if ((customFieldCount > 0)) {
				transaction.Hm(transaction.Ni());
			}

			for (int index = 0; (index < customFieldCount); index++) {
				string name = request.Hv("customfield_name", index);
				if (!StringHelpers.mj(name)) {
					string value = request.Hv("customfield_value", index);
					value = ((value != null) ? (value) : (""));
					transaction.aq(name, value);
					hasCustomFields = true;
				}
			}

			if (hasCustomFields) {
				transaction.Hm(transaction.Ni());
			}

			this.AddCreditCardChargeCustomFields(request, transaction);
		}

		/// <summary>
		/// Uses an empty next-row value and an empty filter, and an empty filter makes
		/// WriteTransactionFields emit every field group.
		/// </summary>
		protected internal void WriteOutput(RequestContext3 context, CreditCardChargeDeleteRequest transaction) {
			this.WriteOutputRows(context, transaction, "", new FieldFilter<string>());
		}

		/// <summary>
		/// The response is logged first, so every output path is logged. outputitem "lineitem" or
		/// "expenseitem" gives one row per line with the header values repeated; the comparison is
		/// case-sensitive. Any other value, or none, gives one row that ends with rows@next.
		/// </summary>
		protected internal void WriteOutputRows(RequestContext3 context, CreditCardChargeDeleteRequest transaction, string nextRow, FieldFilter<string> fields) {
			this.LogResponse(context, transaction);
			string outputItem = context.jq("outputitem");
			if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem")) {
				this.WriteItemRows(context, transaction, true, nextRow, fields);
			}
			else if (!StringHelpers.mj(outputItem) && outputItem.Equals("expenseitem")) {
				this.WriteExpenseRows(context, transaction, true, nextRow, fields);
			}
			else {
				this.WriteTransactionFields(context, transaction, fields);
				this.WriteItemRows(context, transaction, false, nextRow, fields);
				this.WriteExpenseRows(context, transaction, false, nextRow, fields);
				context.Hf("rows@next", nextRow);
				context.XU();
			}
		}

		/// <summary>
		/// An empty filter emits everything; otherwise each group is emitted only when the filter
		/// contains its element name, such as AccountRef or TxnDate. The amount is written in every
		/// case, and the date and the two timestamps are written only when the transaction holds a
		/// value for them.
		/// </summary>
		private void WriteTransactionFields(RequestContext3 context, CreditCardChargeDeleteRequest transaction, FieldFilter<string> fields) {
			int fieldCount = fields.c();
			if ((fieldCount == 0 || fields.Contains("AccountRef"))) {
				context.Hf("accountid", transaction.c());
				context.Hf("accountname", transaction.x());
			}

			if ((fieldCount == 0 || fields.Contains("PayeeEntityRef"))) {
				context.Hf("payeeid", transaction.Z());
				context.Hf("payeename", transaction.Nc());
			}

			if ((fieldCount == 0 || fields.Contains("TxnID"))) {
				context.Hf("id", transaction.Ni());
			}

			if ((fieldCount == 0 || fields.Contains("Memo"))) {
				context.Hf("memo", transaction.b());
			}

			if ((fieldCount == 0 || fields.Contains("RefNumber"))) {
				context.Hf("referencenumber", transaction.Nd());
			}

			if ((fieldCount == 0 || fields.Contains("ExchangeRate"))) {
				context.Hf("exchangerate", transaction.Hr("ExchangeRate"));
			}

			if ((fieldCount == 0 || fields.Contains("IsTaxIncluded"))) {
				context.Hf("istaxincluded", transaction.Hr("IsTaxIncluded"));
			}

			context.Hf("amount", transaction.h());
			if ((fieldCount == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(transaction.NJ())) {
				context.Hf("date", transaction.NJ());
			}

			if ((fieldCount == 0 || fields.Contains("TimeModified")) && !StringHelpers.mj(transaction.Hr("TimeModified"))) {
				context.Hf("timemodified", transaction.Hr("TimeModified"));
			}

			if ((fieldCount == 0 || fields.Contains("TimeCreated")) && !StringHelpers.mj(transaction.Hr("TimeCreated"))) {
				context.Hf("timecreated", transaction.Hr("TimeCreated"));
			}

			if ((fieldCount == 0 || fields.Contains("ExpenseLineRet"))) {
				// The counts are written as decimal strings built by concatenating with an empty
				// string.
				int expenseCount = transaction.i();
				context.Hf("expenseitemcount", "" + expenseCount);
			}

			if ((fieldCount == 0 || fields.Contains("ItemLineRet"))) {
				int itemCount = transaction.k();
				context.Hf("itemcount", "" + itemCount);
			}

			// Custom field values are taken from the same data that LogResponse writes to the log.
			this.SetCustomFieldValues(context, transaction.Ng());
		}

		/// <summary>
		/// Sets the per-line expense values for each line. When writeRows is true, it also writes
		/// the header fields and closes a row after each line, so every expense line becomes its
		/// own output row.
		/// </summary>
		private void WriteExpenseRows(RequestContext3 context, CreditCardChargeDeleteRequest transaction, bool writeRows, string nextRow, FieldFilter<string> fields) {
			for (int index = 0; (index < transaction.i()); index++) {
				context.Hf("expensememo#", transaction.QL(index));
				context.Hf("expenseaccount#", transaction.T(index));
				context.Hf("expenseaccountid#", transaction.E(index));
				context.Hf("expenseamount#", transaction.n(index));
				context.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(transaction.r(index)));
				context.Hf("expensecustomer#", transaction.g(index));
				context.Hf("expensecustomerid#", transaction.V(index));
				context.Hf("expenseclass#", transaction.S(index));
				context.Hf("expenseclassid#", transaction.m(index));
				context.Hf("expensetaxcode#", transaction.QH(index));
				context.Hf("expensetaxcodeid#", transaction.QQ(index));
				context.Hf("expenselineid#", transaction.Z(index));
				if (writeRows) {
					this.WriteTransactionFields(context, transaction, fields);
					context.Hf("rows@next", nextRow);
					context.XU();
				}
			}
		}

		/// <summary>
		/// Lines with a group name are expanded. The group line gets its own row with the group's
		/// amount, and then each sub-line gets a row with its own values and the group name and id
		/// repeated. Example: one group with two sub-lines plus one plain line gives four rows when
		/// writeRows is true.
		/// </summary>
		private void WriteItemRows(RequestContext3 context, CreditCardChargeDeleteRequest transaction, bool writeRows, string nextRow, FieldFilter<string> fields) {
			for (int index = 0; (index < transaction.k()); index++) {
				context.Hf("itemname#", transaction.Qo(index));
				context.Hf("itemid#", transaction.QE(index));
				context.Hf("itemlineid#", transaction.QB(index));
				context.Hf("itemgroup#", transaction.QI(index));
				context.Hf("itemgroupid#", transaction.Qg(index));
				context.Hf("itemdescription#", transaction.QU(index));
				context.Hf("itemquantity#", transaction.QT(index));
				context.Hf("itemtaxcode#", transaction.QS(index));
				context.Hf("itemtaxcodeid#", transaction.QV(index));
				context.Hf("itemunitofmeasure#", transaction.Qj(index));
				context.Hf("itemoverrideaccount#", transaction.QK(index));
				context.Hf("itemoverrideaccountid#", transaction.Qp(index));
				context.Hf("itemcost#", transaction.Qn(index));
				context.Hf("itemcustomer#", transaction.Qr(index));
				context.Hf("itemcustomerid#", transaction.Qm(index));
				context.Hf("itemclass#", transaction.Qa(index));
				context.Hf("itemclassid#", transaction.QD(index));
				context.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(transaction.QX(index)));
				// The group record is rebuilt from transaction data at this position, the same way
				// MapItemLines builds its group records, so the sub-line values come from the
				// current transaction state.
				if (!StringHelpers.mj(transaction.QI(index))) {
					LineItemRecord group = new LineItemRecord();
					group.P(0);
					group.YS(transaction.Nm());
					group.Th(transaction.QF(index));
					context.Hf("itemamount#", group.r());
					if (writeRows) {
						this.WriteTransactionFields(context, transaction, fields);
						context.Hf("rows@next", nextRow);
						context.XU();
					}

					for (int line = 0; (line < group.P()); line++) {
						context.Hf("itemamount#", group.V(line));
						context.Hf("itemname#", group.Z(line));
						context.Hf("itemid#", group.i(line));
						context.Hf("itemlineid#", group.Yh(line));
						context.Hf("itemgroup#", group.u());
						context.Hf("itemgroupid#", group.h());
						context.Hf("itemdescription#", group.S(line));
						context.Hf("itemquantity#", group.YV(line));
						context.Hf("itemtaxcode#", group.Yb(line));
						context.Hf("itemtaxcodeid#", group.Yu(line));
						context.Hf("itemunitofmeasure#", group.Yc(line));
						context.Hf("itemoverrideaccount#", group.YO(line));
						context.Hf("itemoverrideaccountid#", group.Yx(line));
						context.Hf("itemcost#", group.u(line));
						context.Hf("itemcustomer#", group.c(line));
						context.Hf("itemcustomerid#", group.b(line));
						context.Hf("itemclass#", group.g(line));
						context.Hf("itemclassid#", group.A(line));
						context.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(group.r(line)));
						if (writeRows) {
							this.WriteTransactionFields(context, transaction, fields);
							context.Hf("rows@next", nextRow);
							context.XU();
						}
					}
				}
				else {
					// A plain line takes its amount straight from the transaction, whereas a group
					// line's amount comes from the rebuilt record.
					context.Hf("itemamount#", transaction.Qw(index));
					if (writeRows) {
						this.WriteTransactionFields(context, transaction, fields);
						context.Hf("rows@next", nextRow);
						context.XU();
					}
				}
			}
		}

		/// <summary>
		/// Writes nothing unless a logfile parameter is given. Mode 1 is labelled as an update
		/// request and mode 0 as an add request, and both include the request text; any other mode
		/// logs only a short "request sent" line.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context, CreditCardChargeDeleteRequest transaction) {
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile)) {
				string message = "";
				if (this.GetQbxmlMode() == 1) {
					message = message + "Update request:\r\n" + transaction.Nh() + "\r\n";
				}
				else if (this.GetQbxmlMode() == 0) {
					message = message + "Add request:\r\n" + transaction.Nh() + "\r\n";
				}
				else {
					message = message + StringHelpers.rr(this) + " request sent\r\n";
				}

				LogManager.Q(logFile).A(3, "\r\n" + message);
			}
		}

		/// <summary>
		/// Called from WriteOutputRows before any output is written, so the response reaches the
		/// log even if writing the output later fails.
		/// </summary>
		protected internal void LogResponse(RequestContext3 context, CreditCardChargeDeleteRequest transaction) {
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile)) {
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + transaction.Ng());
			}
		}

		public TransactionFieldMapper() {
		}
	}
}

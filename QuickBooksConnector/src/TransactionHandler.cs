/*
 * Maps request parameters onto a credit card credit transaction object, writes that object back
 * out as result rows, and supplies the input and output field descriptors for both.
 * ApplyTransactionFields copies the header fields, then runs ApplyItemLines and ApplyExpenseLines,
 * which edit the two line collections. GetQbxmlMode() picks the path: mode 1 is what LogRequest
 * labels an update and mode 0 an add. In mode 1 each request row names a behavior (ADD, DELETE or
 * UPDATE) and finds existing lines by line id; in mode 0 each row appends a line. WriteOutputRows
 * logs the response and emits either one combined row or one row per line, limited by a
 * FieldFilter. The class declares no instance fields, so all state lives in the RequestContext3
 * and request objects passed to each call.
 */
using System;
using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Builds on QbXmlBuilder, which supplies GetQbxmlMode, HasValue, FormatDate, the custom field
	/// specs and the other helpers called here.
	/// </summary>
	internal class TransactionHandler : QbXmlBuilder
	{
		/// <summary>
		/// Output descriptors for item lines. A trailing '#' marks a per-line field that
		/// WriteItemLines writes once for each line, while itemcount is written once per row by
		/// WriteTransactionRow.
		/// </summary>
		public static readonly string ItemOutputSpec = "<output name=itemcount                      desc='The count of line items.'/>" 
                        + "<output name=itemname#                      desc='The item name.'/>"
                        + "<output name=itemid#                        desc='The item id.'/>"
                        + "<output name=itemgroup#                     desc='Item group name. Reference to a group of line items this item is part of.'/>"
                        + "<output name=itemgroupid#                   desc='Item group name. Reference to a group of line items this item is part of.'/>"
                        + "<output name=itemdescription#               desc='A description of the item.'/>"
                        + "<output name=itemquantity#                  desc='The quantity of items or item group.'/>"
                        + "<output name=itemtaxcode#                   desc='Sales tax information for this item.'/>"
                        + "<output name=itemtaxcodeid#                 desc='Sales tax information for this item.'/>"
                        + "<output name=itemamount#                    desc='Total amount for this item.'/>"
                        + "<output name=itemunitofmeasure#             desc='Unit of measure describing the Quantity.'/>"
                        + "<output name=itemoverrideaccount#           desc='An account which will override the default account for the line item.' />"
                        + "<output name=itemoverrideaccountid#         desc='An account which will override the default account for the line item.' />"
                        + "<output name=itemcost#                      desc='Unit cost for item.'/>"
                        + "<output name=itemcustomer#                  desc='The name of the customer who ordered the item.'/>"
                        + "<output name=itemcustomerid#                desc='The unique id of the customer who ordered the item..'/>"
                        + "<output name=itemclass#                     desc='The class name of the item.'/>"
                        + "<output name=itemclassid#                   desc='The class name of the item.'/>"
                        + "<output name=itemlineid#                    desc='The line id of the item. This lineId can be used to update this item.'/>"
                        + "<output name=itembillablestatus#            desc='Billing status of this item.'/>";

        /// <summary>
        /// Output descriptors for expense lines, in the same '#' per-line form as the item spec;
        /// expenseitemcount is written by WriteTransactionRow and the rest by WriteExpenseLines.
        /// </summary>
        public static readonly string ExpenseOutputSpec = "<output name=expenseitemcount     \t         desc='The count of expense lines.'/>" 
                        + "<output name=expensememo#                   desc='A memo for this expense line.'/> "
                        + "<output name=expenseaccount#                desc='The account that this expense is being charged to.'/> "
                        + "<output name=expenseaccountid#              desc='The account that this expense is being charged to.'/> "
                        + "<output name=expenseamount#                 desc='The total amount of this expense line.'/> "
                        + "<output name=expensebillablestatus#         desc='The billing status of this expense line.'/> "
                        + "<output name=expensecustomer#               desc='The customer associated with this expense line.'/> "
                        + "<output name=expensecustomerid#             desc='The unique id of the customer associated with this expense line.'/> "
                        + "<output name=expenseclass#                  desc='The class name of this expense.'/> "
                        + "<output name=expenseclassid#                desc='The class name of this expense.'/> "
                        + "<output name=expensetaxcode#                desc='Sales tax information for this item.'/> "
                        + "<output name=expensetaxcodeid#              desc='Sales tax information for this item.'/> "
                        + "<output name=expenselineid#                 desc='The line id of this item. The lineId can be used to update this item.'/> ";

        /// <summary>
        /// Static initializers run in textual order, so ExpenseOutputSpec and ItemOutputSpec must
        /// stay declared above this field. If they were moved below it they would still be null
        /// here, and string.Concat would quietly treat them as empty, dropping their fields from
        /// the spec. The parts follow the order header, custom fields, expense lines, item lines.
        /// </summary>
        public static readonly string TransactionOutputSpec = string.Concat(
              "<output name=id           \t\t            desc='The refId of the record.'/>"
            + "<output name=accountid                   desc='The account id, reference to the bank or credit card company.'/>"
            + "<output name=accountname                 desc='The account name, reference to the bank or credit card company.'/>"
            + "<output name=memo                        desc='Memo to appear on internal reports only.'/>"
            + "<output name=payeeid                     desc='The payee id, reference to entity from whom merchandise was purchased.'/>"
            + "<output name=payeename                   desc='The payee name, reference to entity from whom merchandise was purchased.'/>"
            + "<output name=referencenumber             desc='Reference number for the transaction.'/>"
            + "<output name=date                        desc='Date of transaction.'/>"
            + "<output name=amount                      desc='The amount of transaction.'/>"
            + "<output name=istaxincluded               desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>"
            + "<output name=exchangerate                desc='Exchange Rate is the market price for which this currency can be exchanged for the currency used by the QuickBooks company file as the home currency.'/>"
            + "<output name=timemodified                desc='When the transaction was modified.'/>"
            + "<output name=timecreated                 desc='When the transaction was created.'/>",
            QbXmlBuilder.CustomFieldOutputSpec, ExpenseOutputSpec, ItemOutputSpec);


		/// <summary>
		/// Builds the item line input descriptors. The common fields are always present, mode 1
		/// adds itemlineid and item_behavior, and itembillablestatus is appended last in every
		/// mode. It is virtual, so a subclass can supply a different list.
		/// </summary>
		protected internal virtual string ItemInputSpec()
		{
			string h;
			//Set the common transaction line input fields
            h = "<input name=itemname#     \t\t\t\t    desc='The name of the kind of item.' />" // the itemref is optional
                            + "<input name=itemid#     \t\t\t\t            desc='The id of the kind of item.' />"
                            + "<input name=itemgroup#     \t\t\t\t        desc='The name of the group of line items.' />"
                            + "<input name=itemgroupid#     \t\t\t\t      desc='The id of the group of line items.' />"
                            + "<input name=itemdescription#     \t\t\t\t  desc='A description of the item.' />"
                            + "<input name=itemquantity#     \t\t\t\t      desc='The quantity of items or item group.' />"
                            + "<input name=itemtaxcode#     \t\t\t    \t  desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />"
                            + "<input name=itemtaxcodeid#     \t\t\t\t    desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />"
                            + "<input name=itemamount#     \t\t\t\t        desc='The total amount of this item.' />"
                            + "<input name=itemunitofmeasure#     \t\t\t\tdesc='Unit of measure describing the Quantity. This requires QBXML Version 7.0 or higher.' />"
                            + "<input name=itemoverrideaccount#     \t\t\tdesc='An account which will override the default account for the line item.' />"
                            + "<input name=itemoverrideaccountid#     \t\tdesc='An account which will override the default account for the line item.' />"
                            + "<input name=itemcost#     \t\t\t\t          desc='Unit cost for an item.' />"
                            + "<input name=itemcustomer#     \t\t\t\t      desc='The name of the customer who ordered the item. ' />"
                            + "<input name=itemcustomerid#     \t\t\t\t    desc='The unique id of the customer who ordered the item. ' />"
                            + "<input name=itemclass#     \t\t\t\t        desc='The class of item.' />"
                            + "<input name=itemclassid#     \t\t\t\t      desc='Unique id for the class of item.' />";

            // A line id only means something when existing lines are being edited, so it is
            // offered in mode 1 alone.
            if (GetQbxmlMode() == 1)
            {
                h = h + "<input name=itemlineid#" // The itemLineID is optional
                            + "     desc='The line id of the item. This lineId used to update this item.' />";
            }

            //Set the update-required item input
            if (GetQbxmlMode() == 1)
            {
                // In mode 1, ApplyItemLines takes the item row count from d.jU on this same name
                // and throws for any row that lacks it. Renaming the field here without renaming
                // it there would break updates.
                h = h + "<input name=item_behavior#"
                     + "   desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' "
                     + "values='ADD,DELETE,UPDATE'" + "/>";
            }

            // Appended after the mode checks, so the billable status input appears in both modes.
            h = h + "<input name=itembillablestatus#     "
                + "\t\t\t\tdesc='Billing status of this item.'"
                + " values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";

			return h;
		}

		/// <summary>
		/// Builds the expense line input descriptors. Unlike the item spec, expenselineid is
		/// appended in every mode, and only expensebehavior depends on mode 1.
		/// </summary>
		protected internal virtual string ExpenseInputSpec()
		{
			string h;
			h = "<input name=expenseaccount#            desc='The account that this expense is being charged to.'/>"
				+ "<input name=expenseaccountid#               desc='The account that this expense is being charged to.'/>"
				+ "<input name=expensememo#                    desc='A memo for this expense line.'/>"
				+ "<input name=expenseamount#     \t           desc='The total amount of this expense line.' />"
				+ "<input name=expensebillablestatus#     \t\t desc='The billing status of this expense line. '  values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />"
				+ "<input name=expensecustomer#     \t\t\t\t   desc='The customer associated with this expense line.' />"
				+ "<input name=expensecustomerid#     \t\t\t\t desc='The unique id of the customer associated with this expense line.' />"
				+ "<input name=expenseclass#     \t\t\t\t       desc='The class name of this expense. ' />"
				+ "<input name=expenseclassid#     \t\t\t\t     desc='The class name of this expense. ' />"
				+ "<input name=expensetaxcode#     \t\t\t\t     desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />"
				+ "<input name=expensetaxcodeid#     \t\t\t\t   desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />";

            // ApplyExpenseLines takes the expense row count from d.jU("expensebehavior") in mode 1
            // and requires a value on every row.
            if (GetQbxmlMode() == 1)
            {
                h = h + "<input name=expensebehavior#"
                            + "  desc='The behavior for the expense. This is required for updating expenses. There are three behaviors: Add, Delete and Update.' "
                     + "values='ADD,DELETE,UPDATE'" + "/>";
            }

            // Added after the behavior input, outside any mode check.
            h = h + "<input name=expenselineid#                  "
                + "desc='The line id of this item. The lineId can be used to update this item.'/> ";

			return h;
		}

		/// <summary>
		/// Combines the header inputs with the custom field, expense and item specs, in the same
		/// order as TransactionOutputSpec. Because it calls the two virtual line spec methods, any
		/// subclass override of those changes this result too.
		/// </summary>
		protected internal virtual string TransactionInputSpec()
		{
			string h;
            h = "<input name=accountid             "
                + "desc='The account id, reference to the bank or credit card company.'/>"
                + "<input name=accountname                "
                + "desc='The account name, reference to the bank or credit card company.'/>"
                + "<input name=memo                       "
                + "desc='Memo to appear on internal reports only.'/>"
                + "<input name=payeeid                    "
                + "desc='The payee id, reference to entity from whom merchandise was purchased.'/>"
                + "<input name=payeename                  "
                + "desc='The payee name, reference to entity from whom merchandise was purchased.'/>"
                + "<input name=referencenumber            "
                + "desc='Reference number for the transaction.'/>"
                + "<input name=date                       "
                + "desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.' />"
                + "<input name=exchangerate               "
                + "desc='Exchange Rate is the market price for which this currency can be exchanged for the currency used by the QuickBooks company file as the home currency.'/>"
                + "<input name=istaxincluded              "
                + "desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>"
				+ QbXmlBuilder.CustomFieldInputSpec
				+ ExpenseInputSpec()
				+ ItemInputSpec();
			return h;
		}

		/// <summary>
		/// Copies the header values into p, then edits the lines. Each field is passed on only when
		/// HasValue accepts it, so an absent parameter leaves p's current value alone. Tax totals,
		/// exchange rate and the tax-included flag go through p.wU as "Name=value" strings, not
		/// through dedicated setters. The date is passed through FormatDate first.
		/// </summary>
		protected internal void ApplyTransactionFields(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
			string valueOf;
			valueOf = d.jq("accountid");
			if (HasValue(valueOf))
			{
				p.y(valueOf);
			}

			valueOf = d.jq("accountname");
			if (HasValue(valueOf))
			{
				p.V(valueOf);
			}

			valueOf = d.jq("memo");
			if (HasValue(valueOf))
			{
				p.Kh(valueOf);
			}

			valueOf = d.jq("payeeid");
			if (HasValue(valueOf))
			{
				p.KJ(valueOf);
			}

			valueOf = d.jq("payeename");
			if (HasValue(valueOf))
			{
				p.KX(valueOf);
			}

			valueOf = d.jq("referencenumber");
			if (HasValue(valueOf))
			{
				p.ww(valueOf);
			}

			valueOf = d.jq("date");
			if (HasValue(valueOf))
			{
				p.wf(FormatDate(valueOf));
			}

			// Passed as "Tax1Total=<value>"; for example, tax1total 4.50 becomes "Tax1Total=4.50".
			valueOf = d.jq("tax1total");
			if (HasValue(valueOf))
			{
				p.wU("Tax1Total=" + valueOf);
			}

			valueOf = d.jq("tax2total");
			if (HasValue(valueOf))
			{
				p.wU("Tax2Total=" + valueOf);
			}

			valueOf = d.jq("exchangerate");
			if (HasValue(valueOf))
			{
				p.wU("ExchangeRate=" + valueOf);
			}

            valueOf = d.jq("istaxincluded");
            if (HasValue(valueOf))
            {
                p.wU("IsTaxIncluded=" + StringHelpers.V(valueOf, false));
			}

            // Items are handled before expenses, and both must finish before the check below,
            // because the check looks at the final counts of both collections.
            ApplyItemLines(d, p);
            ApplyExpenseLines(d, p);
            
            // Stops an update that would leave p.pq() and p.pa() both at zero. For example, a
            // request that deletes the only item line of a transaction with no expense lines
            // throws error "500" here, so that a whole transaction is removed by its id and not by
            // emptying it.
            if (GetQbxmlMode() == 1 && p.pq() == 0 && p.pa() == 0)
            {
                throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.");
            }
		}

		/// <summary>
		/// Applies the item rows of the request to p. In mode 1 each row's item_behavior decides
		/// whether it adds a line, deletes a line, or updates a line found by itemlineid, and group
		/// lines collected beforehand are finished in a second pass. In mode 0 each row appends a
		/// line at index r. After the rows, mode 1 may also remove lines left out of the request
		/// (deleteabsentlines) and may set ClearItemLinesFlag.
		/// </summary>
		private void ApplyItemLines(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
            // Stays null outside mode 1; it is only read inside the later mode 1 block.
            string[] itemsToDelete = null;
            // Holds a LineItemRecord for each existing line that has a group id. ApplyLineItem may
            // consume rows into these records, and the pass after the row loop writes them back to
            // p.
            ColumnNameList itemsToAdd = new ColumnNameList();

            int itemrows = 0;
			if (GetQbxmlMode() == 1)
			{
                // Snapshot of the existing line ids, taken before any row changes them.
                // deleteabsentlines uses this list.
                itemsToDelete = new string[p.pa()];

                // The bound p.pa() is read before any row runs, so the snapshot covers exactly the
                // lines that existed on entry.
                for (int i = 0; i < p.pa(); ++i)
                {
                    itemsToDelete[i] = p.Kw(i);

                    // Only lines whose p.KD(i) is not empty under StringHelpers.mj get a record.
                    // The record is filled from p.wL() and p.Kf(i), the same way WriteItemLines
                    // builds one for output.
                    if (!StringHelpers.mj(p.KD(i)))
                    { // has a groupid
                        LineItemRecord ai = new LineItemRecord();
                        ai.P(0);
                        ai.YS(p.wL());
                        ai.Th(p.Kf(i));
                        
                        itemsToAdd.Add(ai);
                    }
                }

				// In mode 1 the number of rows comes from the item_behavior parameter, so rows
				// without that name are not counted.
				itemrows = d.jU("item_behavior");
			}
			else if (GetQbxmlMode() == 0)
			{               
                // In mode 0 the row count is the largest XX value among all parameter names XR
                // returns for "item*". For example, values 1, 3 and 2 give itemrows = 3. If no
                // names match, itemrows stays 0 and the loop does not run.
                IRequestParams x = d.Xp();
				string[] z = x.XR("item*");
				itemrows = 0;
				for (int k = 0; k < z.Length; k++) //find maximum item*#
				{
					if (x.XX(z[k]) > itemrows)
						itemrows = x.XX(z[k]);
				}
				// p.pM() is called once, before any row is appended.
				p.pM();
			}

			//iterate on the rows for values
            string deletedkeys="";
			// Every value is read with d.Hv(name, r), so row r gathers the r-th value of each item
			// field.
			for (int r = 0; r < itemrows; r++)
			{
				string itemlineid = d.Hv("itemlineid", r);
				string itemname = d.Hv("itemname", r);
				string itemid = d.Hv("itemid", r);
				string itemdescription = d.Hv("itemdescription", r);
				string itemquantity = d.Hv("itemquantity", r);
                string itemunitofmeasure = d.Hv("itemunitofmeasure", r);
				string itemcost = d.Hv("itemcost", r);
				string itemamount = d.Hv("itemamount", r);
				string itemcustomer = d.Hv("itemcustomer", r);
				string itemcustomerid = d.Hv("itemcustomerid", r);
				string itemclass = d.Hv("itemclass", r);
				string itemclassid = d.Hv("itemclassid", r);
				string itemtaxcode = d.Hv("itemtaxcode", r);
                string itemtaxcodeid = d.Hv("itemtaxcodeid", r);
				string itembillablestatus = d.Hv("itembillablestatus", r);
				string itemoverrideaccount = d.Hv("itemoverrideaccount", r);
				string itemoverrideaccountid = d.Hv("itemoverrideaccountid", r);
				string itemgroup = d.Hv("itemgroup", r);
				string itemgroupid = d.Hv("itemgroupid", r);
				String behavior = d.Hv("item_behavior", r);

				//if it is update request, we have to load the original item objects and then compare the objects in the request with the original object.
				// If the object has been changed, we keep the new value,... others remain the same
				int lineno = r;
				if (GetQbxmlMode() == 1)
				{                 
                    // Each mode 1 row must carry a behavior. Besides the error this check gives,
                    // the ToUpper calls below rely on it.
                    if (StringHelpers.mj(behavior))
                    {
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "item_behavior");
                    }

                    // A row that names a group, group id or line id is first offered to
                    // ApplyLineItem with the collected group records. If that returns true, the
                    // row has been handled and none of the per-line code below runs for it.
                    if (!(StringHelpers.mj(itemgroup) && StringHelpers.mj(itemgroupid) && StringHelpers.mj(itemlineid)) && ApplyLineItem(itemsToAdd, 0, d, r))
                    {
                        continue;
                    }

					// ADD appends a line. Its index is taken from p.pa() before p.pK() runs, so
					// with 3 existing lines the new one gets lineno 3. Its line id is "-1".
					if (behavior.ToUpper().Equals("ADD"))
					{ // for add, we set the id to be -1
						itemlineid = "-1";
						lineno = p.pa(); // this will add it
						p.pK();
					}
					else
					{
                        // DELETE and UPDATE need a line id. The id is added to deletedkeys with a
                        // trailing comma, which keeps the line from the deleteabsentlines sweep,
                        // and then a linear search finds its current index.
                        if (!StringHelpers.mj(itemlineid))
                        {
                            deletedkeys = deletedkeys + itemlineid + ",";
                            
                            int i;
                            for (i = 0; i < p.pa(); i++)
                            {
                                if (itemlineid.Equals(p.Kw(i)))
                                {
                                    lineno = i;
                                    break;
                                }
                            }

                            // Reaching the end of the current lines without a match means the
                            // lineid does not exist, which is an error.
                            if (i == p.pa())
                            {
								throw ErrorFactory.CreateError(
										"500",
										"The line item of lineid {0} can not be found.",
										itemlineid);
                            }
						}
						else
						{
							// Reached when a DELETE or UPDATE row has no itemlineid; the whole
							// request fails.
							throw ErrorFactory.CreateError(
									"500",
									"The {0} must be specified for update or delete line items.",
									"itemlineid");
						}
					}
					// The index is searched afresh for every row, so a deletion in an earlier row
					// cannot leave a stale index for later rows. continue skips every field setter
					// for the deleted line.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						// KK deletes by index, and the index comes from the current lines.
						p.KK(lineno);
						continue;
					}
					else if (behavior.ToUpper().Equals("UPDATE"))
					{
						// Only null is filled from the existing line; an empty string from the
						// request is kept. Filling these matters because the group-or-item choice
						// below depends on them: an update that names only a quantity still keeps
						// the line's existing group or item.
						if (itemgroup == null)
						{
							itemgroup = p.Kg(lineno);
						}
						if (itemgroupid == null)
						{
							itemgroupid = p.KD(lineno);
						}
						if (itemname == null)
						{
							itemname = p.KU(lineno);
						}
						if (itemid == null)
						{
							itemid = p.Ky(lineno);
						}
					}

					// Passes the row's line id to p.b at lineno; for ADD rows that id is "-1".
					p.b(lineno, itemlineid);
				}
				else if (GetQbxmlMode() == 0)
				{ // add request
					// In mode 0 each row appends one line with p.pK() and keeps lineno = r.
					p.pK();
				}

				// Group fields take precedence. If a row sets itemgroup and also itemname, it is
				// treated as a group, and itemname, description, cost, amount and the other
				// per-item fields are not applied. When neither pair is set, isgroup simply stays
				// false.
				bool isgroup = false;
				if (!StringHelpers.mj(itemgroup) || !StringHelpers.mj(itemgroupid))
				{
					isgroup = true;
				}
				else if (!StringHelpers.mj(itemname) || !StringHelpers.mj(itemid))
				{
					isgroup = false;
				}

				// Quantity and unit of measure are applied to both group and item lines.
				if (!StringHelpers.mj(itemquantity))
				{
					p.Pf(lineno, itemquantity);
				}

				if (HasValue(itemunitofmeasure))
				{
					p.Pa(lineno, itemunitofmeasure);
				}

				// A group line receives only its group name and id here; the per-item setters are
				// in the else branch.
				if (isgroup)
				{
					if (!StringHelpers.mj(itemgroup))
					{
						p.Pe(lineno, itemgroup);
					}
					if (!StringHelpers.mj(itemgroupid))
					{
						p.PK(lineno, itemgroupid);
					}
				}
				else
				{
					if (!StringHelpers.mj(itemname))
					{
						p.PP(lineno, itemname);
					}
					if (!StringHelpers.mj(itemid))
					{
						p.PS(lineno, itemid);
					}
					if (HasValue(itemdescription))
					{
						p.PQ(lineno, itemdescription);
					}
					if (!StringHelpers.mj(itemcost))
					{
						p.PH(lineno, itemcost);
					}
					if (!StringHelpers.mj(itemamount))
					{
						p.Pc(lineno, itemamount);
					}
					if (HasValue(itemcustomer))
					{
						p.PG(lineno, itemcustomer);
					}
					if (HasValue(itemcustomerid))
					{
						p.PJ(lineno, itemcustomerid);
					}
					if (HasValue(itemclass))
					{
						p.PW(lineno, itemclass);
					}
					if (HasValue(itemclassid))
					{
						p.Po(lineno, itemclassid);
					}
					if (HasValue(itemtaxcode))
					{
						p.Pt(lineno, itemtaxcode);
					}
					if (HasValue(itemtaxcodeid))
					{
						p.Pm(lineno, itemtaxcodeid);
					}
					if (!StringHelpers.mj(itembillablestatus))
					{
						// Billable status text is converted by
						// BillableStatusConverter.ParseBillableStatus before it reaches p.
						p.Px(lineno, BillableStatusConverter.ParseBillableStatus(itembillablestatus));
					}
					if (HasValue(itemoverrideaccount))
					{
						p.Pl(lineno, itemoverrideaccount);
					}
					if (HasValue(itemoverrideaccountid))
					{
						p.PN(lineno, itemoverrideaccountid);
					}
				}

                // The mode test comes first, and && short-circuits, so behavior, which may be null
                // in mode 0, is never dereferenced there. For an update that gives no itemamount,
                // the amount is recomputed from p.KT and p.KP, the values WriteItemLines emits as
                // itemcost# and itemquantity#. For example, 12.5 and 2 give FormatAmount(25). If
                // either parsed value is negative, the amount is left as it was.
                if ((GetQbxmlMode() == 1) && behavior.ToUpper().Equals("UPDATE")
                    && StringHelpers.mj(itemamount)) // amount not specified
                {
                    double quantity = 0;
                    double unitprice = 0;

                    quantity = ParseAmountOrMinusOne(p.KT(lineno));
                    unitprice = ParseAmountOrMinusOne(p.KP(lineno));

                    if ((quantity >= 0) && (unitprice >= 0))
                    {
                        p.Pc(lineno, FormatAmount(quantity * unitprice));
                    }
                }
			}

            // Runs after every row, so records changed by ApplyLineItem are written back only once
            // all rows have been seen.
            if (GetQbxmlMode() == 1)
            {
                for (int i = 0; i < itemsToAdd.F(); ++i)
                {   
                    // Taken anew on each pass, because p.pK() below grows the collection.
                    int lineno = p.pa();

                    LineItemRecord item = (LineItemRecord) itemsToAdd.Q(i);
                    string itemgroupid = item.d();

                    // A record whose d() is "-1" becomes a new line at the end of p. Any other id
                    // is protected from the absent-line sweep and written to the first existing
                    // line whose p.Kw matches it. If none matches, the record is dropped without
                    // an error.
                    if (itemgroupid.Equals("-1"))
                    {
                        p.pK();
                        p.PV(lineno, item.b());
                    }
                    else
                    {
                        deletedkeys = deletedkeys + itemgroupid + ",";

                        int z=0;
                        for (; z < lineno; z++)
                        {
                            if (itemgroupid.Equals(p.Kw(z)))
                            {
                                p.PV(z, item.b());
                                break;
                            }
                        }
                    }
                }

                // deleteabsentlines is lowercased and checked by substring, so a single value can
                // hold both this token and the expense token that ApplyExpenseLines looks for.
                if (GetQbxmlMode() == 1 && !StringHelpers.mj(d.jq("deleteabsentlines")))
                {
                    string deleteabsentlines = d.jq("deleteabsentlines").ToLower();

                    if (deleteabsentlines.Contains("creditcardcreditlineitems"))
                    {
                        // Each id from the entry snapshot that does not appear in deletedkeys is
                        // removed. Its index is looked up again in the current lines, because
                        // earlier deletions in this loop shift later indexes.
                        for (int d1 = 0; d1 < itemsToDelete.Length; d1++)
                        {
                            string deletionId = itemsToDelete[d1];

                            if (deletedkeys.IndexOf(deletionId) == -1)
                            {
                                for (int d2 = 0; d2 < p.pa(); ++d2)
                                {
                                    if (deletionId.Equals(p.Kw(d2)))
                                    {
                                        p.KK(d2);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Set when the request had item rows and no item lines remain.
                // ApplyTransactionFields still throws if no expense lines remain either, so the
                // flag is only sent alongside surviving expense lines.
                if (itemrows > 0 
                    && p.pa() == 0)
                {
                    p.wU("ClearItemLinesFlag=True");
                }
            }
		}

        /// <summary>
        /// Applies expense rows to p in the same way ApplyItemLines handles items, minus group
        /// records, the null-field fill on UPDATE and the amount recompute. Row count, ADD and
        /// DELETE handling, line id lookup, deleteabsentlines and the clear flag follow the item
        /// logic, using p.pq(), p.g and the expense names.
        /// </summary>
        private void ApplyExpenseLines(RequestContext3 d, CreditCardCreditDeleteRequest p)
        {
            string[] expensesToDelete = null;

            int expenserows = 0;
            if (GetQbxmlMode() == 1)
            {
                // Snapshot of the existing expense line ids, used to drive deleteabsentlines.
                expensesToDelete = new string[p.pq()];

                for (int i = 0; i < p.pq(); ++i)
                {
                    expensesToDelete[i] = p.g(i);
                }

                // In mode 1, rows are counted from the expensebehavior parameter.
                expenserows = d.jU("expensebehavior");
            }
            else if (GetQbxmlMode() == 0)
            {
                // Same maximum search as for items, over names XR returns for "expense*"; for
                // example, XX values 2 and 4 give expenserows = 4.
                IRequestParams x = d.Xp();
                string[] z = x.XR("expense*");
                expenserows = 0;
                for (int k = 0; k < z.Length; k++) //find maximum expense*#
                {
                    if (x.XX(z[k]) > expenserows)
                        expenserows = x.XX(z[k]);
                }
                // p.pB() is called once, before the mode 0 rows are appended.
                p.pB();
            }

            //iterate on the rows for values
            string deletedkeys = "";
            // Each row reads the r-th value of every expense field with d.Hv.
            for (int r = 0; r < expenserows; r++)
            {
                string account = d.Hv("expenseaccount", r);
                string accountid = d.Hv("expenseaccountid", r);
                string memo = d.Hv("expensememo", r);
                string amount = d.Hv("expenseamount", r);
                string billablestatus = d.Hv("expensebillablestatus", r);
                string customer = d.Hv("expensecustomer", r);
                string customerid = d.Hv("expensecustomerid", r);
                string classname = d.Hv("expenseclass", r);
                string classid = d.Hv("expenseclassid", r);
                string taxcode = d.Hv("expensetaxcode", r);
                string taxcodeid = d.Hv("expensetaxcodeid", r);
                string expenselineid = d.Hv("expenselineid", r);
                string behavior = d.Hv("expensebehavior", r);

                //if it is update request, we have to load the original item objects and then compare the objects in the request with the original object.
                // If the object has been changed, we keep the new value,... others remain the same
                int lineno = r;
                if (GetQbxmlMode() == 1)
                {
                    // A mode 1 row with no behavior fails the whole request, as for items.
                    if (StringHelpers.mj(behavior))
                    {
                        throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "expensebehavior");
                    }

                    // With 2 existing expense lines, an ADD row gets lineno 2 and line id "-1"
                    // before p.pU() appends it.
                    if (behavior.ToUpper().Equals("ADD"))
                    { // for add, we set the id to be -1
                        expenselineid = "-1";
                        lineno = p.pq(); // this will add it
                        p.pU();
                    }
                    else
                    {
                        // The id is recorded in deletedkeys and located by a linear search over
                        // p.g; an id that is missing or unmatched throws.
                        if (!StringHelpers.mj(expenselineid))
                        {
                            deletedkeys = deletedkeys + expenselineid + ",";

                            int i;
                            for (i = 0; i < p.pq(); i++)
                            {
                                if (expenselineid.Equals(p.g(i)))
                                {
                                    lineno = i;
                                    break;
                                }
                            }

                            if (i == p.pq())
                            {
                                throw ErrorFactory.CreateError(
                                        "500",
                                        "The expense item of lineid {0} can not be found.",
                                        expenselineid);
                            }
                        }
                        else
                        {
                            throw ErrorFactory.CreateError(
                                    "500",
                                    "The {0} must be specified for update or delete line items.",
                                    "expenselineid");
                        }
                    }
                    // The single-argument p.P removes by the index just found and skips the
                    // setters; the two-argument p.P below is a different overload.
                    if (behavior.ToUpper().Equals("DELETE"))
                    {
                        // Deletion uses the index from the current lines, the same way as for
                        // item lines.
                        p.P(lineno);
                        continue;
                    }

                    // Passes the row's line id to p.x; for ADD rows it is "-1".
                    p.x(lineno, expenselineid);
                }
                else if (GetQbxmlMode() == 0)
                {  // add request
                    p.pU();
                }

                // Fields that the request leaves empty are not passed to p for this line, for ADD
                // and UPDATE alike.
                if (!StringHelpers.mj(account))
                {
                    p.P(lineno, account);
                }

                if (!StringHelpers.mj(accountid))
                {
                    p.V(lineno, accountid);
                }

                if (HasValue(memo))
                {
                    p.l(lineno, memo);
                }

                if (!StringHelpers.mj(amount))
                {
                    p.S(lineno, amount);
                }

                if (!StringHelpers.mj(billablestatus))
                {
                    // The text status is converted by BillableStatusConverter.ParseBillableStatus,
                    // as for item lines.
                    p.Q(lineno, BillableStatusConverter.ParseBillableStatus(billablestatus));
                }

                if (HasValue(customer))
                {
                    p.m(lineno, customer);
                }

                if (HasValue(customerid))
                {
                    p.W(lineno, customerid);
                }

                if (HasValue(classname))
                {
                    p.J(lineno, classname);
                }

                if (HasValue(classid))
                {
                    p.c(lineno, classid);
                }

                if (HasValue(taxcode))
                {
                    p.d(lineno, taxcode);
                }

                if (HasValue(taxcodeid))
                {
                    p.u(lineno, taxcodeid);
                }
            }

            // Same sweep as for items. Snapshot ids that no UPDATE or DELETE row named are removed
            // when deleteabsentlines contains "creditcardcreditexpenseitems".
            if (GetQbxmlMode() == 1 && !StringHelpers.mj(d.jq("deleteabsentlines")))
            {
                string deleteabsentlines = d.jq("deleteabsentlines").ToLower();

                if (deleteabsentlines.Contains("creditcardcreditexpenseitems"))
                {
                    for (int d1 = 0; d1 < expensesToDelete.Length; d1++)
                    {
                        string deletionId = expensesToDelete[d1];

                        if (deletedkeys.IndexOf(deletionId) == -1)
                        {
                            for (int d2 = 0; d2 < p.pq(); ++d2)
                            {
                                if (deletionId.Equals(p.g(d2)))
                                {
                                    p.P(d2);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Set only when the request had expense rows and none are left afterwards.
            if (GetQbxmlMode() == 1 && expenserows > 0 && p.pq() == 0)
            {
                p.wU("ClearExpenseLinesFlag=True");
            }
        }

        /// <summary>
        /// Applies custom field rows named customfield_name and customfield_value, then calls
        /// AddCreditCardCreditCustomFields. It first asks through wU for TxnID, EditSequence and
        /// DataExtRet as return elements. p.wy(p.wH()) runs before the rows when there are any, and
        /// again after them if at least one row had a name.
        /// </summary>
        protected internal void ApplyCustomFields(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
			int num_rows = d.jU("customfield_name");
			bool is_set = false;
			
			p.wU("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			
			int i;
			if (num_rows > 0)
			{
				p.wy(p.wH());
			}
			
			for (i = 0; i < num_rows; i++)
			{
				// Rows whose name is empty under StringHelpers.mj are skipped, and they do not
				// count toward is_set.
				string dataextname = d.Hv("customfield_name", i);
				
				if (!StringHelpers.mj(dataextname))
				{
					string dataextvalue = d.Hv("customfield_value", i);
					
					// A named field with no value is sent as an empty string, not null.
					dataextvalue = dataextvalue != null ? dataextvalue : "";
					
					p.Pu(dataextname, dataextvalue);
						
					is_set = true;
				}
			}
			if (is_set)
			{
				p.wy(p.wH());
			}
			
			AddCreditCardCreditCustomFields(d, p);
		}

		/// <summary>
		/// An empty FieldFilter has count 0, which WriteTransactionRow treats as "write every
		/// field".
		/// </summary>
		protected internal void WriteOutput(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
			WriteFilteredOutput(d, p, new FieldFilter<string>());
		}

		/// <summary>
		/// Uses "" as the rows@next value.
		/// </summary>
		protected internal void WriteFilteredOutput(RequestContext3 d, CreditCardCreditDeleteRequest p, FieldFilter<string> ecults)
		{
			WriteOutputRows(d, p, "", ecults);
		}

		/// <summary>
		/// Logs the response before writing anything. outputitem "lineitem" or "expenseitem"
		/// (exact, case-sensitive match) gives one row per line of that kind, each repeating the
		/// header fields. Any other value gives a single row with the header, then expense lines,
		/// then item lines, closed by rows@next and d.XU().
		/// </summary>
		protected internal void WriteOutputRows(RequestContext3 d, CreditCardCreditDeleteRequest p, string s, FieldFilter<string> ecults)
		{
			LogResponse(d, p);
			string q = d.jq("outputitem");
			if (!(StringHelpers.mj(q)) && q.Equals("lineitem"))
			{//for line item only
				WriteItemLines(d, p, true, s, ecults);
			}
			else if (!(StringHelpers.mj(q)) && q.Equals("expenseitem"))
			{ //for expense line item only
				WriteExpenseLines(d, p, true, s, ecults);
			}
			else
			{//for both transaction and line item and expense row
				WriteTransactionRow(d, p, ecults);
				WriteExpenseLines(d, p, false, s, ecults);
				WriteItemLines(d, p, false, s, ecults);
				d.Hf("rows@next", s);
				d.XU();
			}
		}

		/// <summary>
		/// Writes the header fields. When the filter has entries, only fields whose element name it
		/// contains are written, while amount is written whatever the filter holds. Date,
		/// TimeModified and TimeCreated are skipped when empty. For example, a filter holding only
		/// "Memo" yields memo and amount.
		/// </summary>
		private void WriteTransactionRow(RequestContext3 d, CreditCardCreditDeleteRequest p, FieldFilter<string> ecults)
		{
			int ect = ecults.c();
			if (ect == 0 || ecults.Contains("TxnID"))
			{
				d.Hf("id", p.wH());
			}

			if (ect == 0 || ecults.Contains("AccountRef"))
			{
				d.Hf("accountid", p.pp());
				d.Hf("accountname", p.pw());
			}

			if (ect == 0 || ecults.Contains("Memo"))
			{
				d.Hf("memo", p.pI());
			}

			if (ect == 0 || ecults.Contains("PayeeEntityRef"))
			{
				d.Hf("payeename", p.po());
				d.Hf("payeeid", p.pD());
			}

			if (ect == 0 || ecults.Contains("RefNumber"))
			{
				d.Hf("referencenumber", p.wC());
			}

			if (!(StringHelpers.mj(p.wj())))
			{
                if (ect == 0 || ecults.Contains("TxnDate"))
				{
					d.Hf("date", p.wj());
				}
			}

			d.Hf("amount", p.pe());

			if (ect == 0 || ecults.Contains("ExchangeRate"))
			{
				d.Hf("exchangerate", p.wU("ExchangeRate"));
			}

			if (ect == 0 || ecults.Contains("IsTaxIncluded"))
			{
				d.Hf("istaxincluded", p.wU("IsTaxIncluded"));
			}

            if (!(StringHelpers.mj(p.wU("TimeModified"))))
            {
                if (ect == 0 || ecults.Contains("TimeModified"))
                {
                    d.Hf("timemodified", p.wU("TimeModified"));
                }
            }

            if (!(StringHelpers.mj(p.wU("TimeCreated"))))
            {
                if (ect == 0 || ecults.Contains("TimeCreated"))
                {
                    d.Hf("timecreated", p.wU("TimeCreated"));
                }
            }

            // The counts are written from p.pa() and p.pq(). itemcount is filtered by
            // "ItemLineRet" and expenseitemcount by "ExpenseLineRet".
            int lic = p.pa();
            if (ect == 0 || ecults.Contains("ItemLineRet"))
            {
                d.Hf("itemcount", "" + lic);
            }
            int xic = p.pq();
            if (ect == 0 || ecults.Contains("ExpenseLineRet"))
            {
                d.Hf("expenseitemcount", "" + xic);
            }

			// Custom field values are written last, from p.wf(), and the filter does not apply to
			// them.
			SetCustomFieldValues(d, p.wf());
		}

		/// <summary>
		/// Writes every item line. A line with a non-empty p.Kg(j) is a group. Its amount comes
		/// from a LineItemRecord built from p.wL() and p.Kf(j), and then each of the record's f.P()
		/// sub-lines is written with the group's name and id. With rowPerLine, a group with 3
		/// sub-lines produces 4 rows: one for the group and one for each sub-line. Each of those
		/// rows also carries the header fields.
		/// </summary>
		private void WriteItemLines(RequestContext3 d, CreditCardCreditDeleteRequest p, bool rowPerLine, string s, FieldFilter<string> ecults)
		{
			for (int j = 0; j < p.pa(); j++)
			{
				string itemname = p.KU(j);
				string itemid = p.Ky(j);
				string itemlineid = p.Kw(j);
				string itemgroup = p.Kg(j);
				string itemgroupid = p.KD(j);
				string itemdescription = p.KV(j);
				string itemquantity = p.KP(j);
				string itemtaxcode = p.Kb(j);
				string itemtaxcodeid = p.Kc(j);
				string itemunitofmeasure = p.Kq(j);
				string itemoverrideaccount = p.Ki(j);
				string itemoverrideaccountid = p.Ke(j);
				string itemcost = p.KT(j);
				string itemcustomer = p.Kr(j);
				string itemcustomerid = p.Kl(j);
				string itemclass = p.Ko(j);
				string itemclassid = p.Ka(j);
				int itembillablestatus = p.Km(j);

				d.Hf("itemname#", itemname);
				d.Hf("itemid#", itemid);
				d.Hf("itemlineid#", itemlineid);
				d.Hf("itemgroup#", itemgroup);
				d.Hf("itemgroupid#", itemgroupid);
				d.Hf("itemdescription#", itemdescription);
				d.Hf("itemquantity#", itemquantity);
				d.Hf("itemtaxcode#", itemtaxcode);
				d.Hf("itemtaxcodeid#", itemtaxcodeid);
				d.Hf("itemunitofmeasure#", itemunitofmeasure);
				d.Hf("itemoverrideaccount#", itemoverrideaccount);
				d.Hf("itemoverrideaccountid#", itemoverrideaccountid);
				d.Hf("itemcost#", itemcost);
				d.Hf("itemcustomer#", itemcustomer);
				d.Hf("itemcustomerid#", itemcustomerid);
				d.Hf("itemclass#", itemclass);
				d.Hf("itemclassid#", itemclassid);
				d.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(itembillablestatus));

				// Same value written as itemgroup# above; its emptiness decides whether the line
				// is expanded as a group.
				string ubamnt = p.Kg(j);

				if (!(StringHelpers.mj(ubamnt)))
				{
                    LineItemRecord f = new LineItemRecord();

					// Built in the same sequence ApplyItemLines uses for its records, before f.r()
					// and the sub-line getters are read.
					f.P(0);
					f.YS(p.wL());
					f.Th(p.Kf(j));

					d.Hf("itemamount#", f.r());

					if (rowPerLine)
					{
						WriteTransactionRow(d, p, ecults);

						d.Hf("rows@next", s);
						
						d.XU();
					}
					for (int ri = 0; ri < f.P(); ++ri)
					{
						d.Hf("itemamount#", f.V(ri));
						d.Hf("itemname#", f.Z(ri));
						d.Hf("itemid#", f.i(ri));
						d.Hf("itemlineid#", f.Yh(ri));
						d.Hf("itemgroup#", f.u());
						d.Hf("itemgroupid#", f.h());
						d.Hf("itemdescription#", f.S(ri));
						d.Hf("itemquantity#", f.YV(ri));
						d.Hf("itemtaxcode#", f.Yb(ri));
						d.Hf("itemtaxcodeid#", f.Yu(ri));
						d.Hf("itemunitofmeasure#", f.Yc(ri));
						d.Hf("itemoverrideaccount#", f.YO(ri));
						d.Hf("itemoverrideaccountid#", f.Yx(ri));
						d.Hf("itemcost#", f.u(ri));
						d.Hf("itemcustomer#", f.c(ri));
						d.Hf("itemcustomerid#", f.b(ri));
						d.Hf("itemclass#", f.g(ri));
						d.Hf("itemclassid#", f.A(ri));
						d.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(f.r(ri)));
						if (rowPerLine)
						{
							WriteTransactionRow(d, p, ecults);
							d.Hf("rows@next", s);
							d.XU();
						}
					}
				}
				else
				{
					// A plain line takes its amount from p.Kn(j).
					d.Hf("itemamount#", p.Kn(j));
					if (rowPerLine)
					{
						WriteTransactionRow(d, p, ecults);
						d.Hf("rows@next", s);
						d.XU();
					}
				}
			}
		}

		/// <summary>
		/// Writes each expense line's fields. With rowPerLine, every line is closed as its own row
		/// together with a copy of the header fields.
		/// </summary>
		private void WriteExpenseLines(RequestContext3 d, CreditCardCreditDeleteRequest p, bool rowPerLine, string s, FieldFilter<string> ecults)
		{
			for (int j = 0; j < p.pq(); j++)
			{
				d.Hf("expensememo#", p.h(j));
				d.Hf("expenseaccount#", p.n(j));
				d.Hf("expenseaccountid#", p.T(j));
				d.Hf("expenseamount#", p.r(j));
				d.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(p.l(j)));
				d.Hf("expensecustomer#", p.i(j));
				d.Hf("expensecustomerid#", p.m(j));
				d.Hf("expenseclass#", p.c(j));
				d.Hf("expenseclassid#", p.b(j));
				d.Hf("expensetaxcode#", p.Ks(j));
				d.Hf("expensetaxcodeid#", p.J(j));
				d.Hf("expenselineid#", p.g(j));

				if (rowPerLine)
				{
					WriteTransactionRow(d, p, ecults);
					d.Hf("rows@next", s);
					d.XU();
				}
			}
		}

		/// <summary>
		/// Writes to the log only when a logfile parameter is set. Mode 1 is labelled an update and
		/// mode 0 an add, both followed by p.wv(). Any other mode logs only StringHelpers.rr(this)
		/// and "request sent".
		/// </summary>
		protected internal void LogRequest(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
			string logfile = d.jq("logfile");
			if (!(StringHelpers.mj(logfile)))
			{
				string info = "";
				if (GetQbxmlMode() == 1)
				{
					info += "Update request:\r\n" + p.wv() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					info += "Add request\r\n" + p.wv() + "\r\n";
				}
				else
				{
					info += StringHelpers.rr(this) + " request sent\r\n";
				}
				LogManager.Q(logfile).A(3, "\r\n" + info);
			}
		}

		/// <summary>
		/// Called from WriteOutputRows before any output is written; it logs p.wf() when a logfile
		/// parameter is present.
		/// </summary>
		protected internal void LogResponse(RequestContext3 d, CreditCardCreditDeleteRequest p)
		{
			string logfile = d.jq("logfile");
			if (!(StringHelpers.mj(logfile)))
			{
				LogManager.Q(logfile).A(3, "\r\nResponse:\r\n" + p.wf());
			}
		}
	}
}

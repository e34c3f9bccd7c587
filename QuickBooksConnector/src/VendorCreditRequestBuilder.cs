/*
 * Describes the vendor credit fields, copies request input into a VendorCreditData object for add
 * or update, and writes that object back out as output rows. ApplyHeaderFields drives the request
 * side: it applies the header values, then runs ApplyItemLines and ApplyExpenseLines. Both line
 * passes branch on GetQbxmlMode, with 0 taking the add path and 1 the update path, as LogRequest
 * labels them. In update mode, request rows are matched to existing lines by line id and given
 * ADD, DELETE or UPDATE behavior, and lines the request never names can be removed when
 * deleteabsentlines asks for it. BuildOutputRows drives the response side and picks a row layout
 * from the outputitem parameter, repeating WriteHeaderFields on every row when lines are
 * flattened. LogRequest and LogResponse write only when a logfile parameter is present.
 */
using System;
using QuickBooksSearch = QuickBooksConnector;

namespace QuickBooksConnector
{

    /// <summary>
    /// Methods called here without a receiver, such as GetQbxmlMode, HasValue, FormatDate,
    /// FormatAmount, ApplyLineItem and SetCustomFieldValues, resolve through this class or its base
    /// QbXmlBuilder. The mode they return decides which branch every apply and log method takes.
    /// </summary>
    internal class VendorCreditRequestBuilder : QbXmlBuilder
    {
        /*****************************************************
         * Return filter fields string.
         */
        protected internal virtual string GetHeaderInputs()
        {
            // The header inputs are accumulated as one markup string through XmlBuilder.XI and
            // returned whole. The date input gets req=true only when GetQbxmlMode() is 0, the add
            // path; in update mode a date may be left out and the existing one stays.
            XmlBuilder sbfilter = new XmlBuilder();


            // The vendor name and vendor id inputs both exist so a caller can give either one;
            // ApplyHeaderFields checks each of them independently.
            sbfilter.XI("<input name=vendorname             desc='Reference to the vendor for this transaction.'/>");
            sbfilter.XI("<input name=vendorid               desc='Reference to the vendor for this transaction.'/>");
            // The ternary adds an empty string in any mode other than 0, so the tag then ends
            // right after the description.
            sbfilter.XI("<input name=date                   desc='Date of transaction.'  " + (GetQbxmlMode() == 0 ? "req=true" : "") + "/>");
            sbfilter.XI("<input name=referencenumber        desc='Reference number for the transaction.'/>");
            sbfilter.XI("<input name=accountspayable        desc='Reference to the Accounts Payable account.'/>");
            sbfilter.XI("<input name=accountspayableid      desc='Reference to the Accounts Payable account.'/>");
            // This name is read back in ApplyHeaderFields and converted through BoolConverter.d
            // before it is applied.
            sbfilter.XI("<input name=includelinkedtxns      desc='Indicates whether to include linked transactions in the response.' />");
            sbfilter.XI("<input name=memo                   desc='Memo of transaction.'/>");
            // These four inputs are not applied through their own calls: ApplyHeaderFields passes
            // them to qbRS.yg as Name=value strings.
            sbfilter.XI("<input name=istaxincluded          desc='Determines if tax is included in the transaction amount.'/>");
            sbfilter.XI("<input name=taxcode                desc='The type of sales tax that will be charged for this Vendor Credit.'/>");
            sbfilter.XI("<input name=taxcodeid              desc='The type of sales tax that will be charged for this Vendor Credit.'/>");
            sbfilter.XI("<input name=exchangerate           desc='Indicates the exchange rate for the transaction.'/>");
            sbfilter.XI("<input name=memo                   desc='Memo of transaction.'/>");
            string rs = sbfilter.ToString();
            return rs;
        }

        /*****************************************************
         * Return inputting item's fields string.
         */
        protected internal virtual string GetItemInputs()
        {
            // The trailing '#' marks an input that repeats once per line. ApplyItemLines reads
            // each such name with a row index i through filter.Hv. The tabs sit inside the string
            // literals only as padding between attributes.
            string v = "" + "<input name=itemname#     \t\t\t\t      desc='The name of the kind of item.' />";
            v += "<input name=itemid#     \t\t\t\t              desc='The id of the kind of item.' />";
            v += "<input name=itemgroup#     \t\t\t\t          desc='The name of the group of line items.' />";
            v += "<input name=itemgroupid#     \t\t\t\t        desc='The id of the group of line items.' />";
            v += "<input name=itemdescription#     \t\t\t\t    desc='A description of the item.' />";
            v += "<input name=itemquantity#     \t\t\t\t        desc='The quantity of items or item group.' />";
            // The version notes in the descriptions are text only; nothing in this class checks
            // the version before the tax code is applied.
            v += "<input name=itemtaxcode#     \t\t\t\t        desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />";
            v += "<input name=itemtaxcodeid#      \t\t\t\t      desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />";
            v += "<input name=itemamount#     \t\t\t\t          desc='The total amount of this item.' />";
            v += "<input name=itemunitofmeasure#     \t\t\t\t  desc='Unit of measure describing the Quantity. This requires QBXML Version 7.0 or higher.' />";
            v += "<input name=itemoverrideaccount#     \t\t\t\tdesc='An account which will override the default account for the line item.' />";
            v += "<input name=itemcost#     \t\t\t\t            desc='Unit cost for an item.' />";
            v += "<input name=itemcustomer#     \t\t\t\t        desc='The name of the customer who ordered the item. ' />";
            v += "<input name=itemcustomerid#     \t\t\t\t      desc='The id of the customer who ordered the item. ' />";
            v += "<input name=itemclass#     \t\t\t\t          desc='The class of item.' />";
            v += "<input name=itemclassid#     \t\t\t\t        desc='The class of item.' />";
            // upd
            if (GetQbxmlMode() == 1) v += "<input name=itemlineid#     desc='The line id of the item. This lineId used to update this item.' />";
            // Like the line id input, the behavior input is listed only in update mode. Its key,
            // item_behavior, must match the name ApplyItemLines reads both for the loop bound and
            // for each row's behavior.
            if (GetQbxmlMode() == 1) v += "<input name=item_behavior#   desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>";
            // The listed values are the ones BillableStatusConverter.ParseBillableStatus receives
            // when ApplyItemLines handles this input.
            v += "<input name=itembillablestatus#     \t\t\t\t  desc='Billing status of this item.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";
            return v;
        }
        /************************************************
         * Return inputting expense's fields string.
         */
        protected internal virtual string GetExpenseInputs()
        {
            // Expense lines use the same per-row '#' convention as item lines. There is no group
            // concept, so no group inputs are listed here.
            string v = "" + "<input name=expenseaccount#               desc='The account that this expense is being charged to.'/>";
            v += "<input name=expenseaccountid#                  desc='The account that this expense is being charged to.'/>";
            v += "<input name=expensememo#                       desc='A memo for this expense line.'/>";
            v += "<input name=expenseamount#     \t              desc='The total amount of this expense line.' />";
            // The billable status values are spread over two concatenated literals, which form a
            // single input tag.
            v += "<input name=expensebillablestatus#     \t\t\t\tdesc='The billing status of this expense line. ' "
            + " values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";
            v += "<input name=expensecustomer#     \t\t\t\t      desc='The customer associated with this expense line.' />";
            v += "<input name=expensecustomerid#     \t\t\t\t    desc='The customer associated with this expense line.' />";
            v += "<input name=expenseclass#     \t\t\t\t          desc='The class name of this expense. ' />";
            v += "<input name=expenseclassid#     \t\t\t\t        desc='The class id of this expense. ' />";
            v += "<input name=expensetaxcode#     \t\t\t\t        desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />";
            v += "<input name=expensetaxcodeid#      \t\t\t\t    desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />";
            // upd
            if (GetQbxmlMode() == 1) v += "<input name=expensebehavior#  desc='The behavior for the expense. This is required for updating expenses. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>";
            v += "<input name=expenselineid#                     desc='The line id of this item. The lineId can be used to update this item.'/> ";
            return v;
        }

        /********************************
         * Return output data string.
         */
        public static readonly string HeaderOutputFields = ""
          + "<output name=id           \t\t              desc='The refId of the record.'/>"
          + "<output name=referencenumber             desc='Reference number for the transaction.'/>"
          + "<output name=vendorname                  desc='Vendor for this transaction'/>"
          + "<output name=vendorid                    desc='Vendor for this transaction'/>"
          + "<output name=date                        desc='Date of transaction.'/>"
          + "<output name=accountspayable             desc='Reference to the Accounts Payable account.'/>"
          + "<output name=accountspayableid           desc='Reference to the Accounts Payable account.'/>"
          + "<output name=amount                      desc='Amount of the transaction.'/>"
          + "<output name=includelinkedtxns           desc='Indicates whether to include linked transactions in the response.'/>"
          + "<output name=memo                        desc='Memo for the transaction.'/>"
          + "<output name=istaxincluded               desc='Determines if tax is included in the transaction amount.'/>"
          + "<output name=taxcode                     desc='The type of sales tax that will be charged for this Vendor Credit.'/>"
          + "<output name=taxcodeid                   desc='The type of sales tax that will be charged for this Vendor Credit.'/>"
          + "<output name=exchangerate                desc='Indicates the exchange rate for the transaction.'/>"
          + "<output name=txnnumber                   desc='The transaction number.'/>"
          + "<output name=timecreated                 desc='The time the transaction was created.'/>"
          + "<output name=timemodified                desc='The time the transaction was modified.'/>"
          + "<output name=editsequence                desc='An identifier for this copy of the object.'/>"
          + QbXmlBuilder.CustomFieldOutputSpec;

        /*******************
         * Return output item's data string.
         */
        public static readonly string ItemOutputFields = ""
          + "<output name=itemcount                        desc='The count of line items.'/>"
          + "<output name=itemname#                        desc='The item name.'/>"
          + "<output name=itemid#                          desc='The item id.'/>"
          + "<output name=itemgroup#                   desc='Item group name. Reference to a group of line items this item is part of.'/>"
          + "<output name=itemgroupid#                     desc='Item group id. Reference to a group of line items this item is part of.'/>"
          + "<output name=itemdescription#                        desc='A description of the item.'/>"
          + "<output name=itemquantity#                         desc='The quantity of items or item group.'/>"

          + "<output name=itemtaxcode#                 desc='Sales tax information for this item.'/>"
          + "<output name=itemtaxcodeid#                   desc='Sales tax information for this item.'/>"

          + "<output name=itemamount#                      desc='Total amount for this item.'/>"
          + "<output name=itemunitofmeasure#               desc='Unit of measure describing the Quantity.'/>"
          + "<output name=itemoverrideaccount#     \t\t\t\tdesc='An account which will override the default account for the line item.' />"
          + "<output name=itemoverrideaccountid#     \t\t\tdesc='An account which will override the default account for the line item.' />"
          + "<output name=itemcost#                        desc='Unit cost for item.'/>"
          + "<output name=itemcustomer#                desc='The name of the customer who ordered the item.'/>"
          + "<output name=itemcustomerid#                  desc='The id of the customer who ordered the item.'/>"
          + "<output name=itemclass#                   desc='The class name of the item.'/>"
          + "<output name=itemclassid#                     desc='The class id of the item.'/>"
          + "<output name=itemlineid#                      desc='The line id of the item. This lineId can be used to update this item.'/>"
          + "<output name=itembillablestatus#              desc='Billing status of this item.'/>"
          ;

        /***********************
        * Return output expense item's data string.
        */
        public static readonly string ExpenseOutputFields = ""
          + "<output name=expenseitemcount     \t            desc='The count of expense lines.'/>"
          + "<output name=expensememo#                      desc='A memo for this expense line.'/>"
          + " <output name=expenseaccount#                   desc='The account that this expense is being charged to.'/>"
          + " <output name=expenseaccountid#                 desc='The account that this expense is being charged to.'/>"
          + " <output name=expenseamount#                    desc='The total amount of this expense line.'/>"
          + " <output name=expensebillablestatus#            desc='The billing status of this expense line.'/>"
          + " <output name=expensecustomer#              desc='The customer associated with this expense line.'/>"
          + " <output name=expensecustomerid#                desc='The customer associated with this expense line.'/>"
          + " <output name=expenseclass#                 desc='The class name of this expense.'/>"
          + " <output name=expenseclassid#                   desc='The class id of this expense.'/>"
          + " <output name=expensetaxcode#               desc='Sales tax information for this item.'/>"
          + " <output name=expensetaxcodeid#                 desc='Sales tax information for this item.'/>"
          + " <output name=expenselineid#                    desc='The line id of this item. The lineId can be used to update this item.'/> "
          ;

        /// <summary>
        /// These '#' names are the ones WriteLinkedTxns writes for each linked transaction. They
        /// form the row content when outputitem is linkedtxn.
        /// </summary>
        public static readonly string LinkedTxnOutputFields = ""
          + "<output name=transactionid#                   desc='ID of a linked transaction.'/>"
          + "<output name=transactiontype#                 desc='Type of a linked transaction.'/>"
          + "<output name=transactionreferencenumber#            desc='Reference number of a linked transaction.'/>"
          + "<output name=transactionlinktype#             desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/>"
          + "<output name=transactionamount#               desc='Amount of a linked transaction.'/>"
          + "<output name=transactiondate#                 desc='Date of a linked transaction.'/>";

        /****************************
         * Set header fields.
         */
        protected internal void ApplyHeaderFields(RequestContext3 filter, VendorCreditData qbRS)
        {
          // read fileds
          string vcRefNumberv = filter.jq("referencenumber");
          // Header values are read first, and each is applied below only when HasValue accepts it,
          // so an empty input leaves the existing value on qbRS during an update.
          string vcNameV = filter.jq("vendorname");
          string vcIDV = filter.jq("vendorid");
          string dtDateV = filter.jq("date");
          // main
          string vcAccRefNameV = filter.jq("accountspayable");
          string vcAccRefIDV = filter.jq("accountspayableid");
          string vcMemoV = filter.jq("memo");
          // Despite its name, this variable holds the includelinkedtxns input, not an amount.
          string dbAmountV = filter.jq("includelinkedtxns"); // Include linked transactions
          string enIsTaxIncludedV = filter.jq("istaxincluded");
          string vcSalesTaxCodeName = filter.jq("taxcode");
          string vcSalesTaxCodeId = filter.jq("taxcodeid");
          string dbExchangeRate = filter.jq("exchangerate");

          // Each header value is passed to its own qbRS call. The vendor name and id are applied
          // independently, so a request may set both.
          if (this.HasValue(vcRefNumberv))
          {
            qbRS.yN(vcRefNumberv);
          }

          if (this.HasValue(vcNameV))
          {
            qbRS.yq(vcNameV);
          }
          if (this.HasValue(vcIDV))
          {
            qbRS.yd(vcIDV);
          }
          if (this.HasValue(dtDateV))
          {
            // The date goes through FormatDate before it is applied, so the caller's date string
            // is not passed on as given.
            qbRS.yW(this.FormatDate(dtDateV));
          }

          if (this.HasValue(vcAccRefNameV))
          {
            // The payables account name and id are applied independently, in the same way as the
            // vendor name and id.
            qbRS.O(vcAccRefNameV);
          }
          if (this.HasValue(vcAccRefIDV))
          {
            qbRS.b(vcAccRefIDV);
          }

          if (this.HasValue(vcMemoV))
          {
            qbRS.yI(vcMemoV);
          }

          if (this.HasValue(dbAmountV))
          {
            // The text value is first converted with BoolConverter.d, so the call receives the
            // converted result rather than the raw string.
            qbRS.Oy(BoolConverter.d(dbAmountV));
          }

          if (this.HasValue(enIsTaxIncludedV))
          {
            // These values are passed as Name=value strings. WriteHeaderFields reads them back
            // with qbRS.yg under the same names, for example IsTaxIncluded and ExchangeRate, so
            // those names must stay in step.
            qbRS.yg("IsTaxIncluded=" + enIsTaxIncludedV);
          }

          if (this.HasValue(vcSalesTaxCodeName))
          {
            // SalesTaxCodeName and SalesTaxCodeId are the names WriteHeaderFields reads for the
            // taxcode and taxcodeid outputs.
            qbRS.yg("SalesTaxCodeName=" + vcSalesTaxCodeName);
          }
          if (this.HasValue(vcSalesTaxCodeId))
          {
            qbRS.yg("SalesTaxCodeId=" + vcSalesTaxCodeId);
          }

          if (this.HasValue(dbExchangeRate))
          {
            qbRS.yg("ExchangeRate=" + dbExchangeRate);
          }

          // Item lines are processed before expense lines, and both finish before the
          // empty-transaction check below. That check therefore sees the result of every ADD,
          // DELETE and absent-line removal.
          this.ApplyItemLines(filter, qbRS); // Line item
          ApplyExpenseLines(filter, qbRS); // Expense item

            // conditions
          if (GetQbxmlMode() == 1 && qbRS.l() == 0 && qbRS.V() == 0)
          {
            // In update mode this throws when both qbRS.l() and qbRS.V() are zero after both line
            // passes. For example, an update that deletes the only item line and has no expense
            // lines stops here.
            throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
          }
        }

        /*******************************
         * Set data for line items.
         * @filter: input filter.
         */
        private void ApplyItemLines(RequestContext3 filter, VendorCreditData qbRS)
        {
          // This array is created only in update mode, and it is read only inside the update-mode
          // absent-line block below.
          string[] itemlineIDsG = null; // for delete
          // This list collects a LineItemRecord for each existing grouped line. It is filled
          // before the main loop, passed to ApplyLineItem, and then walked in the post-loop group
          // pass.
          ColumnNameList glItems = new ColumnNameList();

          // This stays 0 in any mode other than 0 or 1, so the main loop then processes no rows.
          int MaxItemCount = 0;
          int i;

          if (this.GetQbxmlMode() == 1)
          { //upd

            // The existing line ids are captured before the loop adds or deletes anything, so the
            // deleteabsentlines pass compares against the lines as they stood before the request.
            itemlineIDsG = new string[qbRS.V()];
            for (i = 0; i < qbRS.V(); i++)
            {
              // Every existing line id is recorded, grouped or not. The group record below is made
              // only when qbRS.Oj(i) passes the mj test negated; Oj supplies the group id fallback
              // during UPDATE.
              itemlineIDsG[i] = qbRS.OI(i);
              if (!QuickBooksSearch.StringHelpers.mj(qbRS.Oj(i)))
              {
                // sub group
                LineItemRecord oitem = new LineItemRecord();
                // set data
                oitem.P(0);

                // The record is built from qbRS.Je() and the line's qbRS.OX(i). WriteItemLines
                // builds its group records in the same way.
                oitem.YS(qbRS.Je());
                oitem.Th(qbRS.OX(i));
                glItems.Add(oitem);

              }
            }
            // In update mode the number of rows processed comes from the item_behavior input. A
            // row with other item inputs but no behavior in that range fails the behavior check
            // below.
            MaxItemCount = filter.jU("item_behavior"); // The total count of Items
          }
          else
            if (this.GetQbxmlMode() == 0)
            { //add
              // In add mode the row count is the largest value mlm.XX gives over all names
              // matching item*. For example, values of 3 for one matched name and 2 for another
              // give 3 rows.
              IRequestParams mlm = filter.Xp();

              string[] rst = mlm.XR("item*");
              MaxItemCount = 0;
              for (i = 0; i < rst.Length; i++) { if (mlm.XX(rst[i]) > MaxItemCount) { MaxItemCount = mlm.XX(rst[i]); } }

              // Add mode writes row i at index i after one qbRS.g() per row, so the item lines
              // must be emptied here before the loop starts.
              qbRS.x(); // clear item
            }

          // This collects the line ids named by UPDATE and DELETE rows, and the ids of grouped
          // lines, each followed by a comma, for example "5-A,7-B,". The absent-line pass searches
          // it with IndexOf.
          string vcValsG = "";
          // main loop
          for (i = 0; i < MaxItemCount; i++)
          {

            // read input fileds
            string vcLineIDV = filter.Hv("itemlineid", i);
            // Every per-row input is read with the row index i, which matches the '#' names listed
            // in GetItemInputs.
            string vcItemNameV = filter.Hv("itemname", i);

            string vcItemIDV = filter.Hv("itemid", i);
            string vcDescV = filter.Hv("itemdescription", i);
            string vcQuantityV = filter.Hv("itemquantity", i);

            string vcUnitOfMeasureV = filter.Hv("itemunitofmeasure", i);
            string vcCostV = filter.Hv("itemcost", i);
            string vcAmountV = filter.Hv("itemamount", i);
            string vcCustomerV = filter.Hv("itemcustomer", i);
            string vcCustomerIDV = filter.Hv("itemcustomerid", i);
            string vcClassV = filter.Hv("itemclass", i);
            string vcClassIDV = filter.Hv("itemclassid", i);
            string vcTaxCodeV = filter.Hv("itemtaxcode", i);
            string vcTaxCodeIDV = filter.Hv("itemtaxcodeid", i);
            string vcBillStausV = filter.Hv("itembillablestatus", i);
            string vcAccountV = filter.Hv("itemoverrideaccount", i);
            string vcAccountIDV = filter.Hv("itemoverrideaccountid", i);

            // group
            string vcGroupV = filter.Hv("itemgroup", i);
            string vcGroupIDV = filter.Hv("itemgroupid", i);

            // line operation
            string vcBehaviorV = filter.Hv("item_behavior", i);
            // The index defaults to the row number, which is correct for add mode. In update mode
            // it is replaced by the matched position or by the position of a newly added line.
            int index = i;
            // Process line ID
            if (this.GetQbxmlMode() == 1)
            {
              //update
              if (QuickBooksSearch.StringHelpers.mj(vcBehaviorV)) throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "item_behavior" });

              // When a row has a group, a group id or a line id, ApplyLineItem is tried with
              // glItems. If it returns true, the main loop applies nothing more for that row.
              if (!(QuickBooksSearch.StringHelpers.mj(vcGroupV) && QuickBooksSearch.StringHelpers.mj(vcGroupIDV) && QuickBooksSearch.StringHelpers.mj(vcLineIDV)) &&
                  this.ApplyLineItem(glItems, 0, filter, i)) // Sub group condition
              {
                continue;
              }
              // For ADD, the line id becomes "-1", the same marker the group pass checks. The
              // index is taken from qbRS.V() before qbRS.g(), so the new line gets the position
              // V() reported just before it was added.
              if (vcBehaviorV.ToUpper().Equals("ADD")) // new
              {
                vcLineIDV = "-1";
                index = qbRS.V(); // -
                qbRS.g(); // Make a new item
              }
              else
              {
                // Any behavior other than ADD needs a line id. The id is recorded in vcValsG
                // first, so that line survives the deleteabsentlines pass even if the row later
                // deletes it.
                if (!QuickBooksSearch.StringHelpers.mj(vcLineIDV)) // Line has an update or delete operation
                {
                  vcValsG += vcLineIDV + ",";
                  // find the item by lineid
                  int j;
                  // The search runs again for every row, so a DELETE on an earlier row cannot
                  // leave a stale position for later rows.
                  for (j = 0; j < qbRS.V(); j++)
                  {
                    if (vcLineIDV.Equals(qbRS.OI(j)))
                    {
                      index = j;
                      break;
                    }
                  }
                  // line not found
                  if (j == qbRS.V()) throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[] { vcLineIDV });
                }
                else
                {
                  // This is reached when a row's behavior is not ADD and it has no itemlineid.
                  throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "itemlineid" });
                }
              }

              if (vcBehaviorV.ToUpper().Equals("DELETE")) // delete an item
              {
                // After a delete, the loop skips straight to the next row, so no fields are
                // written to the removed position.
                qbRS.OE(index);
                continue;
              }
              else
                if (vcBehaviorV.ToUpper().Equals("UPDATE")) // update an item
                {

                  // Only null values are filled from the existing line; an empty string is kept as
                  // given. This lets the group-or-single decision below follow the line's current
                  // item when the request names none.
                  if (vcGroupV == null) vcGroupV = qbRS.OA(index); // single item
                  if (vcGroupIDV == null) vcGroupIDV = qbRS.Oj(index);

                  if (vcItemNameV == null) vcItemNameV = qbRS.OL(index);
                  if (vcItemIDV == null) vcItemIDV = qbRS.Or(index);

                }

              // For ADD rows the value passed here is "-1", set above.
              qbRS.h(index, vcLineIDV); // for notification
            }
            else
                if (GetQbxmlMode() == 0)
                { //add
                  // In add mode one line is appended per row, which keeps index equal to i.
                  qbRS.g();
                }



            // A row with a group or group id is handled as a group line. A row with neither is
            // handled as a single item even when it has no item name or id either, so only its
            // shared and single-item fields are applied.
            bool isItemGroup = false; // not item group

            if (!(QuickBooksSearch.StringHelpers.mj(vcGroupV) && QuickBooksSearch.StringHelpers.mj(vcGroupIDV)))
            {// item group
              isItemGroup = true;
            }
            else
                if (!(QuickBooksSearch.StringHelpers.mj(vcItemNameV) && QuickBooksSearch.StringHelpers.mj(vcItemIDV))) // is not a group item
            {
              isItemGroup = false;
            }

            // process fields
            if (!QuickBooksSearch.StringHelpers.mj(vcQuantityV)) qbRS.ny(index, vcQuantityV);
            // Quantity and unit of measure are applied to both group and single lines; every other
            // field depends on isItemGroup.
            if (HasValue(vcUnitOfMeasureV)) qbRS.nS(index, vcUnitOfMeasureV);

            if (isItemGroup)
            { // item group

              // For a group line only the group name and group id are applied. The item, cost,
              // amount, customer, class, tax and account inputs of that row are not used.
              if (!QuickBooksSearch.StringHelpers.mj(vcGroupV)) qbRS.nI(index, vcGroupV);

              if (!QuickBooksSearch.StringHelpers.mj(vcGroupIDV)) qbRS.nA(index, vcGroupIDV);


            }
            else // single item
            {

              // For a single line, each field is applied only when given. During UPDATE this
              // leaves every omitted field as it was on the existing line.
              if (!QuickBooksSearch.StringHelpers.mj(vcItemNameV)) qbRS.nn(index, vcItemNameV);

              if (!QuickBooksSearch.StringHelpers.mj(vcItemIDV)) qbRS.nk(index, vcItemIDV);

              if (HasValue(vcDescV)) qbRS.nB(index, vcDescV);

              if (!QuickBooksSearch.StringHelpers.mj(vcCostV)) qbRS.nt(index, vcCostV);

              if (!QuickBooksSearch.StringHelpers.mj(vcAmountV)) qbRS.nU(index, vcAmountV);

              if (HasValue(vcCustomerV)) qbRS.np(index, vcCustomerV);
              if (HasValue(vcCustomerIDV)) qbRS.nv(index, vcCustomerIDV);

              if (HasValue(vcClassV)) qbRS.nE(index, vcClassV);
              if (HasValue(vcClassIDV)) qbRS.nd(index, vcClassIDV);

              if (HasValue(vcTaxCodeV)) qbRS.no(index, vcTaxCodeV);
              if (HasValue(vcTaxCodeIDV)) qbRS.nj(index, vcTaxCodeIDV);

              // The billable status goes through BillableStatusConverter.ParseBillableStatus
              // before it is applied. The accepted values are the ones listed in the input spec.
              if (!QuickBooksSearch.StringHelpers.mj(vcBillStausV)) qbRS.nL(index, BillableStatusConverter.ParseBillableStatus(vcBillStausV));

              // The override account id is read and applied here as well as the account name.
              if (HasValue(vcAccountV)) qbRS.nW(index, vcAccountV);
              if (HasValue(vcAccountIDV)) qbRS.nx(index, vcAccountIDV);
            }

            // calc the amount
            if (this.GetQbxmlMode() == 1 && vcBehaviorV.ToUpper().Equals("UPDATE") && QuickBooksSearch.StringHelpers.mj(vcAmountV))
            {
              // calc amount when cost or quantity is updated
              double da = 0, db = 0;
              // When an UPDATE row gives no amount, the amount is recomputed from the line's cost,
              // which is the value written out as itemcost, and its quantity, written out as
              // itemquantity. For example, a cost of 2.5 and a quantity of 4 give
              // FormatAmount(10). The guard skips this when either parsed value is negative.
              da = ParseAmountOrMinusOne(qbRS.Oq(index));
              db = ParseAmountOrMinusOne(qbRS.OW(index));
              if (da >= 0 && db >= 0) qbRS.nU(index, FormatAmount(da * db));
            }

          }

          if (this.GetQbxmlMode() == 1)
          { //isupdate
            // This group pass runs after the main loop. For each saved group record, it either
            // appends a line or finds the existing line by id and applies qbRS.nC with oitem.b().
            for (i = 0; i < glItems.F(); i++)
            {
              // The current position count is read before qbRS.g(), so an appended line is reached
              // at that old position.
              int MaxItemCountB = qbRS.V();
              LineItemRecord oitem = (LineItemRecord)glItems.Q(i);

              // A value of "-1" from oitem.d() sends the record down the append path. Any other
              // value is treated as a line id to look up.
              string vclineIndex = oitem.d();
              if (vclineIndex.Equals("-1"))
              { // new item in sub group
                //add
                qbRS.g();
                // set item group
                qbRS.nC(MaxItemCountB, oitem.b());
              }
              else
              {
                // return back
                vcValsG += vclineIndex + ",";
                // look for the index
                int j;
                // If no line carries that id, nothing is applied for the record and no error is
                // raised. Unlike the main loop, this lookup does not throw.
                for (j = 0; j < MaxItemCountB; j++)
                {
                  if (!vclineIndex.Equals(qbRS.OI(j))) continue;
                  // set item group
                  qbRS.nC(j, oitem.b());
                  break;
                }
              }

            }

            // clear unupdated lines according param deleteabsentlines
            if (this.GetQbxmlMode() == 1 && !QuickBooksSearch.StringHelpers.mj(filter.jq("deleteabsentlines")))
            {
              // The value is lowercased before the search, so
              // "VendorCreditLineItems,VendorCreditExpenseItems" turns on absent-line removal here
              // and in ApplyExpenseLines alike.
              string vcUpdDel = filter.jq("deleteabsentlines").ToLower();
              if (vcUpdDel.Contains("vendorcreditlineitems"))
              {
                for (i = 0; i < itemlineIDsG.Length; i++)
                {
                  // Each line id captured before the loop that never appears in vcValsG is
                  // deleted. For example, with original ids A, B and C and vcValsG "A,C,", only B
                  // is removed.
                  string vcLineIDB = itemlineIDsG[i];
                  if (vcValsG.IndexOf(vcLineIDB) == -1)
                  { // delete unupdated line
                    // The position is found again by id because earlier deletes may have moved the
                    // lines.
                    for (int j = 0; j < qbRS.V(); j++)
                    {
                      if (!vcLineIDB.Equals(qbRS.OI(j))) continue;
                      qbRS.OE(j); // Delete
                      break;
                    }
                  }
                }
              }
            }

          }

          // Clear item flag
          if (this.GetQbxmlMode() == 1 && MaxItemCount > 0 && qbRS.V() == 0)
          {

            // The flag is passed only in update mode, only when at least one row was processed,
            // and only when no item lines remain afterwards. An update with no item rows leaves
            // item lines untouched and never sets it.
            qbRS.yg("ClearItemLinesFlag=True");

          }
        }
        /*************************
         * For expense item.
         */
        private void ApplyExpenseLines(RequestContext3 filter, VendorCreditData qbRS)
        {

          // Expense lines follow the same add and update flow as item lines, but they have no
          // group handling, no UPDATE fallback values and no recomputed amount.
          string[] expenselineIDsG = null; //for delete
          int MaxItemCount = 0;

          if (this.GetQbxmlMode() == 1)
          { //upd
            // Existing expense line ids are captured before the loop, for the later
            // deleteabsentlines comparison.
            expenselineIDsG = new string[qbRS.l()];
            for (int i = 0; i < qbRS.l(); i++)
            {
              expenselineIDsG[i] = qbRS.T(i);
            }
            // In update mode the row count comes from the expensebehavior input, so each expense
            // row in range needs a behavior.
            MaxItemCount = filter.jU("expensebehavior");
          }
          else
            if (this.GetQbxmlMode() == 0)
            { //add

              // In add mode the row count is the largest value mlm.XX gives over names matching
              // expense*. This is the same way the item count is found.
              IRequestParams mlm = filter.Xp();

              string[] rst = mlm.XR("expense*");
              MaxItemCount = 0;
              for (int i = 0; i < rst.Length; i++) { if (mlm.XX(rst[i]) > MaxItemCount) { MaxItemCount = mlm.XX(rst[i]); } }

              // Add mode uses index i after one qbRS.Q() per row, so the expense lines must be
              // emptied first.
              qbRS.F(); // clear item

            }


          // This collects the expense line ids named by non-ADD rows, each followed by a comma,
          // for the absent-line pass.
          string vcValsG = "";
          // main loop
          for (int i = 0; i < MaxItemCount; i++)
          {
            // read fileds
            string vcAccountV = filter.Hv("expenseaccount", i);
            // Each expense input is read with the row index i, matching the '#' names listed in
            // GetExpenseInputs.
            string vcAccountIDV = filter.Hv("expenseaccountid", i);
            string vcMemoV = filter.Hv("expensememo", i);
            string vcAmountV = filter.Hv("expenseamount", i);
            string vcBillStatV = filter.Hv("expensebillablestatus", i);
            string vcCustomerV = filter.Hv("expensecustomer", i);
            string vcCustomerIDV = filter.Hv("expensecustomerid", i);
            string vcClassV = filter.Hv("expenseclass", i);
            string vcClassIDV = filter.Hv("expenseclassid", i);
            string vcTaxCodeV = filter.Hv("expensetaxcode", i);
            string vcTaxCodeIDV = filter.Hv("expensetaxcodeid", i);
            string vcLineIDV = filter.Hv("expenselineid", i);
            string vcBehaviorV = filter.Hv("expensebehavior", i);

            // Process line ID
            int index = i;
            if (this.GetQbxmlMode() == 1)
            { //update
              // A missing behavior on any row in range stops the whole request, before any field
              // of that row is applied.
              if (QuickBooksSearch.StringHelpers.mj(vcBehaviorV)) throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[] { "expensebehavior" });

              if (vcBehaviorV.ToUpper().Equals("ADD")) // new
              {
                // A new expense line gets the "-1" marker, and the position qbRS.l() reported
                // before qbRS.Q() appends it.
                vcLineIDV = "-1";
                index = qbRS.l(); // -
                qbRS.Q(); // Make a new item
              }
              else
              {
                // Every behavior other than ADD must name an existing expense line. The id is
                // recorded before the lookup, so the absent-line pass will not remove it.
                if (!QuickBooksSearch.StringHelpers.mj(vcLineIDV)) // Line has an update or delete operation
                {
                  vcValsG += vcLineIDV + ",";
                  // find the item by lineid
                  int j;
                  // The position is searched again for every row, so deletes on earlier rows do
                  // not leave stale positions.
                  for (j = 0; j < qbRS.l(); j++)
                  {
                    if (vcLineIDV.Equals(qbRS.T(j)))
                    {
                      index = j;
                      break;
                    }
                  }
                  // line not found
                  if (j == qbRS.l()) throw ErrorFactory.CreateError("500", "The expense item of lineid {0} can not be found.", new object[] { vcLineIDV });
                }
                else
                {
                  // This is reached when a non-ADD expense row has no expenselineid.
                  throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[] { "expenselineid" });
                }
              }

              if (vcBehaviorV.ToUpper().Equals("DELETE")) // delete an item
              {
                // After a delete, no fields are applied for this row.
                qbRS.y(index);
                continue;
              }
              // Any behavior other than DELETE, including UPDATE, reaches this call and then the
              // field assignments below.
              qbRS.A(index, vcLineIDV); // for notification
            }
            else
                if (GetQbxmlMode() == 0)
                { //add
                  // Add mode appends exactly one expense line per row.
                  qbRS.Q();
                }



            // Each field is applied only when given, so during an update every omitted expense
            // field keeps its existing value.
            if (!QuickBooksSearch.StringHelpers.mj(vcAccountV)) qbRS.k(index, vcAccountV);
            if (!QuickBooksSearch.StringHelpers.mj(vcAccountIDV)) qbRS.n(index, vcAccountIDV);
            if (HasValue(vcMemoV)) qbRS.F(index, vcMemoV);
            if (!QuickBooksSearch.StringHelpers.mj(vcAmountV)) qbRS.y(index, vcAmountV);
            // The billable status goes through the same BillableStatusConverter parse that item
            // lines use.
            if (!QuickBooksSearch.StringHelpers.mj(vcBillStatV)) qbRS.S(index, BillableStatusConverter.ParseBillableStatus(vcBillStatV));
            if (HasValue(vcCustomerV)) qbRS.x(index, vcCustomerV);
            if (HasValue(vcCustomerIDV)) qbRS.W(index, vcCustomerIDV);
            if (HasValue(vcClassV)) qbRS.d(index, vcClassV);
            if (HasValue(vcClassIDV)) qbRS.E(index, vcClassIDV);
            if (HasValue(vcTaxCodeV)) qbRS.m(index, vcTaxCodeV);
            if (HasValue(vcTaxCodeIDV)) qbRS.r(index, vcTaxCodeIDV);

          } // end for loop

          if (this.GetQbxmlMode() == 1)
          { // isupdate
            // clear unupdated lines according param deleteabsentlines
            if (this.GetQbxmlMode() == 1 && !QuickBooksSearch.StringHelpers.mj(filter.jq("deleteabsentlines")))
            {
              string vcUpdDel = filter.jq("deleteabsentlines").ToLower();
              // Expense removal is turned on by its own token. A deleteabsentlines value that only
              // mentions item lines leaves expense lines alone.
              if (vcUpdDel.Contains("vendorcreditexpenseitems"))
              {
                for (int i = 0; i < expenselineIDsG.Length; i++)
                {
                  // Each original expense line id missing from vcValsG is removed, and its
                  // position is found again by id because earlier deletes may have moved the
                  // lines.
                  string vcLineIDB = expenselineIDsG[i];
                  if (vcValsG.IndexOf(vcLineIDB) == -1)
                  { // delete the update
                    for (int j = 0; j < qbRS.l(); j++)
                    {
                      if (!vcLineIDB.Equals(qbRS.T(j))) continue;
                      qbRS.y(j); // Delete
                      break;
                    }
                  }
                }
              }
            }
          }

          // Clear expenseitem flag
          if (this.GetQbxmlMode() == 1 && MaxItemCount > 0 && qbRS.l() == 0)
          {
            // This mirrors the item flag. It is set only when update rows were processed and no
            // expense lines remain.
            qbRS.yg("ClearExpenseLinesFlag=True");
          }
        }

        /**************************************
         * Set custom fields.
         */
        protected internal void ApplyCustomFields(RequestContext3 d, VendorCreditData s)
        {
          // custom fields
          int thisstop = d.jU("customfield_name"); // CustomField*
          // This becomes true once at least one row has a non-empty name, and it decides the
          // second qbRS.yp call after the loop.
          bool innerstop = false;

          // always include them in the request
          s.yg("IncludeRetElements=TxnID,EditSequence,DataExtRet");

          // The value passed here, s.Jr(), is the one WriteHeaderFields outputs as id. The call is
          // made only when at least one custom field row exists.
          if (thisstop > 0) s.yp(s.Jr());

          for (int i = 0; i < thisstop; i++)
          {
            // Rows whose name passes the mj test are skipped, along with their values.
            string vcNameV = d.Hv("customfield_name", i);

            if (!QuickBooksSearch.StringHelpers.mj(vcNameV))
            {
              string vcValV = d.Hv("customfield_value", i);
              // A missing value becomes an empty string, so the name is still passed to nq.
              vcValV = vcValV != null ? vcValV : "";
              s.nq(vcNameV, vcValV);
              innerstop = true;
            }

          }//for

          // This second call with s.Jr() is made only when a named custom field was actually
          // applied in the loop.
          if (innerstop) { s.yp(s.Jr()); }

          // The vendor-credit-specific custom fields are added after the generic ones and the
          // IncludeRetElements setting.
          this.AddVendorCreditCustomFields(d, s);
        }

        /// <summary>
        /// This passes a new, unfilled filter. WriteHeaderFields writes every header field whenever
        /// vcFieldNames.c() is 0.
        /// </summary>
        protected internal void BuildOutput(RequestContext3 d, VendorCreditData s)
        {
          BuildFilteredOutput(d, s, new FieldFilter<string>());
        }

        protected internal void BuildFilteredOutput(RequestContext3 d, VendorCreditData s, FieldFilter<string> vcFieldNames)
        {
          // The row continuation value is empty here, so each rows@next written below receives an
          // empty string.
          BuildOutputRows(d, s, "", vcFieldNames);
        }

        /******************************
         * Write out data
         */
        protected internal void BuildOutputRows(RequestContext3 d, VendorCreditData s, string vcUpdData, FieldFilter<string> vcFieldNames)
        {

          // Write data from request for keeping data
          LogResponse(d, s);

          // output process
          string vcOutType = d.jq("outputitem");

          // outputitem picks the row layout. lineitem, expenseitem and linkedtxn give one row per
          // line, each carrying the header fields. Any other value, or none, gives a single row.
          // For example, lineitem with 3 plain item lines gives 3 rows, and with no item lines
          // gives no rows.
          if (!QuickBooksSearch.StringHelpers.mj(vcOutType) && vcOutType.Equals("lineitem")) // Line item
          {
            WriteItemLines(d, s, true, vcUpdData, vcFieldNames);
          }
          else if (!QuickBooksSearch.StringHelpers.mj(vcOutType) && vcOutType.Equals("expenseitem")) // Expense item
          {
            WriteExpenseLines(d, s, true, vcUpdData, vcFieldNames);
          }
          else if (!QuickBooksSearch.StringHelpers.mj(vcOutType) && vcOutType.Equals("linkedtxn")) // Linked items
          {
            WriteLinkedTxns(d, s, true, vcUpdData, vcFieldNames);
          }
          else
          {
            // In the single-row layout the header is written once, and every linked, expense and
            // item value is written with its '#' name into that same row before the row is closed.
            WriteHeaderFields(d, s, vcFieldNames);  // Data
            WriteLinkedTxns(d, s, false, vcUpdData, vcFieldNames);
            WriteExpenseLines(d, s, false, vcUpdData, vcFieldNames);
            WriteItemLines(d, s, false, vcUpdData, vcFieldNames);

            // row
            d.Hf("rows@next", vcUpdData);
            // This row-closing call ends each row in every layout. The per-line writers make it
            // after each line when isline is true.
            d.XU();
          }
        }


        /**********************************
         * Write all fields.
         * @param s: QB response
         */
        private void WriteHeaderFields(RequestContext3 d, VendorCreditData s, FieldFilter<string> vcFieldNames)
        {

          // Set data format for output
          int FieldCount = vcFieldNames.c();

          // Key
          if (FieldCount == 0 || vcFieldNames.Contains("TxnIDListID"))
          {
            // The filter names are QuickBooks element names, such as RefNumber and TxnDate, and
            // each is mapped to the output name listed in HeaderOutputFields.
            d.Hf("id", s.Jr());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("RefNumber"))
          {
            d.Hf("referencenumber", s.Jy());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("CreditAmount"))
          {
            d.Hf("amount", s.J());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("Memo"))
          {
            d.Hf("memo", s.Jt());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("IsTaxIncluded"))
          {
            // These are read back by the same Name strings that ApplyHeaderFields passed to
            // qbRS.yg.
            d.Hf("istaxincluded", s.yg("IsTaxIncluded"));
          }
          if (FieldCount == 0 || vcFieldNames.Contains("ExchangeRate"))
          {
            d.Hf("exchangerate", s.yg("ExchangeRate"));
          }

          // includelinkedtxns and editsequence are written regardless of the field filter.
          d.Hf("includelinkedtxns", "" + s.c());
          d.Hf("editsequence", s.yg("EditSequence"));
          if (FieldCount == 0 || vcFieldNames.Contains("TxnNumber"))
          {
            d.Hf("txnnumber", s.yg("TransactionNumber"));
          }

          // relative
          if (FieldCount == 0 || vcFieldNames.Contains("VendorRef"))
          {
            // One filter name, VendorRef, controls both the id and the name output. The same holds
            // for APAccountRef and SalesTaxCodeRef below.
            d.Hf("vendorid", s.Jo());
            d.Hf("vendorname", s.JF());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("APAccountRef"))
          {
            d.Hf("accountspayableid", s.r());
            d.Hf("accountspayable", s.y());
          }
          if (FieldCount == 0 || vcFieldNames.Contains("SalesTaxCodeRef"))
          {
            d.Hf("taxcodeid", s.yg("SalesTaxCodeId"));
            d.Hf("taxcode", s.yg("SalesTaxCodeName"));
          }


          // Date
          if ((FieldCount == 0 || vcFieldNames.Contains("TxnDate")) && !QuickBooksSearch.StringHelpers.mj(s.JM()))
          {
            // Date and time outputs are skipped when empty, so those keys are simply absent rather
            // than blank.
            d.Hf("date", s.JM());
          }
          if ((FieldCount == 0 || vcFieldNames.Contains("TimeCreated")) && !QuickBooksSearch.StringHelpers.mj(s.yg("TimeCreated")))
          {
            d.Hf("timecreated", s.yg("TimeCreated"));
          }
          if ((FieldCount == 0 || vcFieldNames.Contains("TimeModified")) && !QuickBooksSearch.StringHelpers.mj(s.yg("TimeModified")))
          {
            d.Hf("timemodified", s.yg("TimeModified"));
          }

          // link count
          if (FieldCount == 0 || vcFieldNames.Contains("LinkedTxn"))
          {
            // The count written here comes from s.h(), the same value WriteLinkedTxns uses as its
            // loop bound.
            int thisstop = s.h();
            d.Hf("transactioncount", "" + thisstop);
          }

          // Custom fields
          SetCustomFieldValues(d, s.Js());

        }

        /*************************
         * Write linked items.
         */
        private void WriteLinkedTxns(RequestContext3 d, VendorCreditData s, bool isline, string vcUpdData, FieldFilter<string> vcFieldNames)
        {

          // Each linked transaction writes its '#' values. The date is written only when it is
          // non-empty.
          for (int i = 0; i < s.h(); i++)
          {
            d.Hf("transactionid#", s.yy(i));
            if (!QuickBooksSearch.StringHelpers.mj(s.Oz(i)))
            {
              d.Hf("transactiondate#", s.Oz(i));
            }

            d.Hf("transactionlinktype#", s.yb(i));
            d.Hf("transactionreferencenumber#", s.yO(i));
            d.Hf("transactiontype#", s.yE(i));
            d.Hf("transactionamount#", s.OH(i));

            // line
            if (isline)
            {
              // In row mode, every linked transaction becomes its own row with the full header
              // repeated on it.
              WriteHeaderFields(d, s, vcFieldNames);  // Data

              d.Hf("rows@next", vcUpdData);
              d.XU();
            }
          }
        }
        /*************************
         * Write expense items.
         */
        private void WriteExpenseLines(RequestContext3 d, VendorCreditData s, bool isline, string vcUpdData, FieldFilter<string> vcFieldNames)
        {

          // Set expense line data
          int thisstop = s.l();
          // The count is written even when it is zero, so callers always receive expenseitemcount.
          d.Hf("expenseitemcount", "" + thisstop);

          for (int i = 0; i < thisstop; i++)
          {

            d.Hf("expensememo#", s.A(i));
            d.Hf("expenseaccount#", s.r(i));
            d.Hf("expenseaccountid#", s.E(i));
            d.Hf("expenseamount#", s.W(i));
            // The stored status goes through BillableStatusConverter.FormatBillableStatus, the
            // counterpart of the parse used on input.
            d.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(s.d(i)));
            d.Hf("expensecustomer#", s.S(i));
            d.Hf("expensecustomerid#", s.k(i));
            d.Hf("expenseclass#", s.m(i));
            d.Hf("expenseclassid#", s.g(i));
            d.Hf("expensetaxcode#", s.OO(i));
            d.Hf("expensetaxcodeid#", s.Ob(i));
            d.Hf("expenselineid#", s.T(i));

            // line
            if (isline)
            {
              // In row mode each expense line becomes one row, and the header fields are repeated
              // on every row.
              WriteHeaderFields(d, s, vcFieldNames);  // Data

              d.Hf("rows@next", vcUpdData);
              d.XU();
            }
          } // end for

        }

        /*************************
         * Write Items.
         */
        private void WriteItemLines(RequestContext3 d, VendorCreditData s, bool isline, string vcUpdData, FieldFilter<string> vcFieldNames)
        {

          // Output Data
          int thisstop = s.V();
          // itemcount reflects s.V() only. A group line counts once here, even though it may
          // produce several output rows below.
          d.Hf("itemcount", "" + thisstop);

          for (int i = 0; i < thisstop; i++)
          {

            d.Hf("itemname#", s.OL(i));
            d.Hf("itemid#", s.Or(i));
            d.Hf("itemlineid#", s.OI(i));
            d.Hf("itemgroup#", s.OA(i));
            d.Hf("itemgroupid#", s.Oj(i));
            d.Hf("itemdescription#", s.ON(i));
            d.Hf("itemquantity#", s.OW(i));
            d.Hf("itemtaxcode#", s.OC(i));
            d.Hf("itemtaxcodeid#", s.OS(i));

            d.Hf("itemunitofmeasure#", s.Od(i));
            d.Hf("itemoverrideaccount#", s.OU(i));
            d.Hf("itemoverrideaccountid#", s.Ov(i));
            d.Hf("itemcost#", s.Oq(i));
            d.Hf("itemcustomer#", s.Op(i));
            d.Hf("itemcustomerid#", s.Of(i));
            d.Hf("itemclass#", s.Om(i));
            d.Hf("itemclassid#", s.Ok(i));
            // Status output uses the same converter as expense lines.
            d.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(s.OT(i)));

            string vcItemGroup = s.OA(i);

            // A line whose group name fails the mj test negated is a plain item. It writes its own
            // amount from s.Og(i) and, in row mode, produces one row.
            if (QuickBooksSearch.StringHelpers.mj(vcItemGroup))
            {
              d.Hf("itemamount#", s.Og(i)); // line amount
              if (isline)
              {
                WriteHeaderFields(d, s, vcFieldNames);  // Data

                d.Hf("rows@next", vcUpdData);
                d.XU();
              }
            }
            else // item in item group
            {
              // A grouped line is expanded into a LineItemRecord built from s.Je() and s.OX(i),
              // the same way ApplyItemLines builds its group records.
              LineItemRecord oitem = new LineItemRecord();
              oitem.P(0);
              oitem.YS(s.Je());
              oitem.Th(s.OX(i));
              // The group line's amount comes from oitem.r(). In row mode it is written as its own
              // row before the member items.
              d.Hf("itemamount#", oitem.r()); // line amount
              if (isline)
              {
                WriteHeaderFields(d, s, vcFieldNames);  // Data

                d.Hf("rows@next", vcUpdData);
                d.XU();
              }
              // Each member k is written with the same '#' names as a plain line, and every member
              // shares the group name and id. In row mode, a group with 2 members gives 3 rows:
              // the group row and one row per member.
              for (int k = 0; k < oitem.P(); k++)
              {
                d.Hf("itemamount#", oitem.V(k));
                d.Hf("itemname#", oitem.Z(k));
                d.Hf("itemid#", oitem.i(k));
                d.Hf("itemlineid#", oitem.Yh(k));
                d.Hf("itemgroup#", oitem.u());
                d.Hf("itemgroupid#", oitem.h());
                d.Hf("itemdescription#", oitem.S(k));
                d.Hf("itemquantity#", oitem.YV(k));
                d.Hf("itemtaxcode#", oitem.Yb(k));
                d.Hf("itemtaxcodeid#", oitem.Yu(k));

                d.Hf("itemunitofmeasure#", oitem.Yc(k));
                d.Hf("itemoverrideaccount#", oitem.YO(k));
                d.Hf("itemoverrideaccountid#", oitem.Yx(k));
                d.Hf("itemcost#", oitem.u(k));
                d.Hf("itemcustomer#", oitem.c(k));
                d.Hf("itemcustomerid#", oitem.b(k));
                d.Hf("itemclass#", oitem.g(k));
                d.Hf("itemclassid#", oitem.A(k));
                d.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(oitem.r(k)));
                if (isline)
                {
                  WriteHeaderFields(d, s, vcFieldNames);  // Data

                  d.Hf("rows@next", vcUpdData);
                  d.XU();
                }
              } //for k
            }
          } // end for
        }

        /*********************************
         * Log the request message.
         */
        protected internal void LogRequest(RequestContext3 d, VendorCreditData qbRS)
        {
          // Logging happens only when a logfile parameter is given.
          string vcLogFile = d.jq("logfile");

          if (!QuickBooksSearch.StringHelpers.mj(vcLogFile))
          {

            string msgB = "";
            // The mode chooses the label. 1 logs "Update request" and 0 logs "Add request", both
            // followed by qbRS.Jp(). Any other mode logs only the text from
            // StringHelpers.rr(this).
            if (this.GetQbxmlMode() == 1)
            {
              msgB += "Update request:\r\n" + qbRS.Jp() + "\r\n";
            }
            else
                if (this.GetQbxmlMode() == 0)
            {
              msgB += "Add request:\r\n" + qbRS.Jp() + "\r\n";
            }
            else
            {
              msgB += QuickBooksSearch.StringHelpers.rr(this) + " request sent\r\n";
            }

            // The message goes through QuickBooksSearch.LogManager.Q with the logfile value, and A
            // is called with 3 as its first argument.
            QuickBooksSearch.LogManager.Q(vcLogFile).A(3, "\r\n" + msgB);
          }

        }

        /*********************************
         * Log the response message.
         */
        protected internal void LogResponse(RequestContext3 d, VendorCreditData qbRS)
        {

          // BuildOutputRows calls this before it writes any row, so the s.Js() value is logged
          // even when the chosen layout produces no rows.
          string vcLogFile = d.jq("logfile");

          if (!QuickBooksSearch.StringHelpers.mj(vcLogFile))
          {
            QuickBooksSearch.LogManager.Q(vcLogFile).A(3, "\r\nResponse:\r\n" + qbRS.Js());
          }
        }
    }  // end class
}   // end name space

/*
 * Builds the input and output schema strings for item receipt transactions, copies request
 * parameters into a RequestBuffer, and copies the buffer back into context fields as result rows.
 * ReadTransactionHeader reads the header inputs, then calls ReadItemLines and ReadExpenseLines,
 * and last refuses a mode 1 request that leaves no lines at all; ReadCustomFields is a separate
 * step for custom fields. GetQbxmlMode() splits every reader into two paths. The mode 0 path
 * appends one line per numbered row, and the mode 1 path is driven by ADD, DELETE and UPDATE
 * behavior columns matched against existing line ids. On output, WriteOutputItems logs the buffer
 * and, depending on the outputitem parameter, either emits one row per line item, expense line or
 * linked transaction, or writes everything into a single row.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Process request and response for IReceiptDataFeedObjects.
	/// </summary>
	internal class ItemReceiptAdapter:QbXmlBuilder
	{
	
		/// <summary>
		/// Define inputs, outputs and well as object-specific feed/store routines here those shared by all the
		/// IReceiptDataFeedObject interface.
		/// 
		///The object-specific defines for the Input interface define the valid parameters that may be passed 
		/// to QuickBooks in the qbxml request.
		/// </summary>
		protected internal virtual string GetHeaderInputSchema()
		{
			// Each XI call adds one input definition, and the joined string lists the header
			// parameters that ReadTransactionHeader later reads with jq.
			XmlBuilder sb = new XmlBuilder();
			sb.XI("<input name=vendorname             desc='Reference to the vendor for this transaction.'/>");
			sb.XI("<input name=vendorid               desc='Reference to the vendor for this transaction.'/>");
			// date is marked required only in mode 0; in mode 1 the attribute is left off, and
			// ReadTransactionHeader skips the date when none is supplied.
			sb.XI("<input name=date                   desc='Date of transaction.'  " + (GetQbxmlMode() == 0 ? "req=true" : "") + "/>");
			sb.XI("<input name=referencenumber        desc='Reference number for the transaction.'/>");
			sb.XI("<input name=accountspayable        desc='Reference to the Accounts Payable account.'/>");
			sb.XI("<input name=accountspayableid      desc='Reference to the Accounts Payable account.'/>");
			sb.XI("<input name=includelinkedtxns      desc='Indicates whether to include linked transactions in the response.' />");
			sb.XI("<input name=memo                   desc='Memo of transaction.'/>");
			sb.XI("<input name=exchangerate           desc='Indicates the exchange rate for the transaction.'/>");
			sb.XI("<input name=istaxincluded           desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>");
			sb.XI("<input name=customFieldMode        desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>");

			//Add only inputs here
			sb.XI(GetQbxmlMode() == 0 ? "<input name=linktotxnid  desc='An id for the purchase order that is being linked to this item receipt.' />" : "");

			// In mode 1 the final XI receives an empty string, so linktotxnid is advertised only
			// for mode 0, although ReadTransactionHeader reads it in either mode.
			return sb.ToString();
		}

		/// <summary>
		/// Input interface for the item line columns.
		/// </summary>
		protected internal virtual string GetItemLineInputSchema()
		{
			// Names ending in # are per-row columns that ReadItemLines reads through Hv with a row
			// index. itemlineid and item_behavior appear only in mode 1, where ReadItemLines
			// requires item_behavior on every row it reaches and a line id on every row that is
			// not ADD.
			string s = "<input name=itemname#     " +
				"\t\t\t\t" +
				"    desc='The name of the kind of item.' />" +
				"<input name=itemid#     " +
				"\t\t\t\t" +
				"            desc='The id of the kind of item.' />" +
				"<input name=itemgroup#     " +
				"\t\t\t\t" +
				"        desc='The name of the group of line items.' />" +
				"<input name=itemgroupid#     " +
				"\t\t\t\t" +
				"      desc='The id of the group of line items.' />" +
				"<input name=itemdescription#     " +
				"\t\t\t\t" +
				"  desc='A description of the item.' />" +
				"<input name=itemquantity#     " +
				"\t\t\t\t" +
				"      desc='The quantity of items or item group.' />" +
				"<input name=itemtaxcode#     " +
				"\t\t\t    \t" +
				"  desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />" +
				"<input name=itemtaxcodeid#     " +
				"\t\t\t\t" +
				"    desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />" +
				"<input name=itemamount#     " +
				"\t\t\t\t" +
				"        desc='The total amount of this item.' />" +
				"<input name=itemunitofmeasure#     " +
				"\t\t\t\t" +
				"desc='Unit of measure describing the Quantity. This requires QBXML Version 7.0 or higher.' />" +
				"<input name=itemoverrideaccount#     " +
				"\t\t\t" +
				"desc='An account which will override the default account for the line item.' />" +
				"<input name=itemoverrideaccountid#     " +
				"\t\t" +
				"desc='An account which will override the default account for the line item.' />" +
				"<input name=itemcost#     " +
				"\t\t\t\t" +
				"          desc='Unit cost for an item.' />" +
				"<input name=itemcustomer#     " +
				"\t\t\t\t" +
				"      desc='The name of the customer who ordered the item. ' />" +
				"<input name=itemcustomerid#     " +
				"\t\t\t\t" +
				"    desc='The unique id of the customer who ordered the item. ' />" +
				"<input name=itemclass#     " +
				"\t\t\t\t" +
				"        desc='The class of item.' />" +
				"<input name=itemclassid#     " +
				"\t\t\t\t" +
				"      desc='Unique id for the class of item.' />" +
				"<input name=itemlinktotxnid#               desc='A link to an existing PurchaseOrder transaction. QBXMLVersion must be set to 6.0 or higher.'/>" +
				"<input name=itemlinktotxnlineid#           desc='A link to an existing PurchaseOrder transaction line item. QBXMLVersion must be set to 6.0 or higher.'/>" +
				(GetQbxmlMode() == 1 ? "<input name=itemlineid#     " +
				"desc='The line id of the item. This lineId used to update this item.' />" : "") +
				(GetQbxmlMode() == 1 ? "<input name=item_behavior#   " +
				"desc='The behavior for the item. This is required for updating items. " +
				"There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") +
				"<input name=itembillablestatus#     " +
				"\t\t\t\t" +
				"desc='Billing status of this item.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";

			// The string is built on each call, so the mode-dependent entries follow
			// GetQbxmlMode() at that moment.
			return s;
		}

		/// <summary>
		/// Input interface for the expense item line columns.
		/// </summary>
		protected internal virtual string GetExpenseLineInputSchema()
		{
			// expensebehavior is offered only in mode 1, which matches ReadExpenseLines taking its
			// mode 1 row count from that column; expenselineid is listed in every mode.
			string s = "<input name=expenseaccount#            desc='The account that this expense line is being charged to.'/>" +
				"<input name=expenseaccountid#               desc='The account that this expense line is being charged to.'/>" +
				"<input name=expensememo#                    desc='A memo for this expense line.'/>" +
				"<input name=expenseamount#     " +
				"\t           " +
				"desc='The total amount of this expense line.' />" +
				"<input name=expensebillablestatus#     " +
				"\t\t " +
				"desc='The billing status of this expense line. ' " +
				" values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />" +
				"<input name=expensecustomer#     " +
				"\t\t\t\t   " +
				"desc='The customer associated with this expense line.' />" +
				"<input name=expensecustomerid#     " +
				"\t\t\t\t " +
				"desc='The unique id of the customer associated with this expense line.' />" +
				"<input name=expenseclass#     " +
				"\t\t\t\t       " +
				"desc='The class name of this expense. ' />" +
				"<input name=expenseclassid#     " +
				"\t\t\t\t     " +
				"desc='The class name of this expense. ' />" +
				"<input name=expensetaxcode#     " +
				"\t\t\t\t     " +
				"desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />" +
				"<input name=expensetaxcodeid#     " +
				"\t\t\t\t   " +
				"desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />" +
				(GetQbxmlMode() == 1 ? "<input name=expensebehavior#  " +
				"desc='The behavior for the expense. This is required for updating expenses. " +
				"There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") +
				"<input name=expenselineid#                  " +
				"desc='The line id of this item. The lineId can be used to update this item.'/> ";

			// As with the item schema, the returned text depends on GetQbxmlMode(), unlike the
			// static output schema fields below, which are fixed once.
			return s;
		}

		/// <summary>
		/// The Output interface typically defined in the first row of the feed. This
		/// is the object-specific interface that defines the parameters that are feeded to users
		/// in the first row of a resultset.
		/// </summary>
		public static readonly string OutputHeaderSchema = "<output name=id           " +
			"\t\t              desc='The refId of the record.'/>" +
			"<output name=referencenumber             " +
			"desc='Reference number for the transaction.'/>" +
			"<output name=vendorname                  " +
			"desc='Vendor for this transaction'/>" +
			"<output name=vendorid                    " +
			"desc='Vendor for this transaction'/>" +
			"<output name=date                        " +
			"desc='Date of transaction.'/>" +
			"<output name=accountspayable             " +
			"desc='Reference to the Accounts Payable account.'/>" +
			"<output name=accountspayableid           " +
			"desc='Reference to the Accounts Payable account.'/>" +
			"<output name=amount                      " +
			"desc='Amount of the transaction.'/>" +
			"<output name=includelinkedtxns           " +
			"desc='Indicates whether to include linked transactions in the response.'/>" +
			"<output name=memo                        " +
			"desc='Memo for the transaction.'/>" +
			"<output name=exchangerate                " +
			"desc='Indicates the exchange rate for the transaction.'/>" +
			"<output name=txnnumber                   " +
			"desc='The transaction number.'/>" +
			"<output name=timecreated                 " +
			"desc='The time the transaction was created.'/>" +
			"<output name=timemodified                " +
			"desc='The time the transaction was modified.'/>" +
			"<output name=editsequence                " +
			"desc='An identifier for this copy of the object.'/>" +
			"<output name=istaxincluded            desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" +
			QbXmlBuilder.CustomFieldOutputSpec;

		/// <summary>
		/// The Output interface definition for ExpenseItems.
		/// </summary>
		public static readonly string OutputExpenseSchema = "<output name=expenseitemcount                 desc='The number of expense items'/>" +
			"<output name=expensememo#                   desc='A memo for this expense line.'/> " +
			"<output name=expenseaccount#                " +
			"desc='The account that this expense line is being charged to.'/> " +
			"<output name=expenseaccountid#              " +
			"desc='The account that this expense line is being charged to.'/> " +
			"<output name=expenseamount#                 " +
			"desc='The total amount of this expense line.'/> " +
			"<output name=expensebillablestatus#         " +
			"desc='The billing status of this expense line.'/> " +
			"<output name=expensecustomer#               " +
			"desc='The customer associated with this expense line.'/> " +
			"<output name=expensecustomerid#             " +
			"desc='The unique id of the customer associated with this expense line.'/> " +
			"<output name=expenseclass#                  " +
			"desc='The class name of this expense.'/> " +
			"<output name=expenseclassid#                " +
			"desc='The class name of this expense.'/> " +
			"<output name=expensetaxcode#                " +
			"desc='Sales tax information for this item.'/> " +
			"<output name=expensetaxcodeid#              " +
			"desc='Sales tax information for this item.'/> " +
			"<output name=expenselineid#                 " +
			"desc='The line id of this item. The lineId can be used to update this item.'/> " +
			QbXmlBuilder.ExpenseCustomFieldOutputSpec;

		/// <summary>
		/// The Output interface definition for ItemLineItems.
		/// </summary>
		public static readonly string OutputItemSchema = "<output name=itemcount                        " +
			"desc='The count of line items.'/>" +
			"<output name=itemname#                      desc='The item name.'/>" +
			"<output name=itemid#                        desc='The item id.'/>" +
			"<output name=itemgroup#                     " +
			"desc='Item group name. Reference to a group of line items this item is part of.'/>" +
			"<output name=itemgroupid#                   " +
			"desc='Item group id. Reference to a group of line items this item is part of.'/>" +
			"<output name=itemdescription#               " +
			"desc='A description of the item.'/>" +
			"<output name=itemquantity#                  " +
			"desc='The quantity of items or item group.'/>" +
			"<output name=itemtaxcode#                   " +
			"desc='Sales tax information for this item.'/>" +
			"<output name=itemtaxcodeid#                 " +
			"desc='Sales tax information for this item.'/>" +
			"<output name=itemamount#                    " +
			"desc='Total amount for this item.'/>" +
			"<output name=itemunitofmeasure#             " +
			"desc='Unit of measure describing the Quantity.'/>" +
			"<output name=itemlotnumber#                 desc='Lot number of the Item.'/>" +
			"<output name=itemoverrideaccount#           " +
			"desc='An account which will override the default account for the line item.' />" +
			"<output name=itemoverrideaccountid#         " +
			"desc='An account which will override the default account for the line item.' />" +
			"<output name=itemcost#                      " +
			"desc='Unit cost for item.'/>" +
			"<output name=itemcustomer#                  " +
			"desc='The name of the customer who ordered the item.'/>" +
			"<output name=itemcustomerid#                " +
			"desc='The unique id of the customer who ordered the item..'/>" +
			"<output name=itemclass#                     " +
			"desc='The class name of this item.'/>" +
			"<output name=itemclassid#                   " +
			"desc='The class id of this item.'/>" +
			"<output name=itemlinktotxnid#               " +
			"desc='A link to an existing PurchaseOrder transaction. QBXMLVersion must be set to 6.0 or higher.'/>" +
			"<output name=itemlinktotxnlineid#           " +
			"desc='A link to an existing PurchaseOrder transaction line item. QBXMLVersion must be set to 6.0 or higher.'/>" +
			"<output name=itemlineid#                    " +
			"desc='The line id of the item. This lineId can be used to update this item.'/>" +
			"<output name=itembillablestatus#            " +
			"desc='Billing status of this item.'/>" +
			QbXmlBuilder.ItemCustomFieldsOutputSpec;

		/// <summary>
		/// The Ouput definition for LinkedTxn fields. Dynamic fields defined on runtime.
		/// </summary>
		public static readonly string OutputLinkedTxnSchema = "<output name=transactionid#                   " +
			"desc='ID of a linked transaction.'/>" +
			"<output name=transactiontype#                 " +
			"desc='Type of a linked transaction.'/>" +
			"<output name=transactionreferencenumber#            " +
			"desc='Reference number of a linked transaction.'/>" +
			"<output name=transactionlinktype#             " +
			"desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/>" +
			"<output name=transactionamount#               " +
			"desc='Amount of a linked transaction.'/>" +
			"<output name=transactiondate#                 " +
			"desc='Date of a linked transaction.'/>";
	

		
		/// <summary>
		/// Store Item Receipt specific columns. This method parses all the input columns, figures out whether
		/// they are valid items. If user does not specify the required columns we can return a controlled exception.
		/// (GetQbxmlMode() == 0) identifies whether this request is an ADD routine or an UPDATE routine.
		/// </summary>
		protected internal void ReadTransactionHeader(RequestContext3 context, RequestBuffer receipt)
		{
			//Check if the input value exists. If does not exist, do not attempt to pass it again
			//Even if you pass a blank value it will remove an existing value.

			//Gets values for the input interface RefNumber
			string referenceNumber = context.jq("referencenumber");
			// Every header field below follows this read-then-guard pattern, and only the
			// conversions applied before the buffer call differ.
			if (HasValue(referenceNumber))
				receipt.PU(referenceNumber);

			//Gets values for the input interface Vendorname
			string vendorName = context.jq("vendorname");
			if (HasValue(vendorName))
				receipt.Pe(vendorName);

			//Gets values for the input interface Vendorid
			string vendorId = context.jq("vendorid");
			if (HasValue(vendorId))
				receipt.PH(vendorId);

			//Gets values for the input interface Date
			string date = context.jq("date");
			// The raw date string passes through FormatDate before it reaches the buffer; most
			// other header values are passed on unchanged.
			if (HasValue(date))
				receipt.Pv(FormatDate(date));

			//Gets values for the input interface AccountsPayable
			string accountsPayable = context.jq("accountspayable");
			if (HasValue(accountsPayable))
				receipt.P(accountsPayable);

			//Gets values for the input interface AccountsPayableId
			string accountsPayableId = context.jq("accountspayableid");
			if (HasValue(accountsPayableId))
				receipt.m(accountsPayableId);

			//Gets values for the input interface Memo
			string memo = context.jq("memo");
			if (HasValue(memo))
				receipt.PG(memo);

			//Gets values for the input interface IncludeLinkedTxns
			string includeLinkedTxns = context.jq("includelinkedtxns");
			// includelinkedtxns is the only header input turned into a boolean, via
			// BoolConverter.d, before it is stored.
			if (HasValue(includeLinkedTxns))
				receipt.KK(BoolConverter.d(includeLinkedTxns));

			//Gets values for the input interface ExchangeRate
			string exchangeRate = context.jq("exchangerate");
			// ExchangeRate has no dedicated setter here; it is handed to PL as a Name=value
			// string, the same form used for IsTaxIncluded and for the item line link keys.
			if (HasValue(exchangeRate))
				receipt.PL("ExchangeRate=" + exchangeRate);

			//Gets values for the input interface LinkToTxnId
			string linkToTxnId = context.jq("linktotxnid");
			// linktotxnid is read in every mode, even though the header schema advertises it only
			// in mode 0.
			if (HasValue(linkToTxnId))
				receipt.PO(linkToTxnId);

            // Gets values for the input interface IsTaxIncluded
            string isTaxIncluded = context.jq("istaxincluded");
            // IsTaxIncluded goes through StringHelpers.V with false as the second argument before
            // it is written as a Name=value pair.
            if (HasValue(isTaxIncluded))
                receipt.PL("IsTaxIncluded=" + StringHelpers.V(isTaxIncluded, false));
			
			//items
			//It is similar to the above just put the code in an 
			//a separate method to organize the code better.
			ReadItemLines(context, receipt);
			//expenses
			//It is similar to the above just put the code in an 
			//a separate method to organize the code better.
			ReadExpenseLines(context, receipt);

			// This check has to come after both line readers, because their DELETE and
			// deleteabsentlines handling is what can bring both b() and E() to zero. In mode 1
			// that outcome is refused with the error below rather than letting a transaction with
			// no lines go out.
			if (GetQbxmlMode() == 1 && receipt.b() == 0 && receipt.E() == 0)
				throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. " +
					"If you need to delete the transaction, perform a delete using the Transaction Id.");
		}

		/// <summary>
		/// This method parses all the line item input columns, figures out whether
		/// they are valid items. Does basic error checking.
		/// (GetQbxmlMode() == 0) identifies whether this request is an ADD routine or an UPDATE routine.
		/// </summary>
		private void ReadItemLines(RequestContext3 context, RequestBuffer receipt)
		{
			//For update only.
			//storing the item line Id's from path only.
			string[] existingLineIds;
			// In mode 1 the ids of the lines already in the buffer are copied before any row is
			// applied. The deleteabsentlines pass at the end compares against this snapshot,
			// because rows below add and delete lines. In mode 0 the array stays null and is never
			// read.
			if (GetQbxmlMode() == 1)
			{
				existingLineIds = new string[receipt.E()];
				for (int i = 0; i < receipt.E(); i++)
				{
					existingLineIds[i] = receipt.KO(i);
				}
			}
			else
				existingLineIds = null;
			int lineCount = 0;
			//object to store the item groups already on the transaction.
			ColumnNameList groupRecords = new ColumnNameList();
			// Existing lines whose KW value is not empty per mj are captured as LineItemRecord
			// objects. They are set up with the same three calls WriteItemOutputs uses to expand a
			// group line (P(0), YS(ww()), Th(KG(i))), so ApplyLineItem can work on them before
			// they are written back after the loop.
			if (GetQbxmlMode() == 1)
			{
				for (int i = 0; i < receipt.E(); i++)
				{
					if (!StringHelpers.mj(receipt.KW(i)))
					{
						LineItemRecord groupRecord = new LineItemRecord();
						groupRecord.P(0);
						groupRecord.YS(receipt.ww());
						groupRecord.Th(receipt.KG(i));
						groupRecords.Add(groupRecord);
					}
				}

				// In mode 1 the number of rows processed is whatever jU reports for item_behavior,
				// and every row reached without a behavior value throws below.
				lineCount = context.jU("item_behavior");
			}
			else
			{
				// Mode 0 has no behavior column, so the loop bound is the largest XX value over
				// all parameters matching item*. For example, if XX gives 2 for itemname and 4 for
				// itemquantity, lineCount becomes 4 and rows 0 through 3 are read. Any mode other
				// than 0 or 1 leaves lineCount at 0, so no rows are read.
				if (GetQbxmlMode() == 0)
				{
					IRequestParams parameters = context.Xp();
					string[] itemNames;
					itemNames = parameters.XR("item*");
					lineCount = 0;
					for (int i = 0; i < itemNames.Length; i++)
					{
						if (parameters.XX(itemNames[i]) > lineCount)
							lineCount = parameters.XX(itemNames[i]);
					}

					// g() is called once, before the loop appends any line with n().
					receipt.g();
				}
			}
			//Some processing for the UPDATE and DELETE		
			string processedLineIds = "";
			for (int row = 0; row < lineCount; row++)
			{
				//Gets values for the input names
				string lineId = context.Hv("itemlineid", row);
				string itemName = context.Hv("itemname", row);
				string itemId = context.Hv("itemid", row);
				string description = context.Hv("itemdescription", row);
				string quantity = context.Hv("itemquantity", row);
				string unitOfMeasure = context.Hv("itemunitofmeasure", row);
				string cost = context.Hv("itemcost", row);
				string amount = context.Hv("itemamount", row);
				string customer = context.Hv("itemcustomer", row);
				string customerId = context.Hv("itemcustomerid", row);
				string itemClass = context.Hv("itemclass", row);
				string itemClassId = context.Hv("itemclassid", row);
				string linkToTxnId = context.Hv("itemlinktotxnid", row);
				string linkToTxnLineId = context.Hv("itemlinktotxnlineid", row);
				string taxCode = context.Hv("itemtaxcode", row);
				string taxCodeId = context.Hv("itemtaxcodeid", row);
				string billableStatus = context.Hv("itembillablestatus", row);
				string overrideAccount = context.Hv("itemoverrideaccount", row);
				string overrideAccountId = context.Hv("itemoverrideaccountid", row);
				string itemGroup = context.Hv("itemgroup", row);
				string itemGroupId = context.Hv("itemgroupid", row);
				//Gets values for the input name item_behavior
				string behavior = context.Hv("item_behavior", row);

				// lineIndex is the buffer line this row writes to; it stays equal to row in mode 0
				// and is reassigned below in mode 1.
				int lineIndex = row;
				if (GetQbxmlMode() == 1)
				{
					// Every row reached in mode 1 must carry a behavior, otherwise the whole
					// request fails with this error before any of that row's values are applied.
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "item_behavior");
					}

					// A row naming a group, a group id or a line id is first offered to
					// ApplyLineItem with the captured group records. When ApplyLineItem returns
					// true the row counts as handled, and none of the line handling below runs for
					// it.
					if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId) && StringHelpers.mj(lineId)))
					{
						if (ApplyLineItem(groupRecords, 0, context, row))
							continue;
					}

					// ADD appends a new line. lineIndex is taken from E() before n() is called, so
					// with three existing lines the new one gets index 3, and its line id is set
					// to -1.
					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						lineIndex = receipt.E();
						receipt.n();
					}
					else
					{ //value for ItemLineId
						// UPDATE and DELETE must name an existing line. The id is recorded in
						// processedLineIds first, then found by a linear scan over KO.
						if (!StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";

							int match;
							for (match = 0; match < receipt.E(); match++)
							{
								if (lineId.Equals(receipt.KO(match)))
								{
									lineIndex = match;
									break;
								}
							}

							// The scan leaves match equal to E() only when no line id matched, so
							// this branch is the not-found case.
							if (match == receipt.E())
							{
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", lineId);
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "itemlineid");
						}
					}

					//cases: ADD DEL UPD
					//the below just change the lineitem's type. Need to define this field in the output.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						// DELETE only calls KP on the matched line and skips every field setter.
						// Its id is already in processedLineIds, so the deleteabsentlines pass
						// will not act on it again.
						receipt.KP(lineIndex);
						continue;
					}
					else if (behavior.ToUpper().Equals("UPDATE"))
					{
						// For UPDATE, group and item identifiers that the row left null are filled
						// from the existing line, so the classification below still treats the
						// line as the same kind. Only null is replaced; an empty string supplied
						// by the row is kept.
						if (itemGroup == null)
							itemGroup = receipt.KT(lineIndex);
						if (itemGroupId == null)
							itemGroupId = receipt.KW(lineIndex);
						if (itemName == null)
							itemName = receipt.Kj(lineIndex);
						if (itemId == null)
							itemId = receipt.Kd(lineIndex);
					}
					//ADD in this case is no different from the ADD above so it is not
					//checked separately
					receipt.T(lineIndex, lineId);
				}
				else
				{
					// Mode 0 appends one line per row, so the buffer line index and the row number
					// stay in step.
					if (GetQbxmlMode() == 0)
						receipt.n();
				}

				// Classification has a fixed order of precedence. Any group value makes the line a
				// group; otherwise any item name or id makes it a plain item; only when neither is
				// present do link values mark it as linked. A row with an item name and link ids
				// is therefore a plain item, and its link ids are not applied.
				bool isGroup = false;
				bool isLinked = false;
				if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId)))
				{
					isGroup = true;
				}
				else if (!(StringHelpers.mj(itemName) && StringHelpers.mj(itemId)))
				{
					isGroup = false;
				}
				else if (!(StringHelpers.mj(linkToTxnId) && StringHelpers.mj(linkToTxnId) && StringHelpers.mj(linkToTxnLineId)))
				{
					isLinked = true;
				}

				// Quantity and unit of measure are applied to all three kinds of line, before the
				// kind-specific fields.
				if (!StringHelpers.mj(quantity))
				{
					receipt.mm(lineIndex, quantity);
				}
				if (HasValue(unitOfMeasure))
				{
					receipt.mK(lineIndex, unitOfMeasure);
				}
				// The linked path runs only in mode 0. In mode 1 a linked-only row has isGroup
				// false, so it falls through to the plain item setters at the end.
				if (isLinked && GetQbxmlMode() == 0)
				{
					// A row that supplies only one of the two link values is rejected; both are
					// needed to point at a purchase order line.
					if ((HasValue(linkToTxnId) && !HasValue(linkToTxnLineId)) || (!HasValue(linkToTxnId) && HasValue(linkToTxnLineId)))
					{
						throw ErrorFactory.CreateError("500", "Both the ItemLinkToTxnId and ItemLinkToTxnLineId must be specified to link a line item to a {0}.", "PurchaseOrder");
					}

					// Link values are stored under indexed keys such as ItemLineLinkToTxnId[2],
					// and WriteItemOutputs reads them back by the same names.
					receipt.PL("ItemLineLinkToTxnId[" + lineIndex + "]=" + linkToTxnId);
					receipt.PL("ItemLineLinkToTxnLineId[" + lineIndex + "]=" + linkToTxnLineId);
					//Only if they are present. Some feeders should not support this.
					if (!StringHelpers.mj(amount))
					{
						receipt.mc(lineIndex, amount);
					}
				}
				else if (isGroup)
				{
					// Group lines take only the group name and id. Cost, amount, description,
					// customer, class, tax code, billable status and override account from the row
					// are not applied to them.
					if (!StringHelpers.mj(itemGroup))
					{
						receipt.mg(lineIndex, itemGroup);
					}
					if (!StringHelpers.mj(itemGroupId))
					{
						receipt.mp(lineIndex, itemGroupId);
					}
				}
				else
				{
					// Plain item lines get every remaining column. Some setters are gated by !mj
					// and others by HasValue, and each field keeps its own guard.
					if (!StringHelpers.mj(itemName))
					{
						receipt.i(lineIndex, itemName);
					}
					if (!StringHelpers.mj(itemId))
					{
						receipt.Z(lineIndex, itemId);
					}
					if (HasValue(description))
					{
						receipt.mJ(lineIndex, description);
					}
					if (!StringHelpers.mj(cost))
					{
						receipt.mH(lineIndex, cost);
					}
					if (!StringHelpers.mj(amount))
					{
						receipt.mc(lineIndex, amount);
					}
					if (HasValue(customer))
					{
						receipt.mv(lineIndex, customer);
					}
					if (HasValue(customerId))
					{
						receipt.mS(lineIndex, customerId);
					}
					if (HasValue(itemClass))
					{
						receipt.mu(lineIndex, itemClass);
					}
					if (HasValue(itemClassId))
					{
						receipt.ml(lineIndex, itemClassId);
					}
					if (HasValue(taxCode))
					{
						receipt.mr(lineIndex, taxCode);
					}
					if (HasValue(taxCodeId))
					{
						receipt.mD(lineIndex, taxCodeId);
					}
					if (!StringHelpers.mj(billableStatus))
					{
						// The billable status text is converted by
						// BillableStatusConverter.ParseBillableStatus; the input schema lists
						// EMPTY, BILLABLE, NOTBILLABLE and HASBEENBILLED as its values.
						receipt.mx(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
					}
					if (HasValue(overrideAccount))
					{
						receipt.mE(lineIndex, overrideAccount);
					}
					if (HasValue(overrideAccountId))
					{
						receipt.mQ(lineIndex, overrideAccountId);
					}
				}
				// When an UPDATE row gives no amount, the amount is recomputed from the line's
				// current cost and quantity, which by now include any values this row just set.
				// For example, cost 2.5 and quantity 4 give FormatAmount(10.0). If either parse
				// returns a negative value, the amount is left as it was.
				if (GetQbxmlMode() == 1 && behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(amount))
				{
					double unitCost = 0;
					double lineQuantity = 0;
					unitCost = ParseAmountOrMinusOne(receipt.KH(lineIndex));
					lineQuantity = ParseAmountOrMinusOne(receipt.KU(lineIndex));
					if (unitCost >= 0 && lineQuantity >= 0)
					{
						receipt.mc(lineIndex, FormatAmount(unitCost * lineQuantity));
					}

				}
			}

			//Only an update.We put delete here because we want to resequence the line items.
			if (GetQbxmlMode() == 1)
			{
				// After all rows, each captured group record is written back with y. A record
				// whose d() is -1 is appended as a new line at index currentCount, which is read
				// before n(). Any other record is matched to its line by id, and its id is added
				// to processedLineIds so the deleteabsentlines pass leaves that line alone.
				for (int i = 0; i < groupRecords.F(); i++)
				{
					int currentCount = receipt.E();
					 LineItemRecord groupRecord = (LineItemRecord)groupRecords.Q(i);
					 string groupLineId = groupRecord.d();
					if (groupLineId.Equals("-1"))
					{
						receipt.n();
						receipt.y(currentCount, groupRecord.b());
						continue;
					}
					else
					{
						processedLineIds = processedLineIds + groupLineId + ",";
						for (int j = 0; j < currentCount; j++)
						{
							if (groupLineId.Equals(receipt.KO(j)))
							{
								receipt.y(j, groupRecord.b());
								break;
							}
						}
					}
				}

				// deleteabsentlines is lowercased and searched for itemreceiptlineitems, so the
				// same parameter can also name the expense list. When the token is present, every
				// snapshot line whose id is not in processedLineIds is removed with KP.
				if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
				{
					//Has to be a complete set to compare.
					string deleteAbsentLines = context.jq("deleteabsentlines").ToLower();
					if (deleteAbsentLines.Contains("itemreceiptlineitems"))
					{
						for (int i = 0; i < existingLineIds.Length; i++)
						{
							string existingLineId = existingLineIds[i];
							if (!(processedLineIds.IndexOf(existingLineId) != -1))
							{
								for (int j = 0; j < receipt.E(); j++)
								{
									if (existingLineId.Equals(receipt.KO(j)))
									{
										receipt.KP(j);
										break;
									}
								}
							}
						}
					}
				}

				// This is reached only when the request supplied item rows and E() is zero after
				// ADD, DELETE and deleteabsentlines; a request with no item rows never sets
				// ClearItemLinesFlag.
				if (GetQbxmlMode() == 1 && lineCount > 0 && receipt.E() == 0)
				{
					receipt.PL("ClearItemLinesFlag=True");
				}
			}
		}

		/// <summary>
		/// This method parses all the expense item input columns, figures out whether
		/// they are valid items. Does basic error checking.
		/// (GetQbxmlMode() == 0) identifies whether this request is an ADD routine or an UPDATE routine.
		/// </summary>
		private void ReadExpenseLines(RequestContext3 context, RequestBuffer receipt)
		{
			//For update only.
			//storing the item line Id's from path only.
			string[] existingLineIds;
			// Expense lines use b(), T(i), x() and O(i) where item lines use E(), KO(i), n() and
			// KP(i), and the id snapshot is taken the same way for the deleteabsentlines pass.
			existingLineIds = null;
			if (GetQbxmlMode() == 1)
			{
				existingLineIds = new string[receipt.b()];
				for (int i = 0; i < receipt.b(); i++)
				{
					existingLineIds[i] = receipt.T(i);
				}
			}
			int lineCount = 0;
			// In mode 1 the row count is whatever jU reports for expensebehavior.
			if (GetQbxmlMode() == 1)
			{
				//Gets values for the input name expensebehavior
				lineCount = context.jU("expensebehavior");
			}
			else
			{
				// Mode 0 takes the largest XX value over parameters matching expense*, as
				// ReadItemLines does for item*, and calls h() before any expense line is appended.
				if (GetQbxmlMode() == 0)
				{
					IRequestParams parameters = context.Xp();
					string[] expenseNames;
					expenseNames = parameters.XR("expense*");
					lineCount = 0;
					for (int i = 0; i < expenseNames.Length; i++)
					{
						if (parameters.XX(expenseNames[i]) > lineCount)
							lineCount = parameters.XX(expenseNames[i]);
					}

					receipt.h();
				}
			}

			//Some processing for the UPDATE and DELETE		
			string processedLineIds = "";
			// Unlike item lines, expense lines have no group handling, no null fill-in for UPDATE
			// and no amount recomputation; every row that is not deleted has its supplied columns
			// written directly.
			for (int row = 0; row < lineCount; row++)
			{
				//Gets values for expense input names 
				string account = context.Hv("expenseaccount", row);
				string accountId = context.Hv("expenseaccountid", row);
				string memo = context.Hv("expensememo", row);
				string amount = context.Hv("expenseamount", row);
				string billableStatus = context.Hv("expensebillablestatus", row);
				string customer = context.Hv("expensecustomer", row);
				string customerId = context.Hv("expensecustomerid", row);
				string expenseClass = context.Hv("expenseclass", row);
				string expenseClassId = context.Hv("expenseclassid", row);
				string taxCode = context.Hv("expensetaxcode", row);
				string taxCodeId = context.Hv("expensetaxcodeid", row);
				string lineId = context.Hv("expenselineid", row);
				string behavior = context.Hv("expensebehavior", row);

				int lineIndex = row;
				// The mode 1 rules match item lines. A behavior is required, ADD appends at index
				// b() with id -1, and UPDATE or DELETE must match an existing id read through T.
				if (GetQbxmlMode() == 1)
				{
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "expensebehavior");
					}

					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						lineIndex = receipt.b();
						receipt.x();
					}
					else
					{ //value for itemlineid
						if (!StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";
							int match;
							for (match = 0; match < receipt.b(); match++)
							{
								if (lineId.Equals(receipt.T(match)))
								{
									lineIndex = match;
									break;
								}
							}

							// match is equal to b() only when the scan found no line with this id.
							if (match == receipt.b())
							{
								throw ErrorFactory.CreateError("500", "The expense item of lineid {0} can not be found.", lineId);
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "expenselineid");
						}
					}

					//cases: ADD DEL UPD
					//the below just change the lineitem's type. Need to define this field in the output.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						// DELETE removes the matched expense line with O and skips the setters,
						// and its id is already in processedLineIds.
						receipt.O(lineIndex);
						continue;
					}

					//ADD in this case is no different from the UPDATE above so it is not
					//checked separately
					receipt.E(lineIndex, lineId);
				}
				else
				{
					// Mode 0 appends one expense line per row, so lineIndex stays equal to row.
					if (GetQbxmlMode() == 0)
						receipt.x();
				}

				//Set values from the input
				if (!StringHelpers.mj(account))
				{
					// Account, account id, amount and billable status are gated by !mj, and the
					// other columns by HasValue.
					receipt.m(lineIndex, account);
				}
				if (!StringHelpers.mj(accountId))
				{
					receipt.J(lineIndex, accountId);
				}
				if (HasValue(memo))
				{
					receipt.Q(lineIndex, memo);
				}
				if (!StringHelpers.mj(amount))
				{
					receipt.c(lineIndex, amount);
				}
				if (!StringHelpers.mj(billableStatus))
				{
					// Billable status is parsed the same way as for item lines.
					receipt.S(lineIndex, BillableStatusConverter.ParseBillableStatus(billableStatus));
				}
				if (HasValue(customer))
				{
					receipt.x(lineIndex, customer);
				}
				if (HasValue(customerId))
				{
					receipt.r(lineIndex, customerId);
				}
				if (HasValue(expenseClass))
				{
					receipt.l(lineIndex, expenseClass);
				}
				if (HasValue(expenseClassId))
				{
					receipt.u(lineIndex, expenseClassId);
				}
				if (HasValue(taxCode))
				{
					receipt.O(lineIndex, taxCode);
				}
				if (HasValue(taxCodeId))
				{
					receipt.g(lineIndex, taxCodeId);
				}
			}

			if (GetQbxmlMode() == 1)
			{
				// The token checked here is itemreceiptexpenseitems. Snapshot ids that are absent
				// from processedLineIds are removed with O.
				if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
				{
					string deleteAbsentLines = context.jq("deleteabsentlines").ToLower();
					if (deleteAbsentLines.Contains("itemreceiptexpenseitems"))
					{
						for (int i = 0; i < existingLineIds.Length; i++)
						{
							string existingLineId = existingLineIds[i];
							if (!(processedLineIds.IndexOf(existingLineId) != -1))
							{
								for (int j = 0; j < receipt.b(); j++)
								{
									if (existingLineId.Equals(receipt.T(j)))
									{
										receipt.O(j);
										break;
									}
								}
							}
						}
					}
				}

				// ClearExpenseLinesFlag=True is added only when expense rows were supplied and b()
				// is zero after processing.
				if (GetQbxmlMode() == 1 && lineCount > 0 && receipt.b() == 0)
				{
					receipt.PL("ClearExpenseLinesFlag=True");
				}
			}
		}

		/// <summary>
		/// This method will set the data passed by the user to the SDK
		/// This method will also respond to custom output. If the user defines a custom output,
		///	then it will automatically give more nodes in the output file. Content are still stored within the
		/// IDS object.
		/// </summary>
		protected internal void ReadCustomFields(RequestContext3 context, RequestBuffer receipt)
		{
			// The number of custom field rows is whatever jU reports for customfield_name.
			int customFieldCount = context.jU("customfield_name");

			bool hasCustomFields = false;

			// IncludeRetElements is set on every call, even when there are no custom fields.
			receipt.PL("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			// PQ(wj()) is called before the loop whenever rows exist, and again after it if at
			// least one row had a name, so a request with named fields calls it twice.
			if (customFieldCount > 0)
				receipt.PQ(receipt.wj());
			for (int i = 0; i < customFieldCount; i++)
			{
				string fieldName = context.Hv("customfield_name", i);

				// Rows with an empty name per mj are skipped. A named row with no value is sent as
				// an empty string rather than null.
				if (!StringHelpers.mj(fieldName))
				{
					string fieldValue = context.Hv("customfield_value", i);
					fieldValue = (fieldValue != null ? fieldValue : "");
					receipt.mO(fieldName, fieldValue);
					hasCustomFields = true;
				}
			}

			if (hasCustomFields)
				receipt.PQ(receipt.wj());
			// AddItemReceiptCustomFields runs last, after the name/value pairs and both PQ calls.
			AddItemReceiptCustomFields(context, receipt);
		}

		/// <summary>
		/// Adds rows to the feed.
		/// </summary>
		protected internal void ProcessRequest(RequestContext3 context, RequestBuffer receipt)
		{
			// This passes a newly constructed FieldFilter on; WriteHeaderOutputs writes every
			// header group whenever the filter's c() is 0.
			this.ProcessRequestWithFilter(context, receipt, new FieldFilter<string>());
		}

		/// <summary>
		/// Adds rows to feed.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="receipt"></param>
		/// <param name="xmlFields"></param>
		protected internal void ProcessRequestWithFilter(RequestContext3 context, RequestBuffer receipt, FieldFilter<string> xmlFields)
		{
			// An empty nextRow is written to rows@next on every row emitted.
			WriteOutputItems(context, receipt, "", xmlFields);
		}

		/// <summary>
		/// Adds rows to feed. XMLFields usefull to provide only the xml output fields that are specified
		/// by the objects response request (represents IncludeRetElements from QBXML 8.0)
		/// </summary>
		protected internal void WriteOutputItems(RequestContext3 context, RequestBuffer receipt, string nextRow, FieldFilter<string> xmlFields)
		{
			// Log the response
			this.LogResponse(context, receipt);
			//Determine the current output xml container/node
			string outputItem = context.jq("outputitem");
			// The response is logged before any field is written. outputitem picks which
			// collection drives the rows, compared case-sensitively. lineitem, expenseitem and
			// linkedtxn each emit one row per entry with the header repeated on it, and for
			// lineitem a group line also emits one row per sub-line.
			if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem"))
			{
				WriteItemOutputs(context, receipt, true, nextRow, xmlFields);
			}
			else if (!StringHelpers.mj(outputItem) && outputItem.Equals("expenseitem"))
			{
				WriteExpenseOutputs(context, receipt, true, nextRow, xmlFields);
			}
			else if (!StringHelpers.mj(outputItem) && outputItem.Equals("linkedtxn"))
			{
				WriteLinkedTxnOutputs(context, receipt, true, nextRow, xmlFields);
			}
			else
			{
				//This feeder has one record type
				WriteHeaderOutputs(context, receipt, xmlFields);
				// Any other value, including none, writes the header and every collection with
				// emitRows false, so no row is emitted inside the collection writers; the only XU
				// call on this path is the one below.
				WriteLinkedTxnOutputs(context, receipt, false, nextRow, xmlFields);
				WriteExpenseOutputs(context, receipt, false, nextRow, xmlFields);
				WriteItemOutputs(context, receipt, false, nextRow, xmlFields);
				// rows@next receives nextRow just before that single XU call.
				context.Hf("rows@next", nextRow);
				context.XU();
			}
		}

		/// <summary>
		/// Set the outputs.
		/// </summary>
		private void WriteHeaderOutputs(RequestContext3 context, RequestBuffer receipt, FieldFilter<string> xmlFields)
		{
			// Each header group is written when the filter's c() is 0 or the filter contains the
			// matching element name, such as VendorRef or TxnID. The filter is therefore keyed by
			// response element names, not by output column names.
			int fieldCount = xmlFields.c();
			if (fieldCount == 0 || xmlFields.Contains("VendorRef"))
			{
				context.Hf("vendorid", receipt.ws());
				context.Hf("vendorname", receipt.wA());
			}

			if (fieldCount == 0 || xmlFields.Contains("APAccountRef"))
			{
				context.Hf("accountspayableid", receipt.k());
				context.Hf("accountspayable", receipt.y());
			}

			if (fieldCount == 0 || xmlFields.Contains("TxnID"))
			{
				context.Hf("id", receipt.wj());
			}

			if (fieldCount == 0 || xmlFields.Contains("RefNumber"))
			{
				context.Hf("referencenumber", receipt.wf());
			}

			if (fieldCount == 0 || xmlFields.Contains("EditSequence"))
			{
				context.Hf("editsequence", receipt.PL("EditSequence"));
			}

			if (fieldCount == 0 || xmlFields.Contains("IsTaxIncluded"))
			{
				context.Hf("istaxincluded", receipt.PL("IsTaxIncluded"));
			}

			if (fieldCount == 0 || xmlFields.Contains("TxnNumber"))
			{
				context.Hf("txnnumber", receipt.PL("TransactionNumber"));
			}

			if (fieldCount == 0 || xmlFields.Contains("TotalAmount"))
			{
				context.Hf("amount", receipt.A());
			}
			if (fieldCount == 0 || xmlFields.Contains("Memo"))
			{
				context.Hf("memo", receipt.m());
			}
			if (fieldCount == 0 || xmlFields.Contains("ExchangeRate"))
			{
				context.Hf("exchangerate", receipt.PL("ExchangeRate"));
			}

			// includelinkedtxns is written whatever the filter holds, as the text of c().
			context.Hf("includelinkedtxns", "" + receipt.c());
			// Date, time created and time modified are also skipped when the buffer value is empty
			// per mj, so those columns are left unset rather than written blank.
			if ((fieldCount == 0 || xmlFields.Contains("TxnDate")) && !StringHelpers.mj(receipt.wv()))
			{
				context.Hf("date", receipt.wv());
			}

			if ((fieldCount == 0 || xmlFields.Contains("TimeCreated")) && !StringHelpers.mj(receipt.PL("TimeCreated")))
			{
				context.Hf("timecreated", receipt.PL("TimeCreated"));
			}

			if ((fieldCount == 0 || xmlFields.Contains("TimeModified")) && !StringHelpers.mj(receipt.PL("TimeModified")))
			{
				context.Hf("timemodified", receipt.PL("TimeModified"));
			}

			if (fieldCount == 0 || xmlFields.Contains("LinkedTxn"))
			{
				// transactioncount uses u(), the same bound WriteLinkedTxnOutputs loops over.
				int linkedCount = receipt.u();
				context.Hf("transactioncount", "" + linkedCount);
			}
			// Custom field values are set from wI() on every call, outside the filter checks.
			SetCustomFieldValues(context, receipt.wI());
		}

		/// <summary>
		/// Set LinkedTxn rows on the feed.
		/// </summary>
		private void WriteLinkedTxnOutputs(RequestContext3 context, RequestBuffer receipt, bool emitRows, string nextRow, FieldFilter<string> xmlFields)
		{
			// The linked transaction fields are written for each index below u(), and
			// transactiondate is the only one skipped when it is empty.
			for (int i = 0; i < receipt.u(); i++)
			{
				//Return in the input object/parameter name space
				context.Hf("transactionid#", receipt.PK(i));
				if (!StringHelpers.mj(receipt.Kr(i)))
				{
					context.Hf("transactiondate#", receipt.Kr(i));
				}

				context.Hf("transactionlinktype#", receipt.KZ(i));
				context.Hf("transactionreferencenumber#", receipt.Pm(i));
				context.Hf("transactiontype#", receipt.PP(i));
				context.Hf("transactionamount#", receipt.KB(i));
				// In per-row mode the header is rewritten for each linked transaction and XU emits
				// the row; in combined mode no row is emitted here.
				if (emitRows)
				{
					WriteHeaderOutputs(context, receipt, xmlFields);
					context.Hf("rows@next", nextRow);
					context.XU();
				}
			}
		}

		/// <summary>
		/// Set the ExpenseItems feeder.
		/// </summary>
		private void WriteExpenseOutputs(RequestContext3 context, RequestBuffer receipt, bool emitRows, string nextRow, FieldFilter<string> xmlFields)
		{
			// expenseitemcount is written before the loop, so it is set even when there are no
			// expense lines.
			int expenseCount = receipt.b();
			context.Hf("expenseitemcount", "" + expenseCount);
			for (int i = 0; i < expenseCount; i++)
			{
				context.Hf("expensememo#", receipt.r(i));
				context.Hf("expenseaccount#", receipt.Q(i));
				context.Hf("expenseaccountid#", receipt.d(i));
				context.Hf("expenseamount#", receipt.i(i));
				// Billable status is passed through FormatBillableStatus before output, as item
				// lines are below.
				context.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(receipt.A(i)));
				context.Hf("expensecustomer#", receipt.W(i));
				context.Hf("expensecustomerid#", receipt.c(i));
				context.Hf("expenseclass#", receipt.x(i));
				context.Hf("expenseclassid#", receipt.y(i));
				context.Hf("expensetaxcode#", receipt.Km(i));
				context.Hf("expensetaxcodeid#", receipt.Z(i));
				context.Hf("expenselineid#", receipt.T(i));
				// Expense custom fields come from the indexed ExpenseLineAggregate[i] value, which
				// GetCustomFieldsXml turns into the output text.
				context.Hf("expensecustomfield#", GetCustomFieldsXml(context, receipt.PL("ExpenseLineAggregate[" + i + "]")));
				// As with linked transactions, only per-row mode rewrites the header and emits a
				// row for each expense line.
				if (emitRows)
				{
					WriteHeaderOutputs(context, receipt, xmlFields);
					context.Hf("rows@next", nextRow);
					context.XU();
				}
			}
		}

		/// <summary>
		/// Set the ItemLineItems feeder.
		/// </summary>
		private void WriteItemOutputs(RequestContext3 context, RequestBuffer receipt, bool emitRows, string nextRow, FieldFilter<string> xmlFields)
		{
			// itemcount reports E(), so a group line counts once here even though it can emit
			// several rows below.
			int itemCount = receipt.E();
			context.Hf("itemcount", "" + itemCount);
			for (int i = 0; i < itemCount; i++)
			{
				context.Hf("itemname#", receipt.Kj(i));
				context.Hf("itemid#", receipt.Kd(i));
				context.Hf("itemlineid#", receipt.KO(i));
				context.Hf("itemgroup#", receipt.KT(i));
				context.Hf("itemgroupid#", receipt.KW(i));
				context.Hf("itemdescription#", receipt.KN(i));
				context.Hf("itemquantity#", receipt.KU(i));
				context.Hf("itemtaxcode#", receipt.Ks(i));
				context.Hf("itemtaxcodeid#", receipt.KA(i));
				context.Hf("itemunitofmeasure#", receipt.Kv(i));
				// Lot number and link values have no dedicated getters and are read by indexed key
				// names, the same names ReadItemLines writes for links.
				context.Hf("itemlotnumber#", receipt.PL("ItemLineLotNumber[" + i + "]"));
				context.Hf("itemoverrideaccount#", receipt.Kx(i));
				context.Hf("itemoverrideaccountid#", receipt.Kc(i));
				context.Hf("itemcost#", receipt.KH(i));
				context.Hf("itemcustomer#", receipt.KL(i));
				context.Hf("itemcustomerid#", receipt.KQ(i));
				context.Hf("itemclass#", receipt.Kf(i));
				context.Hf("itemclassid#", receipt.Ki(i));
				context.Hf("itemlinktotxnid#", receipt.PL("ItemLineLinkToTxnId[" + i + "]"));
				context.Hf("itemlinktotxnlineid#", receipt.PL("ItemLineLinkToTxnLineId[" + i + "]"));
				context.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(receipt.Ky(i)));
				// A line whose KT value is empty per mj is a plain item. Its own custom fields and
				// amount are written, and in per-row mode one row is emitted.
				if (StringHelpers.mj(receipt.KT(i)))
				{
					context.Hf("itemcustomfields#", GetCustomFieldsXml(context, receipt.KG(i)));
					context.Hf("itemamount#", receipt.Ke(i));
					if (emitRows)
					{
						WriteHeaderOutputs(context, receipt, xmlFields);
						context.Hf("rows@next", nextRow);
						context.XU();
					}
				}
				else
				{
					//Break apart the concatenated group lines. Call this again to expand the actualrecords
					LineItemRecord groupRecord = new LineItemRecord();
					// A group line is expanded by building a LineItemRecord from KG(i) with the
					// same three calls ReadItemLines uses. Its r() gives the amount for the
					// group's own row, which is emitted before the sub-lines.
					groupRecord.P(0);
					groupRecord.YS(receipt.ww());
					groupRecord.Th(receipt.KG(i));
					context.Hf("itemamount#", groupRecord.r());
					if (emitRows)
					{
						WriteHeaderOutputs(context, receipt, xmlFields);
						context.Hf("rows@next", nextRow);
						context.XU();
					}

					// Each sub-line up to P() overwrites the item columns and keeps the group name
					// and id from u() and h(). In per-row mode it emits its own row, so a group
					// with two sub-lines produces three rows. Lot number and link ids are not
					// rewritten per sub-line.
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
						if (emitRows)
						{
							WriteHeaderOutputs(context, receipt, xmlFields);
							context.Hf("rows@next", nextRow);
							context.XU();
						}
					}
				}
			}
		}

		/// <summary>
		/// Will generate a debug log.
		/// Set using Configuration Data Service or the xSettings.xml file.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context, RequestBuffer receipt)
		{
			//This may be different for each object
			string logFile = context.jq("logfile");
			// Logging happens only when a logfile parameter is given. The message calls the
			// request an Update in mode 1, an Add in mode 0, or uses StringHelpers.rr(this) for
			// any other mode, and only the first two include Z().
			if (!StringHelpers.mj(logFile))
			{
				string message = "";

				if (GetQbxmlMode() == 1)
				{
					message = message + "Update request:\r\n" + receipt.Z() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					message = message + "Add request:\r\n" + receipt.Z() + "\r\n";
				}
				else
				{
					message = message + StringHelpers.rr(this) + " request sent\r\n";
				}

				// LogManager.Q(logFile).A is called with 3 and the message with a leading line
				// break.
				LogManager.Q(logFile).A(3, "\r\n" + message);
			}
		}

		/// <summary>
		/// Will put the response in the log if a logfile is present in the context
		/// </summary>
		protected internal void LogResponse(RequestContext3 context, RequestBuffer receipt)
		{
			//THis may be different for each object
			string logFile = context.jq("logfile");

			// This uses the same logfile gate as LogRequest; the logged text is wI(), the value
			// WriteHeaderOutputs also hands to SetCustomFieldValues.
			if (!StringHelpers.mj(logFile))
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + receipt.wI());
		}
	}
}

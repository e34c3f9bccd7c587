using System;
using QuickBooksConnector;

namespace QuickBooksConnector
{
	// Base class for common functions related to transactions with line items.
	class BillRequestBuilder : QbXmlBuilder
	{
		/// <summary>
		/// Header-level output declarations, followed by the shared custom-field declarations from
		/// QbXmlBuilder. Names without a trailing '#' are single values, and most of them match the
		/// keys WriteTransactionFields writes with xml.Hf, such as id, referencenumber, amount and
		/// memo.
		/// </summary>
		public static readonly String TransactionOutputSpec =
		"<output name=id           " +
		"\t\t              desc='The refId of the record.'/>" +
		"<output name=referencenumber" +
		"               desc='Reference number for the transaction.'/>" +
		"<output name=vendorname" +
		"                    desc='Vendor for this transaction.'/>" +
		"<output name=vendorid" +
		"                      desc='Unique id for the vendor for this transaction.'/>" +
		"<output name=date" +
		"                          desc='Date of transaction.'/>" +
		"<output name=duedate" +
		"                       desc='Date when payment is due.'/>" +
		"<output name=terms" +
		"                         desc='Reference to terms of payment.'/>" +
		"<output name=termsid" +
		"                       desc='Reference to terms of payment.'/>" +
		"<output name=accountspayable" +
		"               desc='Reference to the Accounts Payable account.'/>" +
		"<output name=accountspayableid" +
		"             desc='Reference to the Accounts Payable account.'/>" +
		"<output name=amount" +
		"                        desc='Amount of the transaction.'/>" +
		"<output name=includelinkedtxns" +
		"             desc='Boolean indicating whether to include linked transactions in the response.'/>" +
		"<output name=linktotxnid" +
		"                   desc='The LinkToTxnId property allows you to link to an entire transaction, pulling in all of its line items.'/>" +
		"<output name=memo" +
		"                          desc='Memo for the transaction.'/>" +
		"<output name=txnnumber" +
		"                     desc='The transaction number.'/>" +
		"<output name=timecreated" +
		"                   desc='The time the transaction was created.'/>" +
		"<output name=timemodified" +
		"                  desc='The time the transaction was modified.'/>" +
		"<output name=ispaid" +
		"                        desc='Indicates whether this bill has been paid.'/>" +
		"<output name=istaxincluded" +
		"                 desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" +
		QbXmlBuilder.CustomFieldOutputSpec;

		/// <summary>
		/// Per-line output declarations for item lines. A trailing '#' marks a repeated value,
		/// which WriteItemLines writes once per line (or once per child line of a group). itemcount
		/// matches the count it writes before its loop.
		/// </summary>
		public static readonly String ItemOutputSpec =
		"<output name=itemcount" +
		"                        desc='The count of line items.'/>" +
		"<output name=itemname#" +
		"                      desc='The item name.'/>" +
		"<output name=itemid#" +
		"                        desc='The item id.'/>" +
		"<output name=itemgroup#" +
		"                     desc='Item group name. Reference to a group of line items this item is part of.'/>" +
		"<output name=itemgroupid#" +
		"                   desc='Item group name. Reference to a group of line items this item is part of.'/>" +
		"<output name=itemdescription#" +
		"               desc='A description of the item.'/>" +
		"<output name=itemquantity#" +
		"                  desc='The quantity of items or item group.'/>" +
		"<output name=itemtaxcode#" +
		"                   desc='Sales tax information for this item.'/>" +
		"<output name=itemtaxcodeid#" +
		"                 desc='Sales tax information for this item.'/>" +
		"<output name=itemamount#" +
		"                    desc='Total amount for this item.'/>" +
		"<output name=itemunitofmeasure#" +
		"             desc='Unit of measure describing the Quantity.'/>" +
		"<output name=itemoverrideaccount#" +
		"     \t\t\t desc='An account which will override the default account for the line item.' />" +
		"<output name=itemoverrideaccountid#" +
		"     \t\t desc='An account which will override the default account for the line item.' />" +
		"<output name=itemcost#" +
		"                      desc='Unit cost for item.'/>" +
		"<output name=itemcustomer#" +
		"                  desc='The name of the customer who ordered the item.'/>" +
		"<output name=itemcustomerid#" +
		"                desc='The unique id of the customer who ordered the item..'/>" +
		"<output name=itemclass#" +
		"                     desc='The class name of the item.'/>" +
		"<output name=itemclassid#" +
		"                   desc='The class name of the item.'/>" +
		"<output name=itemlineid#" +
		"                    desc='The line id of the item. This lineId can be used to update this item.'/>" +
		"<output name=itembillablestatus#" +
		"            desc='Billing status of this item.'/>" +
		QbXmlBuilder.ItemCustomFieldsOutputSpec;

		/// <summary>
		/// Per-line output declarations for expense lines. The '#' names match the keys
		/// WriteExpenseLines writes inside its loop, and expenseitemcount matches the count it
		/// writes first.
		/// </summary>
		public static readonly String ExpenseOutputSpec =
		"<output name=expenseitemcount" +
		"     \t           desc='The count of expense lines.'/>" +
		"<output name=expensememo#" +
		"                   desc='A memo for this expense line.'/> " +
		"<output name=expenseaccount#" +
		"                desc='The account that this expense is being charged to.'/> " +
		"<output name=expenseaccountid#" +
		"              desc='The account that this expense is being charged to.'/> " +
		"<output name=expenseamount#" +
		"                 desc='The total amount of this expense line.'/> " +
		"<output name=expensebillablestatus#" +
		"         desc='The billing status of this expense line.'/> " +
		"<output name=expensecustomer#" +
		"               desc='The customer associated with this expense line.'/> " +
		"<output name=expensecustomerid#" +
		"             desc='The unique id of the customer associated with this expense line.'/> " +
		"<output name=expenseclass#" +
		"                  desc='The class name of this expense.'/> " +
		"<output name=expenseclassid#" +
		"                desc='The class name of this expense.'/> " +
		"<output name=expensetaxcode#" +
		"                desc='Sales tax information for this item.'/> " +
		"<output name=expensetaxcodeid#" +
		"              desc='Sales tax information for this item.'/> " +
		"<output name=expenselineid#" +
		"                 desc='The line id of this item. The lineId can be used to update this item.'/> " +
		QbXmlBuilder.ExpenseCustomFieldOutputSpec;

		/// <summary>
		/// Per-link output declarations. Each '#' name matches a key that WriteLinkedTxns writes
		/// for every linked transaction.
		/// </summary>
		public static readonly String LinkedTxnOutputSpec2 =
		"<output name=transactionid#" +
		"                   desc='ID of a linked transaction.'/>" +
		"<output name=transactiontype#" +
		"               desc='Type of a linked transaction.'/>" +
		"<output name=transactionreferencenumber#" +
		"    desc='Reference number of a linked transaction.'/>" +
		"<output name=transactionlinktype#" +
		"           desc='Indicates the nature of a link between the transactions (based on amount value or quantity).'/>" +
		"<output name=transactionamount#" +
		"             desc='Amount of a linked transaction.'/>" +
		"<output name=transactiondate#" +
		"               desc='Date of a linked transaction.'/>";

		/// <summary>
		/// Virtual, so a derived builder can change the item input list. The names declared here
		/// are the ones FillItemLines reads per row with xml.Hv.
		/// </summary>
		protected internal virtual String ItemInputSpec()
		{
			String spec = "<input name=itemname#     " +
			"\t\t\t\t    desc='The name of the kind of item.' />" +
			"<input name=itemid#     " +
			"\t\t\t\t            desc='The id of the kind of item.' />" +
			"<input name=itemgroup#     " +
			"\t\t\t\t        desc='The name of the group of line items.' />" +
			"<input name=itemgroupid#     " +
			"\t\t\t\t      desc='The id of the group of line items.' />" +
			"<input name=itemdescription#     " +
			"\t\t\t\t  desc='A description of the item.' />" +
			"<input name=itemquantity#     " +
			"\t\t\t\t      desc='The quantity of items or item group.' />" +
			"<input name=itemtaxcode#     " +
			"\t\t\t    " +
			"\t  desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />" +
			"<input name=itemtaxcodeid#     " +
			"\t\t\t\t    " +
			"desc='Sales tax information for this item. This requires QBXML Version 6.0 or higher.' />" +
			"<input name=itemamount#     " +
			"\t\t\t\t        desc='The total amount of this item.' />" +
			"<input name=itemunitofmeasure#     " +
			"\t\t\t\tdesc='Unit of measure describing the Quantity. This requires QBXML Version 7.0 or higher.' />" +
			"<input name=itemoverrideaccount#     " +
			"\t\t\tdesc='An account which will override the default account for the line item.' />" +
			"<input name=itemoverrideaccountid#     " +
			"\t\tdesc='An account which will override the default account for the line item.' />" +
			"<input name=itemcost#     " +
			"\t\t\t\t          desc='Unit cost for an item.' />" +
			"<input name=itemcustomer#     " +
			"\t\t\t\t      desc='The name of the customer who ordered the item. ' />" +
			"<input name=itemcustomerid#     " +
			"\t\t\t\t    desc='The unique id of the customer who ordered the item. ' />" +
			"<input name=itemclass#     " +
			"\t\t\t\t        desc='The class of item.' />" +
			"<input name=itemclassid#     " +
			"\t\t\t\t      desc='Unique id for the class of item.' />";
			// itemlineid and item_behavior are declared only when GetQbxmlMode() is 1, the mode
			// LogRequest labels "Update request". In that mode FillItemLines throws without a
			// behavior and uses the line id to find the existing row.
			if (GetQbxmlMode() == 1)
				spec += "<input name=itemlineid#" +
				"     desc='The line id of the item. This lineId used to update this item.' />";
			// The same mode test is repeated, so the behavior input always appears directly after
			// itemlineid in the list.
			if (GetQbxmlMode() == 1)
				spec += "<input name=item_behavior# " +
				"  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>";
			// Appended in every mode and kept last. The listed values are the ones later given to
			// BillableStatusConverter.ParseBillableStatus.
			spec += "<input name=itembillablestatus#     " +
			"\t\t\t\tdesc='Billing status of this item.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />";
			return spec;
		}
		/// <summary>
		/// Expense inputs matching the names FillExpenseLines reads per row. expensebehavior is
		/// declared only in mode 1, while expenselineid is appended in every mode.
		/// </summary>
		protected internal virtual String ExpenseInputSpec()
		{
			String spec = "<input name=expenseaccount#" +
			"            desc='The account that this expense is being charged to.'/>" +
			"<input name=expenseaccountid#" +
			"               desc='The account that this expense is being charged to.'/>" +
			"<input name=expensememo#" +
			"                    desc='A memo for this expense line.'/>" +
			"<input name=expenseamount#     \t" +
			"           desc='The total amount of this expense line.' />" +
			"<input name=expensebillablestatus#     \t\t" +
			" desc='The billing status of this expense line. ' " +
			" values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />" +
			"<input name=expensecustomer#     \t\t\t\t" +
			"   desc='The customer associated with this expense line.' />" +
			"<input name=expensecustomerid#     \t\t\t\t" +
			" desc='The unique id of the customer associated with this expense line.' />" +
			"<input name=expenseclass#     \t\t\t\t       " +
			"desc='The class name of this expense. ' />" +
			"<input name=expenseclassid#     \t\t\t\t     " +
			"desc='The class name of this expense. ' />" +
			"<input name=expensetaxcode#     \t\t\t\t     " +
			"desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />" +
			"<input name=expensetaxcodeid#     \t\t\t\t   " +
			"desc='Sales tax information for this item. Needs QuickBooks 2007 or higher.' />";
			// Only mode 1 needs a behavior, because FillExpenseLines takes its row count from
			// expensebehavior there and throws when a row lacks one.
			if (GetQbxmlMode() == 1)
				spec += "<input name=expensebehavior#" +
				"  desc='The behavior for the expense. This is required for updating expenses. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>";
			spec += "<input name=expenselineid#" +
			"                  desc='The line id of this item. The lineId can be used to update this item.'/> ";
			return spec;
		}
		/// <summary>
		/// Fixed header input list. Apart from customFieldMode, which WriteItemLines reads when it
		/// formats group custom fields, these names are read by FillTransactionFields.
		/// </summary>
		protected internal virtual String TransactionInputSpec()
		{
			return
			"<input name=vendorname" +
			"    desc='Reference to the vendor for this transaction.' />" +
			"<input name=vendorid" +
			"           desc='Unique id of the vendor for this transaction.' />" +
			"<input name=date" +
			"               desc='Date of transaction.' />" +
			"<input name=referencenumber" +
			"    desc='Reference number for the transaction.'/>" +
			"<input name=duedate" +
			"            desc='Date when payment is due.'/>" +
			"<input name=terms" +
			"              desc='Reference to terms of payment.'/>" +
			"<input name=termsid" +
			"            desc='Reference to terms of payment.'/>" +
			"<input name=accountspayable" +
			"    desc='Reference to the Accounts Payable account.'/>" +
			"<input name=accountspayableid" +
			"  desc='Reference to the Accounts Payable account.'/>" +
			"<input name=includelinkedtxns" +
			"  desc='Boolean indicating whether to include linked transactions in the response.' />" +
			"<input name=linktotxnid" +
			"        desc='The LinkToTxnId property allows you to link to an entire transaction, pulling in all of its line items.'/>" +
			"<input name=exchangerate" +
			"       desc='Exchange Rate is the market price for which this currency can be exchanged for the currency used " +
			  "by the QuickBooks company file as the 'home' currency.'/>" +
			"<input name=istaxincluded" +
			"      desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" +
			"<input name=memo" +
			"               " +
			"desc='Memo of transaction.'/>" +
			"<input name=customFieldMode" +
			"    desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>";
		}
		/// <summary>
		/// Copies header inputs onto qb, then fills item lines, then expense lines. Each header
		/// input is passed on only when HasValue accepts it, so an absent input leaves qb as it
		/// was. The check at the end needs both line fillers to have run first.
		/// </summary>
		protected internal void FillTransactionFields(RequestContext3 xml, BillDeleteRequest qb)
		{
			String includeRetElements = xml.jq("includeretelements");
			FieldFilter<String> retElements = new FieldFilter<String>();
			QbXmlBuilder.SplitIntoList(includeRetElements, retElements);
			String referenceNumber = xml.jq("referencenumber");
			if (HasValue(referenceNumber))
				qb.Pv(referenceNumber);
			String vendorName = xml.jq("vendorname");
			if (HasValue(vendorName))
				qb.Pf(vendorName);
			String vendorId = xml.jq("vendorid");
			if (HasValue(vendorId))
				qb.PQ(vendorId);
			String date = xml.jq("date");
			// Both dates pass through FormatDate before they reach qb, so callers supply them in
			// whatever form FormatDate accepts.
			if (HasValue(date))
				qb.PL(FormatDate(date));
			String dueDate = xml.jq("duedate");
			if (HasValue(dueDate))
				qb.O(FormatDate(dueDate));
			String terms = xml.jq("terms");
			if (HasValue(terms))
				qb.Pe(terms);
			String termsId = xml.jq("termsid");
			if (HasValue(termsId))
				qb.PH(termsId);
			String accountsPayable = xml.jq("accountspayable");
			if (HasValue(accountsPayable))
				qb.P(accountsPayable);
			String accountsPayableId = xml.jq("accountspayableid");
			if (HasValue(accountsPayableId))
				qb.m(accountsPayableId);
			String memo = xml.jq("memo");
			if (HasValue(memo))
				qb.Pj(memo);
			String flagValue = xml.jq("includelinkedtxns");
			if (HasValue(flagValue))
				qb.KP(BoolConverter.d(flagValue));
			String linkToTxnId = xml.jq("linktotxnid");
			if (HasValue(linkToTxnId))
				qb.PG(linkToTxnId);
			// These values have no dedicated setter here and go through qb.Pi as "Name=value"
			// text. For example, a tax1total of 5.00 is sent as "Tax1Total=5.00".
			String tax1Total = xml.jq("tax1total");
			if (HasValue(tax1Total))
				qb.Pi("Tax1Total=" + tax1Total);
			String tax2Total = xml.jq("tax2total");
			if (HasValue(tax2Total))
				qb.Pi("Tax2Total=" + tax2Total);
			String exchangeRate = xml.jq("exchangerate");
			if (HasValue(exchangeRate))
				qb.Pi("ExchangeRate=" + exchangeRate);
			String isTaxIncluded = xml.jq("istaxincluded");
			// The raw input goes through StringHelpers.V with false before it is embedded after
			// "IsTaxIncluded=".
			if (HasValue(isTaxIncluded))
				qb.Pi("IsTaxIncluded=" + StringHelpers.V(isTaxIncluded, false));
			// Item lines are filled before expense lines. Both must be done before the final check
			// compares qb.Hd() and qb.T().
			FillItemLines(xml, qb);
			FillExpenseLines(xml, qb);
			// In mode 1, qb.T() and qb.Hd() are the bounds the expense and item fillers loop over.
			// When both are 0 after the update, the request is refused with a 500 error that
			// points the caller to deleting by transaction id.
			if (GetQbxmlMode() == 1 && qb.T() == 0 && qb.Hd() == 0)
				throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
		}
		/// <summary>
		/// Builds item rows on qb. In mode 1, each input row has a behavior: ADD appends a row,
		/// while UPDATE and DELETE find an existing row by line id. Group records are then replayed
		/// and, optionally, unmentioned lines are removed. In mode 0, every input row appends a new
		/// row at index i.
		/// </summary>
		private void FillItemLines(RequestContext3 xml, BillDeleteRequest qb)
		{
			int count = 0;
			String[] lineids = null;
			ColumnNameList ctxs = new ColumnNameList(); //custom fields
			if (GetQbxmlMode() == 1)
			{
				// The line ids are captured before any row is added or removed. deleteabsentlines
				// later compares against the rows that existed when the method began, not the ones
				// left after this pass.
				lineids = new String[qb.Hd()];
				for (int i = 0; i < qb.Hd(); i++)
				{
					lineids[i] = qb.KG(i);
					// Rows whose qb.KT(i) (the value written out as itemgroupid#) is non-empty get
					// a LineItemRecord built from qb.MI() and qb.Kj(i). These records are
					// collected in ctxs and replayed after the main loop.
					if (!StringHelpers.mj(qb.KT(i)))
					{
						LineItemRecord CTXs = new LineItemRecord();
						CTXs.P(0);
						CTXs.YS(qb.MI());
						CTXs.Th(qb.Kj(i));
						ctxs.Add(CTXs);
					}
				}

				// In mode 1 the row count comes only from item_behavior. If item_behavior is given
				// for 2 rows and itemname for 3, only rows 0 and 1 are processed.
				count = xml.jU("item_behavior");
			}
			else if (GetQbxmlMode() == 0)
			{
				IRequestParams O_xml = xml.Xp();
				// In mode 0 the count is the largest O_xml.XX value over every input whose name
				// matches "item*". With itemname at 3 and itemquantity at 2, count is 3, and
				// missing values in shorter inputs come back from xml.Hv for their indexes.
				String[] names = O_xml.XR("item*");
				count = 0;
				for (int i = 0; i < names.Length; i++)
				{
					if (O_xml.XX(names[i]) > count) { count = O_xml.XX(names[i]); }
				}
				// Called once before the loop. Each row is then added with qb.HS(), so the default
				// rowIndex of i lines up with the appended rows.
				qb.Hc();
			}
			// Collects the line ids this request mentions, as comma-terminated text, e.g.
			// "12-A,13-B,". The deleteabsentlines step keeps every line whose id appears here.
			String deleteLineIDs = "";
			for (int i = 0; i < count; i++)
			{
				String itemlineid = xml.Hv("itemlineid", i);
				String itemname = xml.Hv("itemname", i);
				String itemid = xml.Hv("itemid", i);
				String itemdescription = xml.Hv("itemdescription", i);
				String itemquantity = xml.Hv("itemquantity", i);
				String itemunitofmeasure = xml.Hv("itemunitofmeasure", i);
				String itemcost = xml.Hv("itemcost", i);
				String itemamount = xml.Hv("itemamount", i);
				String itemcustomer = xml.Hv("itemcustomer", i);
				String itemcustomerid = xml.Hv("itemcustomerid", i);
				String itemclass = xml.Hv("itemclass", i);
				String itemclassid = xml.Hv("itemclassid", i);
				String itemtaxcode = xml.Hv("itemtaxcode", i);
				String itemtaxcodeid = xml.Hv("itemtaxcodeid", i);
				String itembillablestatus = xml.Hv("itembillablestatus", i);
				String itemoverrideaccount = xml.Hv("itemoverrideaccount", i);
				String itemoverrideaccountid = xml.Hv("itemoverrideaccountid", i);
				String itemgroup = xml.Hv("itemgroup", i);
				String itemgroupid = xml.Hv("itemgroupid", i);

				String item_behavior = xml.Hv("item_behavior", i);
				// The default of i holds only in mode 0. In mode 1, rowIndex is replaced by the
				// appended position or by the position the id search finds.
				int rowIndex = i;

				if (GetQbxmlMode() == 1)
				{
					// Every mode 1 row must name a behavior. The message refers to Update even
					// when the row is an add.
					if (StringHelpers.mj(item_behavior)) throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[1] { "item_behavior" });

					// A row that names a group, group id or line id is first handed to
					// ApplyLineItem along with ctxs. When that call returns true, the rest of this
					// row's handling is skipped.
					if (!(StringHelpers.mj(itemgroup) && StringHelpers.mj(itemgroupid) &&
						StringHelpers.mj(itemlineid)) && ApplyLineItem(ctxs, 0, xml, i))
						continue;

					// The behavior is compared after ToUpper, so "add" and "Add" both match. For
					// an added row, rowIndex is taken from qb.Hd() before qb.HS() runs: with 4
					// rows present, the new row is row 4.
					if (item_behavior.ToUpper().Equals("ADD"))
					{
						itemlineid = "-1";
						rowIndex = qb.Hd();
						qb.HS();
					}
					else if (!StringHelpers.mj(itemlineid))//Update and delete
					{
						// The id is recorded before the search. If no row matches, the method
						// throws anyway, so the recorded id is never used.
						deleteLineIDs = deleteLineIDs + itemlineid + ",";
						int j = 0;
						for (; j < qb.Hd(); j++)
						{
							// Linear search by id. break leaves j below qb.Hd(), so j equal to
							// qb.Hd() can only mean that no row matched.
							if (itemlineid.Equals(qb.KG(j))) { rowIndex = j; break; }
						}
						if (j == qb.Hd()) throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[1] { (String)itemlineid });
					}
					else throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[1] { (String)"itemlineid" });

					// A deleted row runs no field setters. Later rows are still located by id
					// search, not by their input position.
					if (item_behavior.ToUpper().Equals("DELETE")) { qb.KO(rowIndex); continue; }
					// For an update, only inputs that are null are taken from the existing row; an
					// empty string is kept as given. This way the group-or-item decision below
					// sees the row's current kind when the caller leaves those fields out.
					if (item_behavior.ToUpper().Equals("UPDATE"))
					{
						if (itemgroup == null)
							itemgroup = qb.KB(rowIndex);
						if (itemgroupid == null)
							itemgroupid = qb.KT(rowIndex);
						if (itemname == null)
							itemname = qb.Kd(rowIndex);
						if (itemid == null)
							itemid = qb.KN(rowIndex);
					}
					// Added rows receive the line id "-1" here. The replay loop below uses the
					// same "-1" to mark new group records.
					qb.h(rowIndex, itemlineid);
				}
				else if (GetQbxmlMode() == 0)
				{
					qb.HS();
				}
				// A row that names a group or group id gets only quantity, unit and group values.
				// Every other row gets the name, id and detail setters.
				bool isitem = false;
				if (!(StringHelpers.mj(itemgroup) && StringHelpers.mj(itemgroupid))) isitem = true;
				else if (!(StringHelpers.mj(itemname) && StringHelpers.mj(itemid))) isitem = false;

				// Quantity and unit of measure are applied to both group rows and plain item rows.
				if (!StringHelpers.mj(itemquantity)) qb.ny(rowIndex, itemquantity);
				if (HasValue(itemunitofmeasure)) qb.nS(rowIndex, itemunitofmeasure);
				if (isitem)
				{
					if (!StringHelpers.mj(itemgroup)) qb.nI(rowIndex, itemgroup);
					if (!StringHelpers.mj(itemgroupid)) qb.nA(rowIndex, itemgroupid);
				}
				else
				{
					if (!StringHelpers.mj(itemname)) qb.nn(rowIndex, itemname);
					if (!StringHelpers.mj(itemid)) qb.nk(rowIndex, itemid);

					if (HasValue(itemdescription)) qb.nB(rowIndex, itemdescription);
					if (!StringHelpers.mj(itemcost)) qb.nt(rowIndex, itemcost);
					if (!StringHelpers.mj(itemamount)) qb.nU(rowIndex, itemamount);

					if (HasValue(itemcustomer)) qb.np(rowIndex, itemcustomer);
					if (HasValue(itemcustomerid)) qb.nv(rowIndex, itemcustomerid);
					if (HasValue(itemclass)) qb.nE(rowIndex, itemclass);
					if (HasValue(itemclassid)) qb.nd(rowIndex, itemclassid);
					if (HasValue(itemtaxcode)) qb.no(rowIndex, itemtaxcode);
					if (HasValue(itemtaxcodeid)) qb.nj(rowIndex, itemtaxcodeid);
					if (!StringHelpers.mj(itembillablestatus))
					{
						// The text is converted by BillableStatusConverter.ParseBillableStatus
						// before it is set. The input spec lists EMPTY, BILLABLE, NOTBILLABLE and
						// HASBEENBILLED.
						qb.nL(rowIndex, BillableStatusConverter.ParseBillableStatus(itembillablestatus));
					}
					if (HasValue(itemoverrideaccount)) qb.nW(rowIndex, itemoverrideaccount);
					if (HasValue(itemoverrideaccountid)) qb.nx(rowIndex, itemoverrideaccountid);

				}
				// On an update with no itemamount, the amount is recomputed from the row's stored
				// values (the ones written as itemcost# and itemquantity#). For example, 3 and
				// 2.50 give FormatAmount(7.5). It is skipped when either parse yields a negative
				// value.
				if (GetQbxmlMode() == 1 && item_behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(itemamount))
				{
					double dQuantity = 0;
					double dCost = 0;
					dQuantity = ParseAmountOrMinusOne(qb.Ke(rowIndex));
					dCost = ParseAmountOrMinusOne(qb.Kv(rowIndex));
					if (dQuantity >= 0 && dCost >= 0)
						qb.nU(rowIndex, FormatAmount(dQuantity * dCost));
				}
			}

			// Replays the collected group records. A record whose id is "-1" gets a freshly
			// appended row. Any other id is added to deleteLineIDs and applied to the first
			// matching row below the count taken before the replay.
			if (GetQbxmlMode() == 1)
			{
				for (int i = 0; i < ctxs.F(); i++)
				{
					int rowIndex = qb.Hd();
					LineItemRecord CTXs = (LineItemRecord)ctxs.Q(i);
					String lineid = CTXs.d();
					if (lineid.Equals("-1"))
					{
						qb.HS();
						qb.nC(rowIndex, CTXs.b());
					}
					else
					{
						deleteLineIDs = deleteLineIDs + lineid + ",";
						for (int j = 0; j < rowIndex; j++)
						{
							if (lineid.Equals(qb.KG(j)))
							{
								qb.nC(j, CTXs.b());
								break;
							}
						}
					}
				}
			}
			// Runs only in mode 1, which also guarantees that lineids was allocated. The option is
			// lowercased, so "BillLineItems" matches. With a snapshot of A, B, C and deleteLineIDs
			// of "A,", lines B and C are removed.
			if (GetQbxmlMode() == 1 && !(StringHelpers.mj(xml.jq("deleteabsentlines"))))
			{
				String deleteabsentlines = xml.jq("deleteabsentlines").ToLower();
				if (deleteabsentlines.Contains("billlineitems"))
					for (int j = 0; j < lineids.Length; j++)
					{
						String lineid = lineids[j];
						// This is a text search in the comma-joined list, not a comparison against
						// each id in turn.
						if (deleteLineIDs.IndexOf(lineid) == -1)
						{
							for (int i = 0; i < qb.Hd(); i++)
							{
								if (lineid.Equals(qb.KG(i)))
								{
									qb.KO(i);
									break;
								}
							}
						}
					}
			}
			// When the request named rows but none remain, for example two DELETE rows that
			// removed both existing lines, "ClearItemLinesFlag=True" is sent through qb.Pi.
			if (GetQbxmlMode() == 1 && count > 0 && qb.Hd() == 0)
			{
				qb.Pi("ClearItemLinesFlag=True");
			}
		}
		/// <summary>
		/// Expense counterpart of FillItemLines, without group records. Mode 1 finds rows by
		/// expenselineid and needs a behavior on every row; mode 0 appends one row per input index.
		/// </summary>
		private void FillExpenseLines(RequestContext3 xml, BillDeleteRequest qb)
		{
			String[] lineids = null;
			int count = 0;
			if (GetQbxmlMode() == 1)
			{
				// Snapshot of the existing expense line ids, used later by deleteabsentlines.
				lineids = new String[qb.T()];
				for (int i = 0; i < qb.T(); i++) { lineids[i] = qb.r(i); }
				// As with items, only inputs for which expensebehavior is given are iterated in
				// mode 1.
				count = xml.jU("expensebehavior");
			}
			else if (GetQbxmlMode() == 0)
			{
				IRequestParams O_xml = xml.Xp();
				// The mode 0 count is the largest O_xml.XX value over the inputs matching
				// "expense*". qb.y() is called once before the loop.
				String[] names = O_xml.XR("expense*");
				count = 0;
				for (int i = 0; i < names.Length; i++)
				{
					if (O_xml.XX(names[i]) > count) { count = O_xml.XX(names[i]); }
				}
				qb.y();
			}
			String deleteLineIDs = "";
			for (int i = 0; i < count; i++)
			{
				String expenseaccount = xml.Hv("expenseaccount", i);
				String expenseaccountid = xml.Hv("expenseaccountid", i);
				String expensememo = xml.Hv("expensememo", i);
				String expenseamount = xml.Hv("expenseamount", i);
				String expensebillablestatus = xml.Hv("expensebillablestatus", i);
				String expensecustomer = xml.Hv("expensecustomer", i);
				String expensecustomerid = xml.Hv("expensecustomerid", i);
				String expenseclass = xml.Hv("expenseclass", i);
				String expenseclassid = xml.Hv("expenseclassid", i);
				String expensetaxcode = xml.Hv("expensetaxcode", i);
				String expensetaxcodeid = xml.Hv("expensetaxcodeid", i);
				String expenselineid = xml.Hv("expenselineid", i);

				String expensebehavior = xml.Hv("expensebehavior", i);
				int rowIndex = i;

				if (GetQbxmlMode() == 1)
				{
					if (StringHelpers.mj(expensebehavior)) throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[1] { "expensebehavior" });

					// ADD points rowIndex at the position qb.T() reports before qb.b() runs, so
					// with 2 lines present the new line is row 2.
					if (expensebehavior.ToUpper().Equals("ADD"))
					{
						expenselineid = "-1";
						rowIndex = qb.T();
						qb.b();
					}
					else if (!StringHelpers.mj(expenselineid))//Update and delete
					{
						// The id is recorded for deleteabsentlines, then matched by linear search.
						// A j equal to qb.T() means no row matched, and the method throws.
						deleteLineIDs = deleteLineIDs + expenselineid + ",";
						int j = 0;
						for (; j < qb.T(); j++)
						{
							if (expenselineid.Equals(qb.r(j))) { rowIndex = j; break; }
						}
						if (j == qb.T()) throw ErrorFactory.CreateError("500", "The expense item of lineid {0} can not be found.", new object[1] { (String)expenselineid });
					}
					else throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[1] { (String)"expenselineid" });

					// A deleted expense row skips every setter. qb.A then stores "-1" on added
					// rows and the given id on updated ones.
					if (expensebehavior.ToUpper().Equals("DELETE")) { qb.d(rowIndex); continue; }
					qb.A(rowIndex, expenselineid);
				}
				// In mode 0 each input index appends one row, keeping rowIndex equal to i.
				if (GetQbxmlMode() == 0) { qb.b(); }

				// Account, id, amount and status use StringHelpers.mj, while memo, customer, class
				// and tax code use HasValue. The two tests decide separately whether a value is
				// applied.
				if (!StringHelpers.mj(expenseaccount)) qb.k(rowIndex, expenseaccount);
				if (!StringHelpers.mj(expenseaccountid)) qb.n(rowIndex, expenseaccountid);
				if (HasValue(expensememo)) qb.F(rowIndex, expensememo);
				if (!StringHelpers.mj(expenseamount)) qb.y(rowIndex, expenseamount);
				if (!StringHelpers.mj(expensebillablestatus)) qb.S(rowIndex, BillableStatusConverter.ParseBillableStatus(expensebillablestatus));

				if (HasValue(expensecustomer)) qb.x(rowIndex, expensecustomer);
				if (HasValue(expensecustomerid)) qb.W(rowIndex, expensecustomerid);
				if (HasValue(expenseclass)) qb.d(rowIndex, expenseclass);
				if (HasValue(expenseclassid)) qb.E(rowIndex, expenseclassid);
				if (HasValue(expensetaxcode)) qb.m(rowIndex, expensetaxcode);
				if (HasValue(expensetaxcodeid)) qb.r(rowIndex, expensetaxcodeid);
			}
			if (GetQbxmlMode() == 1 && !(StringHelpers.mj(xml.jq("deleteabsentlines"))))
			{
				String deleteabsentlines = xml.jq("deleteabsentlines").ToLower();
				// Same removal rule as for items, but keyed on "billexpenseitems". A single option
				// value can contain both names and trigger removal in both fillers.
				if (deleteabsentlines.Contains("billexpenseitems"))
					for (int j = 0; j < lineids.Length; j++)
					{
						String lineid = lineids[j];
						if (deleteLineIDs.IndexOf(lineid) == -1)
						{
							for (int i = 0; i < qb.T(); i++)
							{
								if (lineid.Equals(qb.r(i)))
								{
									qb.d(i);
									break;
								}
							}
						}
					}
			}
			// "ClearExpenseLinesFlag=True" is sent when rows were requested and no expense line
			// remains afterwards.
			if (GetQbxmlMode() == 1 && count > 0 && qb.T() == 0)
			{
				qb.Pi("ClearExpenseLinesFlag=True");
			}
		}
		// Custom fields
		protected internal void FillCustomFields(RequestContext3 xml, BillDeleteRequest qb)
		{
			// The count comes from customfield_name. A name that StringHelpers.mj treats as empty
			// is skipped, and a missing value is sent as "".
			int customfield_name_count = (int)(xml.jU("customfield_name"));
			bool set_field = false;
			// The element list sent here is fixed and does not depend on the caller's
			// includeretelements input.
			qb.Pi("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			// qb.Ps(qb.MH()) runs before any field is set when names are present, and again
			// afterwards only if at least one field was set. AddBillCustomFields always runs last.
			if (customfield_name_count > 0) 
				qb.Ps((qb.MH()));
			for (int i = 0; i < customfield_name_count; i++)
			{
				String V_name = xml.Hv("customfield_name", i);
				if (!StringHelpers.mj(V_name))
				{
					String V_value = xml.Hv("customfield_value", i);
					V_value = V_value == null ? "" : V_value;
					qb.nq(V_name, V_value);
					set_field = true;
				}
			}
			if (set_field)
				qb.Ps((qb.MH()));

			AddBillCustomFields(xml, qb);
		}
		/// <summary>
		/// Passes a new FieldFilter. WriteTransactionFields writes every guarded field when the
		/// filter's c() returns 0.
		/// </summary>
		protected internal void WriteDefaultOutput(RequestContext3 xml, BillDeleteRequest qb)
		{
			WriteOutput(xml, qb, new FieldFilter<String>());
		}
		protected internal void WriteOutput(RequestContext3 xml, BillDeleteRequest qb, FieldFilter<String> includeretelements)
		{
			// An empty qd is the value written under rows@next for each row.
			WriteSelectedOutput(xml, qb, "", includeretelements);
		}
		/// <summary>
		/// The response is logged before any output. outputitem selects the layout: "lineitem",
		/// "expenseitem" or "linkedtxn" give one row per line, and anything else gives a single row
		/// with the header and every line.
		/// </summary>
		protected internal void WriteSelectedOutput(RequestContext3 xml, BillDeleteRequest qb, String qd, FieldFilter<String> includeretelements)
		{
			LogResponse(xml, qb);
			String type = xml.jq("outputitem");
			// The test reads as "type is non-empty and equals lineitem". Equals is case-sensitive,
			// so "LineItem" falls through to the combined layout.
			if (!(StringHelpers.mj(type) || !type.Equals("lineitem")))
				WriteItemLines(xml, qb, true, qd, includeretelements);//one item, eachRowGetsATag 
			else if (!(StringHelpers.mj(type) || !type.Equals("expenseitem")))
				WriteExpenseLines(xml, qb, true, qd, includeretelements);//one item, eachRowGetsATag 
			else if (!(StringHelpers.mj(type) || !type.Equals("linkedtxn")))
				WriteLinkedTxns(xml, qb, true, qd, includeretelements);//one item, eachRowGetsATag 
			else
			{
				// In the combined layout, the header and all three line kinds go into one row,
				// which rows@next and xml.XU() then close.
				WriteTransactionFields(xml, qb, includeretelements);

				WriteItemLines(xml, qb, false, qd, includeretelements);
				WriteExpenseLines(xml, qb, false, qd, includeretelements);
				WriteLinkedTxns(xml, qb, false, qd, includeretelements);

				xml.Hf("rows@next", qd);
				xml.XU();
			}
		}

		// For a querytxn
		private void WriteTransactionFields(RequestContext3 xml, BillDeleteRequest qb, FieldFilter<String> includeretelements)
		{
			// A columnnamesflag of 0 writes every guarded field. Otherwise, only fields whose
			// element name (TxnID, RefNumber and so on) is in the filter are written.
			int columnnamesflag = includeretelements.c();
			if (columnnamesflag == 0 || includeretelements.Contains("TxnID")) xml.Hf("id", qb.MH());//refid
			if (columnnamesflag == 0 || includeretelements.Contains("RefNumber")) xml.Hf("referencenumber", qb.MM());
			if (columnnamesflag == 0 || includeretelements.Contains("AmountDue")) xml.Hf("amount", qb.c());
			if (columnnamesflag == 0 || includeretelements.Contains("Memo")) xml.Hf("memo", qb.Hb());

			// includelinkedtxns and linktotxnid are written in every case, whatever the filter
			// holds.
			xml.Hf("includelinkedtxns", string.Concat(qb.J()));
			xml.Hf("linktotxnid", qb.Hy());

			if (columnnamesflag == 0 || includeretelements.Contains("ExchangeRate")) xml.Hf("exchangerate", qb.Pi("ExchangeRate"));
			if (columnnamesflag == 0 || includeretelements.Contains("IsTaxIncluded")) xml.Hf("istaxincluded", qb.Pi("IsTaxIncluded"));
			if (columnnamesflag == 0 || includeretelements.Contains("TxnNumber")) xml.Hf("txnnumber", qb.Pi("TransactionNumber"));
			if (columnnamesflag == 0 || includeretelements.Contains("IsPaid")) xml.Hf("ispaid", string.Concat(qb.r()));
			if (columnnamesflag == 0 || includeretelements.Contains("VendorRef"))
			{
				xml.Hf("vendorname", qb.Me());
				xml.Hf("vendorid", qb.Ma());
			}
			if (columnnamesflag == 0 || includeretelements.Contains("APAccountRef"))
			{
				xml.Hf("accountspayable", qb.d());
				xml.Hf("accountspayableid", qb.S());
			}
			if (columnnamesflag == 0 || includeretelements.Contains("TermsRef"))
			{
				xml.Hf("terms", qb.MK());
				xml.Hf("termsid", qb.ML());
			}

			// Dates and timestamps are written only when they are non-empty, so a row may lack
			// these keys altogether.
			if ((columnnamesflag == 0 || includeretelements.Contains("TxnDate")) && !StringHelpers.mj(qb.MU()))
				xml.Hf("date", qb.MU());
			if ((columnnamesflag == 0 || includeretelements.Contains("DueDate")) && !StringHelpers.mj(qb.P()))
				xml.Hf("duedate", qb.P());

			if ((columnnamesflag == 0 || includeretelements.Contains("TimeCreated")) && !StringHelpers.mj(qb.Pi("TimeCreated")))
				xml.Hf("timecreated", qb.Pi("TimeCreated"));
			if ((columnnamesflag == 0 || includeretelements.Contains("TimeModified")) && !StringHelpers.mj(qb.Pi("TimeModified")))
				xml.Hf("timemodified", qb.Pi("TimeModified"));

			// Custom field values come from qb.Hr(), the same text LogResponse writes after
			// "Response:".
			SetCustomFieldValues(xml, qb.Hr());
		}
		private void WriteLinkedTxns(RequestContext3 xml, BillDeleteRequest qb, Boolean eachRowGetsATag, String qd, FieldFilter<String> includeretelements)
		{
			// transactioncount is written before the loop. transactiondate# is written only when
			// non-empty.
			int n = qb.HP();
			xml.Hf("transactioncount", "" + n);
			for (int i = 0; i < n; i++)
			{
				xml.Hf("transactionid#", qb.PP(i));
				if (!StringHelpers.mj(qb.KZ(i))) xml.Hf("transactiondate#", qb.KZ(i));
				xml.Hf("transactionlinktype#", qb.Pm(i));
				xml.Hf("transactionreferencenumber#", qb.PK(i));
				xml.Hf("transactiontype#", qb.PO(i));
				xml.Hf("transactionamount#", qb.Kr(i));

				// In per-row mode, each link writes rows@next before the header fields and then
				// closes with xml.XU(). The item and expense writers write the header first.
				if (eachRowGetsATag)
				{
					xml.Hf("rows@next", qd);
					WriteTransactionFields(xml, qb, includeretelements);
					xml.XU();
				}
			}
		}
		private void WriteExpenseLines(RequestContext3 xml, BillDeleteRequest qb, Boolean eachRowGetsATag, String qd, FieldFilter<String> includeretelements)
		{//Expense counts
			// The count is written before the loop, even when it is 0.
			int n = qb.T();
			xml.Hf("expenseitemcount", "" + n);
			for (int i = 0; i < n; i++)
			{
				xml.Hf("expensememo#", qb.Z(i));
				xml.Hf("expenseaccount#", qb.i(i));
				xml.Hf("expenseaccountid#", qb.Q(i));
				xml.Hf("expenseamount#", qb.A(i));
				xml.Hf("expensebillablestatus#", BillableStatusConverter.FormatBillableStatus(qb.y(i)));

				xml.Hf("expensecustomer#", qb.T(i));
				xml.Hf("expensecustomerid#", qb.W(i));
				xml.Hf("expenseclass#", qb.c(i));
				xml.Hf("expenseclassid#", qb.x(i));
				xml.Hf("expensetaxcode#", qb.KK(i));
				xml.Hf("expensetaxcodeid#", qb.Km(i));
				xml.Hf("expenselineid#", qb.r(i));
				// Each line's custom fields are read through qb.Pi with an indexed name; the first
				// line uses "ExpenseLineAggregate[0]".
				xml.Hf("expensecustomfield#", GetCustomFieldsXml(xml, qb.Pi("ExpenseLineAggregate[" + i + "]")));

				// In per-row mode, each expense line becomes its own row carrying a copy of the
				// header fields.
				if (eachRowGetsATag)
				{
					WriteTransactionFields(xml, qb, includeretelements);
					xml.Hf("rows@next", qd);
					xml.XU();
				}
			}
		}
		/// <summary>
		/// Writes each item line. A line whose qb.KB(i) (written as itemgroup#) is non-empty is
		/// expanded from a LineItemRecord built from qb.Kj(i): a group row is followed by one entry
		/// per child, with the group's name and id repeated on each child.
		/// </summary>
		private void WriteItemLines(RequestContext3 xml, BillDeleteRequest qb, Boolean eachRowGetsATag, String qd, FieldFilter<String> includeretelements)
		{
			int n = qb.Hd();
			xml.Hf("itemcount", "" + n);
			for (int i = 0; i < n; i++)
			{
				xml.Hf("itemname#", qb.Kd(i));
				xml.Hf("itemid#", qb.KN(i));
				xml.Hf("itemlineid#", qb.KG(i));

				xml.Hf("itemgroup#", qb.KB(i)); 
				xml.Hf("itemgroupid#", qb.KT(i));
				
				xml.Hf("itemdescription#", qb.KU(i));
				xml.Hf("itemquantity#", qb.Kv(i));

				xml.Hf("itemtaxcode#", qb.KA(i));
				xml.Hf("itemtaxcodeid#", qb.Ky(i));
				xml.Hf("itemunitofmeasure#", qb.KH(i));

				xml.Hf("itemoverrideaccount#", qb.Kc(i));
				xml.Hf("itemoverrideaccountid#", qb.KW(i));

				xml.Hf("itemcost#", qb.Ke(i));
				xml.Hf("itemcustomer#", qb.KQ(i));
				xml.Hf("itemcustomerid#", qb.Kf(i));
				xml.Hf("itemclass#", qb.Ki(i));
				xml.Hf("itemclassid#", qb.Ks(i));
				xml.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(qb.Kx(i)));

				// Despite its name, this variable holds the same value written as itemgroup#.
				// Being non-empty is what selects group handling.
				String uomliID = qb.KB(i);
				if (!StringHelpers.mj(uomliID))
				{
					LineItemRecord CTXs = new LineItemRecord();
					CTXs.P(0);
					CTXs.YS(qb.MI());
					CTXs.Th(qb.Kj(i));
					// For a group, itemamount# comes from the record's r(), and the custom fields
					// use BuildCustomFieldsXml with the caller's customFieldMode.
					xml.Hf("itemamount#", CTXs.r());
					xml.Hf("itemcustomfields#", BuildCustomFieldsXml(xml, qb.Kj(i), true , xml.jq("customFieldMode")));
					if (eachRowGetsATag)
					{
						WriteTransactionFields(xml, qb, includeretelements);
						xml.Hf("rows@next", qd);
						xml.XU();
					}

					// Child entries overwrite the same '#' keys, so in per-row mode each child
					// gets its own row with the header fields.
					for (int j = 0; j < CTXs.P(); j++)
					{
						xml.Hf("itemamount#", CTXs.V(j));

						xml.Hf("itemname#", CTXs.Z(j));
						xml.Hf("itemid#", CTXs.i(j));
						xml.Hf("itemlineid#", CTXs.Yh(j));

						xml.Hf("itemgroup#", CTXs.u());
						xml.Hf("itemgroupid#", CTXs.h());

						xml.Hf("itemdescription#", CTXs.S(j));
						xml.Hf("itemquantity#", CTXs.YV(j));

						xml.Hf("itemtaxcode#", CTXs.Yb(j));
						xml.Hf("itemtaxcodeid#", CTXs.Yu(j));
						xml.Hf("itemunitofmeasure#", CTXs.Yc(j));
						xml.Hf("itemoverrideaccount#", CTXs.YO(j));
						xml.Hf("itemoverrideaccountid#", CTXs.Yx(j));

						xml.Hf("itemcost#", CTXs.u(j));
						xml.Hf("itemcustomer#", CTXs.c(j));
						xml.Hf("itemcustomerid#", CTXs.b(j));
						xml.Hf("itemclass#", CTXs.g(j));
						xml.Hf("itemclassid#", CTXs.A(j));

						xml.Hf("itembillablestatus#", BillableStatusConverter.FormatBillableStatus(CTXs.r(j)));
						xml.Hf("itemcustomfields#", GetCustomFieldsXml(xml, CTXs.O(j)));
						if (eachRowGetsATag)
						{
							WriteTransactionFields(xml, qb, includeretelements);
							xml.Hf("rows@next", qd);
							xml.XU();
						}
					}
				}
				else
				{
					// A plain item line takes its amount from qb.KL(i) and its custom fields from
					// GetCustomFieldsXml.
					xml.Hf("itemcustomfields#", GetCustomFieldsXml(xml, qb.Kj(i)));
					xml.Hf("itemamount#", qb.KL(i));

					if (eachRowGetsATag)
					{
						WriteTransactionFields(xml, qb, includeretelements);
						xml.Hf("rows@next", qd);
						xml.XU();
					}
				}
			}
		}
		/// <summary>
		/// Writes only when logfile is non-empty. The label depends on the mode: 1 gives "Update
		/// request", 0 gives "Add request", and any other value gives the name from
		/// StringHelpers.rr(this) followed by "request sent".
		/// </summary>
		protected internal void LogRequest(RequestContext3 xml, BillDeleteRequest qb)
		{
			String logFile = xml.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				String log = "";
				if (GetQbxmlMode() == 1)
					log = log + "Update request:\r\n" + qb.HJ() + "\r\n";
				else if (GetQbxmlMode() == 0)
					log = log + "Add request:\r\n" + qb.HJ() + "\r\n";
				else
					log = log + StringHelpers.rr(this) + " request sent\r\n";
				LogManager.Q(logFile).A(3, "\r\n" + log);
			}
		}
		/// <summary>
		/// Uses the same logfile guard as LogRequest. WriteSelectedOutput calls it before producing
		/// any output.
		/// </summary>
		protected internal void LogResponse(RequestContext3 xml, BillDeleteRequest qb)
		{
			String logFile = xml.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				String log = "";
				log = log + "\r\nResponse:\r\n" + qb.Hr();
				LogManager.Q(logFile).A(3, log);
			}
		}
	}
}

/*
 * Moves sales receipt data between caller-facing fields and a request object. It publishes the
 * output field list as a static string and the input field list through GetInputSpec.
 * ReadRequestFields, ApplyLineItems and ApplyCustomFields fill the request from context inputs.
 * WriteResponse reads a request back into context outputs, either as one header row or as one row
 * per line item. Line handling depends on GetQbxmlMode(): the code marks mode 1 as update and mode
 * 0 as add, and the update path compares against the lines already in the request before changing
 * them.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector
{
	/// <summary>
	/// Builds on QbXmlBuilder: the address spec helpers, CustomFieldOutputSpec, GetQbxmlMode,
	/// FormatDate and the custom field helpers it calls come from there or from other partial code.
	/// </summary>
	internal class SalesReceiptMessage: QbXmlBuilder
	{
		/// <summary>
		/// Output names ending in "#" are per-line-item fields, and the rest belong to the receipt
		/// header. The billing and shipping address blocks come from BuildAddressOutputXml, and
		/// ItemCustomFieldsOutputSpec and CustomFieldOutputSpec are appended in between and at the
		/// end. Because this is a static initializer, the string is built once, when the class is
		/// first used.
		/// </summary>
		public static string OutputSpec = "<output name=referencenumber                desc='Transaction reference number.'/><output name=id                       desc='Transaction ID.'/><output name=customername             desc='Customer name this transaction is recorded under.'/><output name=customerid               desc='Customer name this transaction is recorded under.'/><output name=date                     desc='Transaction date.'/><output name=shipmethod                  desc='Shipping method.'/><output name=shipmethodid                desc='Shipping method.'/><output name=shipdate                 desc='Shipping date.'/><output name=memo                     desc='Memo regarding this transaction.'/><output name=fob                      desc='Freight on board.'/><output name=totalamount              desc='Total amount for this transaction.'/><output name=message                  desc='Message to customer.'/><output name=salesrep             desc='Reference to (initials of) sales rep.'/><output name=salesrepid               desc='Reference to (initials of) sales rep.'/><output name=class                    desc='A reference to the class of transaction.'/><output name=classid                  desc='A reference to the class of transaction.'/>"
			+ QbXmlBuilder.BuildAddressOutputXml("billing", "SalesReceipt", "billing ")
			+ QbXmlBuilder.BuildAddressOutputXml("shipping", "SalesReceipt", "shipping ")
			+ "<output name=subtotal                 desc='Gross subtotal. This does not include tax/amount already paid.'/><output name=tax                      desc='Total sales tax applied to this transaction.'/><output name=taxitem                 desc='The agency or group sales tax is paid to.'/><output name=taxitemid               desc='The agency or group sales tax is paid to.'/><output name=taxpercent               desc='Percentage charged for sales tax.'/><output name=itemcount                desc='The count of line items.'/><output name=itemid#                  desc='Item id.'/><output name=itemname#                desc='Item name.'/><output name=itemlineid#              desc='The line id of the item. This lineId can be used to update this item.'/><output name=itemgroup#               desc='Item group name. Reference to a group of line items this item is part of.'/><output name=itemgroupid#             desc='Item group id. Reference to a group of line items this item is part of.'/><output name=itemdescription#         desc='Item description.'/><output name=itemquantity#            desc='Item quantity.'/><output name=itemother1#              desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=itemother2#              desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=itemrate#                desc='Item rate.'/><output name=itemratepercent#         desc='Line item field: A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/><output name=itemtaxcode#             desc='Sales tax information for this item (taxable or non-taxable).'/><output name=itemtaxcodeid#           desc='Sales tax information for this item (taxable or non-taxable).'/><output name=itemamount#              desc='Total amount for this item.'/><output name=itemservicedate#         desc='For Items that represent a service, ServiceDate refers to the date of service.'/><output name=itemunitofmeasure#       desc='Unit of measure describing the Quantity.'/><output name=itemclass#               desc='Line item field: Reference to the class of the item.'/><output name=itemclassid#             desc='Line item field: Reference to the class of the item.'/><output name=itemoverrideaccount#     desc='An account which will override the default account for the line item.'/><output name=itemoverrideaccountid#   desc='An account which will override the default account for the line item.'/><output name=iteminventorysiteid#     desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/><output name=iteminventorysitename#   desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/><output name=itemserialnumber#        desc='The serial number of this item. This needs QBXML version at least 11.0.'/><output name=itemlotnumber#           desc='The lot number of this item. This needs QBXML version at least 11.0.'/>"
			+ ItemCustomFieldsOutputSpec
			+ "<output name=ispending                desc='Transaction status (whether this transaction has been completed or it is still pending).'/><output name=checknumber              desc='Check number.'/><output name=paymentmethod                  desc='Payment method.'/><output name=paymentmethodid                desc='Payment method.'/><output name=depositaccount                desc='Account name where this payment is deposited.'/><output name=depositaccountid              desc='Account id where this payment is deposited.'/><output name=duedate                  desc='Appears in a variety of transactions. The date when payment is due.'/><output name=istobeprinted            desc='Indicates whether or not the transaction is to be printed. If set to true, the \"To Be Printed\" box in the QuickBooks user interface will be checked.'/><output name=istobeemailed            desc='Whether this invoice is to be emailed.'/><output name=istaxincluded            desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/><output name=customertaxcode          desc='The tax code specific to this customer.'/><output name=customertaxcodeid        desc='The tax code specific to this customer.'/><output name=txnnumber                desc='The transaction number.'/><output name=template                 desc='Template used by this transaction.'/><output name=templateid               desc='Template used by this transaction.'/><output name=timecreated              desc='The time the Salesreceipt was created.'/><output name=timemodified             desc='The time the Salesreceipt was modified.'/><output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>"
			+ QbXmlBuilder.CustomFieldOutputSpec;

		/// <summary>
		/// Virtual, so a subclass can replace the whole input list. The result depends on
		/// GetQbxmlMode() at call time: only in mode 1 does it include the itemlineid# and
		/// item_behavior# inputs that ApplyLineItems requires for updates.
		/// </summary>
		protected internal virtual string GetInputSpec()
		{
			string inputSpec;
			// Built with plain concatenation. The two address blocks sit between shipdate and
			// memo, and the item# inputs follow customFieldMode.
			inputSpec = "<input name=paymentmethod                   desc='Payment method, predefined within QuickBooks (Payment Method List).'/>"
				+ "<input name=paymentmethodid                 desc='Payment method, predefined within QuickBooks (Payment Method List).'/>"
				+ "<input name=checknumber               desc='Check number if payment is made by a check.'/>"
				+ "<input name=depositaccount                 desc='Account name where money will be deposited to. This account must exist in QuickBooks (in Chart of Accounts).'/>"
				+ "<input name=depositaccountid               desc='Account id where money will be deposited to. This account must exist in QuickBooks (in Chart of Accounts).'/>"
				+ "<input name=duedate                   desc='Appears in a variety of transactions. The date when payment is due.'/>"
				+ "<input name=istobeprinted             desc='Indicates whether or not the transaction is to be printed. If set to true, the \"To Be Printed\" box in the QuickBooks user interface will be checked.'/>"
				+ "<input name=istobeemailed             desc='Whether this invoice is to be emailed.'/>"
				+ "<input name=ispending                 desc='Transaction status (whether this transaction has been completed or it is still pending). True or False.'/>"
				+ "<input name=istaxincluded             desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>"
				+ "<input name=date                      desc='Transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>"
				+ "<input name=shipmethod                   desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>"
				+ "<input name=shipmethodid                 desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>"
				+ "<input name=shipdate                  desc='Shipping date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>"
				+ QbXmlBuilder.BuildAddressInputXml("billing", "SalesReceipt", "billing ")
				+ QbXmlBuilder.BuildAddressInputXml("shipping", "SalesReceipt", "shipping ")
				+ "<input name=memo                      desc='Memo regarding this transaction.'/>"
				+ "<input name=taxitem                   desc='The agency or group sales tax is paid to.'/>"
				+ "<input name=taxitemid                 desc='The agency or group sales tax is paid to.'/>"
				+ "<input name=fob                       desc='Freight on board.'/>"
				+ "<input name=message                   desc='Message to vendor/customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>"
				+ "<input name=salesrep              desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>"
				+ "<input name=salesrepid                desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>"
				+ "<input name=class                     desc='A reference to the class of transaction.'/>"
				+ "<input name=classid                   desc='A reference to the class of transaction.'/>"
				+ "<input name=customFieldMode          desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>"
				+ "<input name=itemname#                desc='The name of the item. The item must exist in QuickBooks and it should be entered exactly as it shows in Item list.'/>"
				+ (this.GetQbxmlMode() == 1 ? "<input name=itemlineid#                       desc='The line id of the item. This lineId used to update this item.' />" : "")
				+ (this.GetQbxmlMode() == 1 ? "<input name=item_behavior#  desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "")
				+ "<input name=itemgroup#           desc='Item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>"
				+ "<input name=itemgroupid#             desc='Item group name. Reference to a group of line items this item is part of. This must exist in QuickBooks.'/>"
				+ "<input name=itemdescription#         desc='Item description.'/>"
				+ "<input name=itemother1#              desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version to be 6.0 or higher.'/>"
				+ "<input name=itemother2#              desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version to be 6.0 or higher.'/>"
				+ "<input name=itemrate#                desc='Item rate. Enter in the form of dollars and cents (i.e. 1.00).'/>"
				+ "<input name=itemratepercent#         desc='Line item field: A markup or discount percentage. If RatePercent is specified instead of Rate, then this line item represents a percentage markup or discount, to be applied to the previous Item or Item group.'/>"
				+ "<input name=itemamount#              desc='Item amount. Enter in the form of dollars and cents (i.e. 1.00).'/>"
				+ "<input name=iteminventorysiteid#     desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>"
				+ "<input name=iteminventorysitename#   desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>"
				+ "<input name=itemserialnumber#        desc='The serial number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>"
				+ "<input name=itemlotnumber#           desc='The lot number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>"
				+ "<input name=itemservicedate#         desc='For Items that represent a service, ServiceDate refers to the date of service.'/>"
				+ "<input name=itemunitofmeasure#       desc='Unit of measure describing the Quantity. Requires QBXML Version to be 7.0 or higher.'/>"
				+ "<input name=itemclass#               desc='Line item field: Reference to the class of the item.'/>"
				+ "<input name=itemclassid#             desc='Line item field: Reference to the class of the item.'/>"
				+ "<input name=itemoverrideaccount#     desc='An account which will override the default account for the line item.'/>"
				+ "<input name=itemtaxcode#             desc='Item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>"
				+ "<input name=itemtaxcodeid#           desc='Item tax code name.'/>"
				+ "<input name=itempricelevel#          desc='Item price level name. This must exist in QuickBooks (Price Level list).'/>"
				+ "<input name=itemquantity#            desc='Item quantity.'/>";

			return inputSpec;
		}

		protected internal void ApplyCustomFields(RequestContext3 context, IRequestWriter request)
		{
			// iCustFields comes from context.jU for the "customfield_name" key, and it bounds the
			// loop that pairs customfield_name and customfield_value by the same index.
			int iCustFields = context.jU("customfield_name");
			bool dirty = false;
			// This setting string goes to the request before any custom field is written, whether
			// or not there are custom fields.
			request.nv("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			// request.ne(request.np()) runs once before the loop when there is at least one custom
			// field name, and once again after the loop only if a name was actually written. So
			// for a count of zero neither call happens.
			if (iCustFields > 0)
			{
				request.ne(request.np());
			}
				
			for (int i = 0; i < iCustFields; ++i)
			{
				// A name for which StringHelpers.mj is true is skipped, and so is its value. A
				// missing value becomes "" so that request.nE always receives a string.
				string strName = context.Hv("customfield_name", i);
				if (!StringHelpers.mj(strName))
				{
					string strValue = context.Hv("customfield_value", i);
					if (strValue == null) strValue = "";

					request.nE(strName, strValue);
					dirty = true;
				}
			}
			if (dirty == true)
			{
				request.ne(request.np());
			}
			// Runs even when no custom field names were given, so receipt-level custom fields are
			// still applied.
			this.AddSalesReceiptCustomFields(context, request);
		}

		/// <summary>
		/// Passes a FieldFilter with nothing added, so WriteHeaderFields is reached with whatever
		/// count that filter reports.
		/// </summary>
		protected internal void BuildFullResponse(RequestContext3 context, IRequestWriter request)
		{
			this.BuildResponse(context, request, new FieldFilter<string>());
		}

		/// <summary>
		/// Starts with an empty next-page token, so rows@next is set to "".
		/// </summary>
		protected internal void BuildResponse(RequestContext3 context, IRequestWriter request, FieldFilter<string> fields)
		{
			this.WriteResponse(context, request, "", fields);
		}

		/// <summary>
		/// Logs the response before any output is written. An outputitem of "lineitem" gives one
		/// row per line item, and anything else, including no value, gives a single header row.
		/// </summary>
		protected internal void WriteResponse(RequestContext3 context, IRequestWriter request, string nextToken, FieldFilter<string> fields)
		{
			try
			{
				LogResponse(context, request);
				string s = context.jq("outputitem");

				// In header mode, the line items are written with perItemRow false, so
				// WriteLineItems never calls context.XU itself. The single XU call here closes the
				// one row after rows@next is set.
				if (StringHelpers.mj(s) == true || !(s.Equals("lineitem")))
				{
					WriteHeaderFields(context, request, fields);
					WriteLineItems(context, request, false, nextToken, fields);
					context.Hf("rows@next", nextToken);
					context.XU();
				}
				else
				{
					// In line item mode, WriteLineItems writes the header fields and calls XU for
					// every row, so nothing is done here after it.
					WriteLineItems(context, request, true, nextToken, fields);
				}
			}
			catch (Exception ex)
			{
				// Every failure inside, including one from the logging call, reaches the caller
				// wrapped in AdapterException.
				throw new AdapterException(ex);
			}
		}

		private void WriteHeaderFields(RequestContext3 context, IRequestWriter request, FieldFilter<string> fields)
		{
			// When iCount is zero or less, every block below runs. Otherwise each block runs only
			// if fields contains its QuickBooks element name, for example "TxnID" for id or
			// "BillAddress" for the billing address fields.
			int iCount = fields.c();
			if (iCount <= 0 || fields.Contains("TxnID"))
				context.Hf("id", request.np());

			if (iCount <= 0 || fields.Contains("RefNumber"))
				context.Hf("referencenumber", request.nv());

			// Address blocks go through SetAddressFields with a "billing" or "shipping" prefix
			// rather than as single outputs.
			if (iCount <= 0 || fields.Contains("BillAddress"))
				this.SetAddressFields(context, "billing", request.n());

			if (iCount <= 0 || fields.Contains("ShipAddress"))
				this.SetAddressFields(context, "shipping", request.nx());

			if (iCount <= 0 || fields.Contains("Memo"))
				context.Hf("memo", request.nn());

			if (iCount <= 0 || fields.Contains("FOB"))
				context.Hf("fob", request.nv("FOB"));

			// IsPending and IsToBePrinted are concatenated onto "" so that the value becomes text
			// whatever type F() and r() return.
			if (iCount <= 0 || fields.Contains("IsPending"))
				context.Hf("ispending", "" + request.F());

			if (iCount <= 0 || fields.Contains("CheckNumber"))
				context.Hf("checknumber", request.k());

			if (iCount <= 0 || fields.Contains("ExchangeRate"))
				context.Hf("exchangerate", request.nv("ExchangeRate"));

			if (iCount <= 0 || fields.Contains("IsToBeEmailed"))
				context.Hf("istobeemailed", request.nv("IsToBeEmailed"));

			if (iCount <= 0 || fields.Contains("IsTaxIncluded"))
				context.Hf("istaxincluded", request.nv("IsTaxIncluded"));

			if (iCount <= 0 || fields.Contains("SalesTaxTotal"))
				context.Hf("tax", request.no());

			if (iCount <= 0 || fields.Contains("SalesTaxPercentage"))
				context.Hf("taxpercent", request.nv("SalesTaxPercentage"));

			// A null TotalAmount or Subtotal is turned into "" before it is handed to context.Hf.
			if (iCount <= 0 || fields.Contains("TotalAmount"))
				context.Hf("totalamount", request.nF() ?? "");

			if (iCount <= 0 || fields.Contains("Subtotal"))
				context.Hf("subtotal", request.nA() ?? "");

			if (iCount <= 0 || fields.Contains("TxnNumber"))
				context.Hf("txnnumber", request.nv("TransactionNumber"));

			if (iCount <= 0 || fields.Contains("IsToBePrinted"))
				context.Hf("istobeprinted", "" + request.r());

			// Each reference block writes a pair of outputs, the id first and then the name, under
			// one filter name such as "CustomerRef".
			if (iCount <= 0 || fields.Contains("CustomerRef"))
			{
				context.Hf("customerid", request.y());
				context.Hf("customername", request.d());
			}

			if (iCount <= 0 || fields.Contains("ShipMethodRef"))
			{
				context.Hf("shipmethodid", request.nL());
				context.Hf("shipmethod", request.nW());
			}

			if (iCount <= 0 || fields.Contains("PaymentMethodRef"))
			{
				context.Hf("paymentmethodid", request.nk());
				context.Hf("paymentmethod", request.nB());
			}

			if (iCount <= 0 || fields.Contains("DepositToAccountRef"))
			{
				context.Hf("depositaccountid", request.W());
				context.Hf("depositaccount", request.x());
			}

			if (iCount <= 0 || fields.Contains("CustomerMsgRef"))
			{
				context.Hf("messageid", request.S());
				context.Hf("message", request.E());
			}

			if (iCount <= 0 || fields.Contains("SalesRepRef"))
			{
				context.Hf("salesrepid", request.nE());
				context.Hf("salesrep", request.nd());
			}

			// Class, template and customer tax code references are read back through request.nv
			// with the same "ClassId", "TemplateName" and other keys that ReadRequestFields sets
			// as "Name=value".
			if (iCount <= 0 || fields.Contains("ClassRef"))
			{
				context.Hf("classid", request.nv("ClassId"));
				context.Hf("class", request.nv("ClassName"));
			}

			if (iCount <= 0 || fields.Contains("ItemSalesTaxRef"))
			{
				context.Hf("taxitemid", request.nI());
				context.Hf("taxitem", request.nq());
			}

			if (iCount <= 0 || fields.Contains("TemplateRef"))
			{
				context.Hf("templateid", request.nv("TemplateId"));
				context.Hf("template", request.nv("TemplateName"));
			}

			if (iCount <= 0 || fields.Contains("CustomerSalesTaxCodeRef"))
			{
				context.Hf("customertaxcodeid", request.nv("CustomerSalesTaxId"));
				context.Hf("customertaxcode", request.nv("CustomerSalesTaxName"));
			}

			// Unlike the fields above, the date and time fields are handed over only when
			// StringHelpers.mj is false for the value, so those outputs are left unset rather than
			// given an empty value.
			if ((iCount <= 0 || fields.Contains("TxnDate")) && StringHelpers.mj(request.nr()) == false)
				context.Hf("date", request.nr());

			if ((iCount <= 0 || fields.Contains("DueDate")) && StringHelpers.mj(request.A()) == false)
				context.Hf("duedate", request.A());

			if ((iCount <= 0 || fields.Contains("ShipDate")) && StringHelpers.mj(request.nj()) == false)
				context.Hf("shipdate", request.nj());

			if ((iCount <= 0 || fields.Contains("TimeCreated")) && StringHelpers.mj(request.nv("TimeCreated")) == false)
				context.Hf("timecreated", request.nv("TimeCreated"));

			if ((iCount <= 0 || fields.Contains("TimeModified")) && StringHelpers.mj(request.nv("TimeModified")) == false)
				context.Hf("timemodified", request.nv("TimeModified"));

			// This block runs after the earlier IsToBeEmailed step under the same filter name.
			// Here the value is read from the document that request.nt() returns, parsed by a
			// QbXmlDocument with EnforceMaxLength turned off, so istobeemailed is handed over a
			// second time.
			if (iCount <= 0 || fields.Contains("IsToBeEmailed"))
			{
				QbXmlDocument emailDoc = new QbXmlDocument();
				emailDoc.V("EnforceMaxLength=False");
				emailDoc.b(request.nt());
				context.Hf("istobeemailed", emailDoc.A("IsToBeEmailed"));
			}

			if (iCount <= 0 || fields.Contains("EditSequence"))
				context.Hf("editsequence", request.nv("EditSequence"));

			// request.nC() is read here whatever the filter says. The itemcount output under
			// "SalesReceiptLineRet" is then set from it and set again from a fresh nC() call.
			int iCount2 = request.nC();
			if (iCount <= 0 || fields.Contains("SalesReceiptLineRet"))
				context.Hf("itemcount", "" + iCount2);

			if (iCount <= 0 || fields.Contains("SalesReceiptLineRet"))
				context.Hf("itemcount", "" + request.nC());

			// Custom field values are set from request.nt() on every call, regardless of the
			// filter.
			SetCustomFieldValues(context, request.nt());
		}

		/// <summary>
		/// Goes through the request's lines by index up to request.nC(). With perItemRow true, each
		/// written row also repeats all header fields and calls context.XU. With perItemRow false,
		/// the line values are handed over without closing a row here.
		/// </summary>
		private void WriteLineItems(RequestContext3 context, IRequestWriter request, bool perItemRow, string nextToken, FieldFilter<string> fields)
		{
			for (int i = 0; i < request.nC(); i++)
			{
				context.Hf("itemid#", request.mL(i));
				context.Hf("itemname#", request.mt(i));
				context.Hf("itemlineid#", request.mn(i));
				context.Hf("itemgroup#", request.mF(i));
				context.Hf("itemgroupid#", request.mX(i));
				context.Hf("itemquantity#", request.mI(i));

				// A trailing "%" is removed before output. For example, "12.5%" is written as
				// "12.5", and a rate without "%" passes through unchanged.
				string strRate = request.mG(i);
				if (StringHelpers.mj(strRate) == false && strRate.EndsWith("%") == true)
				{
					strRate = strRate.Substring(0, strRate.Length - 1);
				}
				context.Hf("itemrate#", strRate);

				context.Hf("itemratepercent#", request.mP(i));
				context.Hf("itemunitofmeasure#", request.mD(i));
				context.Hf("itemclass#", request.mw(i));
				context.Hf("itemclassid#", request.mv(i));
				context.Hf("itemservicedate#", request.mb(i));
				context.Hf("itemoverrideaccount#", request.mc(i));
				context.Hf("itemoverrideaccountid#", request.mO(i));
				context.Hf("itemdescription#", request.mY(i));
				context.Hf("itemtaxcode#", request.mq(i));
				context.Hf("itemtaxcodeid#", request.ms(i));
				context.Hf("itemother1#", request.mK(i));
				context.Hf("itemother2#", request.mj(i));
				// Inventory site, serial and lot values are read through indexed key strings. For
				// i = 2 the key is "LineItems[2].InventorySiteId".
				context.Hf("iteminventorysiteid#", request.nv("LineItems[" + i + "].InventorySiteId"));
				context.Hf("iteminventorysitename#", request.nv("LineItems[" + i + "].InventorySiteName"));
				context.Hf("itemserialnumber#", request.nv("LineItems[" + i + "].SerialNumber"));
				context.Hf("itemlotnumber#", request.nv("LineItems[" + i + "].LotNumber"));

				// In these keys the index follows the property name instead of "LineItems". For i
				// = 2 the key is "LineItems.OverrideUOMSetId[2]".
				context.Hf("ItemUOMSetListID#", request.nv("LineItems.OverrideUOMSetId[" + i + "]"));
				context.Hf("ItemUOMSetFullName#", request.nv("LineItems.OverrideUOMSetName[" + i + "]"));

				// The group test uses the same mF(i) value that was handed to itemgroup# above.
				// When it is set, the line is expanded into its sub-lines through a LineItemRecord
				// built from request.nU() and the line's mr(i) value.
				string itemGroupID = request.mF(i);
				if (StringHelpers.mj(itemGroupID) == false)
				{
					LineItemRecord groupItem = new LineItemRecord();
					groupItem.P(6);
					groupItem.YS(request.nU());
					groupItem.Th(request.mr(i));

					// The group line's own itemamount# comes from groupItem.r(). In per-item mode
					// it is written out as its own row before any sub-line.
					context.Hf("itemamount#", groupItem.r());

					if (perItemRow == true)
					{
						this.WriteHeaderFields(context, request, fields);
						context.Hf("rows@next", nextToken);
						context.XU();
					}

					// Each sub-line overwrites the item outputs with its own values, while
					// itemgroup# and itemgroupid# stay the group's values from u() and h(). Unlike
					// plain lines, sub-lines also set ItemIsGetPrintItemsInGroup#.
					for (int j = 0; j < groupItem.P(); j++)
					{
						context.Hf("itemamount#", groupItem.V(j));
						context.Hf("itemid#", groupItem.i(j));
						context.Hf("itemname#", groupItem.Z(j));
						context.Hf("itemlineid#", groupItem.Yh(j));
						context.Hf("itemgroup#", groupItem.u());
						context.Hf("itemgroupid#", groupItem.h());
						context.Hf("itemquantity#", groupItem.YV(j));

						// This is the same "%" trimming as for plain lines, applied to the
						// sub-line's rate.
						strRate = groupItem.Yr(j);
						if (StringHelpers.mj(strRate) == false && strRate.EndsWith("%") == true)
						{
							strRate = strRate.Substring(0, strRate.Length - 1);
						}
						context.Hf("itemrate#", strRate);

						context.Hf("itemratepercent#", groupItem.YA(j));
						context.Hf("itemunitofmeasure#", groupItem.Yc(j));
						context.Hf("itemclass#", groupItem.g(j));
						context.Hf("itemclassid#", groupItem.A(j));
						context.Hf("itemservicedate#", groupItem.Yg(j));
						context.Hf("itemoverrideaccount#", groupItem.YO(j));
						context.Hf("itemoverrideaccountid#", groupItem.Yx(j));
						context.Hf("itemdescription#", groupItem.S(j));
						context.Hf("itemtaxcode#", groupItem.Yb(j));
						context.Hf("itemtaxcodeid#", groupItem.Yu(j));
						context.Hf("itemother1#", groupItem.YP(j));
						context.Hf("itemother2#", groupItem.Ym(j));
						context.Hf("itemcustomfields#", this.GetCustomFieldsXml(context, groupItem.O(j)));
						context.Hf("ItemIsGetPrintItemsInGroup#", "" + groupItem.E());

						if (perItemRow == true)
						{
							this.WriteHeaderFields(context, request, fields);
							context.Hf("rows@next", nextToken);
							context.XU();
						}
					}
				}
				else
				{
					// A line with no group gets its custom fields and amount directly from the
					// request, and in per-item mode it produces exactly one row.
					context.Hf("itemcustomfields#", this.GetCustomFieldsXml(context, request.mr(i)));
					context.Hf("itemamount#", request.me(i));

					if (perItemRow == true)
					{
						this.WriteHeaderFields(context, request, fields);
						context.Hf("rows@next", nextToken);
						context.XU();
					}
				}
			}
		}

		/// <summary>
		/// Only inputs present in the context are applied, so fields left out keep the request's
		/// current values. Most checks test for null only, so an empty string is still passed on.
		/// ispending and istobeprinted are the exceptions: they are skipped when StringHelpers.mj
		/// is true and are converted with BoolConverter.d.
		/// </summary>
		protected internal void ReadRequestFields(RequestContext3 context, IRequestWriter request)
		{
			try
			{
				if (context.jq("referencenumber") != null)
				{
					request.nr(context.jq("referencenumber"));
				}
				if (StringHelpers.mj(context.jq("ispending")) == false)
				{
					request.Z(BoolConverter.d(context.jq("ispending")));
				}
				if (StringHelpers.mj(context.jq("istobeprinted")) == false)
				{
					request.mH(BoolConverter.d(context.jq("istobeprinted")));
				}
				// Dates are passed through FormatDate before being set. The input spec accepts
				// yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy and MM/dd/yyyy.
				if (context.jq("date") != null)
				{
					request.nw(this.FormatDate(context.jq("date")));
				}
				if (context.jq("duedate") != null)
				{
					request.A(this.FormatDate(context.jq("duedate")));
				}
				if (context.jq("shipdate") != null)
				{
					request.nY(this.FormatDate(context.jq("shipdate")));
				}
				if (context.jq("shipmethod") != null)
				{
					request.nI(context.jq("shipmethod"));
				}
				if (context.jq("memo") != null)
				{
					request.mA(context.jq("memo"));
				}
				// FOB, class, exchange rate, template, emailed and tax-included values are set as
				// "Name=value" strings through request.nv. WriteHeaderFields reads them back by
				// the same names.
				if (context.jq("fob") != null)
				{
					request.nv("FOB=" + context.jq("fob"));
				}
				if (context.jq("checknumber") != null)
				{
					request.n(context.jq("checknumber"));
				}
				if (context.jq("paymentmethod") != null)
				{
					request.mZ(context.jq("paymentmethod"));
				}
				if (context.jq("paymentmethodid") != null)
				{
					request.mU(context.jq("paymentmethodid"));
				}
				if (context.jq("depositaccount") != null)
				{
					request.F(context.jq("depositaccount"));
				}
				if (context.jq("depositaccountid") != null)
				{
					request.O(context.jq("depositaccountid"));
				}
				if (context.jq("message") != null)
				{
					request.b(context.jq("message"));
				}
				if (context.jq("messageid") != null)
				{
					request.P(context.jq("messageid"));
				}
				if (context.jq("salesrep") != null)
				{
					request.nL(context.jq("salesrep"));
				}
				if (context.jq("salesrepid") != null)
				{
					request.nt(context.jq("salesrepid"));
				}
				if (context.jq("class") != null)
				{
					request.nv("ClassName=" + context.jq("class"));
				}
				if (context.jq("classid") != null)
				{
					request.nv("ClassId=" + context.jq("classid"));
				}
				if (context.jq("exchangerate") != null)
				{
					request.nv("ExchangeRate=" + context.jq("exchangerate"));
				}
				if (context.jq("templateid") != null)
				{
					request.nv("TemplateId=" + context.jq("templateid"));
				}
				if (context.jq("templatename") != null)
				{
					request.nv("TemplateName=" + context.jq("templatename"));
				}
				if (context.jq("istobeemailed") != null)
				{
					// istobeemailed goes through StringHelpers.V with false before being set,
					// unlike istaxincluded below, which is passed as given.
					request.nv("IsToBeEmailed=" + StringHelpers.V(context.jq("istobeemailed"), false));
				}
				if (context.jq("istaxincluded") != null)
				{
					request.nv("IsTaxIncluded=" + context.jq("istaxincluded"));
				}
				if (context.jq("taxitem") != null)
				{
					request.nP(context.jq("taxitem"));
				}
				if (context.jq("taxitemid") != null)
				{
					request.nG(context.jq("taxitemid"));
				}
			}
			catch (Exception ex)
			{
				// Any failure while setting fields reaches the caller as AdapterException.
				throw new AdapterException(ex);
			}
		}

		protected internal void ApplyLineItems(RequestContext3 context, IRequestWriter request)		
		{
			// arrayItemListIDs stays null outside mode 1. It is read only in the mode 1 deletion
			// step at the end.
			string[] arrayItemListIDs = null;
			ColumnNameList itemGroups = new ColumnNameList();
			// iNumItems is the number of input rows the main loop processes. Where it comes from
			// depends on the mode.
			int iNumItems = 0;

			if (GetQbxmlMode() == 1 /* update */)
			{
				// Save lineids in request 
				arrayItemListIDs = new string[request.nC()];
				// Records every existing line id before the loop changes the request, because the
				// absent-line deletion later needs the original set. Lines with an mX value are
				// also saved as LineItemRecord entries in itemGroups and processed after the loop.
				for (int ilid = 0; ilid < request.nC(); ilid++)
				{
					arrayItemListIDs[ilid] = request.mn(ilid);

					if (StringHelpers.mj(request.mX(ilid)) == false)
					{
						LineItemRecord itemGroup = new LineItemRecord();
						itemGroup.P(6);
						itemGroup.YS(request.nU());
						itemGroup.Th(request.mr(ilid));
						itemGroups.Add(itemGroup);

					}

				}
				// In mode 1, the row count is taken from the "item_behavior" inputs, so each
				// update row needs a behavior value.
				iNumItems = context.jU("item_behavior");
			}
			else if (GetQbxmlMode() == 0 /* add */)
			{
				// In mode 0, the row count is the largest XX value among the names XR matches for
				// "item*". For example, values 3 and 2 give three rows.
				IRequestParams tXML = context.Xp();
				string[] strIT = tXML.XR("item*");

				iNumItems = 0;

				for (int idx = 0; idx < strIT.Length; ++idx)
				{
					if (tXML.XX(strIT[idx]) > iNumItems)
						iNumItems = tXML.XX(strIT[idx]);
				}

				// Clear <SalesReceiptLineRet> from request
				request.m();
			}

			FieldFilter<string> itemBehaviors = new FieldFilter<string>();
			// Collects the line ids that rows and saved groups refer to, each followed by a comma,
			// for example "A,C,". The absent-line step tests original ids against this text with
			// IndexOf.
			string deleteLineIDs = "";

			// Each pass reads row i of every item input. A field that was not given stays null,
			// which matters for the UPDATE defaults below.
			for (int i = 0; i < iNumItems; i++)
			{
				string strItemName = context.Hv("itemname", i);
				string strItemId = context.Hv("itemid", i);
				string strLineId = context.Hv("itemlineid", i);
				string strGroupName = context.Hv("itemgroup", i);
				string strGroupId = context.Hv("itemgroupid", i);

				string strItemDesc = context.Hv("itemdescription", i);
				string strItemQty = context.Hv("itemquantity", i);
				string strItemNote1 = context.Hv("itemother1", i);
				string strItemNote2 = context.Hv("itemother2", i);

				string strItemRate = context.Hv("itemrate", i);
				// The same "%" trimming as on output: an input rate of "5%" is applied as "5".
				if (StringHelpers.mj(strItemRate) == false && strItemRate.EndsWith("%") == true)
				{
					strItemRate = strItemRate.Substring(0, strItemRate.Length - 1);
				}
				string strItemRatePercent = context.Hv("itemratepercent", i);
				string strItemPriceLevel = context.Hv("itempricelevel", i);
				string strItemPriceLevelId = context.Hv("itempricelevelid", i);
				string strItemTaxCode = context.Hv("itemtaxcode", i);
				string strItemTaxCodeId = context.Hv("itemtaxcodeid", i);

				string strItemAmount = context.Hv("itemamount", i);
				string strItemServiceDate = context.Hv("itemservicedate", i);
				string strItemUnitOfMeasure = context.Hv("itemunitofmeasure", i);

				string strItemClass = context.Hv("itemclass", i);
				string strItemClassID = context.Hv("itemclassid", i);
				string strItemOverrideAccountName = context.Hv("itemoverrideaccount", i);
				string strItemOverrideAccountId = context.Hv("itemoverrideaccountid", i);

				string strItemInventorySite = context.Hv("iteminventorysiteid", i);
				string strItemInventorySiteName = context.Hv("iteminventorysitename", i);
				string strItemSN = context.Hv("itemserialnumber", i);
				string strItemLN = context.Hv("itemlotnumber", i);

				string strItemBehavior = context.Hv("item_behavior", i);

				if (itemBehaviors.Contains(strLineId) == false)
				{
					itemBehaviors.Add(strLineId);
				}

				// In mode 0 the row index is also the line index. In mode 1 it is replaced by
				// either the appended line's index or the matched line's index.
				int itemIndex = i; // index of item in Request

				if (GetQbxmlMode() == 1 /* update */)
				{
					// Every update row must name a behavior. A row without one stops the whole
					// call with error 500, and request changes made by earlier rows are not undone
					// here.
					if (StringHelpers.mj(strItemBehavior) == true)
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", "item_behavior");
					}

					// Rows that carry a group name, group id or line id are first offered to
					// ApplyLineItem with itemGroups. If it reports true, the row is considered
					// handled and none of the steps below run for it.
					if (((StringHelpers.mj(strGroupName) == false) || (StringHelpers.mj(strGroupId) == false) || (StringHelpers.mj(strLineId) == false)) && ApplyLineItem(itemGroups, 6, context, i) == true)
						continue;

					// For ADD, the index is taken before request.h(). For example, with 4 lines
					// itemIndex becomes 4, and after the append there are 5 lines, so index 4 is
					// the new one. The line id "-1" is then stored on it.
					if (strItemBehavior.ToUpper().Equals("ADD"))
					{
						strLineId = "-1";
						// Assume new item added at end
						itemIndex = request.nC();
						request.h();
					}
					else if (StringHelpers.mj(strLineId) == false)
					{
						// UPDATE and DELETE rows add their line id to deleteLineIDs before the
						// lookup, so a line that a row refers to is never treated as absent.
						deleteLineIDs += strLineId + ",";
						int j;
						// Rows are matched against the lines currently in the request. That keeps
						// positions correct even after earlier rows in the loop have added or
						// removed lines.
						for (j = 0; j < request.nC(); j++)
						{
							if (strLineId.Equals(request.mn(j)))
							{
								itemIndex = j;
								break;
							}
						}
						// If the loop finished without a break, j equals the line count, so no
						// line has this id and the call fails with error 500.
						if (j == request.nC())
						{
							throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", strLineId);
						}
					}
					else
					{
						// Any behavior other than ADD also needs an itemlineid. Without one the
						// call fails here.
						throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "itemlineid");
					}

					// DELETE removes the matched line and skips all field handling. Any later row
					// looks up its line again, so this removal does not shift its target.
					if (strItemBehavior.ToUpper().Equals("DELETE"))
					{
						// Delete the line item whose line id is not nil
						request.mm(itemIndex);
						// A deleted line gets none of the field updates below and no amount
						// recalculation.
						continue;
					}
					else if (strItemBehavior.ToUpper().Equals("UPDATE"))
					{
						// Only null inputs, not empty ones, fall back to the line's current group
						// and item references. This keeps the group-or-item choice below the same
						// as the existing line's.
						if (strGroupName == null)
							strGroupName = request.mF(itemIndex);
						if (strGroupId == null)
							strGroupId = request.mX(itemIndex);
						if (strItemName == null)
							strItemName = request.mt(itemIndex);
						if (strItemId == null)
							strItemId = request.mL(itemIndex);
					}

					// Writes the line id back to the line. For ADD this is "-1".
					request.n(itemIndex, strLineId);

				}
				else if (GetQbxmlMode() == 0 /* add */)
				{
					// Add line item
					request.h();
				}

				// A group name or id takes precedence over an item name or id. When neither is
				// given, the flag stays false and the item branch runs with only the optional
				// fields.
				bool isItemGroupUsed = false;
				if ((StringHelpers.mj(strGroupName) == false) || (StringHelpers.mj(strGroupId) == false))
				{
					isItemGroupUsed = true;
				}
				else if ((StringHelpers.mj(strItemName) == false) || (StringHelpers.mj(strItemId) == false))
				{
					isItemGroupUsed = false;
				}

				// Quantity and unit of measure are applied to group and item lines alike, before
				// the group-or-item split.
				if (StringHelpers.mj(strItemQty) == false)
				{
					request.d(itemIndex, strItemQty);
				}

				if (HasValue(strItemUnitOfMeasure) == true)
				{
					request.W(itemIndex, strItemUnitOfMeasure);
				}

				// A group line gets only its group references here. Description, amount, rate and
				// the other item fields are not applied to groups.
				if (isItemGroupUsed == true)
				{
					if (StringHelpers.mj(strGroupName) == false)
					{
						request.np(itemIndex, strGroupName);
					}
					if (StringHelpers.mj(strGroupId) == false)
					{
						request.nv(itemIndex, strGroupId);
					}
				}
				else
				{
					if (StringHelpers.mj(strItemName) == false)
					{
						request.y(itemIndex, strItemName);
					}
					if (StringHelpers.mj(strItemId) == false)
					{
						request.S(itemIndex, strItemId);
					}

					if (HasValue(strItemDesc) == true)
					{
						request.E(itemIndex, strItemDesc);
					}
					if (HasValue(strItemClass) == true)
					{
						request.m(itemIndex, strItemClass);
					}
					if (HasValue(strItemClassID) == true)
					{
						request.h(itemIndex, strItemClassID);
					}

					// An explicit amount is applied only when no rate percent is given, because a
					// percentage line takes its value from the previous item or group.
					if ((StringHelpers.mj(strItemAmount) == false) && (StringHelpers.mj(strItemRatePercent) == true))
					{
						request.nC(itemIndex, strItemAmount);
					}
					if (HasValue(strItemTaxCode) == true)
					{
						request.nk(itemIndex, strItemTaxCode);
					}
					if (HasValue(strItemTaxCodeId) == true)
					{
						request.nB(itemIndex, strItemTaxCodeId);
					}
					if (HasValue(strItemNote1) == true)
					{
						request.nt(itemIndex, strItemNote1);
					}
					if (HasValue(strItemNote2) == true)
					{
						request.nU(itemIndex, strItemNote2);
					}

					// Other Required Attributes
					if (HasValue(strItemServiceDate) == true)
					{
						request.nn(itemIndex, this.FormatDate(strItemServiceDate));
					}
					if (HasValue(strItemOverrideAccountName) == true)
					{
						request.ny(itemIndex, strItemOverrideAccountName);
					}
					if (HasValue(strItemOverrideAccountId) == true)
					{
						request.nS(itemIndex, strItemOverrideAccountId);
					}
					// Inventory site, serial and lot values use the same
					// "LineItems[index].Name=value" key format that WriteLineItems reads back,
					// with the resolved itemIndex.
					if (HasValue(strItemInventorySite) == true)
					{
						request.nv("LineItems[" + itemIndex + "].InventorySiteId=" + strItemInventorySite);
					}
					if (HasValue(strItemInventorySiteName) == true)
					{
						request.nv("LineItems[" + itemIndex + "].InventorySiteName=" + strItemInventorySiteName);
					}
					if (HasValue(strItemSN) == true)
					{
						request.nv("LineItems[" + itemIndex + "].SerialNumber=" + strItemSN);
					}
					if (HasValue(strItemLN) == true)
					{
						request.nv("LineItems[" + itemIndex + "].LotNumber=" + strItemLN);
					}

					// Only one pricing input is applied, in this order of priority: rate, then
					// rate percent, then price level name, then price level id. For example, with
					// both a rate and a price level, only the rate is set.
					if (StringHelpers.mj(strItemRate) == false)
					{
						request.x(itemIndex, strItemRate);
					}
					else if (StringHelpers.mj(strItemRatePercent) == false)
					{
						request.A(itemIndex, strItemRatePercent);
					}
					else if (StringHelpers.mj(strItemPriceLevel) == false)
					{
						request.F(itemIndex, strItemPriceLevel);
					}
					else if (StringHelpers.mj(strItemPriceLevelId) == false)
					{
						request.r(itemIndex, strItemPriceLevelId);
					}
				}

				// For an update row with no amount and no rate percent, the amount is recomputed
				// from the line's current rate and quantity. For example, a rate of 2.50 and a
				// quantity of 4 give 10.0, which is then passed through FormatAmount.
				if ((GetQbxmlMode() == 1 && strItemBehavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(strItemAmount) == true && StringHelpers.mj(strItemRatePercent) == true))
				{
					double tPrice = 0.0, tQty = 0.0;

					// The product is written only when both parsed values are zero or more, so a
					// line whose rate or quantity fails that test keeps its amount.
					tPrice = ParseAmountOrMinusOne(request.mG(itemIndex));
					tQty = ParseAmountOrMinusOne(request.mI(itemIndex));

					if (tPrice >= 0.0 && tQty >= 0.0)
						request.nC(itemIndex, FormatAmount(tPrice * tQty));
				}
			} // for

			// Delete Absent Line Items (honor the duplicate line_id) (only valid for update)
			if (GetQbxmlMode() == 1 /* update */)
			{
				// Handles the group lines saved before the loop. A group whose id is "-1" is
				// appended as a new line and filled with itemGroup.b(). Any other group id is
				// added to deleteLineIDs, and the matching line among the first iIndex lines
				// receives b(). If no line matches, nothing is written for that group.
				for (int i = 0; i < itemGroups.F(); i++)
				{
					int iIndex = request.nC();
					// deal with sub-items line items
					LineItemRecord itemGroup = (LineItemRecord)itemGroups.Q(i);
					String strLineId = itemGroup.d();
					if (strLineId.Equals("-1"))
					{
						request.h();
						request.k(iIndex, itemGroup.b());
					}
					else
					{
						deleteLineIDs += strLineId + ",";
						for (int j = 0; j < iIndex; j++)
						{
							if (strLineId.Equals(request.mn(j)))
							{
								request.k(j, itemGroup.b());
								break;
							}
						}
					}
				}
				
				// Absent lines are removed only when deleteabsentlines contains
				// "salesreceiptlineitems", compared in lower case. Each original id that is not
				// found in deleteLineIDs is removed from the request. For example, with original
				// ids A, B and C and rows that referred to A and C, only B is removed.
				if (GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
				{
					string dal = context.jq("deleteabsentlines").ToLower();
					if (dal.Contains("salesreceiptlineitems"))
					{
						for (int i = 0; i < arrayItemListIDs.Length; i++)
						{
							String strLineId = arrayItemListIDs[i];
							if (deleteLineIDs.IndexOf(strLineId) == -1)
							{
								// Delete the line item whose line id is not in $deleteLineIds
								for (int j = 0; j < request.nC(); j++)
								{
									if (strLineId.Equals(request.mn(j)))
									{
										request.mm(j);
										break;
									}
								}
							}
						}
					}
				}

				// disallow delete the last line item
				if (request.nC() == 0)
				{
					// Runs after all deletions, so a request left with zero lines fails with error
					// 500 whether the lines were removed by DELETE rows or by the absent-line
					// step.
					throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.");
				}
			}
		}

		/// <summary>
		/// Writes to the log only when the "logfile" input passes the StringHelpers.mj test as
		/// false. Modes 1 and 0 include request.nS() in the entry, and any other mode records only
		/// the StringHelpers.rr(this) text.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context, IRequestWriter request)
		{
			string strFileName = context.jq("logfile");
			if (StringHelpers.mj(strFileName) == false)
			{
				string logStr = "";
				if (GetQbxmlMode() == 1)
				{
					logStr += "Update request:\r\n" + request.nS() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					logStr += "Add request:\r\n" + request.nS() + "\r\n";
				}
				else
				{
					logStr += StringHelpers.rr(this) + " request sent\r\n";
				}

				// Gets the log through LogManager.Q for that file name and writes the entry at
				// level 3, with a leading line break.
				LogManager.Q(strFileName).A(3, "\r\n" + logStr);
			}
		}

		/// <summary>
		/// Same logfile condition as LogRequest. WriteResponse calls this before reading any field,
		/// and it records the text returned by request.nt().
		/// </summary>
		protected internal void LogResponse(RequestContext3 context, IRequestWriter request)
		{
			string strFileName = context.jq("logfile");
			if (StringHelpers.mj(strFileName) == false)
			{
				LogManager.Q(strFileName).A(3, "\r\nResponse:\r\n" + request.nt());
			}
		}

	}
}

/*
 * Maps credit-memo requests onto a LineItemQuery and maps the query's data back into request
 * output rows, and also supplies the input and output field specifications for those requests. On
 * the way in, PopulateHeaderFields, PopulateLineItems and PopulateCustomFields copy request values
 * into the query. GetQbxmlMode() selects one of two line paths: mode 1, which LogRequest labels an
 * update, matches lines by itemlineid and an item_behavior of ADD, DELETE or UPDATE, and mode 0,
 * labelled an add, appends one line per request index. On the way out, ReadResponseRows uses
 * outputitem to choose between one header row, one row per line item and one row per linked
 * transaction. It wraps any failure in AdapterException. LogRequest and LogResponse write to the
 * file named by the logfile input when that value is given.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
namespace QuickBooksConnector
{
	/// <summary>
	/// Builds on QbXmlBuilder and relies on its GetQbxmlMode, FormatDate, BuildAddressString,
	/// SetAddressFields and custom-field helpers; the Populate methods fill a caller-supplied
	/// LineItemQuery and the Read methods write the query's values back through the request.
	/// </summary>
	internal class CreditMemoMapper:QbXmlBuilder
	{
		/// <summary>
		/// Output spec for the basic credit-memo fields, the billing and shipping address blocks,
		/// the per-line fields and QbXmlBuilder.ItemCustomFieldsOutputSpec; it is assigned in the
		/// static constructor.
		/// </summary>
		public static string CoreOutputFields;
		
		/// <summary>
		/// The CoreOutputFields spec extended with linked-transaction, status, terms,
		/// receivable-account, timestamp, edit-sequence and custom-field outputs; it is assigned in
		/// the static constructor right after CoreOutputFields, which it reads.
		/// </summary>
		public static string AllOutputFields;
		
		/// <summary>
		/// Returns the line-level input spec as concatenated input elements, and it also carries
		/// the transaction-level date, shipping, address, memo, template, tax, class, message and
		/// sales-rep inputs. Names ending in '#' are indexed per line. GetQbxmlMode() is checked
		/// twice, and only in mode 1 are itemlineid# and item_behavior# (values ADD, DELETE,
		/// UPDATE) added, just before itemquantity#.
		/// </summary>
		protected internal virtual string BuildLineItemInputFields()
		{
			string fields;
			fields = "<input name=date                 desc='Transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format). Required when adding a transaction (Credit Memo, Invoice, etc.) using QuickBooks Online.'/>" + "<input name=shipmethod                   desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>" + "<input name=shipdate                  desc='Shipping date (in in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" + QbXmlBuilder.BuildAddressInputXml("billing", "CreditMemo", "billing ") + QbXmlBuilder.BuildAddressInputXml("shipping", "CreditMemo", "shipping ") + "<input name=memo                      desc='Memo regarding this transaction.'/>" + "<input name=fob                       desc='Freight on board.'/>" + "<input name=template                  desc='The name of an existing template to apply to the transaction.'/>" + "<input name=templateid                desc='The ID of an existing template to apply to the transaction.'/>" + "<input name=customersalestax          desc='Reference to sales tax information for the customer.'/>" + "<input name=customersalestaxid        desc='Reference to sales tax information for the customer.'/>" + "<input name=class                     desc='A reference to the class of transaction.'/>" + "<input name=classid                   desc='A reference to the class of transaction.'/>" + "<input name=exchangerate              desc='Indicates the exchange rate for the transaction.'/>" + "<input name=taxitem                   desc='The agency or group sales tax is paid to.'/>" + "<input name=taxitemid                 desc='The agency or group sales tax is paid to.'/>" + "<input name=message                   desc='Message to vendor/customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" + "<input name=messageid                 desc='Message to vendor/customer to appear in the invoice/salesreceipt/creditmemo. This must exist in QuickBooks (in Customer Message list).'/>" + "<input name=salesrep                  desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" + "<input name=salesrepid                desc='Reference to (initials of) sales rep. This must exist in QuickBooks (in Sales Rep List).'/>" + "<input name=itemname#                 desc='Item name. Item must exist in QuickBooks (in Item list). For item group, leave empty.'/>" + "<input name=itemid#                   desc='Item id. Item must exist in QuickBooks (in Item list). For item group, leave empty.'/>" + "<input name=itemgroup#                desc='Item group name. Reference to a group of line items.'/>" + "<input name=itemgroupid#              desc='Item group id. Reference to a group of line items.'/>" + "<input name=itemdescription#          desc='A description of the item.'/>" + "<input name=itemunitofmeasure#        desc='Unit of measure describing the Quantity.'/>" + "<input name=itemratepercent#          desc='A markup or discount percentage.'/>" + "<input name=itemclass#                desc='Reference to the class of the item.'/>" + "<input name=itemclassid#              desc='Reference to the class of the item.'/>" + "<input name=itemservicedate#          desc='For Items that represent a service, ServiceDate refers to the date of service.'/>" + "<input name=itemoverrideaccount#      desc='An account which will override the default account for the line item.'/>" + "<input name=itemrate#                 desc='The unit rate charged for this item. Enter in the form of dollars and cents (i.e. 1.00).'/>" + "<input name=itemamount#               desc='This property represents the total amount of a transaction line. Enter in the form of dollars and cents (i.e. 1.00).'/>" + "<input name=iteminventorysiteid#      desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" + "<input name=iteminventorysitename#    desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" + "<input name=itemserialnumber#         desc='The serial number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" + "<input name=itemlotnumber#            desc='The lot number of this item. This needs QBXML version at least 11.0. You can specify either itemserialnumber or itemlotnumber.'/>" + "<input name=itemtaxcode#              desc='Item tax code name (TAX or NON or any other custom tax code the user has defined in QuickBooks).'/>" + "<input name=itemtaxcodeid#            desc='Item tax code id.'/>" + "<input name=itempricelevel#           desc='Item price level name. This must exist in QuickBooks (Price Level list).'/>" + "<input name=itempricelevelid#         desc='Item price level name. This must exist in QuickBooks (Price Level list).'/>" + "<input name=itemother1#               desc='Standard QuickBooks Custom Field available for transaction line items.'/>" + "<input name=itemother2#               desc='Standard QuickBooks Custom Field available for transaction line items.'/>" + (GetQbxmlMode() == 1?"<input name=itemlineid#      desc='Identification number of the transaction line, used for Updates.' />":"") + (GetQbxmlMode() == 1?"<input name=item_behavior#    desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>":"") + "<input name=itemquantity#             desc='The quantity of the Item or ItemGroup specified in this line.'/>";
			return fields;
		}
		
		/// <summary>
		/// Returns the remaining header inputs followed by the whole BuildLineItemInputFields
		/// result, so this one string is the full input spec; both methods are virtual, so a
		/// subclass can replace either part independently.
		/// </summary>
		protected internal virtual string BuildHeaderInputFields()
		{
			// customFieldMode (default XML) is read again in WriteLineItems and passed to
			// BuildCustomFieldsXml for group rows.
			string fields = "<input name=ponumber             desc='The purchase order number.'/>" + "<input name=terms                     desc='Terms of payment, predefined within QuickBooks (in Terms List).'/>" + "<input name=termsid                   desc='Terms of payment, predefined within QuickBooks (in Terms List).'/>" + "<input name=accountsreceivable        desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" + "<input name=accountsreceivableid      desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" + "<input name=includelinkedtxns         desc='Indicates whether to include linked transactions in the response.'/>" + "<input name=istobeprinted             desc='Indicates whether or not the transaction is to be printed.'/>" + "<input name=istobeemailed             desc='Indicates whether or not the transaction is to be emailed.'/>" + "<input name=istaxincluded             desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" + "<input name=duedate                   desc='Date when credit is due (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" + "<input name=ispending                 desc='Boolean indicating the transaction status (whether this transaction has been completed or it is still pending).'/>" + "<input name=customFieldMode           desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>" + this.BuildLineItemInputFields();
			return fields;
		}
		
		/// <summary>
		/// Copies header values from the request into the query. The customer, istobeprinted,
		/// istobeemailed, includelinkedtxns and ispending inputs are guarded by the mj check. Every
		/// other field is guarded only by a null test, so any non-null value is forwarded even if
		/// it would fail mj. Several fields go through typed setters, while template, class, tax,
		/// FOB and exchange-rate values are passed to SO as "Key=value" strings.
		/// </summary>
		protected internal void PopulateHeaderFields(RequestContext3 request, LineItemQuery creditMemo)
		{
			// Both start as "" and keep that value when the request does not supply them, which
			// feeds the combined test below.
			string customerName = "";
			string customerId = "";
			if (!StringHelpers.mj(request.jq("customername")))
			{
				customerName = request.jq("customername");
				creditMemo.J(customerName);
			}
			if (!StringHelpers.mj(request.jq("customerid")))
			{
				customerId = request.jq("customerid");
				creditMemo.x(customerId);
			}
			// This block runs unless both customerName and customerId satisfy mj. It builds a
			// separate AddMessageBuilder from the request's qbxmlversion, two fixed settings, the
			// optional conn value and the shared connection settings. It then hands builder.T()
			// and builder.QX() to g and SM, and this must stay ahead of the address lines below,
			// which read creditMemo.P() and lP() before calling g and SM again.
			if (!(StringHelpers.mj(customerName) && StringHelpers.mj(customerId)))
			{
				AddMessageBuilder builder = new AddMessageBuilder();
				string settings;
				settings = request.jq("qbxmlversion");
				builder.Qr(settings);
				
				// These two settings are applied to the helper builder on every pass through this
				// block, whatever the request contains.
				builder.QC("IgnoreQBOEWarnings=True");
				builder.QC("EnforceMaxLength=False");
				string connection;
				connection = request.jq("conn");
				if (!StringHelpers.mj(connection))
				{
					// The conn value is applied only when it fails mj; otherwise the builder keeps
					// whatever connection ApplyConnectionSettingsToAddMessage sets next.
					builder.Qn(connection);
				}
				
				this.ApplyConnectionSettingsToAddMessage(request, builder);
				// When both are given the name wins, and customerId reaches the builder only when
				// customerName satisfies mj.
				if (!StringHelpers.mj(customerName))
				{
					builder.HQ(customerName);
				}
				else
				{
					builder.QZ(customerId);
				}
				creditMemo.g(builder.T());
				creditMemo.SM(builder.QX());
			}
			// The billing and shipping values are built from the request's billing/shipping inputs
			// together with the query's current P() and lP() values, and they are passed to the
			// same g and SM setters the customer block used.
			creditMemo.g(this.BuildAddressString(request, "billing", creditMemo.P()));
			creditMemo.SM(this.BuildAddressString(request, "shipping", creditMemo.lP()));
			// Only a null result skips this field, so a supplied but empty accountsreceivable is
			// still forwarded; the same null-only test applies to most fields below.
			if (request.jq("accountsreceivable") != null)
			{
				creditMemo.r(request.jq("accountsreceivable"));
			}
			if (request.jq("accountsreceivableid") != null)
			{
				creditMemo.S(request.jq("accountsreceivableid"));
			}
			// istobeprinted goes through BoolConverter.d to a typed setter, whereas istobeemailed
			// below goes to SO as the text "IsToBeEmailed=" followed by StringHelpers.V of the
			// value with false as the second argument.
			if (!StringHelpers.mj(request.jq("istobeprinted")))
			{
				creditMemo.c(BoolConverter.d(request.jq("istobeprinted")));
			}
			if (!StringHelpers.mj(request.jq("istobeemailed")))
			{
				creditMemo.SO("IsToBeEmailed=" + StringHelpers.V(request.jq("istobeemailed"), false));
			}
			if (!StringHelpers.mj(request.jq("includelinkedtxns")))
			{
				creditMemo.F(BoolConverter.d(request.jq("includelinkedtxns")));
			}
			// istaxincluded uses the same SO form as istobeemailed but is guarded only by a null
			// test, not by mj.
			if (request.jq("istaxincluded") != null)
			{
				creditMemo.SO("IsTaxIncluded=" + StringHelpers.V(request.jq("istaxincluded"), false));
			}
			if (request.jq("taxitem") != null)
			{
				creditMemo.SB(request.jq("taxitem"));
			}
			if (request.jq("taxitemid") != null)
			{
				creditMemo.Sh(request.jq("taxitemid"));
			}
			if (request.jq("referencenumber") != null)
			{
				creditMemo.Sr(request.jq("referencenumber"));
			}
			if (!StringHelpers.mj(request.jq("ispending")))
			{
				creditMemo.d(BoolConverter.d(request.jq("ispending")));
			}
			// All three dates pass through FormatDate before storage; the input spec lists
			// yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy and MM/dd/yyyy as the accepted forms.
			if (request.jq("date") != null)
			{
				creditMemo.Sq(this.FormatDate(request.jq("date")));
			}
			if (request.jq("shipdate") != null)
			{
				creditMemo.Sa(this.FormatDate(request.jq("shipdate")));
			}
			if (request.jq("duedate") != null)
			{
				creditMemo.O(this.FormatDate(request.jq("duedate")));
			}
			if (request.jq("shipmethod") != null)
			{
				creditMemo.SW(request.jq("shipmethod"));
			}
			if (request.jq("shipmethodid") != null)
			{
				creditMemo.Sx(request.jq("shipmethodid"));
			}
			if (request.jq("terms") != null)
			{
				creditMemo.SJ(request.jq("terms"));
			}
			if (request.jq("termsid") != null)
			{
				creditMemo.SN(request.jq("termsid"));
			}
			if (request.jq("memo") != null)
			{
				creditMemo.ey(request.jq("memo"));
			}
			// These SO keys (TemplateName, TemplateId, CustomerSalesTaxName, ClassName, FOB,
			// ExchangeRate and the rest) are read back by the bare key in WriteHeaderFields, so a
			// key renamed here must be renamed there too.
			if (request.jq("template") != null)
			{
				creditMemo.SO("TemplateName=" + request.jq("template"));
			}
			if (request.jq("templateid") != null)
			{
				creditMemo.SO("TemplateId=" + request.jq("templateid"));
			}
			if (request.jq("customersalestax") != null)
			{
				creditMemo.SO("CustomerSalesTaxName=" + request.jq("customersalestax"));
			}
			if (request.jq("customersalestaxid") != null)
			{
				creditMemo.SO("CustomerSalesTaxId=" + request.jq("customersalestaxid"));
			}
			if (request.jq("class") != null)
			{
				creditMemo.SO("ClassName=" + request.jq("class"));
			}
			if (request.jq("classid") != null)
			{
				creditMemo.SO("ClassId=" + request.jq("classid"));
			}
			if (request.jq("exchangerate") != null)
			{
				creditMemo.SO("ExchangeRate=" + request.jq("exchangerate"));
			}
			if (request.jq("fob") != null)
			{
				creditMemo.SO("FOB=" + request.jq("fob"));
			}
			if (request.jq("ponumber") != null)
			{
				creditMemo.eZ(request.jq("ponumber"));
			}
			if (request.jq("message") != null)
			{
				creditMemo.h(request.jq("message"));
			}
			if (request.jq("messageid") != null)
			{
				creditMemo.W(request.jq("messageid"));
			}
			if (request.jq("salesrep") != null)
			{
				creditMemo.Sv(request.jq("salesrep"));
			}
			if (request.jq("salesrepid") != null)
			{
				creditMemo.Sg(request.jq("salesrepid"));
			}
		}
		
		/// <summary>
		/// Copies indexed item inputs into the query's lines. In mode 1, existing line ids and
		/// group lines are captured first. Each request index then must carry item_behavior and is
		/// handled as ADD, DELETE or UPDATE by line id. Afterwards the group records are reapplied,
		/// lines missing from deleteabsentlines are deleted, and an error is raised if no line
		/// remains. In mode 0, each index is appended as a new line.
		/// </summary>
		protected internal void PopulateLineItems(RequestContext3 request, LineItemQuery creditMemo)
		{
			// This stays null outside mode 1 and is read only inside the mode-1 block at the end.
			string[] existingLineIds = null;
			ColumnNameList groupLines = new ColumnNameList();
			int itemCount = 0;
			if (GetQbxmlMode() == 1)
			{
				// The snapshot is taken before the loop, so the deleteabsentlines pass compares
				// against the lines as they were, not as ADD or DELETE left them.
				existingLineIds = new string[creditMemo.Ng()];
				for (int i = 0; i < creditMemo.Ng(); i++)
				{
					existingLineIds[i] = creditMemo.k(i);
					// An existing line whose ep(i) value fails mj is wrapped in a LineItemRecord
					// (P(1), YS(Nd()), Th(y(i))). WriteLineItems emits ep(i) as itemgroupid#.
					// These records are applied again after the loop.
					if (!StringHelpers.mj(creditMemo.ep(i)))
					{
						LineItemRecord groupLine = new LineItemRecord();
						groupLine.P(1);
						groupLine.YS(creditMemo.Nd());
						groupLine.Th(creditMemo.y(i));
						groupLines.Add(groupLine);
					}
				}
				// In mode 1 the number of indexes visited is jU("item_behavior"), not a count
				// taken over the item inputs.
				itemCount = request.jU("item_behavior");
			}
			else
			{
				if (GetQbxmlMode() == 0)
				{
					IRequestParams parameters = request.Xp();
					string[] itemKeys;
					// In mode 0 the count is the largest XX result over all keys matching item*.
					// For example, keys giving 2 and 3 yield 3, so indexes 0, 1 and 2 are visited.
					itemKeys = parameters.XR("item*");
					itemCount = 0;
					for (int i = 0; i < itemKeys.Length; i++)
					{
						if (parameters.XX(itemKeys[i]) > itemCount)
						{
							itemCount = parameters.XX(itemKeys[i]);
						}
					}
					// The no-argument y() is called once before any line is appended in the loop.
					creditMemo.y();
				}
			}
			FieldFilter<string> seenLineIds = new FieldFilter<string>();
			// This is a comma-terminated list of every line id handled, for example "A,B,". It is
			// appended to for updates, deletes and existing group lines, and the deleteabsentlines
			// pass searches it with IndexOf.
			string processedLineIds = "";
			for (int i = 0; i < itemCount; i++)
			{
				string lineId;
				lineId = request.Hv("itemlineid", i);
				string itemName;
				itemName = request.Hv("itemname", i);
				string itemId;
				itemId = request.Hv("itemid", i);
				string itemGroup;
				itemGroup = request.Hv("itemgroup", i);
				string itemGroupId;
				itemGroupId = request.Hv("itemgroupid", i);
				string description;
				description = request.Hv("itemdescription", i);
				string unitOfMeasure;
				unitOfMeasure = request.Hv("itemunitofmeasure", i);
				string ratePercent;
				ratePercent = request.Hv("itemratepercent", i);
				string itemClass;
				itemClass = request.Hv("itemclass", i);
				string itemClassId;
				itemClassId = request.Hv("itemclassid", i);
				string serviceDate;
				serviceDate = request.Hv("itemservicedate", i);
				string overrideAccount;
				overrideAccount = request.Hv("itemoverrideaccount", i);
				string overrideAccountId;
				overrideAccountId = request.Hv("itemoverrideaccountid", i);
				string rate;
				rate = request.Hv("itemrate", i);
				// When rate ends with '%', it is replaced by StringHelper.O(rate, 0, rate.Length -
				// 1), a call with a length one shorter than the rate; WriteLineItems applies the
				// same step on output.
				if (!(StringHelpers.mj(rate) || ! rate.EndsWith("%")))
				{
					rate = StringHelper.O(rate, 0, rate.Length - 1);
				}
				string amount;
				amount = request.Hv("itemamount", i);
				string taxCode;
				taxCode = request.Hv("itemtaxcode", i);
				string taxCodeId;
				taxCodeId = request.Hv("itemtaxcodeid", i);
				string priceLevel;
				priceLevel = request.Hv("itempricelevel", i);
				string priceLevelId;
				priceLevelId = request.Hv("itempricelevelid", i);
				string other1;
				other1 = request.Hv("itemother1", i);
				string other2;
				other2 = request.Hv("itemother2", i);
				string quantity;
				quantity = request.Hv("itemquantity", i);
				string siteId;
				siteId = request.Hv("iteminventorysiteid", i);
				string siteName;
				siteName = request.Hv("iteminventorysitename", i);
				string serialNumber;
				serialNumber = request.Hv("itemserialnumber", i);
				string lotNumber;
				lotNumber = request.Hv("itemlotnumber", i);
				string behavior;
				behavior = request.Hv("item_behavior", i);
				if (! seenLineIds.Contains(lineId))
				{
					seenLineIds.Add(lineId);
				}
				int index;
				index = i;
				if (GetQbxmlMode() == 1)
				{
					// Every mode-1 index must carry item_behavior; an index for which mj holds
					// stops the whole request with error 500.
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[]{"item_behavior"});
					}
					// Unless itemGroup, itemGroupId and lineId all satisfy mj, the index is first
					// offered to ApplyLineItem with the captured group records. A true result
					// means that call took over this index, and the item handling below is
					// skipped.
					if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId) && StringHelpers.mj(lineId)))
					{
						if (ApplyLineItem(groupLines, 1, request, i))
						{
							continue;
						}
					}
					// ADD ignores any supplied line id: it marks the line "-1", takes the current
					// line count as the new position (with 3 lines, index 3), then calls Z(). The
					// same "-1" marker identifies new group records after the loop.
					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						index = creditMemo.Ng();
						creditMemo.Z();
					}
					else
					{
						// Any behavior other than ADD needs a line id, which is matched by a
						// linear scan. When the scan runs out (j equals Ng()), error 500 names the
						// id. The id is added to processedLineIds before the scan.
						if (! StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";
							int j;
							for (j = 0; j < creditMemo.Ng(); j++)
							{
								if (lineId.Equals(creditMemo.k(j)))
								{
									index = j;
									break;
								}
							}
							if (j == creditMemo.Ng())
							{
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[]{lineId});
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[]{"itemlineid"});
						}
					}
					// After i(index) a DELETE index does nothing more, so it never reaches
					// y(index, lineId) or the field setters.
					if (behavior.ToUpper().Equals("DELETE"))
					{
						creditMemo.i(index);
						continue;
					}
					// For UPDATE, a null group, group id, name or id is taken from the stored
					// line, so the group-or-item choice below follows the existing line unless the
					// request overrides it.
					if (behavior.ToUpper().Equals("UPDATE"))
					{
						if (itemGroup == null)
						{
							itemGroup = creditMemo.eU(index);
						}
						if (itemGroupId == null)
						{
							itemGroupId = creditMemo.ep(index);
						}
						if (itemName == null)
						{
							itemName = creditMemo.Z(index);
						}
						if (itemId == null)
						{
							itemId = creditMemo.et(index);
						}
					}
					// This writes the line id to the chosen position: "-1" for ADD, the matched id
					// for UPDATE.
					creditMemo.y(index, lineId);
				}
				else if (GetQbxmlMode() == 0)
				{
					// In mode 0 each index appends through Z(), and index stays equal to i for the
					// setters below.
					creditMemo.Z();
				}
				bool isGroup = false;
				// The line is treated as a group when itemGroup or itemGroupId fails mj; otherwise
				// isGroup stays false.
				if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId)))
				{
					isGroup = true;
				}
				else
				{
					if (!(StringHelpers.mj(itemName) && StringHelpers.mj(itemId)))
					{
						isGroup = false;
					}
				}
				// Quantity and unit of measure are applied to group and item lines alike. The
				// remaining fields apply only to the branch chosen below.
				if (! StringHelpers.mj(quantity))
				{
					creditMemo.J(index, quantity);
				}
				if (HasValue(unitOfMeasure))
				{
					creditMemo.b(index, unitOfMeasure);
				}
				if (isGroup)
				{
					if (! StringHelpers.mj(itemGroup))
					{
						creditMemo.dE(index, itemGroup);
					}
					if (! StringHelpers.mj(itemGroupId))
					{
						creditMemo.dG(index, itemGroupId);
					}
				}
				else
				{
					if (! StringHelpers.mj(itemName))
					{
						creditMemo.E(index, itemName);
					}
					if (! StringHelpers.mj(itemId))
					{
						creditMemo.Q(index, itemId);
					}
					if (HasValue(description))
					{
						creditMemo.k(index, description);
					}
					if (HasValue(itemClass))
					{
						creditMemo.F(index, itemClass);
					}
					if (HasValue(itemClassId))
					{
						creditMemo.h(index, itemClassId);
					}
					if (HasValue(serviceDate))
					{
						creditMemo.c(index, this.FormatDate(serviceDate));
					}
					if (HasValue(overrideAccount))
					{
						creditMemo.dd(index, overrideAccount);
					}
					if (HasValue(overrideAccountId))
					{
						creditMemo.dL(index, overrideAccountId);
					}
					// The amount is forwarded only when amount fails mj and ratePercent satisfies
					// mj, so a supplied rate percent suppresses an explicit amount.
					if (! (StringHelpers.mj(amount) || ! StringHelpers.mj(ratePercent)))
					{
						creditMemo.n(index, amount);
					}
					if (HasValue(taxCode))
					{
						creditMemo.g(index, taxCode);
					}
					if (HasValue(taxCodeId))
					{
						creditMemo.dy(index, taxCodeId);
					}
					if (HasValue(other1))
					{
						creditMemo.dR(index, other1);
					}
					if (HasValue(other2))
					{
						creditMemo.ds(index, other2);
					}
					// Site, serial and lot values go through SO with keys of the form
					// "LineItems[2].SerialNumber=value". WriteLineItems reads the same keys back
					// by index.
					if (HasValue(siteId))
					{
						creditMemo.SO("LineItems[" + index + "].InventorySiteId=" + siteId);
					}
					if (HasValue(siteName))
					{
						creditMemo.SO("LineItems[" + index + "].InventorySiteName=" + siteName);
					}
					if (HasValue(serialNumber))
					{
						creditMemo.SO("LineItems[" + index + "].SerialNumber=" + serialNumber);
					}
					if (HasValue(lotNumber))
					{
						creditMemo.SO("LineItems[" + index + "].LotNumber=" + lotNumber);
					}
					// Only the first of these four pricing inputs that is present is applied:
					// rate, then ratePercent, then priceLevel, then priceLevelId.
					if (! StringHelpers.mj(rate))
					{
						creditMemo.i(index, rate);
					}
					else
					{
						if (! StringHelpers.mj(ratePercent))
						{
							creditMemo.P(index, ratePercent);
						}
						else
						{
							if (! StringHelpers.mj(priceLevel))
							{
								creditMemo.V(index, priceLevel);
							}
							else
							{
								if (! StringHelpers.mj(priceLevelId))
								{
									creditMemo.W(index, priceLevelId);
								}
							}
						}
					}
				}
				// For an UPDATE with neither amount nor ratePercent, the amount is recomputed from
				// the stored rate (eg) and quantity (eS). For example, 2.5 × 4 gives 10 before
				// FormatAmount. It is skipped if either ParseAmountOrMinusOne result is below
				// zero. behavior.ToUpper() is reached only in mode 1, after the required-behavior
				// check above.
				if (GetQbxmlMode() == 1 && behavior.ToUpper().Equals("UPDATE") && StringHelpers.mj(amount) && StringHelpers.mj(ratePercent))
				{
					double rateValue = 0.0;
					double quantityValue = 0.0;
					rateValue = this.ParseAmountOrMinusOne(creditMemo.eg(index));
					quantityValue = this.ParseAmountOrMinusOne(creditMemo.eS(index));
					if (rateValue >= 0.0 && quantityValue >= 0.0)
					{
						creditMemo.n(index, FormatAmount(rateValue * quantityValue));
					}
				}
			}
			// Group records are applied only after all item indexes. A record marked "-1" is
			// appended at the current end through Z() and d. Any other record is added to
			// processedLineIds and applied to the line with the matching id, and an unmatched id
			// is passed over without an error.
			if (GetQbxmlMode() == 1)
			{
				for (int i = 0; i < groupLines.F(); i++)
				{
					int lineCount;
					lineCount = creditMemo.Ng();
					LineItemRecord groupLine;
					groupLine = (LineItemRecord) groupLines.Q(i);
					string groupLineId;
					groupLineId = groupLine.d();
					if (groupLineId.Equals("-1"))
					{
						creditMemo.Z();
						creditMemo.d(lineCount, groupLine.b());
					}
					else
					{
						processedLineIds = processedLineIds + groupLineId + ",";
						int j;
						for (j = 0; j < lineCount; j++)
						{
							if (groupLineId.Equals(creditMemo.k(j)))
							{
								creditMemo.d(j, groupLine.b());
								break;
							}
						}
					}
				}
				// The match is case-insensitive through ToLower and by substring, so any
				// deleteabsentlines value containing "creditmemolineitems" turns it on. Each id
				// from the snapshot that IndexOf cannot find in processedLineIds is located again
				// by scan and passed to i.
				if (GetQbxmlMode() == 1 && ! StringHelpers.mj(request.jq("deleteabsentlines")))
				{
					string deleteAbsent;
					deleteAbsent = request.jq("deleteabsentlines").ToLower();
					if (deleteAbsent.Contains("creditmemolineitems"))
					{
						for (int i = 0; i < existingLineIds.Length; i++)
						{
							string existingId;
							existingId = existingLineIds[i];
							if (processedLineIds.IndexOf(existingId) == -1)
							{
								int j;
								for (j = 0; j < creditMemo.Ng(); j++)
								{
									if (existingId.Equals(creditMemo.k(j)))
									{
										creditMemo.i(j);
										break;
									}
								}
							}
						}
					}
				}
				// This check runs after all deletions, so an update that would leave no lines
				// fails with error 500.
				if (creditMemo.Ng() == 0)
				{
					throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[]{});
				}
			}
		}
		
		/// <summary>
		/// Copies indexed customfield_name/customfield_value pairs into the query through dX, then
		/// calls AddCreditMemoCustomFields. SU(Nh()) is called before the loop when fieldCount is
		/// above zero. It is called again after the loop if at least one pair was stored.
		/// </summary>
		protected internal void PopulateCustomFields(RequestContext3 request, LineItemQuery creditMemo)
		{
			int fieldCount;
			fieldCount = request.jU("customfield_name");
			bool hasFields = false;
			// IncludeRetElements is set on every call, even when there are no custom fields.
			creditMemo.SO("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			int i;
			if (fieldCount > 0)
			{
				creditMemo.SU(creditMemo.Nh());
			}
			for (i = 0; i < fieldCount; i++)
			{
				string name;
				name = request.Hv("customfield_name", i);
				// A pair whose name satisfies mj is skipped and does not count toward hasFields.
				if (! StringHelpers.mj(name))
				{
					string value;
					value = request.Hv("customfield_value", i);
					// A missing value becomes "", so a named field is still stored.
					value = (value != null?value:"");
					creditMemo.dX(name, value);
					hasFields = true;
				}
			}
			if (hasFields)
			{
				creditMemo.SU(creditMemo.Nh());
			}
			this.AddCreditMemoCustomFields(request, creditMemo);
		}
		
		/// <summary>
		/// Reads the response with a newly constructed FieldFilter and an empty nextRows.
		/// </summary>
		protected internal void ReadResponse(RequestContext3 request, LineItemQuery creditMemo)
		{
			this.ReadResponseFiltered(request, creditMemo, new FieldFilter<string>());
		}
		
		/// <summary>
		/// Passes the caller's filter on with an empty nextRows.
		/// </summary>
		protected internal void ReadResponseFiltered(RequestContext3 request, LineItemQuery creditMemo, FieldFilter<string> fields)
		{
			this.ReadResponseRows(request, creditMemo, "", fields);
		}
		
		/// <summary>
		/// Logs the response, then writes it out according to outputitem. The comparison is exact
		/// and case-sensitive. "lineitem" gives one row per line or group member, and "linkedtxn"
		/// gives one row per linked transaction. Any other value gives header plus line fields on a
		/// single row closed by XU. Any exception, including one from logging, is rethrown wrapped
		/// in AdapterException.
		/// </summary>
		protected internal void ReadResponseRows(RequestContext3 request, LineItemQuery creditMemo, string nextRows, FieldFilter<string> fields)
		{
			try
			{
				this.LogResponse(request, creditMemo);
				string outputItem;
				outputItem = request.jq("outputitem");
				if (StringHelpers.mj(outputItem) || ! outputItem.Equals("lineitem"))
				{
					if (StringHelpers.mj(outputItem) || ! outputItem.Equals("linkedtxn"))
					{
						this.WriteHeaderFields(request, creditMemo, fields);
						this.WriteLineItems(request, creditMemo, false, nextRows, fields);
						request.Hf("rows@next", nextRows);
						request.XU();
					}
					else
					{
						this.WriteLinkedTransactions(request, creditMemo, true, nextRows, fields);
					}
				}
				else
				{
					this.WriteLineItems(request, creditMemo, true, nextRows, fields);
				}
			}
			catch (System.Exception ex)
			{
				throw new AdapterException(ex);
			}
		}
		
		/// <summary>
		/// Writes header outputs from the query. A group is written when fields.c() is 0 or the
		/// filter contains the element name checked for it (ARAccountRef, CustomerRef and so on).
		/// Most groups write an id/name pair. Dates and timestamps are written only when the stored
		/// value fails mj. Custom field values come last from Nc(), the same value LogResponse
		/// logs.
		/// </summary>
		private void WriteHeaderFields(RequestContext3 request, LineItemQuery creditMemo, FieldFilter<string> fields)
		{
			int fieldCount;
			fieldCount = fields.c();
			if (fieldCount == 0 || fields.Contains("ARAccountRef"))
			{
				request.Hf("accountsreceivableid", creditMemo.g());
				request.Hf("accountsreceivable", creditMemo.l());
			}
			if (fieldCount == 0 || fields.Contains("CustomerRef"))
			{
				request.Hf("customerid", creditMemo.m());
				request.Hf("customername", creditMemo.c());
			}
			if (fieldCount == 0 || fields.Contains("ShipMethodRef"))
			{
				request.Hf("shipmethodid", creditMemo.lN());
				request.Hf("shipmethod", creditMemo.ll());
			}
			if (fieldCount == 0 || fields.Contains("TermsRef"))
			{
				request.Hf("termsid", creditMemo.lk());
				request.Hf("terms", creditMemo.lO());
			}
			if (fieldCount == 0 || fields.Contains("CustomerMsgRef"))
			{
				request.Hf("messageid", creditMemo.k());
				request.Hf("message", creditMemo.O());
			}
			if (fieldCount == 0 || fields.Contains("ItemSalesTaxRef"))
			{
				request.Hf("taxitemid", creditMemo.lf());
				request.Hf("taxitem", creditMemo.lm());
			}
			if (fieldCount == 0 || fields.Contains("TemplateRef"))
			{
				// These reads use the bare SO keys that PopulateHeaderFields writes as
				// "Key=value".
				request.Hf("templateid", creditMemo.SO("TemplateId"));
				request.Hf("template", creditMemo.SO("TemplateName"));
			}
			if (fieldCount == 0 || fields.Contains("CustomerSalesTaxCodeRef"))
			{
				request.Hf("customersalestaxid", creditMemo.SO("CustomerSalesTaxId"));
				request.Hf("customersalestax", creditMemo.SO("CustomerSalesTaxName"));
			}
			if (fieldCount == 0 || fields.Contains("ClassRef"))
			{
				request.Hf("classid", creditMemo.SO("ClassId"));
				request.Hf("class", creditMemo.SO("ClassName"));
			}
			if (fieldCount == 0 || fields.Contains("SalesRepRef"))
			{
				request.Hf("salesrepid", creditMemo.Nu());
				request.Hf("salesrep", creditMemo.Ny());
			}
			// transactioncount is Nl(), the same count WriteLinkedTransactions loops over.
			if (fieldCount == 0 || fields.Contains("LinkedTxn"))
			{
				int transactionCount;
				transactionCount = creditMemo.Nl();
				request.Hf("transactioncount", "" + transactionCount);
			}
			if (fieldCount == 0 || fields.Contains("CreditMemoLineRet"))
			{
				int lineCount;
				lineCount = creditMemo.Ng();
				request.Hf("itemcount", "" + lineCount);
			}
			if (fieldCount == 0 || fields.Contains("TxnID"))
			{
				request.Hf("id", creditMemo.Nh());
			}
			if (fieldCount == 0 || fields.Contains("RefNumber"))
			{
				request.Hf("referencenumber", creditMemo.Nx());
			}
			// includelinkedtxns is written on every call, whatever the filter holds.
			request.Hf("includelinkedtxns", "" + creditMemo.h());
			if (fieldCount == 0 || fields.Contains("IsToBePrinted"))
			{
				request.Hf("istobeprinted", "" + creditMemo.u());
			}
			if (fieldCount == 0 || fields.Contains("IsToBeEmailed"))
			{
				request.Hf("istobeemailed", creditMemo.SO("IsToBeEmailed"));
			}
			if (fieldCount == 0 || fields.Contains("IsTaxIncluded"))
			{
				request.Hf("istaxincluded", creditMemo.SO("IsTaxIncluded"));
			}
			if (fieldCount == 0 || fields.Contains("Memo"))
			{
				request.Hf("memo", creditMemo.NP());
			}
			if (fieldCount == 0 || fields.Contains("PONumber"))
			{
				request.Hf("ponumber", creditMemo.Nm());
			}
			if (fieldCount == 0 || fields.Contains("IsPending"))
			{
				request.Hf("ispending", "" + creditMemo.x());
			}
			if (fieldCount == 0 || fields.Contains("CreditMemoLineRet"))
			{
				request.Hf("itemcount", "" + creditMemo.Ng());
			}
			if (fieldCount == 0 || fields.Contains("SalesTaxTotal"))
			{
				request.Hf("tax", creditMemo.NZ());
			}
			if (fieldCount == 0 || fields.Contains("SalesTaxPercentage"))
			{
				request.Hf("taxpercent", creditMemo.SO("SalesTaxPercentage"));
			}
			if (fieldCount == 0 || fields.Contains("TotalAmount"))
			{
				// A null TotalAmount or Subtotal is written as "".
				request.Hf("amount", (creditMemo.lR() != null?creditMemo.lR():""));
			}
			if (fieldCount == 0 || fields.Contains("Subtotal"))
			{
				request.Hf("subtotal", (creditMemo.la() != null?creditMemo.la():""));
			}
			if (fieldCount == 0 || fields.Contains("FOB"))
			{
				request.Hf("fob", creditMemo.SO("FOB"));
			}
			if (fieldCount == 0 || fields.Contains("ExchangeRate"))
			{
				request.Hf("exchangerate", creditMemo.SO("ExchangeRate"));
			}
			if (fieldCount == 0 || fields.Contains("CreditRemaining"))
			{
				request.Hf("creditremaining", creditMemo.SO("CreditRemaining"));
			}
			if (fieldCount == 0 || fields.Contains("EditSequence"))
			{
				request.Hf("editsequence", creditMemo.SO("EditSequence"));
			}
			if (fieldCount == 0 || fields.Contains("TxnNumber"))
			{
				// txnnumber is filtered on TxnNumber but read through SO with the key
				// TransactionNumber.
				request.Hf("txnnumber", creditMemo.SO("TransactionNumber"));
			}
			if (fieldCount == 0 || fields.Contains("BillAddress"))
			{
				this.SetAddressFields(request, "billing", creditMemo.P());
			}
			if (fieldCount == 0 || fields.Contains("ShipAddress"))
			{
				this.SetAddressFields(request, "shipping", creditMemo.lP());
			}
			// Dates and timestamps are guarded by the value as well as the filter, so a stored
			// value for which mj holds leaves the output unwritten.
			if ((fieldCount == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(creditMemo.lt()))
			{
				request.Hf("date", creditMemo.lt());
			}
			if ((fieldCount == 0 || fields.Contains("ShipDate")) && !StringHelpers.mj(creditMemo.lg()))
			{
				request.Hf("shipdate", creditMemo.lg());
			}
			if ((fieldCount == 0 || fields.Contains("DueDate")) && !StringHelpers.mj(creditMemo.d()))
			{
				request.Hf("duedate", creditMemo.d());
			}
			if ((fieldCount == 0 || fields.Contains("TimeCreated")) && !StringHelpers.mj(creditMemo.SO("TimeCreated")))
			{
				request.Hf("timecreated", creditMemo.SO("TimeCreated"));
			}
			if ((fieldCount == 0 || fields.Contains("TimeModified")) && !StringHelpers.mj(creditMemo.SO("TimeModified")))
			{
				request.Hf("timemodified", creditMemo.SO("TimeModified"));
			}
			this.SetCustomFieldValues(request, creditMemo.Nc());
		}
		
		/// <summary>
		/// Writes one set of '#'-suffixed outputs per linked transaction up to Nl(). Null values
		/// are written as "", while transactiondate# is written only when it fails mj. When
		/// writeRows is true, each transaction also gets the header fields, rows@next and an XU
		/// call.
		/// </summary>
		private void WriteLinkedTransactions(RequestContext3 request, LineItemQuery creditMemo, bool writeRows, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < creditMemo.Nl(); i++)
			{
				request.Hf("transactionid#", creditMemo.eL(i) != null?creditMemo.eL(i):"");
				if (!StringHelpers.mj(creditMemo.ed(i)))
				{
					request.Hf("transactiondate#", creditMemo.ed(i));
				}
				if (creditMemo.ec(i) != null)
				{
					request.Hf("transactionlinktype#", creditMemo.ec(i));
				}
				else{
					request.Hf("transactionlinktype#", "");
				}
				if (creditMemo.ei(i) != null)
				{
					request.Hf("transactionreferencenumber#", creditMemo.ei(i));
				}
				else{
					request.Hf("transactionreferencenumber#", "");
				}
				if (creditMemo.ek(i) != null)
				{
					request.Hf("transactiontype#", creditMemo.ek(i));
				}
				else{
					request.Hf("transactiontype#", "");
				}
				if (creditMemo.eF(i) != null)
				{
					request.Hf("transactionamount#", creditMemo.eF(i));
				}
				else{
					request.Hf("transactionamount#", "");
				}
				if (writeRows)
				{
					this.WriteHeaderFields(request, creditMemo, fields);
					request.Hf("rows@next", nextRows);
					request.XU();
				}
			}
		}
		
		/// <summary>
		/// Writes each line's outputs under '#'-suffixed names, with the trailing % removed from
		/// the rate. A line whose eU(i) fails mj is expanded into a group row with the group amount
		/// and custom fields. Its members follow, each carrying the group's name and id. With
		/// writeRows true, every group row, member and plain line adds the header fields, rows@next
		/// and an XU call. With writeRows false, every line writes to the same names.
		/// </summary>
		private void WriteLineItems(RequestContext3 request, LineItemQuery creditMemo, bool writeRows, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < creditMemo.Ng(); i++)
			{
				request.Hf("itemid#", creditMemo.et(i));
				request.Hf("itemlineid#", creditMemo.k(i));
				request.Hf("itemunitofmeasure#", creditMemo.er(i));
				request.Hf("itemratepercent#", creditMemo.ev(i));
				request.Hf("itemclass#", creditMemo.ea(i));
				request.Hf("itemclassid#", creditMemo.ex(i));
				request.Hf("itemservicedate#", creditMemo.eM(i));
				request.Hf("itemoverrideaccount#", creditMemo.eN(i));
				request.Hf("itemoverrideaccountid#", creditMemo.eJ(i));
				request.Hf("itemname#", creditMemo.Z(i));
				request.Hf("itemgroup#", creditMemo.eU(i));
				request.Hf("itemgroupid#", creditMemo.ep(i));
				request.Hf("itemquantity#", creditMemo.eS(i));
				string rate;
				rate = creditMemo.eg(i);
				if (!(StringHelpers.mj(rate) || ! rate.EndsWith("%")))
				{
					rate = StringHelper.O(rate, 0, rate.Length - 1);
				}
				request.Hf("itemrate#", rate);
				request.Hf("itemdescription#", creditMemo.ee(i));
				request.Hf("itemtaxcode#", creditMemo.eh(i));
				request.Hf("itemtaxcodeid#", creditMemo.eB(i));
				request.Hf("itemother1#", creditMemo.eq(i));
				request.Hf("itemother2#", creditMemo.eO(i));
				request.Hf("iteminventorysiteid#", creditMemo.SO("LineItems[" + i + "].InventorySiteId"));
				request.Hf("iteminventorysitename#", creditMemo.SO("LineItems[" + i + "].InventorySiteName"));
				request.Hf("itemserialnumber#", creditMemo.SO("LineItems[" + i + "].SerialNumber"));
				request.Hf("itemlotnumber#", creditMemo.SO("LineItems[" + i + "].LotNumber"));
				// The UOM set values use keys of the form "LineItems.OverrideUOMSetId[i]", unlike
				// the "LineItems[i].Name" keys just above.
				request.Hf("ItemUOMSetListID#", creditMemo.SO("LineItems.OverrideUOMSetId[" + i + "]"));
				request.Hf("ItemUOMSetFullName#", creditMemo.SO("LineItems.OverrideUOMSetName[" + i + "]"));
				string groupName;
				groupName = creditMemo.eU(i);
				if (! StringHelpers.mj(groupName))
				{
					// The record is built the same way as in PopulateLineItems: P(1), YS(Nd()),
					// then Th(y(i)).
					LineItemRecord group = new LineItemRecord();
					group.P(1);
					group.YS(creditMemo.Nd());
					group.Th(creditMemo.y(i));
					request.Hf("itemamount#", group.r());
					// The group row gets custom fields from BuildCustomFieldsXml with the
					// request's customFieldMode. The members below use GetCustomFieldsXml without
					// that mode.
					request.Hf("itemcustomfields#", this.BuildCustomFieldsXml(request, creditMemo.y(i), true, request.jq("customFieldMode")));
					if (writeRows)
					{
						this.WriteHeaderFields(request, creditMemo, fields);
						request.Hf("rows@next", nextRows);
						request.XU();
					}
					// The loop bound is group.P() as read after Th, and each pass writes one
					// member's values over the group row's names.
					for (int j = 0; j < group.P(); j++)
					{
						request.Hf("itemamount#", group.V(j));
						request.Hf("itemid#", group.i(j));
						request.Hf("itemlineid#", group.Yh(j));
						request.Hf("itemunitofmeasure#", group.Yc(j));
						request.Hf("itemratepercent#", group.YA(j));
						request.Hf("itemclass#", group.g(j));
						request.Hf("itemclassid#", group.A(j));
						request.Hf("itemservicedate#", group.Yg(j));
						request.Hf("itemoverrideaccount#", group.YO(j));
						request.Hf("itemoverrideaccountid#", group.Yx(j));
						request.Hf("itemname#", group.Z(j));
						request.Hf("itemgroup#", group.u());
						request.Hf("itemgroupid#", group.h());
						request.Hf("itemquantity#", group.YV(j));
						rate = group.Yr(j);
						if (!(StringHelpers.mj(rate) || ! rate.EndsWith("%")))
						{
							rate = StringHelper.O(rate, 0, rate.Length - 1);
						}
						request.Hf("itemrate#", rate);
						request.Hf("itemdescription#", group.S(j));
						request.Hf("itemtaxcode#", group.Yb(j));
						request.Hf("itemtaxcodeid#", group.Yu(j));
						request.Hf("itemother1#", group.YP(j));
						request.Hf("itemother2#", group.Ym(j));
						request.Hf("itemcustomfields#", this.GetCustomFieldsXml(request, group.O(j)));
						request.Hf("ItemIsGetPrintItemsInGroup#", "" + group.E());
						if (writeRows)
						{
							this.WriteHeaderFields(request, creditMemo, fields);
							request.Hf("rows@next", nextRows);
							request.XU();
						}
					}
				}
				else {
					// Plain lines use the eW amount, while group rows use the group record's r()
					// value.
					request.Hf("itemcustomfields#", this.GetCustomFieldsXml(request, creditMemo.y(i)));
					request.Hf("itemamount#", creditMemo.eW(i));
					if (writeRows)
					{
						this.WriteHeaderFields(request, creditMemo, fields);
						request.Hf("rows@next", nextRows);
						request.XU();
					}
				}
			}
		}
		
		/// <summary>
		/// Logs the query's NO() output at level 3 when a logfile is given. The text is headed
		/// "Update request:" in mode 1 and "Add request:" in mode 0. Any other mode logs
		/// StringHelpers.rr(this) followed by " request sent]".
		/// </summary>
		protected internal void LogRequest(RequestContext3 request, LineItemQuery creditMemo)
		{
			string logFile;
			logFile = request.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				string message;
				message = "";
				if (GetQbxmlMode() == 1)
				{
					message = message + "Update request:\r\n" + creditMemo.NO() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					message = message + "Add request:\r\n" + creditMemo.NO() + "\r\n";
				}
				else
				{
					message = message + StringHelpers.rr(this) + " request sent]\r\n";
				}
				LogManager.Q(logFile).A(3, "\r\n" + message);
			}
		}
		
		/// <summary>
		/// Logs Nc() at level 3 under "Response:" when a logfile is given. ReadResponseRows calls
		/// this before writing any output.
		/// </summary>
		protected internal void LogResponse(RequestContext3 request, LineItemQuery creditMemo)
		{
			string logFile;
			logFile = request.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + creditMemo.Nc());
			}
		}
		
		/// <summary>
		/// Builds both output specs once per type. CoreOutputFields must be assigned first because
		/// AllOutputFields is built by appending to it.
		/// </summary>
		static CreditMemoMapper()
		{
			CreditMemoMapper.CoreOutputFields = "<output name=referencenumber            desc='Transaction reference number.'/>" + "<output name=id                       desc='The transaction ID.'/>" + "<output name=customername             desc='Customer name this transaction is recorded under.'/>" + "<output name=date                     desc='The transaction date.'/>" + "<output name=shipmethod               desc='The shipping method.'/>" + "<output name=shipdate                 desc='The shipping date.'/>" + "<output name=memo                     desc='A memo regarding this transaction.'/>" + "<output name=amount                   desc='Total amount for this transaction.'/>" + "<output name=fob                      desc='Freight on board.'/>" + "<output name=template                 desc='The name of an existing template to apply to the transaction.'/>" + "<output name=templateid               desc='The ID of an existing template to apply to the transaction.'/>" + "<output name=customersalestax         desc='Reference to sales tax information for the customer.'/>" + "<output name=customersalestaxid       desc='Reference to sales tax information for the customer.'/>" + "<output name=class                    desc='A reference to the class of transaction.'/>" + "<output name=classid                  desc='A reference to the class of transaction.'/>" + "<output name=exchangerate             desc='Indicates the exchange rate for the transaction.'/>" + "<output name=message                  desc='A message to the customer.'/>" + "<output name=salesrep                 desc='Reference to (initials of) sales rep.'/>" + QbXmlBuilder.BuildAddressOutputXml("billing", "CreditMemo", "billing ") + QbXmlBuilder.BuildAddressOutputXml("shipping", "CreditMemo", "shipping ") + "<output name=subtotal                 desc='The gross subtotal. This does not include tax/amount already paid.'/>" + "<output name=tax                      desc='Total sales tax applied to this transaction.'/>" + "<output name=taxitem                 desc='The agency or group sales tax is paid to.'/>" + "<output name=taxitemid               desc='The agency or group sales tax is paid to.'/>" + "<output name=taxpercent               desc='Percentage charged for sales tax.'/>" + "<output name=itemcount                desc='The count of line items.'/>" + "<output name=itemid#                  desc='The item ID.'/>" + "<output name=itemlineid#              desc='Identification number of the transaction line, used for Updates.'/>" + "<output name=itemname#                desc='The name of the item.'/>" + "<output name=itemgroup#               desc='The item group name. Reference to a group of line items this item is a part of.'/>" + "<output name=itemdescription#         desc='A description of the item.'/>" + "<output name=itemunitofmeasure#       desc='Unit of measure describing the Quantity.'/>" + "<output name=itemratepercent#         desc='A markup or discount percentage.'/>" + "<output name=itemclass#               desc='Reference to the class of the item.'/>" + "<output name=itemservicedate#         desc='For Items that represent a service, ServiceDate refers to the date of service.'/>" + "<output name=itemoverrideaccount#     desc='An account which will override the default account for the line item.'/>" + "<output name=itemquantity#            desc='The quantity of the Item or ItemGroup specified in this line.'/>" + "<output name=itemrate#                desc='The unit rate charged for this item. Enter in the form of dollars and cents (i.e. 1.00).'/>" + "<output name=itemtaxcode#             desc='Sales tax information for this item (taxable or non-taxable).'/>" + "<output name=itempricelevel#          desc='Item price level name. This must exist in QuickBooks (Price Level list).'/>" + "<output name=itemother1#              desc='Standard QuickBooks Custom Field available for transaction line items.'/>" + "<output name=itemother2#              desc='Standard QuickBooks Custom Field available for transaction line items.'/>" + "<output name=itemamount#              desc='Total amount for this item.'/>" + "<output name=iteminventorysiteid#     desc='The inventory site id of this item. This needs QBXML version at least 10.0.'/>" + "<output name=iteminventorysitename#   desc='The inventory site name of this item. This needs QBXML version at least 10.0.'/>" + "<output name=itemserialnumber#        desc='The serial number of this item. This needs QBXML version at least 11.0.'/>" + "<output name=itemlotnumber#           desc='The lot number of this item. This needs QBXML version at least 11.0.'/>" + QbXmlBuilder.ItemCustomFieldsOutputSpec;
			CreditMemoMapper.AllOutputFields = CreditMemoMapper.CoreOutputFields + QbXmlBuilder.LinkedTxnOutputSpec + "<output name=ispending                desc='Transaction status (whether this transaction has been completed or it is still pending).'/>" + "<output name=ponumber                 desc='The purchase order number.'/>" + "<output name=terms                    desc='The payment terms.'/>" + "<output name=termsid                  desc='The payment terms.'/>" + "<output name=accountsreceivable       desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" + "<output name=accountsreceivableid     desc='A reference to the Accounts Receivable account where the money received from this transaction will go.'/>" + "<output name=includelinkedtxns        desc='Indicates whether to include linked transactions in the response.'/>" + "<output name=istobeprinted            desc='Indicates whether or not the transaction is to be printed.'/>" + "<output name=istobeemailed            desc='Indicates whether or not the transaction is to be emailed.'/>" + "<output name=istaxincluded            desc='Determines if tax is included in the transaction amount. Only available in international editions of QuickBooks.'/>" + "<output name=creditremaining          desc='Remaining credit.'/>" + "<output name=duedate                  desc='Date when credit is due.'/>" + "<output name='txnnumber'              desc='The transaction number.' />" + "<output name=timecreated              desc='The time the creditmemo was created.'/>" + "<output name=timemodified             desc='The time the creditmemo was modified.'/>" + "<output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>" + QbXmlBuilder.CustomFieldOutputSpec;
		}
	}
}

/*
 * Converts between request parameters and a QuickBooks purchase order. It declares the accepted
 * inputs and outputs, copies header fields and line items from a RequestContext3 into a
 * ResponseXmlWriter, and writes the returned order back into the context as output fields.
 * GetQbxmlMode() picks the path: 1 is logged and handled as an update of existing lines driven by
 * item_behavior, and 0 as an add that creates one line per row. Request building runs through
 * SetPurchaseOrderFields, ApplyShipTo, SetLineItems and SetCustomFields. Reading runs through
 * ReadResponse or WriteResponseOutput, which fan out to the header, line-item and
 * linked-transaction writers.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Derives from QbXmlBuilder and uses its helpers throughout: FormatDate, BuildAddressString,
	/// HasValue, GetQbxmlMode, the log and custom-field helpers and the shared output specs. It has
	/// no instance fields, so every call works only on the context and order passed in.
	/// </summary>
	internal class PurchaseOrderConverter: QbXmlBuilder
	{
		/// <summary>
		/// Full output spec. The static constructor at the end of the class assigns it once, from
		/// fixed fragments plus the shared specs on QbXmlBuilder.
		/// </summary>
		public static string OutputSpecXml;

		/// <summary>
		/// Returns the input spec as one string of &lt;input&gt; elements. Four entries appear only
		/// when GetQbxmlMode() is 1: ismanuallyclosed, itemmanuallyclosed#, itemlineid# and
		/// item_behavior#; the last lists ADD, DELETE and UPDATE as its values. Names ending in '#'
		/// are per-line inputs, and SetLineItems passes them to context.Hv by the name without '#'
		/// plus a row number. Pairs such as vendorname/vendorid or class/classid give the same
		/// reference either by name or by id.
		/// </summary>
		protected internal virtual string GetInputSpecXml()
		{
			// Only two entries declare a default: terms defaults to 'Net 30' and customFieldMode
			// to 'XML'. The address inputs for the vendor and shipping blocks come from
			// BuildAddressInputXml with the prefixes shown.
			string spec = "<input name=date                 desc='Transaction date (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
                        "<input name=duedate                   desc='Date when payment is due (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
			            "<input name=expecteddate              desc='Date when the shipment is expected (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
			            "<input name=shipmethod                desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>" + 
			            "<input name=shipmethodid              desc='Shipping method. This must exist in QuickBooks (in Ship Via List).'/>" +
			            "<input name=shiptoentityname          desc='Reference to entity to whom shipment is to be made.'/>" + 
			            "<input name=shiptoentityid            desc='Reference to entity to whom shipment is to be made.'/>" +
						"<input name=includelinkedtxns         desc='If you set IncludeLinkedTxns to true, then the returned object will include a list of all the transactions linked to the queried object.' />" +
						"<input name=istobeprinted             desc='Boolean indicating whether or not the transaction is to be printed.' />" +
                       (this.GetQbxmlMode() == 1 ? "<input name=ismanuallyclosed            desc='Whether the purchase order is manually closed.' />" : "" ) +
                        "<input name=vendorname                desc='Vendor name this Purchase Order is to be issued to. Vendor must exist in QuickBooks (in Vendor list). Either vendorname or vendorid must be specified.'/>" +
			            "<input name=vendorid                  desc='Vendor id this Purchase Order is to be issued to. Vendor must exist in QuickBooks (in Vendor list). Either vendorname or vendorid must be specified.'/>" +
			            "<input name=vendormessage             desc='Message to appear to vendor.'/>" + QbXmlBuilder.BuildAddressInputXml("vendor", "PurchaseOrder", "vendor ") +
                        QbXmlBuilder.BuildAddressInputXml("shipping", "PurchaseOrder", "shipping ") +
			            "<input name=memo                      desc='Memo regarding this Purchase Order.'/>" +
			            "<input name=fob                       desc='Freight on board.'/>" +
			            "<input name=istobeemailed             desc='Indicates whether the transaction is to be emailed.'/>" +
			            "<input name=istaxincluded             desc='Indicates whether the dollar amounts in the line items include tax or not.'/>" +
			            "<input name=salestaxcodename          desc='The type of sales tax that will be charged for this Purchase Order.'/>" +
			            "<input name=salestaxcodeid            desc='The type of sales tax that will be charged for this Purchase Order.'/>" +
			            "<input name=currencyname              desc='Name of the currency code used for this purchaseorder. Requires QBXML Version 8.0 or higher.'/>" +
			            "<input name=currencyid                desc='Id of the currency code used for this purchaseorder. Requires QBXML Version 8.0 or higher.'/>" +
			            "<input name=exchangerate              desc='Indicates the exchange rate for the transaction.'/>" +
		                "<input name=other1                    desc='Pre-defined QuickBooks Custom Field. Requires QBXML Version 6.0 or higher.'/>" +
		                "<input name=other2                    desc='Pre-defined QuickBooks Custom Field. Requires QBXML Version 6.0 or higher.'/>" +
			            "<input name=terms                     desc='Terms of payment, predefined within QuickBooks (in Terms List).' default='Net 30'/>" +
			            "<input name=termsid                   desc='Terms of payment, predefined within QuickBooks (in Terms List).' />" +
		                "<input name=message                   desc='Message to the vendor to appear in the Purchase Order.'/>" +
			            "<input name=class                     desc='A reference to the class of transaction.'/>" +
			            "<input name=classid                   desc='A reference to the class of transaction.'/>" +
		                "<input name=template                  desc='Template used by this transaction.'/>" +
		                "<input name=templateid                desc='Template used by this transaction.'/>" +
			            "<input name=itemname#                 desc='The name of the item. The item must exist in QuickBooks (in Item list).'/>" +
			            "<input name=itemid#                   desc='The id of the item. The item must exist in QuickBooks (in Item list).'/>" +
			            "<input name=itemgroup#                desc='Item group name. Reference to a group of line items this item is part of.'/>" +
			            "<input name=itemgroupid#              desc='Item group id. Reference to a group of line items this item is part of.'/>" +
			            "<input name=itemdescription#          desc='Item description.'/>" +
			            "<input name=itemrate#                 desc='Item rate. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
			            "<input name=itemamount#               desc='Item amount. Enter in the form of dollars and cents (i.e. 1.00).'/>" +
			            "<input name=itemquantity#             desc='The quanity of items or item groups.'/>" +
			            "<input name=itemother1#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" +
			            "<input name=itemother2#               desc='Standard QuickBooks Custom Field available for transaction line items. Requires QBXML Version 6.0 or higher.'/>" +
                        (this.GetQbxmlMode() == 1 ? "<input name=itemmanuallyclosed#      desc='Manually Closed.' />" : "") +
			            "<input name=itemunitofmeasure#        desc='Unit of measure describing the Quantity. Requires QuickBooks 2008 or higher.'/>" +
			            "<input name=itemclass#                desc='Reference to the class of the item.'/>" +
			            "<input name=itemclassid#              desc='Reference to the class of the item.'/>" +
			            "<input name=itemoverrideaccount#      desc='An account which will override the default account for the line item.'/>" +
			            "<input name=itemoverrideaccountid#    desc='An account which will override the default account for the line item.'/>" +
			            "<input name=itempartnumber#          desc='The part number used by the manufacturer of the item.'/>" +
			            "<input name=itemservicedate#          desc='Item date of service (in yyyy-MM-dd, MM-dd-yy, MM-dd-yyyy, MM/dd/yy, or MM/dd/yyyy format).'/>" +
                        (this.GetQbxmlMode() == 1 ? "<input name=itemlineid#        desc='The line id of the item. This lineId used to update this item.' />" : "") +
                        (this.GetQbxmlMode() == 1 ? "<input name=item_behavior#      desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") +
			            "<input name=itemcustomer#             desc='The name of the customer who ordered the item. This customer must exist in QuickBooks.'/>" +
			            "<input name=itemcustomerid#           desc='The id of the customer who ordered the item. This customer must exist in QuickBooks.'/>" +
                        "<input name=customFieldMode           desc='What format custom fields should be in. Specify either XML or JSON.' default='XML'/>";

   			return spec;
		}

		/// <summary>
		/// Builds a ship-to address from addressXml, with name compared against the lower-cased Q()
		/// value of the parsed address. When they differ, the values are shifted and the shifted
		/// XML replaces addressXml: E receives m() (prefixed with ', ' when d() is not empty), u
		/// receives O(), S receives Q(), and b receives name. In both cases the XML is then passed
		/// through BuildAddressString with the 'shipping' prefix, reloaded into the same builder,
		/// and its x() is returned.
		/// </summary>
		protected internal string FormatShippingAddress(RequestContext3 context, string name, string addressXml)
		{
			try
			{
				AddressBuilder address = new AddressBuilder();
				address.J(addressXml);
				// Only the Q() side is lower-cased, so name must already be lower case for the
				// shift to be skipped.
				if (!address.Q().ToLower().Equals(name))
				{
					// The separator depends on d(), not on m(): when d() equals "", m() is placed
					// into E without the leading ', '.
					if (address.d().Equals(""))
					{
						address.E(address.m());
					}
					else
					{
						address.E(", " + address.m());
					}
					address.u(address.O());
					address.S(address.Q());
					address.b(name);
					addressXml = address.x();
				}

				// Runs on both branches, so the shipping formatting is applied even when no shift
				// took place.
				address.J(this.BuildAddressString(context, "shipping", addressXml));
				return address.x();
			}
			catch (System.Exception ex)
			{
				// Any failure in parsing or formatting reaches the caller as an AdapterException
				// wrapping the original exception.
				throw new AdapterException(ex);
			}
		}

		/// <summary>
		/// Sets the order's ship-to address through order.Lc, choosing the source from the
		/// shiptoname and shiptoentityname parameters and the mode string. With no shiptoname there
		/// are three cases. When StringHelpers.mj is true for shiptoentityname, mode 'add' uses the
		/// company's details and any other mode reformats the order's current KN() address. When mj
		/// is false for shiptoentityname, Lc receives "". With a non-empty shiptoname, the name is
		/// looked up in QuickBooks lists in a fixed order, and the first hit supplies the address.
		/// </summary>
		protected internal void ApplyShipTo(RequestContext3 context, ResponseXmlWriter order, string mode)
		{
			// One ResultBuffer serves every lookup below. EnforceMaxLength=False and the
			// qbxmlversion value are set before any branch, and the version is applied again
			// before the first and the third lookup.
			ResultBuffer query = new ResultBuffer();
			query.Jh("EnforceMaxLength=False");
			string connectionSettings = context.jq("qbxmlversion");
			query.l(connectionSettings);
			try
			{
				if (context.jq("shiptoname") == null)
				{
					if (StringHelpers.mj(context.jq("shiptoentityname")))
					{
						// The mode comparison is exact and case-sensitive, so only 'add' takes the
						// company-info path.
						if (mode.Equals("add"))
						{
							// Company details come from a separate CompanyInfoRequest. The conn
							// value is applied only when mj is false for it, and AuthFlags=15 and
							// EnforceMaxLength=False are set before YP() is called.
							CompanyInfoRequest company = new CompanyInfoRequest();
							if (!StringHelpers.mj(context.jq("conn")))
							{
								company.J(context.jq("conn"));
							}
							company.l("AuthFlags=15");
							company.l("EnforceMaxLength=False");
							company.YP();
							// T() is passed to FormatShippingAddress as the name and i() as the
							// address XML.
							order.Lc(this.FormatShippingAddress(context, company.T(), company.i()));
						}
						else
						{
							// Outside add mode, the address already on the order (KN()) is
							// reformatted rather than replaced from another source.
							order.Lc(this.BuildAddressString(context, "shipping", order.KN()));
						}
					}
					else
					{
						// An explicit shiptoentityname with no shiptoname leaves the order with an
						// empty ship-to address string.
						order.Lc("");
					}
				}
				else
				{
					// A shiptoname of exactly "" skips every lookup and leaves the address as it
					// was.
					if (!context.jq("shiptoname").Equals(""))
					{
						if (!StringHelpers.mj(context.jq("conn")))
						{
							query.Q(context.jq("conn"));
						}
						query.l(connectionSettings);
						this.ApplyDefaultConnectionSettings(context, query);
						// The same shiptoname is passed to both JF and Jo before the first lookup.
						query.JF(context.jq("shiptoname"));
						query.Jo(context.jq("shiptoname"));
						AddMessageBuilder customer = new AddMessageBuilder();
						customer.QC("EnforceMaxLength=False");
						// Lookups run with codes 12, then 1, then 2, then 101; the last is also
						// given 'OtherName'. After each F() call, an m() of 0 moves on to the next
						// code. The error below names the lists in the order Customer, Vendor,
						// Employee, Other, and the parsers used for the hits follow that same
						// order, each reading x(0).
						query.c(12);
						query.F();
						if (query.m() == 0)
						{
							VendorRecord vendor = new VendorRecord();
							vendor.pI("EnforceMaxLength=False");
							query.c(1);
							query.F();
							if (query.m() == 0)
							{
								EmployeeRecord employee = new EmployeeRecord();
								employee.Kz("EnforceMaxLength=False");
								if (!StringHelpers.mj(context.jq("conn")))
								{
									query.Q(context.jq("conn"));
								}
								query.l(connectionSettings);
								// IgnoreQBOEWarnings=True is set, and conn and the version
								// reapplied, only just before the third lookup.
								query.Jh("IgnoreQBOEWarnings=True");
								query.c(2);
								query.F();
								if (query.m() == 0)
								{
									query.c(101);
									query.JV("OtherName");
									query.F();
									if (query.m() == 0)
									{
										// Raised only when all four lookups return an m() of 0;
										// the outer catch then wraps it in an AdapterException.
										throw ErrorFactory.CreateError("500", "Ship to name must already exist in QuickBooks (under either Customer list, Vendor list, Employee list or Other list).", new object[0]);
									}
									// An Other-list hit is parsed as a generic QbXmlDocument, and
									// only its OtherNameAddress element is used.
									QbXmlDocument otherName = new QbXmlDocument();
									otherName.V("EnforceMaxLength=False");
									otherName.b(query.x(0));
									order.Lc(this.BuildAddressString(context, "shipping", otherName.A("OtherNameAddress")));
								}
								else
								{
									employee.KV(query.x(0));
									// An employee hit goes through FormatShippingAddress with J()
									// as the name. Customer and vendor hits use BuildAddressString
									// directly.
									order.Lc(this.FormatShippingAddress(context, employee.J(), employee.S()));
								}
							}
							else
							{
								vendor.pw(query.x(0));
								order.Lc(this.BuildAddressString(context, "shipping", vendor.m()));
							}
						}
						else
						{
							customer.Qw(query.x(0));
							order.Lc(this.BuildAddressString(context, "shipping", customer.QX()));
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		/// <summary>
		/// Copies header parameters onto the order. Most string parameters are copied only when not
		/// null, so an empty string is still passed on while an absent one is skipped. Many are
		/// handed to order.KH as 'Name=value' text; for example, fob=Origin becomes 'FOB=Origin'.
		/// The boolean and currency parameters are tested with StringHelpers.mj instead and are
		/// skipped when it returns true.
		/// </summary>
		protected internal void SetPurchaseOrderFields(RequestContext3 context, ResponseXmlWriter order)
		{
			try
			{
				if (context.jq("referencenumber") != null)
				{
					order.MX(context.jq("referencenumber"));
				}
				if (context.jq("vendorname") != null)
				{
					order.KI(context.jq("vendorname"));
				}
				if (context.jq("vendorid") != null)
				{
					order.LJ(context.jq("vendorid"));
				}
				if (context.jq("vendormessage") != null)
				{
					order.Lr(context.jq("vendormessage"));
				}
				if (context.jq("date") != null)
				{
					order.Lb(this.FormatDate(context.jq("date")));
				}
				if (context.jq("duedate") != null)
				{
					order.c(this.FormatDate(context.jq("duedate")));
				}
				if (context.jq("expecteddate") != null)
				{
					order.S(this.FormatDate(context.jq("expecteddate")));
				}
				if (context.jq("shipmethod") != null)
				{
					order.Mz(context.jq("shipmethod"));
				}
				if (context.jq("shipmethodid") != null)
				{
					order.MG(context.jq("shipmethodid"));
				}
				if (context.jq("terms") != null)
				{
					order.Ly(context.jq("terms"));
				}
				if (context.jq("termsid") != null)
				{
					order.LP(context.jq("termsid"));
				}
				if (context.jq("memo") != null)
				{
					order.MT(context.jq("memo"));
				}
				if (context.jq("fob") != null)
				{
					order.KH("FOB=" + context.jq("fob"));
				}
				if (context.jq("istobeemailed") != null)
				{
					order.KH("IsToBeEmailed=" + context.jq("istobeemailed"));
				}
				if (context.jq("istaxincluded") != null)
				{
					order.KH("IsTaxIncluded=" + context.jq("istaxincluded"));
				}
				if (context.jq("salestaxcodename") != null)
				{
					order.KH("SalesTaxCodeName=" + context.jq("salestaxcodename"));
				}
				if (context.jq("salestaxcodeid") != null)
				{
					order.KH("SalesTaxCodeId=" + context.jq("salestaxcodeid"));
				}
				if (context.jq("exchangerate") != null)
				{
					order.KH("ExchangeRate=" + context.jq("exchangerate"));
				}
				// message goes to the same Lr setter as vendormessage and is applied after it.
				if (context.jq("message") != null)
				{
					order.Lr(context.jq("message"));
				}
				if (context.jq("template") != null)
				{
					order.KH("TemplateName=" + context.jq("template"));
				}
				if (context.jq("templateid") != null)
				{
					order.KH("TemplateId=" + context.jq("templateid"));
				}
				if (context.jq("class") != null)
				{
					order.KH("ClassName=" + context.jq("class"));
				}
				if (context.jq("classid") != null)
				{
					order.KH("ClassId=" + context.jq("classid"));
				}
				if (context.jq("shiptoentityname") != null)
				{
					order.Ld(context.jq("shiptoentityname"));
				}
				if (context.jq("shiptoentityid") != null)
				{
					order.LS(context.jq("shiptoentityid"));
				}
				if (context.jq("other1") != null)
				{
					order.MN(context.jq("other1"));
				}
				if (context.jq("other2") != null)
				{
					order.MJ(context.jq("other2"));
				}
				// BoolConverter.d turns the text of istobeprinted and includelinkedtxns into the
				// bool passed on.
				if (!StringHelpers.mj(context.jq("istobeprinted")))
				{
					order.P(BoolConverter.d(context.jq("istobeprinted")));
				}
				if (!StringHelpers.mj(context.jq("includelinkedtxns")))
				{
					order.d(BoolConverter.d(context.jq("includelinkedtxns")));
				}
				// ismanuallyclosed is coded as 1 for true and 2 for false. WriteHeaderFields reads
				// 1 and 2 back the same way and reports 0 as NotSet.
				if (!StringHelpers.mj(context.jq("ismanuallyclosed")))
				{
					if (BoolConverter.d(context.jq("ismanuallyclosed")))
					{
						order.Mv(1);
					}
					else
					{
						order.Mv(2);
					}
				}
				if (!StringHelpers.mj(context.jq("currencyname")))
				{
					order.KH("CurrencyName=" + context.jq("currencyname"));
				}
				if (!StringHelpers.mj(context.jq("currencyid")))
				{
					order.KH("CurrencyId=" + context.jq("currencyid"));
				}
			}
			catch (System.Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		/// <summary>
		/// Applies the per-row item parameters to the order's lines. In mode 1 it snapshots the
		/// existing line ids and group lines, takes the row count from item_behavior, and edits
		/// lines by behavior. In mode 0 it calls order.i(), takes the row count from the item*
		/// parameters and calls order.A() for each row. After the rows, mode 1 writes the group
		/// lines back, optionally removes lines not mentioned, and rejects an order left with no
		/// lines. Any other mode keeps a count of 0, so the row loop never runs.
		/// </summary>
		protected internal void SetLineItems(RequestContext3 context, ResponseXmlWriter order)
		{
			// Filled only in mode 1 and read only in the later mode 1 block, so it stays null on
			// other paths.
			string[] existingLineIds = null;
			ColumnNameList groupLines = new ColumnNameList();
			int count = 0;
			if (this.GetQbxmlMode() == 1)
			{
				// Snapshot taken before any edit, so the deleteabsentlines step later compares
				// against the lines the order had when the call began.
				existingLineIds = new string[order.y()];
				int i = 0;
				while (i < order.y())
				{
					existingLineIds[i] = order.b(i);
					// A line with a group id (Ma, reported as itemgroupid# on output) is saved as
					// a LineItemRecord built from P(4), KP() and T(i). WriteLineItems builds group
					// records the same way.
					if (!StringHelpers.mj(order.Ma(i)))
					{
						LineItemRecord group = new LineItemRecord();
						group.P(4);
						group.YS(order.KP());
						group.Th(order.T(i));
						groupLines.Add(group);
					}
					i++;
				}
				// In mode 1 the row count is whatever context.jU returns for item_behavior, and
				// each counted row must carry its own behavior value or the loop raises an error.
				count = context.jU("item_behavior");
			}
			else
			{
				if (this.GetQbxmlMode() == 0)
				{
					IRequestParams parameters = context.Xp();
					// count becomes the largest XX value over the keys XR returns for 'item*'. For
					// example, keys whose XX values are 2 and 5 give 5 rows, and rows missing a
					// value simply read that value as absent.
					string[] itemKeys = parameters.XR("item*");
					int i = 0;
					while (i < itemKeys.Length)
					{
						if (parameters.XX(itemKeys[i]) > count)
						{
							count = parameters.XX(itemKeys[i]);
						}
						i++;
					}
					order.i();
				}
			}
			FieldFilter<string> seenLineIds = new FieldFilter<string>();
			// Comma-joined ids of the lines that mode 1 reached by any non-ADD row or by writing
			// back a saved group line. For example, after ids A and B it is 'A,B,'.
			string processedLineIds = "";
			for (int row = 0; row < count; row++)
			{
				// Each per-line value is read by base name and row number. Null here has a
				// meaning: the UPDATE branch replaces null group and item references with the
				// line's existing values.
				string itemName = context.Hv("itemname", row);
				string itemId = context.Hv("itemid", row);
				string lineId = context.Hv("itemlineid", row);
				string itemGroup = context.Hv("itemgroup", row);
				string itemGroupId = context.Hv("itemgroupid", row);
				string description = context.Hv("itemdescription", row);
				string quantity = context.Hv("itemquantity", row);
				string unitOfMeasure = context.Hv("itemunitofmeasure", row);
				string itemClass = context.Hv("itemclass", row);
				string itemClassId = context.Hv("itemclassid", row);
				string overrideAccount = context.Hv("itemoverrideaccount", row);
				string overrideAccountId = context.Hv("itemoverrideaccountid", row);
				string partNumber = context.Hv("itempartnumber", row);
				string rate = context.Hv("itemrate", row);
				// A rate ending in '%', such as '10%' (length 3), is passed to StringHelper.O with
				// 0 and 2 before use. WriteLineItems applies the same step to rates on output.
				if (!StringHelpers.mj(rate) && rate.EndsWith("%"))
				{
					rate = StringHelper.O(rate, 0, rate.Length - 1);
				}
				string amount = context.Hv("itemamount", row);
				string serviceDate = context.Hv("itemservicedate", row);
				string other1 = context.Hv("itemother1", row);
				string other2 = context.Hv("itemother2", row);
				string manuallyClosed = context.Hv("itemmanuallyclosed", row);
				string customer = context.Hv("itemcustomer", row);
				string customerId = context.Hv("itemcustomerid", row);
				string behavior = context.Hv("item_behavior", row);
				if (!seenLineIds.Contains(lineId))
				{
					seenLineIds.Add(lineId);
				}
				int index = row;
				if (this.GetQbxmlMode() == 1)
				{
					// In mode 1 a row for which mj is true for item_behavior stops the whole call
					// with an error. Changes made by earlier rows have already been applied to the
					// order.
					if (StringHelpers.mj(behavior))
					{
						throw ErrorFactory.CreateError("500", "The {0} must be specified for Update items.", new object[]
						{
							"item_behavior"
						});
					}
					// A row that gives a group name, group id or line id is first offered to
					// ApplyLineItem with the saved group lines and the code 4. When that returns
					// true, none of the steps below run for the row.
					if (!(StringHelpers.mj(itemGroup) && StringHelpers.mj(itemGroupId) && StringHelpers.mj(lineId)) && this.ApplyLineItem(groupLines, 4, context, row))
					{
						continue;
					}
					// Behavior is compared upper-cased, so 'add' and 'Add' also match. ADD ignores
					// any itemlineid: the new line gets id '-1' and the index y() had before A()
					// was called. For example, an order with 3 lines gives index 3.
					if (behavior.ToUpper().Equals("ADD"))
					{
						lineId = "-1";
						index = order.y();
						order.A();
					}
					else
					{
						// Every behavior other than ADD must name a line id. The id is found by a
						// linear scan over order.b(i). An absent id and an id that matches no line
						// both raise an error, and a found id is added to processedLineIds.
						if (!StringHelpers.mj(lineId))
						{
							processedLineIds = processedLineIds + lineId + ",";
							int i = 0;
							while (i < order.y())
							{
								if (lineId.Equals(order.b(i)))
								{
									index = i;
									break;
								}
								i++;
							}
							if (i == order.y())
							{
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", new object[]
								{
									lineId
								});
							}
						}
						else
						{
							throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", new object[]
							{
								"itemlineid"
							});
						}
					}
					if (behavior.ToUpper().Equals("DELETE"))
					{
						// DELETE removes the matched line through order.y(index) and skips every
						// field below. Indexes found for later rows are searched again, so they
						// reflect the removal.
						order.y(index);
						continue;
					}
					if (behavior.ToUpper().Equals("UPDATE"))
					{
						// UPDATE fills only null references from the existing line: group name and
						// id from MU and Ma, item name and id from J and r. An explicit empty
						// string is not replaced here.
						if (itemGroup == null)
						{
							itemGroup = order.MU(index);
						}
						if (itemGroupId == null)
						{
							itemGroupId = order.Ma(index);
						}
						if (itemName == null)
						{
							itemName = order.J(index);
						}
						if (itemId == null)
						{
							itemId = order.r(index);
						}
					}
					// Reached by ADD, UPDATE and any other non-DELETE behavior. It writes back the
					// line id, which is '-1' for ADD.
					order.x(index, lineId);
				}
				else
				{
					if (this.GetQbxmlMode() == 0)
					{
						// In mode 0 order.A() is called once per row, and index stays equal to
						// row.
						order.A();
					}
				}
				// A group name or group id makes this a group row, where only quantity, unit of
				// measure and the group reference are set. Otherwise isGroup stays false, so the
				// item fields are applied whether or not an item name or id was given.
				bool isGroup = false;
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
				// Quantity and unit of measure are applied before the group/item split, so both
				// kinds of row receive them.
				if (!StringHelpers.mj(quantity))
				{
					order.S(index, quantity);
				}
				if (this.HasValue(unitOfMeasure))
				{
					order.n(index, unitOfMeasure);
				}
				if (isGroup)
				{
					if (!StringHelpers.mj(itemGroup))
					{
						order.xQ(index, itemGroup);
					}
					if (!StringHelpers.mj(itemGroupId))
					{
						order.xK(index, itemGroupId);
					}
				}
				else
				{
					if (!StringHelpers.mj(itemName))
					{
						order.P(index, itemName);
					}
					if (!StringHelpers.mj(itemId))
					{
						order.Q(index, itemId);
					}
					if (this.HasValue(description))
					{
						order.u(index, description);
					}
					if (this.HasValue(itemClass))
					{
						order.h(index, itemClass);
					}
					if (this.HasValue(itemClassId))
					{
						order.b(index, itemClassId);
					}
					if (this.HasValue(overrideAccount))
					{
						order.xM(index, overrideAccount);
					}
					if (this.HasValue(overrideAccountId))
					{
						order.xc(index, overrideAccountId);
					}
					if (this.HasValue(partNumber))
					{
						order.xv(index, partNumber);
					}
					if (!StringHelpers.mj(rate))
					{
						order.l(index, rate);
					}
					if (!StringHelpers.mj(amount))
					{
						order.J(index, amount);
					}
					if (this.HasValue(serviceDate))
					{
						order.xa(index, this.FormatDate(serviceDate));
					}
					if (this.HasValue(other1))
					{
						order.xP(index, other1);
					}
					if (this.HasValue(other2))
					{
						order.xt(index, other2);
					}
					// Uses the same 1 for true, 2 for false coding as the header-level
					// ismanuallyclosed.
					if (this.HasValue(manuallyClosed))
					{
						if (BoolConverter.d(manuallyClosed))
						{
							order.xe(index, 1);
						}
						else
						{
							order.xe(index, 2);
						}
					}
					if (this.HasValue(customer))
					{
						order.xY(index, customer);
					}
					if (this.HasValue(customerId))
					{
						order.xx(index, customerId);
					}
				}
				// For a mode 1 UPDATE row with no itemamount, the amount is recomputed from the
				// line's current rate (HP) and quantity (HS). WriteLineItems reports these as
				// itemrate# and itemquantity#, and they are read after this row's changes. For
				// example, rate 2.5 and quantity 4 give FormatAmount(10.0). If either
				// ParseAmountOrMinusOne result is below zero, the amount is left unchanged.
				if ((this.GetQbxmlMode() == 1 && behavior.ToUpper().Equals("UPDATE")) && StringHelpers.mj(amount))
				{
					double lineRate = 0.0;
					double lineQuantity = 0.0;
					lineRate = this.ParseAmountOrMinusOne(order.HP(index));
					lineQuantity = this.ParseAmountOrMinusOne(order.HS(index));
					if (lineRate >= 0.0 && lineQuantity >= 0.0)
					{
						order.J(index, this.FormatAmount(lineRate * lineQuantity));
					}
				}
			}
			// The group lines saved at the start are written back only after every row has been
			// applied.
			if (this.GetQbxmlMode() == 1)
			{
				int groupIndex = 0;
				while (groupIndex < groupLines.F())
				{
					int lineCount = order.y();
					LineItemRecord group = (LineItemRecord)groupLines.Q(groupIndex);
					string groupLineId = group.d();
					// A saved group whose d() is '-1' gets a fresh line at the index equal to the
					// line count taken before A(). Any other group replaces the content of the
					// line with the same id and is recorded as processed; if no line has that id,
					// nothing is written for it.
					if (groupLineId.Equals("-1"))
					{
						order.A();
						order.c(lineCount, group.b());
					}
					else
					{
						processedLineIds = processedLineIds + groupLineId + ",";
						int i = 0;
						while (i < lineCount)
						{
							if (groupLineId.Equals(order.b(i)))
							{
								order.c(i, group.b());
								break;
							}
							i++;
						}
					}
					groupIndex++;
				}
				// deleteabsentlines is lower-cased and searched for 'purchaseorderlineitems', so a
				// value such as 'PurchaseOrderLineItems' matches. Each original line whose id does
				// not occur in processedLineIds is then removed through the first line carrying
				// that id.
				if (this.GetQbxmlMode() == 1 && !StringHelpers.mj(context.jq("deleteabsentlines")))
				{
					string deleteAbsentLines = context.jq("deleteabsentlines").ToLower();
					if (deleteAbsentLines.Contains("purchaseorderlineitems"))
					{
						int lineIndex = 0;
						while (lineIndex < existingLineIds.Length)
						{
							string existingLineId = existingLineIds[lineIndex];
							if (processedLineIds.IndexOf(existingLineId) == -1)
							{
								int i = 0;
								while (i < order.y())
								{
									if (existingLineId.Equals(order.b(i)))
									{
										order.y(i);
										break;
									}
									i++;
								}
							}
							lineIndex++;
						}
					}
				}
				// Checked after every edit and removal in mode 1, so a request that would leave
				// the order with no lines fails instead of being sent.
				if (order.y() == 0)
				{
					throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.", new object[0]);
				}
			}
		}

		/// <summary>
		/// Adds custom-field values from parallel customfield_name/customfield_value parameters,
		/// after restricting the returned elements to TxnID, EditSequence and DataExtRet. KM(KO())
		/// is called before the pairs when the name count is above zero, and again after them when
		/// at least one name was used. Names for which mj is true are skipped, and a null value is
		/// sent as "". AddPurchaseOrderCustomFields runs last in every case, including a count of
		/// zero.
		/// </summary>
		protected internal void SetCustomFields(RequestContext3 context, ResponseXmlWriter order)
		{
			int count = context.jU("customfield_name");
			bool hasCustomFields = false;
			order.KH("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			if (count > 0)
			{
				order.KM(order.KO());
			}
			for (int i = 0; i < count; i++)
			{
				string name = context.Hv("customfield_name", i);
				if (!StringHelpers.mj(name))
				{
					string value = context.Hv("customfield_value", i);
					value = ((value != null) ? value : "");
					order.xu(name, value);
					hasCustomFields = true;
				}
			}
			if (hasCustomFields)
			{
				order.KM(order.KO());
			}
			this.AddPurchaseOrderCustomFields(context, order);
		}

		/// <summary>
		/// Reads the whole order using a new FieldFilter and an empty nextRows value.
		/// </summary>
		protected internal void ReadResponse(RequestContext3 context, ResponseXmlWriter order)
		{
			this.BuildResponseRecord(context, order, new FieldFilter<string>());
		}

		protected internal void BuildResponseRecord(RequestContext3 context, ResponseXmlWriter order, FieldFilter<string> fields)
		{
			this.WriteResponseOutput(context, order, "", fields);
		}

		/// <summary>
		/// Chooses the output shape from outputitem, matched exactly and case-sensitively.
		/// 'lineitem' writes the header again with each line, and 'linkedtxn' writes it again with
		/// each linked transaction. Any other value, or none, writes one set of header, line and
		/// linked-transaction fields, then rows@next, then a single XU() call. The raw response is
		/// logged first when logfile is set.
		/// </summary>
		protected internal void WriteResponseOutput(RequestContext3 context, ResponseXmlWriter order, string nextRows, FieldFilter<string> fields)
		{
			try
			{
				this.LogResponse(context, order);
				string outputItem = context.jq("outputitem");
				if (!StringHelpers.mj(outputItem) && outputItem.Equals("lineitem"))
				{
					this.WriteLineItems(context, order, true, nextRows, fields);
				}
				else
				{
					if (!StringHelpers.mj(outputItem) && outputItem.Equals("linkedtxn"))
					{
						this.WriteLinkedTransactions(context, order, true, nextRows, fields);
					}
					else
					{
						this.WriteHeaderFields(context, order, fields);
						this.WriteLineItems(context, order, false, nextRows, fields);
						this.WriteLinkedTransactions(context, order, false, nextRows, fields);
						context.Hf("rows@next", nextRows);
						context.XU();
					}
				}
			}
			catch (System.Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		private void WriteHeaderFields(RequestContext3 context, ResponseXmlWriter order, FieldFilter<string> fields)
		{
			// When fields.c() is 0, every gated field is written. Otherwise a field is written
			// only when fields contains the QuickBooks element name that gates it; for example,
			// 'VendorRef' gates both vendorid and vendorname. message, includelinkedtxns,
			// ismanuallyclosed, both address blocks and the custom fields are written whatever the
			// filter holds.
			int count = fields.c();
			if (count == 0 || fields.Contains("TxnID"))
			{
				context.Hf("id", order.KO());
			}
			if (count == 0 || fields.Contains("RefNumber"))
			{
				context.Hf("referencenumber", order.KG());
			}
			if (count == 0 || fields.Contains("VendorRef"))
			{
				context.Hf("vendorid", order.Ki());
				context.Hf("vendorname", order.KA());
			}
			if (count == 0 || fields.Contains("VendorMsg"))
			{
				context.Hf("vendormessage", order.Ks());
			}
			// The three dates are written only when mj is false for the order's value.
			if ((count == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(order.KQ()))
			{
				context.Hf("date", order.KQ());
			}
			if ((count == 0 || fields.Contains("DueDate")) && !StringHelpers.mj(order.m()))
			{
				context.Hf("duedate", order.m());
			}
			if ((count == 0 || fields.Contains("ExpectedDate")) && !StringHelpers.mj(order.P()))
			{
				context.Hf("expecteddate", order.P());
			}
			if (count == 0 || fields.Contains("ShipMethodRef"))
			{
				context.Hf("shipmethodid", order.Kj());
				context.Hf("shipmethod", order.Kd());
			}
			if (count == 0 || fields.Contains("ShipToEntityRef"))
			{
				context.Hf("shiptoentityid", order.KU());
				context.Hf("shiptoentityname", order.Kv());
			}
			if (count == 0 || fields.Contains("TermsRef"))
			{
				context.Hf("termsid", order.KH());
				context.Hf("terms", order.Ke());
			}
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("memo", order.W());
			}
			if (count == 0 || fields.Contains("ShipMethodRef"))
			{
				context.Hf("shipmethodid", order.Kj());
				context.Hf("shipmethod", order.Kd());
			}
			context.Hf("message", order.Ks());
			if (count == 0 || fields.Contains("ClassRef"))
			{
				context.Hf("classid", order.KH("ClassId"));
				context.Hf("class", order.KH("ClassName"));
			}
			// itemcount is the number of lines y() reports, counting a group line once rather than
			// its children.
			if (count == 0 || fields.Contains("PurchaseOrderLineRet"))
			{
				context.Hf("itemcount", "" + order.y());
			}
			if (count == 0 || fields.Contains("TotalAmount"))
			{
				context.Hf("totalamount", order.KL());
			}
			if (count == 0 || fields.Contains("TemplateRef"))
			{
				context.Hf("templateid", order.KH("TemplateId"));
				context.Hf("template", order.KH("TemplateName"));
			}
			if (count == 0 || fields.Contains("IsToBePrinted"))
			{
				context.Hf("istobeprinted", "" + order.Q());
			}
			context.Hf("includelinkedtxns", "" + order.O());
			if (count == 0 || fields.Contains("IsFullyReceived"))
			{
				context.Hf("isfullyreceived", "" + order.d());
			}
			if (count == 0 || fields.Contains("FOB"))
			{
				context.Hf("fob", order.KH("FOB"));
			}
			if (count == 0 || fields.Contains("IsToBeEmailed"))
			{
				context.Hf("istobeemailed", order.KH("IsToBeEmailed"));
			}
			if (count == 0 || fields.Contains("IsTaxIncluded"))
			{
				context.Hf("istaxincluded", order.KH("IsTaxIncluded"));
			}
			if (count == 0 || fields.Contains("SalesTaxCodeRef"))
			{
				context.Hf("salestaxcodeid", order.KH("SalesTaxCodeId"));
				context.Hf("salestaxcodename", order.KH("SalesTaxCodeName"));
			}
			if (count == 0 || fields.Contains("CurrencyRef"))
			{
				context.Hf("currencyid", order.KH("CurrencyId"));
				context.Hf("currencyname", order.KH("CurrencyName"));
			}
			if (count == 0 || fields.Contains("ExchangeRate"))
			{
				context.Hf("exchangerate", order.KH("ExchangeRate"));
			}
			if (count == 0 || fields.Contains("Other1"))
			{
				context.Hf("other1", order.T());
			}
			if (count == 0 || fields.Contains("Other2"))
			{
				context.Hf("other2", order.r());
			}
			// c() uses the input side's coding: 0 becomes NotSet, 1 True and 2 False; any other
			// number is written as its digits.
			int manuallyClosed = order.c();
			if (manuallyClosed == 0)
			{
				context.Hf("ismanuallyclosed", "NotSet");
			}
			else
			{
				if (manuallyClosed == 1)
				{
					context.Hf("ismanuallyclosed", "True");
				}
				else
				{
					if (manuallyClosed == 2)
					{
						context.Hf("ismanuallyclosed", "False");
					}
					else
					{
						context.Hf("ismanuallyclosed", "" + manuallyClosed);
					}
				}
			}
			// The same KK() response text is parsed here and later handed to SetCustomFieldValues;
			// LogResponse logs that same text.
			QbXmlDocument response = new QbXmlDocument();
			response.V("EnforceMaxLength=False");
			response.b(order.KK());
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("istobeemailed", response.A("IsToBeEmailed"));
			}
			// Vendor and shipping addresses come from Kf() and KN(). KN() is also the address
			// ApplyShipTo reformats outside add mode.
			this.SetAddressFields(context, "vendor", order.Kf());
			this.SetAddressFields(context, "shipping", order.KN());
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("editsequence", order.KH("EditSequence"));
			}
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("txnnumber", order.KH("TransactionNumber"));
			}
			// timecreated and timemodified share the TxnDate gate and are written only when mj is
			// false for the stored value.
			if ((count == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(order.KH("TimeCreated")))
			{
				context.Hf("timecreated", order.KH("TimeCreated"));
			}
			if ((count == 0 || fields.Contains("TxnDate")) && !StringHelpers.mj(order.KH("TimeModified")))
			{
				context.Hf("timemodified", order.KH("TimeModified"));
			}
			int itemCount = order.y();
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("itemcount", "" + itemCount);
			}
			int transactionCount = order.x();
			if (count == 0 || fields.Contains("Memo"))
			{
				context.Hf("transactioncount", "" + transactionCount);
			}
			this.SetCustomFieldValues(context, order.KK());
		}

		/// <summary>
		/// Writes one set of transaction*# fields for each of the order's x() linked transactions;
		/// transactiondate# is skipped when mj is true for it. With perRow, each set is followed by
		/// the header fields, rows@next and XU().
		/// </summary>
		private void WriteLinkedTransactions(RequestContext3 context, ResponseXmlWriter order, bool perRow, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < order.x(); i++)
			{
				context.Hf("transactionid#", order.Mb(i));
				if (!StringHelpers.mj(order.MP(i)))
				{
					context.Hf("transactiondate#", order.MP(i));
				}
				context.Hf("transactionlinktype#", order.My(i));
				context.Hf("transactionreferencenumber#", order.Mo(i));
				context.Hf("transactiontype#", order.Mq(i));
				context.Hf("transactionamount#", order.Md(i));
				if (perRow)
				{
					this.WriteHeaderFields(context, order, fields);
					context.Hf("rows@next", nextRows);
					context.XU();
				}
			}
		}

		/// <summary>
		/// Writes item*# fields for each of the order's y() lines. A line with a group name (MU) is
		/// expanded: the group's amount and custom fields come first, then each of the group's P()
		/// child lines, which carry the group's name and id and "" for part number and received
		/// quantity. With perRow, the header, rows@next and XU() follow the group line and each
		/// child. A group with 2 children therefore gives 3 XU() calls.
		/// </summary>
		private void WriteLineItems(RequestContext3 context, ResponseXmlWriter order, bool perRow, string nextRows, FieldFilter<string> fields)
		{
			for (int i = 0; i < order.y(); i++)
			{
				context.Hf("itemid#", order.r(i));
				context.Hf("itemlineid#", order.b(i));
				context.Hf("itemname#", order.J(i));
				context.Hf("itemgroup#", order.MU(i));
				context.Hf("itemgroupid#", order.Ma(i));
				context.Hf("itemquantity#", order.HS(i));
				string rate = order.HP(i);
				// Rates ending in '%' get the same StringHelper.O step as on input.
				if (!StringHelpers.mj(rate) && rate.EndsWith("%"))
				{
					rate = StringHelper.O(rate, 0, rate.Length - 1);
				}
				context.Hf("itemrate#", rate);
				context.Hf("itemunitofmeasure#", order.Hd(i));
				context.Hf("itemclass#", order.Hy(i));
				context.Hf("itemclassid#", order.Hb(i));
				context.Hf("itemoverrideaccount#", order.MH(i));
				context.Hf("itemoverrideaccountid#", order.MM(i));
				context.Hf("itempartnumber#", order.Mc(i));
				context.Hf("itemreceivedquantity#", order.MS(i));
				context.Hf("itemdescription#", order.Hc(i));
				context.Hf("itemservicedate#", order.MI(i));
				context.Hf("itemcustomer#", order.HJ(i));
				context.Hf("itemcustomerid#", order.Hr(i));
				context.Hf("itemother1#", order.ML(i));
				context.Hf("itemother2#", order.MK(i));
				int manuallyClosed = order.Me(i);
				if (manuallyClosed == 0)
				{
					context.Hf("itemmanuallyclosed#", "NotSet");
				}
				else
				{
					if (manuallyClosed == 1)
					{
						context.Hf("itemmanuallyclosed#", "True");
					}
					else
					{
						if (manuallyClosed == 2)
						{
							context.Hf("itemmanuallyclosed#", "False");
						}
						else
						{
							context.Hf("itemmanuallyclosed#", "" + manuallyClosed);
						}
					}
				}
				string itemGroup = order.MU(i);
				if (!StringHelpers.mj(itemGroup))
				{
					// Built the same way as the saved group records in SetLineItems, from P(4),
					// order.KP() and the line's T(i).
					LineItemRecord group = new LineItemRecord();
					group.P(4);
					group.YS(order.KP());
					group.Th(order.T(i));
					context.Hf("itemamount#", group.r());
					// Group custom fields use BuildCustomFieldsXml with true and the
					// customFieldMode parameter; child and plain lines use GetCustomFieldsXml.
					context.Hf("itemcustomfields#", this.BuildCustomFieldsXml(context, order.T(i), true, context.jq("customFieldMode")));
					if (perRow)
					{
						this.WriteHeaderFields(context, order, fields);
						context.Hf("rows@next", nextRows);
						context.XU();
					}
					for (int j = 0; j < group.P(); j++)
					{
						context.Hf("itemamount#", group.V(j));
						context.Hf("itemid#", group.i(j));
						context.Hf("itemlineid#", group.Yh(j));
						context.Hf("itemname#", group.Z(j));
						context.Hf("itemgroup#", group.u());
						context.Hf("itemgroupid#", group.h());
						context.Hf("itemquantity#", group.YV(j));
						// rate is reused for each child, and the '%' step is repeated for every
						// child's Yr(j).
						rate = group.Yr(j);
						if (!StringHelpers.mj(rate) && rate.EndsWith("%"))
						{
							rate = StringHelper.O(rate, 0, rate.Length - 1);
						}
						context.Hf("itemrate#", rate);
						context.Hf("itemunitofmeasure#", group.Yc(j));
						context.Hf("itemclass#", group.g(j));
						context.Hf("itemclassid#", group.A(j));
						context.Hf("itemoverrideaccount#", group.YO(j));
						context.Hf("itemoverrideaccountid#", group.Yx(j));
						context.Hf("itempartnumber#", "");
						context.Hf("itemreceivedquantity#", "");
						context.Hf("itemdescription#", group.S(j));
						context.Hf("itemservicedate#", group.Yg(j));
						context.Hf("itemcustomer#", group.c(j));
						context.Hf("itemcustomerid#", group.b(j));
						context.Hf("itemother1#", group.YP(j));
						context.Hf("itemother2#", group.Ym(j));
						int lineClosed = group.YT(j);
						if (lineClosed == 0)
						{
							context.Hf("itemmanuallyclosed#", "NotSet");
						}
						else
						{
							if (lineClosed == 1)
							{
								context.Hf("itemmanuallyclosed#", "True");
							}
							else
							{
								if (lineClosed == 2)
								{
									context.Hf("itemmanuallyclosed#", "False");
								}
								else
								{
									context.Hf("itemmanuallyclosed#", "" + lineClosed);
								}
							}
						}
						context.Hf("itemcustomfields#", this.GetCustomFieldsXml(context, group.O(j)));
						if (perRow)
						{
							this.WriteHeaderFields(context, order, fields);
							context.Hf("rows@next", nextRows);
							context.XU();
						}
					}
				}
				else
				{
					// A plain line's amount comes from HT(i), while a group line's amount comes
					// from its LineItemRecord.
					context.Hf("itemcustomfields#", this.GetCustomFieldsXml(context, order.T(i)));
					context.Hf("itemamount#", order.HT(i));
					if (perRow)
					{
						this.WriteHeaderFields(context, order, fields);
						context.Hf("rows@next", nextRows);
						context.XU();
					}
				}
			}
		}

		/// <summary>
		/// When mj is false for logfile, sends the outgoing request text to LogManager for that
		/// file. Mode 1 is labelled 'Update request' and mode 0 'Add request', both followed by
		/// Km(). Any other mode logs only StringHelpers.rr(this) followed by ' request sent'.
		/// </summary>
		protected internal void LogRequest(RequestContext3 context, ResponseXmlWriter order)
		{
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				string str = "";
				if (this.GetQbxmlMode() == 1)
				{
					str = str + "Update request:\r\n" + order.Km() + "\r\n";
				}
				else
				{
					if (this.GetQbxmlMode() == 0)
					{
						str = str + "Add request:\r\n" + order.Km() + "\r\n";
					}
					else
					{
						str = str + StringHelpers.rr(this) + " request sent\r\n";
					}
				}
				LogManager.Q(logFile).A(3, "\r\n" + str);
			}
		}

		/// <summary>
		/// Logs the raw KK() response under a 'Response:' heading to the same logfile.
		/// WriteResponseOutput calls it before writing any output.
		/// </summary>
		protected internal void LogResponse(RequestContext3 context, ResponseXmlWriter order)
		{
			string logFile = context.jq("logfile");
			if (!StringHelpers.mj(logFile))
			{
				LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + order.KK());
			}
		}

		/// <summary>
		/// Runs once for the type and builds OutputSpecXml by joining the fixed &lt;output&gt;
		/// fragments with the vendor and shipping specs from BuildAddressOutputXml and the shared
		/// item custom-field, linked-transaction and custom-field specs. Unlike the input spec, it
		/// does not depend on GetQbxmlMode(), so itemlineid# and ismanuallyclosed are always
		/// listed.
		/// </summary>
		static PurchaseOrderConverter()
		{
			string referenceSpec = "<output name=referencenumber            desc='Purchase Order number.'/>";
			string text = "<output name=id                       desc='Transaction ID.'/>";
			string text2 = "<output name=date                     desc='Transaction date.'/>";
			string text3 = "<output name=duedate                  desc='Date when payment is due.'/>";
			string text4 = "<output name=shipmethod                  desc='Shipping method.'/>";
			string text5 = "<output name=shipmethodid                desc='Shipping method.'/>";
			string text6 = "<output name=shiptoentityname         desc='Reference to entity to whom shipment is to be made.'/>";
			// This fragment holds two elements, shiptoentityid and includelinkedtxns.
			string text7 = "<output name=shiptoentityid           desc='Reference to entity to whom shipment is to be made.'/><output name=includelinkedtxns        desc='If you set IncludeLinkedTxns to true, then the returned object will include a list of all the transactions linked to the queried object.' />";
			string text8 = "<output name=expecteddate             desc='Date when the shipment is expected.'/>";
			string text9 = "<output name=memo                     desc='Memo regarding this transaction.'/>";
			string text10 = "<output name=fob                      desc='Freight on board.'/>";
			string text11 = "<output name=istobeemailed            desc='Indicates whether the transaction is to be emailed.'/>";
			string text12 = "<output name=istaxincluded            desc='Indicates whether the dollar amounts in the line items include tax or not.'/>";
			string text13 = "<output name=salestaxcodename         desc='The type of sales tax that will be charged for this Purchase Order.'/>";
			string text14 = "<output name=salestaxcodeid           desc='The type of sales tax that will be charged for this Purchase Order.'/>";
			string text15 = "<output name=currencyname             desc='Name of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>";
			string text16 = "<output name=currencyid               desc='Id of the currency code used for this vendor. Requires QBXML Version 8.0 or higher.'/>";
			string text17 = "<output name=exchangerate             desc='Indicates the exchange rate for the transaction.'/>";
			string text18 = "<output name=other1                   desc='Pre-defined QuickBooks Custom Field.'/>";
			string text19 = "<output name=other2                   desc='Pre-defined QuickBooks Custom Field.'/>";
			string text20 = "<output name=terms                    desc='Payment terms.'/>";
			string text21 = "<output name=termsid                  desc='Payment terms.'/>";
			string text22 = "<output name=totalamount              desc='Total amount for this Purchase Order.'/>";
			string text23 = "<output name=message                  desc='Message to the vendor.'/>";
			string text24 = "<output name=class                    desc='A reference to the class of transaction.'/>";
			string text25 = "<output name=classid                  desc='A reference to the class of transaction.'/>";
			string text26 = "<output name=istobeprinted            desc='Indicates whether or not the transaction is to be printed.'/>";
			string text27 = "<output name=isfullyreceived          desc='Indicates whether all of the items in the purchase order have been received.'/>";
			string text28 = "<output name=ismanuallyclosed         desc='Whether the purchase order is manually closed.' />";
			string text29 = "<output name=vendorname               desc='Vendor name this Purchase Order is issued to.'/>";
			string text30 = "<output name=vendorid                 desc='Id of the vendor this Purchase Order is issued to.'/>";
			string text31 = "<output name=vendormessage            desc='Message to appear to vendor.'/>";
			string text32 = QbXmlBuilder.BuildAddressOutputXml("vendor", "PurchaseOrder", "vendor ");
			string text33 = QbXmlBuilder.BuildAddressOutputXml("shipping", "PurchaseOrder", "shipping ");
			string text34 = "<output name=itemcount               desc='The count of line items.'/><output name=itemid#                 desc='Item ID.'/><output name=itemname#               desc='Item name.'/><output name=itemlineid#             desc='The line id of the item. This lineId can be used to update this item.'/><output name=itemgroup#              desc='Item group name.'/><output name=itemgroupid#            desc='Item group id.'/><output name=itemdescription#        desc='Item description.'/><output name=itemquantity#           desc='Item quantity.'/><output name=itemunitofmeasure#      desc='Unit of measure describing the Quantity.'/><output name=itemclass#              desc='Reference to the class of the item.'/><output name=itemclassid#            desc='Reference to the class of the item.'/><output name=itemoverrideaccount#    desc='An account which will override the default account for the line item.'/><output name=itemoverrideaccountid#  desc='An account which will override the default account for the line item.'/><output name=itempartnumber#         desc='The part number used by the manufacturer of the item.'/><output name=itemreceivedquantity#   desc='The quantity that has been received against this purchase order.'/><output name=itemrate#               desc='Item rate.'/><output name=itemamount#             desc='Total amount for this item.'/><output name=itemservicedate#        desc='Item date of service.'/><output name=itemother1#             desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=itemother2#             desc='Standard QuickBooks Custom Field available for transaction line items.'/><output name=itemmanuallyclosed#     desc='Manually Closed.'/><output name=itemcustomer#           desc='The name of the customer who ordered the item.'/><output name=itemcustomerid#         desc='The id of the customer who ordered the item.'/>";
			string text35 = QbXmlBuilder.ItemCustomFieldsOutputSpec;
			string text36 = "<output name=txnnumber               desc='The transaction number.'/><output name=template                desc='Template used by this transaction.'/><output name=templateid              desc='Template used by this transaction.'/><output name=editsequence            desc='An identifier for this copy of the object, used for versioning.'/><output name=timecreated             desc='The time the Purchase Order was created.'/><output name=timemodified            desc='The time the Purchase Order was modified.'/>";
			string text37 = QbXmlBuilder.LinkedTxnOutputSpec;
			string customFieldSpec = QbXmlBuilder.CustomFieldOutputSpec;
			// The array order here is the order in which the outputs appear in the spec.
			PurchaseOrderConverter.OutputSpecXml = string.Concat(new string[]
			{
				referenceSpec,
				text,
				text2,
				text3,
				text4,
				text5,
				text6,
				text7,
				text8,
				text9,
				text10,
				text11,
				text12,
				text13,
				text14,
				text15,
				text16,
				text17,
				text18,
				text19,
				text20,
				text21,
				text22,
				text23,
				text24,
				text25,
				text26,
				text27,
				text28,
				text29,
				text30,
				text31,
				text32,
				text33,
				text34,
				text35,
				text36,
				text37,
				customFieldSpec
			});
		}
	}
}

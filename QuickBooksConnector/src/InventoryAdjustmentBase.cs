/*
 * Shared logic for inventory adjustment requests. On the way in, AddHeaderFields and AddItemLines
 * copy context inputs onto an InventoryAdjustmentDeleteRequest. On the way out, ReadResponseRows
 * turns the request object's data back into output rows, either one per transaction or one per
 * line. Both directions use the same keys for inventory site and lot number. LogRequest and
 * LogResponse write to the logfile input when it is set. LogRequest's wording depends on
 * GetQbxmlMode from the derived class.
 */
using System;

namespace QuickBooksConnector
{
	internal class InventoryAdjustmentBase : QbXmlBuilder
	{
		/// <summary>
		/// Each header input is copied onto g only when jq returns non-null for it. This is a null
		/// check alone, unlike the mj checks in AddItemLines. Inventory site name and id are passed
		/// to jb as "key=value" strings, under keys that WriteTransactionFields reads back.
		/// </summary>
		protected internal void AddHeaderFields(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			bool h = d.jq("referencenumber") == null;
			if (!h)
			{
				g.jV(d.jq("referencenumber"));
			}
			h = d.jq("class") == null;
			if (!h)
			{
				g.c(d.jq("class"));
			}
			h = d.jq("classid") == null;
			if (!h)
			{
				g.W(d.jq("classid"));
			}
			h = d.jq("customername") == null;
			if (!h)
			{
				g.ju(d.jq("customername"));
			}
			h = d.jq("customerid") == null;
			if (!h)
			{
				g.r(d.jq("customerid"));
			}
			h = d.jq("memo") == null;
			if (!h)
			{
				g.jh(d.jq("memo"));
			}
			h = d.jq("inventorysite") == null;
			if (!h)
			{
				g.jb("InventorySiteName=" + d.jq("inventorysite"));
			}
			h = d.jq("inventorysiteid") == null;
			if (!h)
			{
				g.jb("InventorySiteId=" + d.jq("inventorysiteid"));
			}
			h = d.jq("date") == null;
			if (!h)
			{
				g.jg(this.FormatDate(d.jq("date")));
			}
		}

		/// <summary>
		/// The line count is the larger of the itemid and itemname counts from jU. With 3 ids and 2
		/// names the loop runs 3 times, and index 2 has only an id. Each pass calls g.O() first,
		/// then sets each per-line value only where mj is false for it.
		/// </summary>
		protected internal void AddItemLines(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			int h = d.jU("itemid");
			int p = d.jU("itemname");
			int q = (h > p) ? h : p;
			for (int s = 0; s < q; s++)
			{
				string v = d.Hv("itemname", s);
				string w = d.Hv("itemid", s);
				string z = d.Hv("itemnewquantity", s);
				string ad = d.Hv("itemnewvalue", s);
				string ag = d.Hv("itemquantitydiff", s);
				string ai = d.Hv("itemlotnumber", s);
				g.O();
				bool ak = !global::QuickBooksConnector.StringHelpers.mj(v);
				if (ak)
				{
					g.k(s, v);
				}
				ak = !global::QuickBooksConnector.StringHelpers.mj(w);
				if (ak)
				{
					g.n(s, w);
				}
				ak = !global::QuickBooksConnector.StringHelpers.mj(z);
				if (ak)
				{
					g.y(s, z);
				}
				ak = !global::QuickBooksConnector.StringHelpers.mj(ad);
				if (ak)
				{
					g.S(s, ad);
				}
				ak = !global::QuickBooksConnector.StringHelpers.mj(ag);
				if (ak)
				{
					g.E(s, ag);
				}
				ak = !global::QuickBooksConnector.StringHelpers.mj(ai);
				if (ak)
				{
					// The lot number uses an indexed key string. For s = 1 and a lot value of L7,
					// the call receives "Adjustments[1].LotNumber=L7", the same key WriteLineItems
					// reads.
					g.jb("Adjustments[" + s + "].LotNumber=" + ai);
				}
			}
		}

		/// <summary>
		/// Filtering depends on p = h.c(). When p equals 0, every field group is written. Otherwise
		/// only the groups whose element name h contains are written. For example, a filter holding
		/// TxnID and Memo yields only id and memo.
		/// </summary>
		private void WriteTransactionFields(RequestContext3 d, InventoryAdjustmentDeleteRequest g, FieldFilter<string> h)
		{
			int p = h.c();
			int q;
			bool w = p != 0 && !h.Contains("TxnID");
			if (!w)
			{
				d.Hf("id", g.T());
			}
			w = p != 0 && !h.Contains("RefNumber");
			if (!w)
			{
				d.Hf("referencenumber", g.c());
			}
			w = p != 0 && !h.Contains("AccountRef");
			if (!w)
			{
				d.Hf("accountid", g.h());
				d.Hf("account", g.x());
			}
			w = p != 0 && !h.Contains("ClassRef");
			if (!w)
			{
				d.Hf("classid", g.S());
				d.Hf("class", g.k());
			}
			w = p != 0 && !h.Contains("CustomerRef");
			if (!w)
			{
				d.Hf("customerid", g.r());
				d.Hf("customername", g.i());
			}
			w = p != 0 && !h.Contains("Memo");
			if (!w)
			{
				d.Hf("memo", g.y());
			}
			// Date, timecreated and timemodified have an extra condition: they are skipped
			// whenever mj is true for their value, even when the filter allows them.
			w = (p != 0 && !h.Contains("TxnDate")) || global::QuickBooksConnector.StringHelpers.mj(g.V());
			if (!w)
			{
				d.Hf("date", g.V());
			}
			w = p != 0 && !h.Contains("InventorySiteRef");
			if (!w)
			{
				d.Hf("inventorysiteid", g.jb("InventorySiteId"));
				d.Hf("inventorysite", g.jb("InventorySiteName"));
			}
			w = (p != 0 && !h.Contains("TimeCreated")) || global::QuickBooksConnector.StringHelpers.mj(g.jb("TimeCreated"));
			if (!w)
			{
				d.Hf("timecreated", g.jb("TimeCreated"));
			}
			w = (p != 0 && !h.Contains("TimeModified")) || global::QuickBooksConnector.StringHelpers.mj(g.jb("TimeModified"));
			if (!w)
			{
				d.Hf("timemodified", g.jb("TimeModified"));
			}
			w = p != 0 && !h.Contains("EditSequence");
			if (!w)
			{
				d.Hf("editsequence", g.jb("EditSequence"));
			}
			w = p != 0 && !h.Contains("InventoryAdjustmentLineRet");
			if (!w)
			{
				// itemcount comes from g.W(), the same bound that WriteLineItems loops to.
				q = g.W();
				d.Hf("itemcount", q.ToString());
			}
		}

		/// <summary>
		/// When h is true, each line also repeats the transaction fields, sets rows@next to p and
		/// calls XU(), so 3 lines yield 3 rows. When h is false, no row call is made here; the
		/// caller finishes a single row.
		/// </summary>
		private void WriteLineItems(RequestContext3 d, InventoryAdjustmentDeleteRequest g, bool h, string p, FieldFilter<string> q)
		{
			for (int s = 0; s < g.W(); s++)
			{
				d.Hf("itemid#", g.y(s));
				d.Hf("itemname#", g.d(s));
				d.Hf("itemlineid#", g.Q(s));
				d.Hf("itemnewquantity#", g.V(s));
				d.Hf("itemnewvalue#", g.g(s));
				d.Hf("itemquantitydiff#", g.b(s));
				d.Hf("itemvaluediff#", g.A(s));
				d.Hf("itemlotnumber#", g.jb("Adjustments[" + s + "].LotNumber"));
				bool w = !h;
				if (!w)
				{
					this.WriteTransactionFields(d, g, q);
					d.Hf("rows@next", p);
					d.XU();
				}
			}
		}

		protected internal void ReadResponse(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			// Passes a newly constructed FieldFilter, and ReadResponseWithFields passes "" as the
			// rows@next value.
			this.ReadResponseWithFields(d, g, new FieldFilter<string>());
		}

		protected internal void ReadResponseWithFields(RequestContext3 d, InventoryAdjustmentDeleteRequest g, FieldFilter<string> h)
		{
			this.ReadResponseRows(d, g, "", h);
		}

		/// <summary>
		/// The response is logged first. Only the exact string "lineitem" gives one row per line.
		/// Any other outputitem value, or one for which mj is true, gives a single row with the
		/// header fields written before the lines. Any exception is rethrown as AdapterException.
		/// </summary>
		protected internal void ReadResponseRows(RequestContext3 d, InventoryAdjustmentDeleteRequest g, string h, FieldFilter<string> p)
		{
			try
			{
				this.LogResponse(d, g);
				string q = d.jq("outputitem");
				bool v = global::QuickBooksConnector.StringHelpers.mj(q) || !q.Equals("lineitem");
				if (!v)
				{
					this.WriteLineItems(d, g, true, h, p);
				}
				else
				{
					this.WriteTransactionFields(d, g, p);
					this.WriteLineItems(d, g, false, h, p);
					d.Hf("rows@next", h);
					d.XU();
				}
			}
			catch (Exception s)
			{
				throw new AdapterException(s);
			}
		}

		/// <summary>
		/// Nothing is written unless mj is false for logfile. When GetQbxmlMode() returns 0, the
		/// entry is "Add request:" followed by g.l(). Any other mode logs rr(this) plus " request
		/// sent". Both go through LogManager.Q(logfile).A with the argument 3.
		/// </summary>
		protected internal void LogRequest(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			string h = d.jq("logfile");
			bool p = global::QuickBooksConnector.StringHelpers.mj(h);
			if (!p)
			{
				string q = "";
				int v = this.GetQbxmlMode();
				bool s = v != 0;
				if (!s)
				{
					q = q + "Add request:\r\n" + g.l() + "\r\n";
				}
				else
				{
					q = q + global::QuickBooksConnector.StringHelpers.rr(this) + " request sent\r\n";
				}
				global::QuickBooksConnector.LogManager.Q(h).A(3, "\r\n" + q);
			}
		}

		/// <summary>
		/// Follows the same logfile rule as LogRequest; the entry is "Response:" followed by g.g().
		/// </summary>
		protected internal void LogResponse(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			string h = d.jq("logfile");
			bool p = global::QuickBooksConnector.StringHelpers.mj(h);
			if (!p)
			{
				global::QuickBooksConnector.LogManager.Q(h).A(3, "\r\nResponse:\r\n" + g.g());
			}
		}

		/// <summary>
		/// Spliced verbatim into the rsb:info text by BuildXml. Keep it in step with the inputs
		/// that AddHeaderFields, AddItemLines and AddInventoryAdjustment read.
		/// </summary>
		public static string InputSpec = "<input name=referencenumber          desc='The transaction reference number.'/><input name=account                  desc='The name of the Expense or Income account from which the Inventory Adjustment affects. Either account or accountid must be specified.'/><input name=accountid                desc='The id of the Expense or Income account from which the Inventory Adjustment affects. Either account or accountid must be specified.'/><input name=class                    desc='A reference to the class of transaction.'/><input name=classid                  desc='A reference to the class of transaction.'/><input name=customername             desc='The name of the customer on the inventory adjustment.'/><input name=customerid               desc='The id of the customer on the inventory adjustment.'/><input name=memo                     desc='A memo regarding this transaction.'/><input name=inventorysite            desc='The name of the inventory site on the inventory adjustment.'/><input name=inventorysiteid          desc='The id of the inventory site on the inventory adjustment.'/><input name=date                     desc='The date of the transaction.'/><input name=itemid#                  desc='The item identifier.'/><input name=itemname#                desc='The item name.'/><input name=itemnewquantity#         desc='The new quantity for this adjustment.'/><input name=itemnewvalue#            desc='New value of this adjustment.'/><input name=itemquantitydiff#        desc='The change in quantity for this adjustment.'/><input name=itemlotnumber#           desc='The lot number for this adjustment.'/>";

		/// <summary>
		/// These output names match the keys that WriteTransactionFields and WriteLineItems pass to
		/// Hf.
		/// </summary>
		public static string OutputSpec = "<output name=referencenumber          desc='The transaction reference number.'/><output name=id                       desc='The unique identifier for the inventory adjustment.'/><output name=account                  desc='The name of the Expense or Income account from which the Inventory Adjustment affects.'/><output name=accountid                desc='The id of the Expense or Income account from which the Inventory Adjustment affects.'/><output name=class                    desc='A reference to the class of transaction.'/><output name=classid                  desc='A reference to the class of transaction.'/><output name=customername             desc='The name of the customer on the inventory adjustment.'/><output name=customerid               desc='The id of the customer on the inventory adjustment.'/><output name=memo                     desc='A memo regarding this transaction.'/><output name=inventorysite            desc='The name of the inventory site on the inventory adjustment.'/><output name=inventorysiteid          desc='The id of the inventory site on the inventory adjustment.'/><output name=date                     desc='The date of the transaction.'/><output name=itemcount                desc='The count of line items.'/><output name=itemid#                  desc='The item identifier.'/><output name=itemname#                desc='The item name.'/><output name=itemlineid#              desc='The line id of the item.'/><output name=itemnewquantity#         desc='The new quantity for this adjustment.'/><output name=itemnewvalue#            desc='New value of this adjustment.'/><output name=itemquantitydiff#        desc='The change in quantity for this adjustment.'/><output name=itemvaluediff#           desc='The change in total value for this adjustment.'/><output name=itemlotnumber#           desc='The lot number for this adjustment.'/><output name=timecreated              desc='The time the invoice was created.'/><output name=timemodified             desc='The time the invoice was modified.'/><output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>";
	}
}

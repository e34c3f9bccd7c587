/*
 * Adds an inventory adjustment. Process applies connection settings to g and calls
 * AddInventoryAdjustment. That method resolves the account and lets the base class fill in header
 * and line fields, then logs. It then either saves the request to a file or calls g.b() and reads
 * the response into rows. BuildXml returns the rsb:info description built from the shared specs.
 */
using System;

namespace QuickBooksConnector
{
	internal class InventoryAdjustmentRequest : InventoryAdjustmentBase, IRequest
	{
		public void Process(RequestContext3 d)
		{
			InventoryAdjustmentDeleteRequest g = new InventoryAdjustmentDeleteRequest();
			try
			{
				this.ApplyConnectionSettingsToInventoryAdjustmentDelete(d, g);
				this.AddInventoryAdjustment(d, g);
			}
			catch (Exception h)
			{
				throw new AdapterException(h);
			}
		}

		public string BuildXml()
		{
			XmlBuilder d = new XmlBuilder();
			d.XI("<rsb:info               desc='Adds an inventory adjustment in QuickBooks.'>");
			d.XI(QbXmlBuilder.NamespaceDeclaration);
			d.XI(QbXmlBuilder.CommonInputSpec);
			d.XI(QbXmlBuilder.WriteToFileInputSpec);
			d.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem'/>");
			d.XI(InventoryAdjustmentBase.InputSpec);
			d.XI(InventoryAdjustmentBase.OutputSpec);
			d.XI("</rsb:info>");
			string g = d.ToString();
			return g;
		}

		private void AddInventoryAdjustment(RequestContext3 d, InventoryAdjustmentDeleteRequest g)
		{
			AccountDeleteRequest h = new AccountDeleteRequest();
			this.ApplyConnectionSettingsToAccountDelete(d, h);
			string p = d.jq("account");
			string q = d.jq("accountid");
			// Either account or accountid is required, checked with HasValue. If both are present,
			// the name is used and the id is ignored; h receives the same value as g.
			bool s = this.HasValue(p) || this.HasValue(q);
			if (!s)
			{
				throw global::QuickBooksConnector.ErrorFactory.CreateError("500", "Account name or id is missing.", new object[0]);
			}
			s = !this.HasValue(p);
			if (!s)
			{
				h.pw(p);
				g.h(p);
			}
			else
			{
				h.pp(q);
				g.u(q);
			}
			this.AddHeaderFields(d, g);
			this.AddItemLines(d, g);
			this.LogRequest(d, g);
			s = !global::QuickBooksConnector.StringHelpers.mj(d.jq("writetofile"));
			if (!s)
			{
				g.b();
				this.ReadResponse(d, g);
			}
			else
			{
				g.jb("FullRequest=True");
				this.SaveRequestXmlToFile(d, g.l());
			}
		}

		/// <summary>
		/// Returning 0 makes the inherited LogRequest write the "Add request:" text followed by
		/// g.l().
		/// </summary>
		protected internal override int GetQbxmlMode()
		{
			int d = 0;
			return d;
		}
	}
}

/*
 * Builds and runs an add-estimate request. Process applies connection settings to the request
 * object k, then AddEstimate fills in the customer, the billing address and, in some cases, the
 * shipping address, the header and the line items, and logs the request. Depending on the
 * writetofile input, the request is either marked FullRequest=True and saved to a file, or xA() is
 * called and WriteResponse handles the result. Every failure leaves Process as an
 * AdapterException.
 */
using System;

namespace QuickBooksConnector
{
	internal class EstimateRequest : EstimateRequestBuilder, IRequest
	{
		public void Process(RequestContext3 g)
		{
			EstimateDeleteRequest k = new EstimateDeleteRequest();
			try
			{
				// Connection settings go onto k first; AddEstimate then builds the rest of the
				// request on that same object.
				ApplyConnectionSettingsToEstimateDelete(g, k);
				this.AddEstimate(g, k);
			}
			catch (Exception p)
			{
				throw new AdapterException(p);
			}
		}

		public string BuildXml()
		{
			XmlBuilder g = new XmlBuilder();
			g.XI("<rsb:info                 desc='Adds an Estimate in QuickBooks. Not supported when using QuickBooks Online Edition.'>");
			g.XI(QbXmlBuilder.NamespaceDeclaration);
			g.XI(QbXmlBuilder.CommonInputSpec);
			g.XI(QbXmlBuilder.WriteToFileInputSpec);
			g.XI("<input name=customername  desc='Customer name this Estimate is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
			g.XI("<input name=customerid    desc='Customer id this Estimate is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
			g.XI("<input name=referencenumber     desc='Reference number.'/>");
			g.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
			g.XI(BuildInputFields());
			g.XI(QbXmlBuilder.CustomFieldInputSpec);
			g.XI(EstimateRequestBuilder.OutputFields);
			g.XI("</rsb:info>");
			string k = g.ToString();
			return k;
		}

		private void AddEstimate(RequestContext3 g, EstimateDeleteRequest k)
		{
			AddMessageBuilder p = new AddMessageBuilder();
			this.ApplyConnectionSettingsToAddMessage(g, p);
			string q = g.jq("customername");
			string s = g.jq("customerid");
			// w is true when mj is false for at least one of the two inputs. When mj is true for
			// both, error 500 is thrown, and Process wraps it in an AdapterException.
			bool w = !global::QuickBooksConnector.StringHelpers.mj(q) || !global::QuickBooksConnector.StringHelpers.mj(s);
			if (!w)
			{
				throw global::QuickBooksConnector.ErrorFactory.CreateError("500", "Customer name or id is missing.", new object[0]);
			}
			// The name takes precedence: when both name and id are supplied, only the name is set
			// on p and k.
			w = global::QuickBooksConnector.StringHelpers.mj(q);
			if (!w)
			{
				p.HQ(q);
				k.r(q);
			}
			else
			{
				p.QZ(s);
				k.E(s);
			}
			k.i(this.BuildAddressString(g, "billing", p.T()));
			// The shipping address is added only when Qm() equals none of the six listed strings
			// and U(Qm(), 8, invariant culture) is not below 7. For example, a Qm() of "CA3.0"
			// skips it.
			w = !p.Qm().Equals("CA2.0") && !p.Qm().Equals("CA3.0") && !p.Qm().Equals("UK2.0") && !p.Qm().Equals("UK3.0") && !p.Qm().Equals("OZ2.0") && !p.Qm().Equals("AU3.0") && !(global::QuickBooksConnector.StringHelpers.U(p.Qm(), 8d, System.Globalization.CultureInfo.InvariantCulture) < 7d);
			if (!w)
			{
			}
			else
			{
				k.iQ("ShippingAddress=" + this.BuildAddressString(g, "shipping", p.QX()));
			}
			this.SetTransactionHeader(g, k);
			this.SetLineItems(g, k);
			this.LogRequest(g, k);
			w = !global::QuickBooksConnector.StringHelpers.mj(g.jq("writetofile"));
			if (!w)
			{
				k.xA();
				this.SetCustomFields(g, k);
				this.WriteResponse(g, k);
			}
			else
			{
				k.iQ("FullRequest=True");
				this.SaveRequestXmlToFile(g, k.xC());
			}
		}

		protected internal override int GetQbxmlMode()
		{
			int g = 0;
			return g;
		}
	}
}

/*
 * Adds an invoice from a request's inputs. Execute creates an InvoiceData, applies connection
 * settings and calls AddInvoice, wrapping any exception in AdapterException. AddInvoice fills an
 * AddMessageBuilder and the invoice with the customer, addresses, template, parameters and line
 * items. It then either submits the invoice and builds the response, or saves the request XML to a
 * file when writetofile is set. DescribeOperation returns an rsb:info XML string that lists the
 * accepted inputs and the output.
 */
using System;
using QuickBooksConnector;
namespace QuickBooksConnector
{
	class AddInvoiceRequest:InvoiceXmlHandler,IRequest
	{
		public void Execute(RequestContext3 context)
		{
			InvoiceData invoice=new InvoiceData();
			try
			{
				ApplyConnectionSettingsToInvoice(context,invoice);
				AddInvoice(context,invoice);
			}
			catch (Exception error)
			{
				// Every failure reaches the caller as AdapterException, including the
				// missing-customer error thrown in AddInvoice.
				throw new AdapterException(error);
			}
		}
		public string DescribeOperation()
		{
			XmlBuilder builder=new XmlBuilder();
			builder.Append("<rsb:info               desc='Adds an Invoice in QuickBooks.'>");
			builder.Append(QbXmlBuilder.NamespaceDeclaration);
			builder.Append(QbXmlBuilder.CommonInputSpec);
			builder.Append(QbXmlBuilder.WriteToFileInputSpec);
			builder.Append("<input name=customername  desc='Customer name this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list). Either customer or customerid must be specified.'/>");
			builder.Append("<input name=customerid  desc='Customer id this invoice is to be recorded under. Customer must exist in QuickBooks (in Customer list). Either customer or customerid must be specified.'/>");
			builder.Append("<input name=referencenumber   desc='Reference number.'/>");
			builder.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
			builder.Append("<input name='rcculture'          desc='The remote connector culture to use for converting strings to doubles. This may not match the current machine (which will change how values come back from QB).' />");
			builder.Append(BuildInputSpec());
			builder.Append(QbXmlBuilder.CustomFieldInputSpec);
			builder.Append(InvoiceXmlHandler.OutputSpec);
			builder.Append("</rsb:info>");
			string description=builder.ToString();
			return description;
		}
		private void AddInvoice(RequestContext3 context,InvoiceData invoice)
		{
			AddMessageBuilder message=new AddMessageBuilder();
			this.ApplyConnectionSettingsToAddMessage(context,message);
			string customerName=context.GetInput("customername");
			string customerId=context.GetInput("customerid");
			System.Globalization.CultureInfo culture;
			// The request fails unless customername or customerid passes HasValue, and it fails
			// before any mapping is done.
			bool flag=HasValue(customerName)||HasValue(customerId);
			if (!flag)
			{
				throw ErrorFactory.CreateError("500","Customer name or id is missing.",new object[0]);
			}
			// The name takes precedence: with customername "A" and customerid "5", only the name
			// is set on the message and the invoice.
			flag=!HasValue(customerName);
			if (!flag)
			{
				message.SetCustomerName(customerName);
				invoice.SetCustomerName(customerName);
			}
			else
			{
				message.SetCustomerId(customerId);
				invoice.SetCustomerId(customerId);
			}
			invoice.SetBillingAddress(this.BuildAddressString(context,"billing",message.BillingAddressTag()));
			invoice.SetShippingAddress(this.BuildAddressString(context,"shipping",message.ShippingAddressTag()));
			flag=QuickBooksConnector.StringHelpers.IsNullOrEmpty(context.GetInput("template"));
			if (!flag)
			{
				invoice.SetTemplate(context.GetInput("template"));
			}
			MapRequestParameters(context,invoice);
			MapLineItems(context,invoice);
			this.LogRequest(context,invoice);
			// Uses the current culture unless rcculture is given; the culture is used only when
			// building the response.
			culture=System.Globalization.CultureInfo.CurrentCulture;
			flag=QuickBooksConnector.StringHelpers.IsNullOrEmpty(context.GetInput("rcculture"));
			if (!flag)
			{
				culture=QbXmlBuilder.GetCultureFromName(context.GetInput("rcculture"));
			}
			// An empty writetofile input leaves flag false, so the invoice is submitted.
			flag=!QuickBooksConnector.StringHelpers.IsNullOrEmpty(context.GetInput("writetofile"));
			if (!flag)
			{
				invoice.Submit();
				// Custom fields are mapped only after Submit, so the file path skips them.
				MapCustomFields(context,invoice);
				BuildResponse(context,invoice,culture);
			}
			else
			{
				// FullRequest=True is added before GetRequestXml, so the saved XML carries that
				// option.
				invoice.AddOption("FullRequest=True");
				this.SaveRequestXmlToFile(context,invoice.GetRequestXml());
			}
		}
		protected internal override int GetQbxmlMode()
		{
			int mode=0;
			return mode;
		}
	}
}

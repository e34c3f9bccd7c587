/*
 * Adds a bill payment made by check. Execute applies connection settings, copies the payment
 * inputs with the method fixed to check, and logs the request. Unless writetofile is set, it then
 * generates the add, applies custom fields and writes output rows; with writetofile it saves the
 * full request XML instead. GetQbxmlMode returns 0, so the shared BillPaymentBase steps run in add
 * mode: existing applied-to lines are cleared and the definition omits the appliedto_behavior#
 * input.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace QuickBooksConnector {
  class CheckBillPaymentRequest : BillPaymentBase,IRequest {
		public void Execute(RequestContext3 apicontext) {
			// Get the request
			BillPaymentBuilder requestnode = new BillPaymentBuilder();
			this.ApplyConnectionSettingsToBillPayment(apicontext,requestnode);
			this.ApplyPaymentFields(apicontext,requestnode,"check");
			this.LogRequest(apicontext,requestnode);
			bool fullrequest = !StringHelpers.isEmpty(apicontext.getProperty("writetofile"));
			if (!fullrequest) {
				requestnode.generateForAdd();
				this.ApplyCustomFields(apicontext,requestnode);
				this.ProcessRequest(apicontext,requestnode,"Add BillPayment Success.");
			} else {
				requestnode.Config("FullRequest=True");
				this.SaveRequestXmlToFile(apicontext,requestnode.GetRequestAggregate());
			}
		}
		public string GetDefinition() {
			XmlBuilder sb = new XmlBuilder();
			sb.Append("<rsb:info                   desc='Adds a BillPayment in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);
			sb.Append(QbXmlBuilder.WriteToFileInputSpec);
			sb.Append("<input name='outputitem'           desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,applyto'/>");
			sb.Append(GetPaymentFields());
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);
			sb.Append(BillPaymentBase.OutputFieldsXml);
			sb.Append("</rsb:info>");
			string retschema = sb.ToString();
			return(retschema);
		}
		protected internal override int GetQbxmlMode() {
			const int BEHAVIOR_ADD = 0;
			return(BEHAVIOR_ADD);
		}
	}
}

/*
 * Adds a credit memo in QuickBooks and describes the operation's inputs and outputs. Execute
 * creates a line-item query, applies connection settings to it, then passes it to AddCreditMemo.
 * That method fills the addresses, header fields and line items, logs the request, then either
 * sends it and reads the response or saves the request XML to a file. Exceptions from either stage
 * are rethrown wrapped in AdapterException.
 */
using System;
using System.Xml.Xsl;

namespace QuickBooksConnector
{
	#region ImppCommand
	/// <summary>
	/// Adds a Credit Memo in QuickBooks.
	/// </summary>
	internal class CreditMemoRequest : CreditMemoMapper, IRequest
	{
		#region Execute

		public void Execute(RequestContext3 d)
		{
			LineItemQuery f = new LineItemQuery();
			try
			{
				// The query gets its connection settings before AddCreditMemo fills and sends it.
				ApplyConnectionSettingsToLineItemQuery(d, f);
				AddCreditMemo(d, f);
			}
			catch (Exception e)
			{
				throw new AdapterException(e);
			}
		}
		#endregion


		#region GetOperationDefinition
		public string Describe()
		{
			// The description is assembled in a fixed order: shared specs, customer and output
			// inputs, header inputs, custom-field inputs, then all output fields.
			XmlBuilder d = new XmlBuilder();
			d.XI("<rsb:info                   desc='Adds a Credit Memo in QuickBooks.'>");
			
			d.XI(QbXmlBuilder.NamespaceDeclaration);
			
			d.XI(QbXmlBuilder.CommonInputSpec);
			
			d.XI(QbXmlBuilder.WriteToFileInputSpec);
			
			d.XI("<input name=customername    desc='Customer name this Credit Memo is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
			d.XI("<input name=customerid      desc='Customer id this Credit Memo is to be recorded under. Customer must exist in QuickBooks (in Customer list).'/>");
			d.XI("<input name=referencenumber       desc='Reference number.'/>");
			d.XI("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,linkedtxn'/>");
			d.XI(BuildHeaderInputFields());

			d.XI(QbXmlBuilder.CustomFieldInputSpec);
			
			d.XI(CreditMemoMapper.AllOutputFields);
			
			d.XI("</rsb:info>");

			string c = d.ToString();
			return c;
		}

		#endregion

		#region Private Helper Functions
		private void AddCreditMemo(RequestContext3 optable, LineItemQuery qdoc)
		{
			AddMessageBuilder options = new AddMessageBuilder();
			try
			{
				this.ApplyConnectionSettingsToAddMessage(optable, options);
				
				// flg is true if at least one of customername or customerid fails the
				// StringHelpers.mj check, so either one alone is enough.
				bool flg = !StringHelpers.mj(optable.jq("customername")) || !StringHelpers.mj(optable.jq("customerid"));
				//Customer name or id must be set for AddCreditMemo
				if (!flg)
				{
					throw ErrorFactory.CreateError("500", "Customer name or id is missing.", new object[0]);
				}

				qdoc.g(this.BuildAddressString(optable, "billing", options.T()));
				qdoc.SM(this.BuildAddressString(optable, "shipping", options.QX()));

				PopulateHeaderFields(optable, qdoc);
				
				PopulateLineItems(optable, qdoc);

				LogRequest(optable, qdoc);

				// The writetofile input picks the branch. Custom fields are added only on the
				// sending path, after qdoc.lw.
				flg = !StringHelpers.mj(optable.jq("writetofile"));

				//Updates database in normal mode
				if (!flg)
				{

					qdoc.lw();

					PopulateCustomFields(optable, qdoc);

					ReadResponse(optable, qdoc);
				}
				else
				{
					qdoc.SO("FullRequest=True");
					this.SaveRequestXmlToFile(optable, qdoc.NO());
				}
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

		#endregion


		protected internal override int GetQbxmlMode()
		{
			// The mode value for this request is always zero.
			int num = 0;
			return num;
		}
	}
	#endregion
}

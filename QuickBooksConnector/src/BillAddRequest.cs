/*
 * Builds bill and bill-payment add requests from a request context's properties, then either
 * generates them or saves the request XML to a file, and turns responses back into output rows.
 * BillAddRequest fills, logs and either generates or saves a request node, and its GetDefinition
 * assembles the input and output schema. In BillPaymentBase, ApplyPaymentFields copies header
 * inputs and then calls ApplyAppliedToLines. The subclasses then call generateForAdd and
 * ApplyCustomFields, and ProcessRequestFull writes rows through doSetTransaction and
 * doSetAppliedTo. Several steps branch on the mode returned by the overridable GetQbxmlMode, 0 for
 * add and 1 for update.
 */
using System;

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace QuickBooksConnector {
  class BillAddRequest : BillRequestBuilder,IRequest {
		/// <summary>
		/// The node is filled and logged before the branch, so the log holds the request in both
		/// paths. Generating the add, filling custom fields and writing output happen only when
		/// writetofile is empty.
		/// </summary>
		public void Execute(RequestContext3 apicontext) {
			// Get the request
			BillDeleteRequest requestnode = new BillDeleteRequest();
			this.ApplyConnectionSettingsToBillDelete(apicontext,requestnode);
			this.FillTransactionFields(apicontext,requestnode);
			this.LogRequest(apicontext,requestnode);
			// Any non-empty writetofile value selects file mode; the value itself is not checked
			// here.
			bool fullrequest = !StringHelpers.isEmpty(apicontext.getProperty("writetofile"));
			if (!fullrequest) {
				requestnode.generateForAdd();
				this.FillCustomFields(apicontext,requestnode);
				this.WriteDefaultOutput(apicontext,requestnode);
			} else {
				// In file mode generateForAdd and the output steps are skipped; only the request
				// aggregate, with FullRequest=True set on the node, is saved.
				requestnode.Config("FullRequest=True");
				this.SaveRequestXmlToFile(apicontext,requestnode.GetRequestAggregate());
			}
		}
		/// <summary>
		/// The order of appends sets the layout of the definition: the info opener, the namespace
		/// and common inputs, the bill inputs and custom fields, then the four output specs, closed
		/// by the matching end tag.
		/// </summary>
		public string GetDefinition() {
			XmlBuilder sb = new XmlBuilder();
			sb.Append("<rsb:info             desc='Adds a Bill in QuickBooks.'>");
			sb.Append(QbXmlBuilder.NamespaceDeclaration);
			sb.Append(QbXmlBuilder.CommonInputSpec);
			sb.Append(QbXmlBuilder.WriteToFileInputSpec);
			sb.Append("<input name='outputitem'         desc='The type of item to output. Unless otherwise specified, each output item will be a transaction.' default='transaction' values='transaction,lineitem,expenseitem,linkedtxn'/>");
			sb.Append(TransactionInputSpec());
			sb.Append(QbXmlBuilder.CustomFieldInputSpec);
			sb.Append(ExpenseInputSpec());
			sb.Append(this.ItemInputSpec());
			sb.Append(BillRequestBuilder.TransactionOutputSpec);
			sb.Append(BillRequestBuilder.ExpenseOutputSpec);
			sb.Append(BillRequestBuilder.ItemOutputSpec);
			sb.Append(BillRequestBuilder.LinkedTxnOutputSpec2);
			sb.Append("</rsb:info>");
			string retschema = sb.ToString();
			return(retschema);
		}
		/// <summary>
		/// Returns 0, the same value BillPaymentBase treats as add mode.
		/// </summary>
		protected internal override int GetQbxmlMode() {
			const int BEHAVIOR_ADD = 0;
			return(BEHAVIOR_ADD);
		}
	}
	/// <summary>
	/// Shared steps for bill-payment requests. Subclasses choose the mode by overriding
	/// GetQbxmlMode, and the check and credit-card payment classes both return 0. The branches here
	/// compare only against the two constants 0 and 1; with any other mode, existing applied-to
	/// lines are neither cleared nor matched, and the input index is used as the line index.
	/// </summary>
	class BillPaymentBase : QbXmlBuilder {
		private const int BEHAVIOR_ADD = 0;
		private const int BEHAVIOR_UPDATE = 1;
		/// <summary>
		/// Returns the input schema for payment fields. The appliedto_behavior# input is added only
		/// in update mode (1), the only mode in which ApplyAppliedToLines requires it for every
		/// line.
		/// </summary>
		protected internal virtual string GetPaymentFields() {
			string adxAux3 = "<input name='accountspayableid'          desc='A reference to the Accounts Payable account where the money received from this transaction will go.' /><input name='accountspayable'                 desc='A reference to the Accounts Payable account where the money received from this transaction will go.' /><input name='appliedtorefid#'                 desc='The ref id to be applied. In a ReceivePayment message, each AppliedTo aggregate represents the transaction that this part of the payment is being applied to.' /><input name='appliedtocreditamount#'          desc='The credit applied amount to be applied.' /><input name='appliedtocreditmemoid#'          desc='The credit memo id to be applied.' /><input name='appliedtodiscountaccountid#'     desc='The discount account id to be applied.' /><input name='appliedtodiscountaccountname#'   desc='The discount account name to be applied.' /><input name='appliedtodiscountamount#'        desc='The discount amount to be applied.' /><input name='appliedtoamount#'                desc='The payment amount to be applied.' />" + (GetQbxmlMode() == BEHAVIOR_UPDATE ? "<input name=appliedto_behavior#  desc='The behavior for the appliedto. This is required for updating appliedto. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "") + "<input name='bankaccountid'                    desc='A refers to the account from which the funds are being drawn for this bill payment. This property is only applicable to the Check PaymentMethod.' /><input name='bankaccountname'                  desc='A refers to the account from which the funds are being drawn for this bill payment. This property is only applicable to the Check PaymentMethod.' /><input name='creditcardid'                     desc='A refers to the credit card account to which this payment is being charged. This property is only applicable to the CreditCard PaymentMethod' /><input name='creditcardname'                   desc='A refers to the credit card account to which this payment is being charged. This property is only applicable to the CreditCard PaymentMethod' /><input name='istobeprinted'                    desc='Indicates whether or not the transaction is to be printed. If set to true, the \"To Be Printed\" box in the QuickBooks user interface will be checked.' default='false' /><input name='memo'                             desc='A memo to appear on internal reports.' /><input name='payeeid'                          desc='A reference to entity from whom merchandise was purchased. Either PayeeId or PayeeName is required.' /><input name='payeename'                        desc='A reference to entity from whom merchandise was purchased. Either PayeeId or PayeeName is required.' /><input name='referencenumber'                  desc='The reference number assigned to a transaction.'/><input name='date'                           desc='The date of the transaction. The standard formatting for dates is YYYY-MM-DD; i.e., September 2, 2002 is formatted as 2002-09-02.' />";
			return(adxAux3);
		}
		/// <summary>
		/// Copies header properties onto the payment node, skipping any that HasValue rejects, so
		/// an absent input leaves the node's current value. The applied-to lines are written last,
		/// after the header.
		/// </summary>
		protected internal void ApplyPaymentFields(RequestContext3 apicontext,BillPaymentBuilder requestnode,string paymentmethod) {
			string accountspayableid = apicontext.getProperty("accountspayableid");
			if (HasValue(accountspayableid)) {
				requestnode.SetAccountsPayableAccountRef_ListID(accountspayableid);
			}
			string accountspayable = apicontext.getProperty("accountspayable");
			if (HasValue(accountspayable)) {
				requestnode.SetAccountsPayableAccountRef_FullName(accountspayable);
			}
			string bankaccountid = apicontext.getProperty("bankaccountid");
			if (HasValue(bankaccountid)) {
				requestnode.SetBankAccountRef_ListID(bankaccountid);
			}
			string bankaccountname = apicontext.getProperty("bankaccountname");
			if (HasValue(bankaccountname)) {
				requestnode.SetBankAccountRef_FullName(bankaccountname);
			}
			string creditcardid = apicontext.getProperty("creditcardid");
			if (HasValue(creditcardid)) {
				requestnode.SetCreditCardAccountRef_ListID(creditcardid);
			}
			string creditcardname = apicontext.getProperty("creditcardname");
			if (HasValue(creditcardname)) {
				requestnode.SetCreditCardAccountRef_FullName(creditcardname);
			}
			string memo = apicontext.getProperty("memo");
			if (HasValue(memo)) {
				requestnode.SetMemo(memo);
			}
			string payeeid = apicontext.getProperty("payeeid");
			if (HasValue(payeeid)) {
				requestnode.SetPayeeEntityRef_ListID(payeeid);
			}
			string payeename = apicontext.getProperty("payeename");
			if (HasValue(payeename)) {
				requestnode.SetPayeeEntityRef_FullName(payeename);
			}
			// paymentmethod comes from the caller, not the context. It is matched without regard
			// to case: "check" gives 0 and "creditcard" gives 1; any other value leaves the node's
			// payment method as it was.
			if (HasValue(paymentmethod)) {
				if (paymentmethod.ToLower().Equals("check")) {
					requestnode.SetPaymentMethod(0);
				} else if (paymentmethod.ToLower().Equals("creditcard")) {
					requestnode.SetPaymentMethod(1);
				}
			}
			string referencenumber = apicontext.getProperty("referencenumber");
			string istobeprinted = apicontext.getProperty("istobeprinted");
			// A check payment (method 0) cannot carry both a reference number and istobeprinted
			// true. For example, istobeprinted "true" with referencenumber "1001" throws error
			// 500, while the same with an empty referencenumber sets IsToBePrinted to true. For
			// method 1 this test is skipped.
			bool reftest = (requestnode.GetPaymentMethod() == 0 && StringHelpers.formatBoolean(istobeprinted,false) && (!StringHelpers.isEmpty(referencenumber)));
			if (reftest) {
				throw ErrorFactory.CreateError("500","Can not specify the referencenumber and set the istobeprinted to true for check payment at same time.",new object[0]);
			}
			// When a reference number is given, istobeprinted is not applied at all; otherwise
			// IsToBePrinted is set, with false as the default handed to formatBoolean.
			if (!(StringHelpers.isEmpty(referencenumber))) {
				requestnode.SetRefNumber(referencenumber);
			} else {
				requestnode.SetIsToBePrinted(StringHelpers.formatBoolean(istobeprinted,false));
			}
			// The date passes through FormatDate before it is set on the node.
			string date = apicontext.getProperty("date");
			if (HasValue(date)) {
				requestnode.SetTxnDate(this.FormatDate(date));
			}
			this.ApplyAppliedToLines(apicontext,requestnode);
		}
		/// <summary>
		/// Writes the applied-to lines from the indexed inputs. The number of appliedtorefid values
		/// drives the loop, so other line inputs past that count are never read. In add mode
		/// existing lines are cleared and one tag is appended per input. In update mode each line
		/// needs appliedto_behavior: ADD appends a line, DELETE removes the line matched by ref id,
		/// and any other value updates the matched line.
		/// </summary>
		protected internal void ApplyAppliedToLines(RequestContext3 apicontext, BillPaymentBuilder requestnode) {
			string[] oldappliedtorefid = null;
			int appliedtorefidcount = apicontext.getPropertyCount("appliedtorefid");
			int count;
			int behavior = GetQbxmlMode();
			// The existing ref ids are captured before anything is added or removed. The
			// deleteabsentlines pass works from this snapshot; the matching below uses the live
			// list.
			if (behavior == BEHAVIOR_UPDATE) {
				oldappliedtorefid = new string[requestnode.getAppliedToCount()];
				count = 0;
				while (count < requestnode.getAppliedToCount()) {
					oldappliedtorefid[count] = requestnode.GetAppliedToRefId(count);
					count = count + 1;
				}
			} else if (behavior == BEHAVIOR_ADD) {   // You have to remove existing lineitems for add instead of update.
				requestnode.RemoveAppliedToTag();
			}
			// Comma-joined ref ids of the update-mode lines that were not ADD, for example "A,B,"
			// after lines A and B; only the deleteabsentlines pass reads it.
			string amappliedto = "";
			count = 0;
			while (count < appliedtorefidcount) {
				string appliedtorefid = apicontext.getProperty("appliedtorefid",count);
				string appliedtocreditamount = apicontext.getProperty("appliedtocreditamount",count);
				string appliedtocreditmemoid = apicontext.getProperty("appliedtocreditmemoid",count);
				string appliedtodiscountaccountid = apicontext.getProperty("appliedtodiscountaccountid",count);
				string appliedtodiscountaccountname = apicontext.getProperty("appliedtodiscountaccountname",count);
				string appliedtodiscountamount = apicontext.getProperty("appliedtodiscountamount",count);
				string appliedtoamount = apicontext.getProperty("appliedtoamount",count);
				string appliedto_behavior = apicontext.getProperty("appliedto_behavior",count);
				// In add mode the input index doubles as the aggregate index. That holds only
				// because the list was emptied and one tag is appended per line. In update mode
				// the index is replaced by the new or matched position in the live list.
				int appliedtoindex = count;
				if (behavior == BEHAVIOR_UPDATE) {
					// Update mode demands a behaviour on every line and throws error 500 on the
					// first line without one.
					if (StringHelpers.isEmpty(appliedto_behavior)) {
						throw ErrorFactory.CreateError("500","The {0} must be specified for Update items.",new object[] { "appliedto_behavior" });
					} else if (appliedto_behavior.ToUpper().Equals("ADD")) {
						// The new tag goes at the end of the live list, so its index is the count
						// minus one.
						requestnode.AddAppliedToTag();
						appliedtoindex = requestnode.getAppliedToCount() - 1;
					} else {
						// DELETE lines are recorded too, so the deleteabsentlines pass does not
						// look for them again; they are already removed in the loop.
						amappliedto = amappliedto + appliedtorefid + ",";
						int ptr = 0;
						// The search runs on the live list, so indices shifted by earlier DELETE
						// lines do not affect the match; the first line with an equal ref id wins.
						while (ptr < requestnode.getAppliedToCount()) {
							if (requestnode.GetAppliedToRefId(ptr).Equals(appliedtorefid)) {
								appliedtoindex = ptr;
								break;
							}
							ptr++;
						}
						// ptr reaches the line count only when the loop found no match, so
						// this throws for an unknown ref id instead of writing to a wrong index.
						if (ptr == requestnode.getAppliedToCount()) {
							throw ErrorFactory.CreateError("500","The appliedto item of refid {0} can not be found.",new object[] { appliedtorefid });
						}
					}
				} else if (behavior == BEHAVIOR_ADD) {
					requestnode.AddAppliedToTag();
				}
				// appliedto_behavior is dereferenced only in update mode, where an empty value has
				// already thrown; in add mode it may be null. A deleted line gets none of its
				// fields set.
				if (behavior == BEHAVIOR_UPDATE && appliedto_behavior.ToUpper().Equals("DELETE")) {
					requestnode.RemoveAppliedToTag(appliedtoindex);
					count++;
					continue;
				}
				// Each field is written only when it has a value, so in update mode an omitted
				// input leaves that part of the matched line unchanged.
				if (HasValue(appliedtorefid)) {
					requestnode.SetAppliedToRefId(appliedtoindex,appliedtorefid);
				}
				if (HasValue(appliedtocreditamount)) {
					requestnode.SetAppliedToCreditAmount(appliedtoindex,appliedtocreditamount);
				}
				if (HasValue(appliedtocreditmemoid)) {
					requestnode.SetAppliedToCreditMemoId(appliedtoindex,appliedtocreditmemoid);
				}
				if (HasValue(appliedtodiscountaccountid)) {
					requestnode.SetAppliedToDiscountAccountId(appliedtoindex,appliedtodiscountaccountid);
				}
				if (HasValue(appliedtodiscountaccountname)) {
					requestnode.SetAppliedToDiscountAccountName(appliedtoindex,appliedtodiscountaccountname);
				}
				if (HasValue(appliedtodiscountamount)) {
					requestnode.SetAppliedToDiscountAmount(appliedtoindex,appliedtodiscountamount);
				}
				if (HasValue(appliedtoamount)) {
					requestnode.SetAppliedToAmount(appliedtoindex,appliedtoamount);
				}
				count++;
			}
			// Runs only in update mode, where oldappliedtorefid was filled. The lower-cased
			// property is searched for the check or the credit-card applied-to name as a
			// substring.
			if (behavior == BEHAVIOR_UPDATE && !(StringHelpers.isEmpty(apicontext.getProperty("deleteabsentlines")))) {
				string localdeleteabsentlines = apicontext.getProperty("deleteabsentlines").ToLower();
				if (localdeleteabsentlines.Contains("billpaymentchecksappliedto") || localdeleteabsentlines.Contains("billpaymentcreditcardsappliedto")) {
					int x = 0;
					// Each line from the snapshot whose ref id does not occur in amappliedto is
					// removed from the live list. With old ids A, B, C and amappliedto "A,B,",
					// only C is removed. Lines added by ADD are not in the snapshot, so this pass
					// never removes them.
					while (x < oldappliedtorefid.Length) {
						string id = oldappliedtorefid[x];
						if (amappliedto.IndexOf(id) == -1) {
							count = 0;
							while (count < requestnode.getAppliedToCount()) {
								if (id.Equals(requestnode.GetAppliedToRefId(count))) {
									requestnode.RemoveAppliedToTag(count);
									break;
								}
								count++;
							}
						}
						x++;
					}
				}
			}
		}
		/// <summary>
		/// The entry point the subclasses use. The empty field filter means every transaction field
		/// is output, and nextrow is passed on as an empty string.
		/// </summary>
		protected internal void ProcessRequest(RequestContext3 apicontext,BillPaymentBuilder requestnode,string message) {
			this.ProcessRequestWithFields(apicontext,requestnode,message,new FieldFilter<string>());
		}
		protected internal void ProcessRequestWithFields(RequestContext3 apicontext, BillPaymentBuilder requestnode, string message, FieldFilter<string> iteratornames) {
			this.ProcessRequestFull(apicontext,requestnode,message,"",iteratornames);
		}
		/// <summary>
		/// Logs the response before any row is written. An outputitem other than exactly "applyto"
		/// (the comparison is case-sensitive, and an empty value counts) writes a single row with
		/// both the transaction and applied-to properties set. "applyto" writes one row per
		/// applied-to line with the transaction fields repeated; with zero lines no row is written.
		/// </summary>
		protected internal void ProcessRequestFull(RequestContext3 apicontext, BillPaymentBuilder requestnode, string message, string nextrow, FieldFilter<string> iteratornames) {
			this.LogResponse(apicontext,requestnode);
			base.IsEnabled = true;
			string outputitem = apicontext.getProperty("outputitem");
			bool operateinvoicelineitem = StringHelpers.isEmpty(outputitem) || !outputitem.Equals("applyto");
			if (operateinvoicelineitem) {
				this.doSetTransaction(apicontext,requestnode,iteratornames);
				this.doSetAppliedTo(apicontext,requestnode,false,nextrow,iteratornames);
				apicontext.setProperty("rows@next",nextrow);
				apicontext.writeRow();
			} else {
				this.doSetAppliedTo(apicontext, requestnode, true, nextrow, iteratornames);
			}
		}
		/// <summary>
		/// Copies response fields into context properties. With an empty filter every field is
		/// copied; otherwise only those whose element name, such as TxnID or RefNumber, is in the
		/// filter. istobeprinted and paymentmethod ignore the filter, and TxnDate, TimeCreated and
		/// TimeModified are set only when the node holds a non-empty value.
		/// </summary>
		private void doSetTransaction(RequestContext3 apicontext, BillPaymentBuilder requestnode, FieldFilter<string> iteratornames) {
			int iteratornamecount = iteratornames.Count();
			bool gettxnid = iteratornamecount == 0 || iteratornames.Contains("TxnID");
			if (gettxnid) {
				apicontext.setProperty("id",requestnode.GetTxnID());
			}
			bool getrefnumber = iteratornamecount == 0 || iteratornames.Contains("RefNumber");
			if (getrefnumber) {
				apicontext.setProperty("referencenumber",requestnode.GetRefNumber());
			}
			bool getbilladdress = iteratornamecount == 0 || iteratornames.Contains("BillAddress");
			if (getbilladdress) {
				this.SetAddressFields(apicontext,"",requestnode.GetBillAddress());
			}
			bool getamount = iteratornamecount == 0 || iteratornames.Contains("Amount");
			if (getamount) {
				apicontext.setProperty("amount",requestnode.GetAmount());
			}
			bool getmemo = iteratornamecount == 0 || iteratornames.Contains("Memo");
			if (getmemo) {
				apicontext.setProperty("memo",requestnode.GetMemo());
			}
			bool getapaccountref = iteratornamecount == 0 || iteratornames.Contains("APAccountRef");
			if (getapaccountref) {
				apicontext.setProperty("accountspayableid",requestnode.GetAccountsPayableAccountRef_ListID());
				apicontext.setProperty("accountspayable",requestnode.GetAccountsPayableAccountRef_FullName());
			}
			bool getbankaccountref = iteratornamecount == 0 || iteratornames.Contains("BankAccountRef");
			if (getbankaccountref) {
				apicontext.setProperty("bankaccountid",requestnode.GetBankAccountRef_ListID());
				apicontext.setProperty("bankaccountname",requestnode.GetBankAccountRef_FullName());
			}
			bool getccaccountref = iteratornamecount == 0 || iteratornames.Contains("CreditCardAccountRef");
			if (getccaccountref) {
				apicontext.setProperty("creditcardid",requestnode.GetCreditCardAccountRef_ListID());
				apicontext.setProperty("creditcardname",requestnode.GetCreditCardAccountRef_FullName());
			}
			bool getentityref = iteratornamecount == 0 || iteratornames.Contains("PayeeEntityRef");
			if (getentityref) {
				apicontext.setProperty("payeeid",requestnode.GetPayeeEntityRef_ListID());
				apicontext.setProperty("payeename",requestnode.GetPayeeEntityRef_FullName());
			}
			apicontext.setProperty("istobeprinted",requestnode.GetIsToBePrinted() ? "true" : "false");
			// Payment method 0 maps to "Check" and 1 to "CreditCard"; any other value sets no
			// paymentmethod property.
			if (requestnode.GetPaymentMethod() == 0) {
				apicontext.setProperty("paymentmethod","Check");
			} else if (requestnode.GetPaymentMethod() == 1) {
				apicontext.setProperty("paymentmethod","CreditCard");
			}
			bool gettxndate = (iteratornamecount == 0 || iteratornames.Contains("TxnDate")) && !StringHelpers.isEmpty(requestnode.GetTxnDate());
			if (gettxndate) {
				apicontext.setProperty("date",requestnode.GetTxnDate());
			}
			bool gettimecreate = (iteratornamecount == 0 || iteratornames.Contains("TimeCreated")) && !StringHelpers.isEmpty(requestnode.Config("TimeCreated"));
			if (gettimecreate) {
				apicontext.setProperty("timecreated",requestnode.Config("TimeCreated"));
			}
			bool gettimemodified = (iteratornamecount == 0 || iteratornames.Contains("TimeModified")) && !StringHelpers.isEmpty(requestnode.Config("TimeModified"));
			if (gettimemodified) {
				apicontext.setProperty("timemodified",requestnode.Config("TimeModified"));
			}
			// Custom field values are read from the response aggregate whatever the filter holds.
			this.SetCustomFieldValues(apicontext,requestnode.GetResponseAggregate());
		}
		/// <summary>
		/// Sets the per-line properties for each applied-to line in order. With emitrow true, each
		/// line also gets the transaction fields and its own row. With emitrow false, no row is
		/// written here, and ProcessRequestFull writes a single row after the call.
		/// </summary>
		private void doSetAppliedTo(RequestContext3 apicontext, BillPaymentBuilder requestnode, bool emitrow, string nextrow, FieldFilter<string> iteratornames) {
			int count = requestnode.getAppliedToCount();
			int i = 0;
			while (i < count) {
				apicontext.setProperty("appliedtoamount#",requestnode.GetAppliedToAmount(i));
				apicontext.setProperty("appliedtobalanceremaining#",requestnode.GetAppliedToBalanceRemaining(i));
				apicontext.setProperty("appliedtocreditamount#",requestnode.GetAppliedToCreditAmount(i));
				apicontext.setProperty("appliedtocreditmemoid#",requestnode.GetAppliedToCreditMemoId(i));
				apicontext.setProperty("appliedtodiscountaccountid#",requestnode.GetAppliedToDiscountAccountId(i));
				apicontext.setProperty("appliedtodiscountaccountname#",requestnode.GetAppliedToDiscountAccountName(i));
				apicontext.setProperty("appliedtodiscountamount#",requestnode.GetAppliedToDiscountAmount(i));
				apicontext.setProperty("appliedtorefid#",requestnode.GetAppliedToRefId(i));
				apicontext.setProperty("appliedtoreferencenumber#",requestnode.GetAppliedToReferenceNumber(i));
				// The line's txn date property is set only when the node has a non-empty value.
				bool needtxndate = !StringHelpers.isEmpty(requestnode.GetAppliedToTxnDate(i));
				if (needtxndate) {
					apicontext.setProperty("appliedtotxndate#",requestnode.GetAppliedToTxnDate(i));
				}
				apicontext.setProperty("appliedtotxntype#",requestnode.GetAppliedToTxnType(i));
				if (emitrow) {
					this.doSetTransaction(apicontext,requestnode,iteratornames);
					apicontext.setProperty("rows@next",nextrow);
					apicontext.writeRow();
				}
				i++;
			}
		}
		/// <summary>
		/// Execute calls this after generateForAdd. IncludeRetElements limits the returned elements
		/// to TxnID, EditSequence and DataExtRet. Get is called with the node's TxnID once before
		/// any values are set, when at least one customfield_name input exists. It is called again
		/// afterwards, only if at least one non-empty name was set; empty names are skipped.
		/// </summary>
		protected internal void ApplyCustomFields(RequestContext3 apicontext,BillPaymentBuilder requestnode) {
			int customfieldcount = apicontext.getPropertyCount("customfield_name");
			bool updaterequired = false;
			requestnode.Config("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			if (customfieldcount > 0) {
				requestnode.Get(requestnode.GetTxnID());
			}
			int i;
			for (i = 0;i < customfieldcount;i++) {
				string customfieldname = apicontext.getProperty("customfield_name",i);
				if (!(StringHelpers.isEmpty(customfieldname))) {
					string customfieldvalue = apicontext.getProperty("customfield_value",i);
					// A name with no customfield_value at the same index gets the empty string
					// instead of null.
					customfieldvalue = customfieldvalue != null ? customfieldvalue : "";
					requestnode.SetCustomField(customfieldname, customfieldvalue);
					updaterequired = true;
				}
			}
			if (updaterequired) {
				requestnode.Get(requestnode.GetTxnID());
			}
		}
		/// <summary>
		/// Writes to the log named by logfile at level 3, and writes nothing when logfile is empty.
		/// Add and update modes log the full request aggregate with a matching label; any other
		/// mode logs only the API name.
		/// </summary>
		protected internal void LogRequest(RequestContext3 apicontext,BillPaymentBuilder requestnode) {
			string logfile = apicontext.getProperty("logfile");
			if (!(StringHelpers.isEmpty(logfile))) {
				string logentry = "";
				if (this.GetQbxmlMode() == BEHAVIOR_UPDATE) {
					logentry = logentry + "Update request:\r\n" + requestnode.GetRequestAggregate() + "\r\n";
				} else if (this.GetQbxmlMode() == BEHAVIOR_ADD) {
					logentry = logentry + "Add request:\r\n" + requestnode.GetRequestAggregate() + "\r\n";
				} else {
					logentry = logentry + StringHelpers.getAPIName(this) + " request sent\r\n";
				}
				LogManager.getLog(logfile).write(3,"\r\n" + logentry);
			}
		}
		/// <summary>
		/// Writes the response aggregate at level 3 when logfile is set.
		/// </summary>
		protected internal void LogResponse(RequestContext3 apicontext,BillPaymentBuilder responsenode) {
			string logfile = apicontext.getProperty("logfile");
			if (!(StringHelpers.isEmpty(logfile))) {
				LogManager.getLog(logfile).write(3,"\r\nResponse:\r\n" + responsenode.GetResponseAggregate());
			}
		}
		/// <summary>
		/// Output schema shared by the check and credit-card payment definitions. It holds the
		/// address outputs for the BillPayment prefix, then the properties that doSetTransaction
		/// and doSetAppliedTo write, then the custom field outputs. As a static field it is built
		/// once for the type.
		/// </summary>
		public static string OutputFieldsXml = QbXmlBuilder.AddressOutputXml("", "BillPayment") + "<output name='amount'                          desc='The amount of the payment received from the Customer.' /><output name='accountspayableid'               desc='A reference to the Accounts Payable account where the money received from this transaction will go.' /><output name='accountspayable'                 desc='A reference to the Accounts Payable account where the money received from this transaction will go.' /><output name='appliedtoamount#'                desc='The amount to be applied.'/><output name='appliedtobalanceremaining#'      desc='The balance remaining to be applied.'/><output name='appliedtocreditamount#'          desc='The credit applied amount to be applied.'/><output name='appliedtocreditmemoid#'          desc='The credit memo id to be applied.'/><output name='appliedtodiscountaccountid#'     desc='The discount account id to be applied.'/><output name='appliedtodiscountaccountname#'   desc='The discount account name to be applied.'/><output name='appliedtodiscountamount#'        desc='The discount amount to be applied.'/><output name='appliedtorefid#'                 desc='The ref id to be applied.'/><output name='appliedtoreferencenumber#'       desc='The ref number to be applied.'/><output name='appliedtotxndate#'               desc='The txn date to be applied.'/><output name='appliedtotxntype#'               desc='The txn type to be applied.'/><output name='bankaccountid'                   desc='A refers to the account from which the funds are being drawn for this bill payment. This property is only applicable to the Check PaymentMethod.' /><output name='bankaccountname'                 desc='A refers to the account from which the funds are being drawn for this bill payment. This property is only applicable to the Check PaymentMethod.' /><output name='creditcardid'                    desc='A refers to the credit card account to which this payment is being charged. This property is only applicable to the CreditCard PaymentMethod' /><output name='creditcardname'                  desc='A refers to the credit card account to which this payment is being charged. This property is only applicable to the CreditCard PaymentMethod' /><output name='istobeprinted'                   desc='Indicates whether or not the transaction is to be printed. If set to true, the \"To Be Printed\" box in the QuickBooks user interface will be checked. This only works for check payment.' /><output name='memo'                            desc='A memo to appear on internal reports.'/><output name='payeeid'                         desc='A reference to entity from whom merchandise was purchased.' /><output name='payeename'                       desc='A reference to entity from whom merchandise was purchased.' /><output name='paymentmethod'                   desc='Indicates whether the Bill Payment is being made with a check or a credit card.' /><output name='id'                              desc='An Id is an alphanumerical identifier assigned by the server whenever an object is added to QuickBooks. '/><output name='referencenumber'                 desc='The reference number assigned to a transaction.'/><output name='date'                            desc='The date of the transaction.'/><output name='timecreated'                     desc='The time the invoice was created.'/><output name='timemodified'                    desc='The time the invoice was modified.'/>" + QbXmlBuilder.CustomFieldOutputSpec;
 }
}

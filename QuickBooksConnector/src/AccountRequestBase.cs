/*
 * Moves account data between request inputs and an AccountDeleteRequest object, in both
 * directions. ReadAccountFields copies each named input into the object. WriteAccountFields reads
 * the object's values back into outputs under other names and closes one output row. LogRequest
 * and LogResponse add text to a log only when a logfile input is set. AccountAddRequest calls
 * these in order: ReadAccountFields, LogRequest, then JJ on the object, then BuildResponse. The
 * numeric type codes set in ReadAccountFields must stay the same as those decoded by the switch in
 * WriteAccountFields.
 */
using System;

using QuickBooksConnector;

namespace QuickBooksConnector {
	/// <summary>
	/// Copies account inputs into the request object and maps the response back into output fields;
	/// account type codes must agree in both directions.
	/// </summary>
	internal class AccountRequestBase : QbXmlBuilder {
/// <summary>
/// Each input is fetched from rexec.jq by name, once for the test and once for the value, and
/// passed to one setter on quickbooks. An input that is absent leads to no call at all, so no
/// default is sent for it.
/// </summary>
protected internal void ReadAccountFields(RequestContext3 rexec, AccountDeleteRequest quickbooks){
	try {
		// isSet is true when the input is missing, so every `!isSet` branch runs for an input that
		// is present.
		bool isSet = false;

		// Most inputs are skipped only when null, so an empty string is still passed on; isactive
		// and type are tested with StringHelpers.mj instead.
		isSet = (rexec.jq("bankaccount")== null);
		if ( !isSet) {
			quickbooks.pL(rexec.jq("bankaccount"));
		}
		isSet = (rexec.jq("name")== null);
		if ( !isSet) {
			quickbooks.sz(rexec.jq("name"));
		}
		isSet = (rexec.jq("number")== null);
		if ( !isSet) {
			quickbooks.pv(rexec.jq("number"));
		}
		isSet = (rexec.jq("description")== null);
		if ( !isSet) {
			quickbooks.pH(rexec.jq("description"));
		}
		// The value is converted by BoolConverter.d only when mj reports the input as set.
		isSet = StringHelpers.mj(rexec.jq("isactive"));
		if ( !isSet) {
			quickbooks.pC(BoolConverter.d(rexec.jq("isactive")));
		}
		isSet = (rexec.jq("openingbalance")== null);
		if ( !isSet) {
			quickbooks.pj(rexec.jq("openingbalance"));
		}
		isSet = (rexec.jq("openingdate")== null);
		if ( !isSet) {
			// FormatDate from the base builder reformats the opening date before it reaches the
			// object, while openingbalance above is passed as raw text.
			quickbooks.pX(this.FormatDate(rexec.jq("openingdate")));
		}
		isSet = (rexec.jq("parentid")== null);
		if ( !isSet) {
			quickbooks.pR(rexec.jq("parentid"));
		}
		isSet = (rexec.jq("parentname")== null);
		if ( !isSet) {
			quickbooks.pY(rexec.jq("parentname"));
		}
		// The type is lowercased first, so matching ignores case; an unrecognised type sets no
		// code and raises no error.
		string accountType = null;
		accountType = rexec.jq("type");
		isSet = StringHelpers.mj(accountType);
		if ( !isSet) {
		accountType = accountType.ToLower();
          // Example: an input of "Bank" is lowercased to "bank", matches here and on the third
          // branch below, and sets code 3.
          if (accountType.Equals("accountspayable")) {
              quickbooks.pf(1);
				} else if (accountType.Equals("accountsreceivable")) {
              quickbooks.pf(2);
				} else if (accountType.Equals("bank")) {
              quickbooks.pf(3);
				} else if (accountType.Equals("costofgoodssold")) {
              quickbooks.pf(4);
				} else if (accountType.Equals("creditcard")) {
              quickbooks.pf(5);
				} else if (accountType.Equals("equity")) {
              quickbooks.pf(6);
				} else if (accountType.Equals("expense")) {
              quickbooks.pf(7);
				} else if (accountType.Equals("fixedasset")) {
              quickbooks.pf(8);
				} else if (accountType.Equals("income")) {
              quickbooks.pf(9);
				} else if (accountType.Equals("longtermliability")) {
              quickbooks.pf(10);
				} else if (accountType.Equals("nonposting")) {
              // nonposting sits between codes 10 and 11 in this chain but uses 16. Branch order
              // does not matter because the names are distinct. Only the pairing with the output
              // switch does.
              quickbooks.pf(16);
				} else if (accountType.Equals("otherasset")) {
              quickbooks.pf(11);
				} else if (accountType.Equals("othercurrentasset")) {
              quickbooks.pf(12);
				} else if (accountType.Equals("othercurrentliability")) {
              quickbooks.pf(13);
				} else if (accountType.Equals("otherexpense")) {
              quickbooks.pf(14);
				} else if (accountType.Equals("otherincome")) {
              quickbooks.pf(15);
			}
			// specialaccounttype is read only inside this block, so it is ignored unless a type is
			// also given.
			isSet = (rexec.jq("specialaccounttype")== null);
			if ( !isSet) {
				// Values with no setter of their own go through ps as "Name=value" strings.
				// WriteAccountFields reads such values back by calling ps with the bare name.
				quickbooks.ps("SpecialAccountType=" + rexec.jq("specialaccounttype"));
			}
		}
		isSet = (rexec.jq("currencyname")== null);
		if ( !isSet) {
			quickbooks.ps("CurrencyName=" + rexec.jq("currencyname"));
		}
		isSet = (rexec.jq("currencyid")== null);
		if ( !isSet) {
			quickbooks.ps("CurrencyId=" + rexec.jq("currencyid"));
		}
		isSet = (rexec.jq("taxlineid")== null);
		if ( !isSet) {
			quickbooks.ps("TaxLineID=" + rexec.jq("taxlineid"));
		}
	}
	catch ( System.Exception e) {
		// Every failure, including one from a helper, leaves as an AdapterException.
		throw new AdapterException(e);
	}
}
		/// <summary>
		/// The new FieldFilter is empty, so its count is 0 and WriteAccountFields writes every
		/// field.
		/// </summary>
		protected internal void BuildResponse(RequestContext3 rexec, AccountDeleteRequest quickbooks) {
			WriteAccountFields(rexec, quickbooks, new FieldFilter<string>());
		}
/// <summary>
/// An empty filter (count 0) means write every field; otherwise only the listed response names are
/// written.
/// </summary>
protected internal void WriteAccountFields(RequestContext3 rexec, AccountDeleteRequest quickbooks, FieldFilter<string> outputs){
	// The raw response is logged before any output field is written.
	LogResponse(rexec, quickbooks);
	// Example: a filter that holds only "Name" gives a count of 1, so name is written while
	// bankaccount, id and the other filtered fields are skipped.
	int outputCount = outputs.c();
	string s = null;
	// Filter entries use the response names on the left, such as "BankNumber" or "ListID", not the
	// output keys such as "bankaccount" or "id".
	bool skip = outputCount != 0 && !outputs.Contains("BankNumber");
	if ( !skip) {
		rexec.Hf("bankaccount", quickbooks.Q());
	}
	skip = outputCount != 0 && !outputs.Contains("ListID");
	if ( !skip) {
		rexec.Hf("id", quickbooks.Jt());
	}
	skip = outputCount != 0 && !outputs.Contains("Name");
	if ( !skip) {
		rexec.Hf("name", quickbooks.J());
	}
	skip = outputCount != 0 && !outputs.Contains("FullName");
	if ( !skip) {
		rexec.Hf("fullname", quickbooks.ps("FullName"));
	}
	skip = outputCount != 0 && !outputs.Contains("AccountNumber");
	if ( !skip) {
		rexec.Hf("number", quickbooks.r());
	}
	skip = outputCount != 0 && !outputs.Contains("Desc");
	if ( !skip) {
		rexec.Hf("description", quickbooks.l());
	}
	skip = outputCount != 0 && !outputs.Contains("Sublevel");
	if ( !skip) {
		rexec.Hf("sublevel", quickbooks.ps("Sublevel"));
	}
	// editsequence is written whatever the filter holds.
	rexec.Hf("editsequence", quickbooks.ps("EditSequence"));
	skip = outputCount != 0 && !outputs.Contains("TotalBalance");
	if ( !skip) {
		// The names cross over here. The "TotalBalance" filter entry controls balance, and the
		// "Balance" entry controls accountbalance, which is read from NonInclusiveBalance.
		rexec.Hf("balance", quickbooks.F());
	}
	skip = outputCount != 0 && !outputs.Contains("Balance");
	if ( !skip) {
		rexec.Hf("accountbalance", quickbooks.ps("NonInclusiveBalance"));
	}
	skip = outputCount != 0 && !outputs.Contains("IsActive");
	if ( !skip) {
		rexec.Hf("isactive", quickbooks.c().ToString());
	}
	skip = outputCount != 0 && !outputs.Contains("ParentRef");
	if ( !skip) {
		// One filter entry, ParentRef, controls both parentid and parentname.
		rexec.Hf("parentid", quickbooks.x());
		rexec.Hf("parentname", quickbooks.g());
	}
	// rss:guid is always written and built from the account name.
	rexec.Hf("rss:guid", "QuickBoooks Account: " + quickbooks.J());
	// && binds tighter than ||, so the field is skipped when filtered out or when the response
	// value is empty.
	skip = outputCount != 0 && !outputs.Contains("TimeCreated") || StringHelpers.mj(quickbooks.ps("TimeCreated"
			));
	if ( !skip) {
		rexec.Hf("timecreated", quickbooks.ps("TimeCreated"));
	}
	skip = outputCount != 0 && !outputs.Contains("TimeModified") || StringHelpers.mj(quickbooks.ps("TimeModified"
			));
	if ( !skip) {
		rexec.Hf("timemodified", quickbooks.ps("TimeModified"));
	}
	skip = outputCount != 0 && !outputs.Contains("AccountType");
	if ( !skip) {
		// Codes outside the known list, including 0, give "UNSPECIFIED".
		s = "UNSPECIFIED";
		// The code from y() is turned back into the upper-case name. Example: 16 gives
		// "NONPOSTING", the reverse of the "nonposting" input.
		switch( quickbooks.y()) {
			case 1: {
					s = "ACCOUNTSPAYABLE";
					break;
				}

			case 2: {
					s = "ACCOUNTSRECEIVABLE";
					break;
				}

			case 3: {
					s = "BANK";
					break;
				}

			case 4: {
					s = "COSTOFGOODSSOLD";
					break;
				}

			case 5: {
					s = "CREDITCARD";
					break;
				}

			case 6: {
					s = "EQUITY";
					break;
				}

			case 7: {
					s = "EXPENSE";
					break;
				}

			case 8: {
					s = "FIXEDASSET";
					break;
				}

			case 9: {
					s = "INCOME";
					break;
				}

			case 10: {
					s = "LONGTERMLIABILITY";
					break;
				}

			// Code 16 matches the nonposting input in ReadAccountFields.
			case 16: {
					s = "NONPOSTING";
					break;
				}

			case 11: {
					s = "OTHERASSET";
					break;
				}

			case 12: {
					s = "OTHERCURRENTASSET";
					break;
				}

			case 13: {
					s = "OTHERCURRENTLIABILITY";
					break;
				}

			case 14: {
					s = "OTHEREXPENSE";
					break;
				}

			case 15: {
					s = "OTHERINCOME";
					break;
			}
		}
		// type is written even when it is "UNSPECIFIED", as long as the filter allows it.
		rexec.Hf("type", s);
	}
	skip = outputCount != 0 && !outputs.Contains("SpecialAccountType");
	if ( !skip) {
		rexec.Hf("specialaccounttype", quickbooks.ps("SpecialAccountType"));
	}
	skip = outputCount != 0 && !outputs.Contains("CashFlowClassification");
	if ( !skip) {
		rexec.Hf("cashflowclassification", quickbooks.ps("CashFlowClassification"));
	}
	skip = outputCount != 0 && !outputs.Contains("CurrencyRef");
	if ( !skip) {
		// The CurrencyRef entry controls both currency outputs, just as ParentRef does for the
		// parent fields.
		rexec.Hf("currencyname", quickbooks.ps("CurrencyName"));
		rexec.Hf("currencyid", quickbooks.ps("CurrencyId"));
	}
	// Skipped when there is no tax line info or when TaxLineInfoRet is filtered out.
	skip = StringHelpers.mj(quickbooks.ps("TaxLineInfo")) || outputCount != 0 && !outputs.Contains("TaxLineInfoRet");
	if ( !skip) {
		// s holds the tax line info as XML text. Example: for "<TaxLineID>42</TaxLineID>", the
		// start is 0 + 11 = 11 and the closing tag is at 13, so taxlineid is "42".
		s = quickbooks.ps("TaxLineInfo");
		// skip is reused here as a "tag found" flag, so true means write the field.
		skip = s.IndexOf("</TaxLineID>") > -1;
		if ( skip) {
			// 11 is the length of "<TaxLineID>", so the text starts just after the opening tag and
			// ends at the closing one.
			rexec.Hf("taxlineid", StringHelper.O(s, s.IndexOf("<TaxLineID>") + 11, s.IndexOf("</TaxLineID>")));
		}
		skip = s.IndexOf("</TaxLineName>") > -1;
		if ( skip) {
			// 13 is the length of "<TaxLineName>".
			rexec.Hf("taxlinename", StringHelper.O(s, s.IndexOf("<TaxLineName>") + 13, s.IndexOf("</TaxLineName>")));
		}
	}
	// Called once after all fields, so each call yields one output row.
	rexec.XU();
}
/// <summary>
/// Mode 1 logs an update request with its XML, mode 0 an add request; any other mode logs only the
/// class name.
/// </summary>
protected internal void LogRequest(RequestContext3 rexec, AccountDeleteRequest quickbooks){
	// The log target is the logfile input, read here with the same mj emptiness test used for
	// other inputs.
	string logFile = rexec.jq("logfile");
	bool check = StringHelpers.mj(logFile);
	if ( !check) {
		string content = "";
		// GetQbxmlMode is overridden by subclasses. AccountAddRequest returns 0, so its requests
		// take the add branch.
		check = GetQbxmlMode() == 1;
		if ( check) {
			content = content + "Update request:" + "\r\n" + quickbooks.V() + "\r\n";
		}
		else {
			check = GetQbxmlMode() == 0;
			if ( check) {
				content = content + "Add request:" + "\r\n" + quickbooks.V() + "\r\n";
			}
			else {
				content = content + StringHelpers.rr(this) + " request sent\r\n";
			}
		}
		// Nothing is logged when no logfile input is set.
		LogManager.Q(logFile).A(3, "\r\n" + content);
	}
}
protected internal void LogResponse(RequestContext3 rexec, AccountDeleteRequest quickbooks){
	string logFile = rexec.jq("logfile");
	bool check = StringHelpers.mj(logFile);
	if ( !check) {
		// This uses the same log level, 3, as LogRequest. h() supplies the response text that is
		// appended after the header.
		LogManager.Q(logFile).A(3, "\r\nResponse:\r\n" + quickbooks.h());
	}
}
/// <summary>
/// These input descriptions are placed into AccountAddRequest.Describe. Each input named here is
/// read by ReadAccountFields under the same key. The upper-case type values match because
/// ReadAccountFields lowercases the input before comparing.
/// </summary>
public static string InputSpec="<input name=name           \t\t    desc='The name of the Account.'/>" +
"<input name=number                 desc='The number of the account.'/>" +
"<input name=bankaccount            desc='The bank account number for the account (or an identifying note).'/>" +
"<input name=description            desc='A textual description for the account.'/>" +
"<input name=isactive               desc='This property indicates whether the account is currently enabled for use by QuickBooks.'/>" +
"<input name=openingbalance         desc='The opening balance of the account (by default zero). Note that this property is only used when adding new accounts to QuickBooks.'/>" +
"<input name=openingdate            desc='The opening balance date of the account. Note that this property is only used when adding new accounts to QuickBooks.'/>" +
"<input name=parentid               desc='This is a reference to a parent Account. If Parent is set to a nonempty string, then this Account is a sub-account or job of its Parent.'/>" +
"<input name=parentname             desc='This is a reference to a parent Account. If Parent is set to a nonempty string, then this Account is a sub-account of its Parent.'/>" +
"<input name=currencyname           desc='The name of the type of currency being used.'/>" +
"<input name=currencyid             desc='The unique id of the type of currency being used.'/>" +
"<input name=type     \t\t\t\t      desc='The type of account. You must set this property before adding an account to QuickBooks.' values='ACCOUNTSPAYABLE,ACCOUNTSRECEIVABLE,BANK,COSTOFGOODSSOLD,CREDITCARD,EQUITY,EXPENSE,FIXEDASSET,INCOME,LONGTERMLIABILITY,OTHERASSET,OTHERCURRENTASSET,OTHERCURRENTLIABILITY,OTHEREXPENSE,OTHERINCOME,NONPOSTING' />" +
"<input name=taxlineid     \t\t\t\t  desc='The id of the line on the tax form this account is associated with, if any. Check the CompanyInfo to see which tax form is associated with the company file.' />" +
"<input name=specialaccounttype     desc='The special account type in QuickBooks if applicable.' values='AccountsPayable, AccountsReceivable, CondenseItemAdjustmentExpenses, CostOfGoodsSold, DirectDepositLiabilities, Estimates, ExchangeGainLoss, InventoryAssets, ItemReceiptAccount, OpeningBalanceEquity, PayrollExpenses, PayrollLiabilities, PettyCash, PurchaseOrders, ReconciliationDifferences, RetainedEarnings, SalesOrders, SalesTaxPayable, UncategorizedExpenses, UncategorizedIncome, UndepositedFunds' />";
/// <summary>
/// Each output named here is written by WriteAccountFields under the same key. rss:guid is also
/// written there but is not listed.
/// </summary>
public static string OutputSpec="<output name=name           \t\t     desc='The name of the Account.'/>" +
"<output name=fullname       \t\t     desc='The full name of the Account including parents.'/>" +
"<output name=number                 desc='The number of the account.'/>" +
"<output name=balance                desc='The balance of the account, including sub-accounts.'/>" +
"<output name=accountbalance         desc='The balance of this account only. Does not include sub-accounts.'/>" +
"<output name=bankaccount            desc='The bank account number for the account (or an identifying note).'/>" +
"<output name=description            desc='A textual description for the account.'/>" +
"<output name=isactive               desc='This property indicates whether the object is currently enabled for use by QuickBooks.'/>" +
"<output name=parentid               desc='This is a reference to a parent Account. If parentid is set to a nonempty string, then this Account is a sub-account or job of its parent.'/>" +
"<output name=parentname             desc='This is a reference to a parent Account. If parentname is set to a nonempty string, then this Account is a sub-account of its Parent.'/>" +
"<output name=id                  \t desc='The unique identifier for the account.'/>" +
"<output name=sublevel               desc='The number of ancestors this Account has.'/>" +
"<output name=editsequence           desc='An identifier for this copy of the object, used for versioning.'/>" +
"<output name=type     \t\t\t\t       desc='The type of account.'/>" +
"<output name=specialaccounttype     desc='The special account type associated with this account, if applicable.'/>" +
"<output name=currencyname           desc='The name of the type of currency being used.'/>" +
"<output name=currencyid             desc='The unique id of the type of currency being used.'/>" +
"<output name=cashflowclassification  desc='Indicates how the account is classified for cash flow reporting.' value='None, Operating, Investing, Financing, NotApplicable.'/>" +
"<output name=taxlineid              desc='The id of the line on the tax form this account is associated with, if any. Check the CompanyInfo to see which tax form is associated with the company file.'/>" +
"<output name=taxlinename            desc='The name of the line on the tax form this account is associated with, if any. Check the CompanyInfo to see which tax form is associated with the company file.'/>" +
"<output name=timecreated            desc='The time the customer was created.'/>" +
"<output name=timemodified           desc='The time the customer was modified.'/>";
	}
}

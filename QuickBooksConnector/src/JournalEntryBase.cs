/*
 * Turns journal-entry inputs from a RequestContext3 into an EntryBuilder and writes the builder's
 * data back as output rows. A subclass calls ApplyHeader and ApplyLines, then either
 * ApplyCustomFields and ProcessAll or a save to file, as JournalEntryAdd does. GetQbxmlMode is the
 * switch every step shares. Mode 1 uses the linebehavior and lineid inputs to edit lines already
 * in the builder, while mode 0 builds lines from the linetype inputs. The input spec and the log
 * label change with the mode too. Output is one row per entry or, for outputitem lineitem, one row
 * per line.
 */
using System;
using System.Windows.Forms;

namespace QuickBooksConnector
{
	/// <summary>
	/// Subclasses choose their path through this shared logic by overriding GetQbxmlMode.
	/// </summary>
	internal class JournalEntryBase : QbXmlBuilder
	{
		///<summary>Columns for AddJournalEntry</summary>
		public static String OutputFields = "" +
			"<output name=id                         desc='The journal entry ID.'/>" +	
			"<output name=referencenumber          desc='The reference number of the journal entry.'/>" +
			"<output name=date                     desc='The transaction date.'/>" +
			"<output name=adjustment               desc='Indicates whether this Journal Entry is an adjustment or not.'/>" +
			"<output name=debitlinecount           desc='Number of debit lines.'/>" +
			"<output name=creditlinecount          desc='Number of credit lines.'/>" +
			"<output name=lineid#                  desc='Line Id of a credit line or debit line.'/>" +
			"<output name=linetype#                desc='Type of line. Credit or Debit.'/>" +
			"<output name=lineaccount#             desc='Account name of a credit line or debit line.'/>" +
			"<output name=lineaccountid#           desc='Account id of a credit line or debit line.'/>" +
			"<output name=lineamount#              desc='Amount of a credit line or debit line.'/>" +
			"<output name=lineentityname#          desc='Entity name of a credit line or debit line.'/>" +
			"<output name=lineentityid#            desc='Entity id of a credit line or debit line.'/>" +
			"<output name=linememo#                desc='Memo for a credit line or debit line.'/>" +
			"<output name=lineclass#               desc='Class name of a credit line or debit line.'/>" +
			"<output name=lineclassid#             desc='Class id of a credit line or debit line.'/>" +
			"<output name=linetaxitem#             desc='A sales-tax item is used to calculate a single sales tax that is collected at a specified rate and paid to a single agency.'/>" +
			"<output name=linetaxitemid#           desc='A sales-tax item is used to calculate a single sales tax that is collected at a specified rate and paid to a single agency.'/>" +
			"<output name=linestatus#              desc='Billing status of a credit line or debit line.'/>" +		
			"<output name=firstcreditaccount       desc='The first credit account in the JournalEntry lines.'/>" +
			"<output name=firstcreditamount        desc='The first credit amount in the JournalEntry lines.'/>" +
			"<output name=firstcreditmemo          desc='The first credit memo in the JournalEntry lines.'/>" +
			"<output name=firstcreditentityname    desc='The first credit entity name in the JournalEntry lines.'/>" +
			"<output name=firstcreditentityid      desc='The first credit entity Id in the JournalEntry lines.'/>" +
			"<output name=firstdebitaccount        desc='The first debit account in the JournalEntry lines.'/>" +
			"<output name=firstdebitamount         desc='The first debit account in the JournalEntry lines.'/>" +
			"<output name=firstdebitmemo           desc='The first debit memo in the JournalEntry lines.'/>" +
			"<output name=firstdebitentityname     desc='The first debit entity name in the JournalEntry lines.'/>" +
			"<output name=firstdebitentityid       desc='The first debit entity id in the JournalEntry lines.'/>" +
			"<output name=timecreated              desc='The time the JournalEntry was created.'/>" +
			"<output name=timemodified             desc='The time the JournalEntry was modified.'/>" +
			"<output name=currencyname             desc='The name of the type of currency being used.'/>" +
			"<output name=currencyid               desc='The unique id of the type of currency being used.'/>" +
			"<output name=exchangerate             desc='Indicates the exchange rate for the transaction.' />" +
			"<output name=ishomecurrencyadjustment desc='Whether this Journal Entry is a home currency adjustment.' />" +
			"<output name=txnnumber                desc='The transaction number.'/>" +
			"<output name=editsequence             desc='An identifier for this copy of the object, used for versioning.'/>" +
			QbXmlBuilder.CustomFieldOutputSpec;

		///<summary>Columns for AddJournalEntry</summary>
		protected internal virtual string BuildInputFields()
		{
			// Builds the input spec as one string. The lineid# and linebehavior# entries appear
			// only when GetQbxmlMode returns 1, which is the mode in which ApplyLines acts on
			// those inputs.
			return "" +
			 "<input name=date                desc='The transaction date.'/>" +
			 "<input name=adjustment               desc='Indicates whether this Journal Entry is an adjustment or not.' values='NotSet,IsAdjustment,IsNotAdjustment'/>" +
			 "<input name=referencenumber          desc='Reference number.'/>" +
			 "<input name=currencyname             desc='The name of the type of currency being used.'/>" +
			 "<input name=currencyid               desc='The unique id of the type of currency being used.'/>" +
			 "<input name=exchangerate             desc='Indicates the exchange rate for the transaction.' />" +
			 "<input name=ishomecurrencyadjustment desc='Whether this Journal Entry is a home currency adjustment.' />"
			 + ((GetQbxmlMode() == 1 )? "<input name=lineid#            desc='Line Id of a credit line. This lineId can be used to update this item.'/>" : "")
			 + "<input name=linetype#                desc='Type of line. Credit or Debit.' values='Credit,Debit' />"
			 + "<input name=lineaccount#             desc='Account name of a credit line or debit line. This must exist in QuickBooks (in Chart of Accounts).'/>"
			 + "<input name=lineaccountid#           desc='Account id of a credit line or debit line. This must exist in QuickBooks (in Chart of Accounts).'/>"
			 + "<input name=lineamount#              desc='Amount of a credit line or debit line. Total amount of the Debit lines should be equal to the total amount of the Credit lines. Enter in the form of dollars and cents (i.e. 1.00).' />"
			 + "<input name=lineentityname#          desc='Entity name of a credit line or debit line. This must exist in QuickBooks.'/>"
			 + "<input name=lineentityid#            desc='Entity id of a credit line or debit line. This must exist in QuickBooks.'/>"
			 + "<input name=linememo#                desc='Memo for a credit line or debit line.'/>"
			 + "<input name=lineclass#               desc='Class name of a credit line or debit line.'/>"
			 + "<input name=lineclassid#             desc='Class id of a credit line or debit line.'/>"
			 + "<input name=linetaxitem#             desc='A sales-tax item is used to calculate a single sales tax that is collected at a specified rate and paid to a single agency.'/>"
			 + "<input name=linetaxitemid#           desc='A sales-tax item is used to calculate a single sales tax that is collected at a specified rate and paid to a single agency.'/>"
			 + ((GetQbxmlMode() == 1 )? "<input name=linebehavior#          desc='The behavior for the item. This is required for updating items. There are three behaviors: Add, Delete and Update.' values='ADD,DELETE,UPDATE'/>" : "")
			 + "<input name=linestatus#              desc='Billing status of a credit line or debit line.' values='EMPTY,BILLABLE,NOTBILLABLE,HASBEENBILLED' />"		
			 + "<input name=firstcreditaccount       desc='The first credit account in the JournalEntry lines.'/>"
			 + "<input name=firstcreditamount        desc='The first credit amount in the JournalEntry lines.'/>"
			 + "<input name=firstcreditmemo          desc='The first credit memo in the JournalEntry lines.'/>"
			 + "<input name=firstcreditentityname    desc='The first credit entity name in the JournalEntry lines.'/>"
			 + "<input name=firstcreditentityid      desc='The first credit entity Id in the JournalEntry lines.'/>"
			 + "<input name=firstdebitaccount        desc='The first debit account in the JournalEntry lines.'/>"
			 + "<input name=firstdebitamount         desc='The first debit account in the JournalEntry lines.'/>"
			 + "<input name=firstdebitmemo           desc='The first debit memo in the JournalEntry lines.'/>"
			 + "<input name=firstdebitentityname     desc='The first debit entity name in the JournalEntry lines.'/>"
			 + "<input name=firstdebitentityid       desc='The first debit entity id in the JournalEntry lines.'/>"
			;
		}

        //To add header fields in LineAggregate related JE rq
		protected internal void ApplyHeader(RequestContext3 nf, EntryBuilder xResponse)
		{
			// Each header input is passed to the builder only when nf.jq returns non-null for it.
			// Any exception is rethrown wrapped in AdapterException.
			try
			{
				if (nf.jq("referencenumber") != null)
				{
					xResponse.yF(nf.jq("referencenumber"));
				}

				if (nf.jq("date") != null)
				{
					xResponse.ys(FormatDate(nf.jq("date")));
				}

				// Adjustment text maps to 0 for NotSet, 1 for IsAdjustment and 2 for
				// IsNotAdjustment, and WriteHeaderFields maps the same numbers back. Any other
				// text, such as isadjustment in lower case, sets nothing, because Equals compares
				// case-sensitively.
				if (nf.jq("adjustment") != null)
				{
					if (nf.jq("adjustment").Equals("NotSet"))
					{
						xResponse.y(0);
					}
					else if (nf.jq("adjustment").Equals("IsAdjustment"))
					{
						xResponse.y(1);
					}
					else if (nf.jq("adjustment").Equals("IsNotAdjustment"))
					{
						xResponse.y(2);
					}
				}

				// If ishomecurrencyadjustment is given, the currencyid, currencyname and
				// exchangerate inputs are skipped entirely. Those three reach the builder only
				// when it is absent.
				if (nf.jq("ishomecurrencyadjustment") != null)
				{
					xResponse.yV("IsHomeCurrencyAdjustment=" + nf.jq("ishomecurrencyadjustment"));
				}
				else
				{
					if (nf.jq("currencyid") != null)
					{
						xResponse.yV("CurrencyId=" + nf.jq("currencyid"));
					}

					if (nf.jq("currencyname") != null)
					{
						xResponse.yV("CurrencyName=" + nf.jq("currencyname"));
					}

					if (nf.jq("exchangerate") != null)
					{
						xResponse.yV("ExchangeRate=" + nf.jq("exchangerate"));
					}
				}
			}

			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

        //To add request for LineAggregate type of Journal Entry 
		protected internal void ApplyLines(RequestContext3 nf, EntryBuilder xRequest)
		{
			string[] originallines = null;
			int curform = 0;		// number of lines being added
			int cntforms;			// number of lines in req
			int[] actlines = null;	// mapping of lines to use
			bool isFirstCred = false, isFirstDeb = false;

			// firstApplicable is true only when StringHelpers.mj holds for all ten first-credit
			// and first-debit inputs. Both flags below copy it, so they are always equal.
			bool firstApplicable = StringHelpers.mj(nf.jq("firstcreditentityid")) && StringHelpers.mj(nf.jq("firstcreditaccount"))  && StringHelpers.mj(nf.jq("firstcreditamount")) && StringHelpers.mj(nf.jq("firstcreditmemo")) && StringHelpers.mj(nf.jq("firstcreditentityname")) &&
								 StringHelpers.mj(nf.jq("firstdebitentityid"))  && StringHelpers.mj(nf.jq("firstdebitaccount"))  && StringHelpers.mj(nf.jq("firstdebitamount"))  && StringHelpers.mj(nf.jq("firstdebitmemo"))  && StringHelpers.mj(nf.jq("firstdebitentityname"));
            if(!firstApplicable)
                isFirstCred= isFirstDeb = false;
            else
                isFirstCred= isFirstDeb = true;

			// Rows counted by nf.jU for linebehavior cannot be combined with any first* input for
			// which mj fails. This check runs before the mode is looked at.
			if (nf.jU("linebehavior") > 0 && !isFirstDeb)
				throw ErrorFactory.CreateError("500", "Unable to process the request. Please specify either the LineAggregate or the FirstCredit and FirstDebit inputs, but not both.");
			// Mode 1 edits lines xRequest already holds, while mode 0 builds lines from scratch.
			// Both fill actlines with input row indexes and set curform to how many of them the
			// shared loop below uses.
			if (GetQbxmlMode() == 1)
			{
				cntforms = nf.jU("linebehavior");

				if (cntforms > 0)
				{
					// actlines is sized for every linebehavior row, but only the first curform
					// entries are filled and read.
					actlines = new int[cntforms];
					// Line ids are copied before any change, so each non-ADD row is checked
					// against the lines as they were, not as later rows change them.
					originallines = new string[xRequest.Q()];

					// build a list of existing line ids
					for (int j=0;j<xRequest.Q();j++)
					{
						originallines[j] = xRequest.r(j);
					}

					// execute delete and update operations first
					for (int j=0; j<cntforms; ++j)
					{
						// ADD rows need a linetype. Every other action, including UPDATE and
						// DELETE, needs a lineid that matches a snapshot id. Rows that pass are
						// recorded in input order in actlines.
						string action = nf.Hv("linebehavior", j);
						if (action.ToUpper().Equals("ADD"))
						{
							// start building new line items from scratch
							string ltype = nf.Hv("linetype", j);
							if (StringHelpers.mj(ltype))
								throw ErrorFactory.CreateError("500", "The linetype must be specified to add line items.");
							actlines[curform++] = j;
						}
						else
						{
							// first, search for the corresponding lineid in the output item,
							// just in case the user deleted a line
							string jeid = nf.Hv("lineid", j);

							if (StringHelpers.mj(jeid))
								throw ErrorFactory.CreateError("500", "The {0} must be specified for update or delete line items.", "lineid");

							for(int k=0;k<originallines.Length;++k)
							{
								if (originallines[k].Equals(jeid))
								{
									actlines[curform++] = j;
									// Clearing jeid marks the id as found, so the check after the
									// loop throws only when no snapshot id matched.
									jeid = "";
									break;
								}
							}
							if(!jeid.Equals(""))
								throw ErrorFactory.CreateError("500", "The line item of lineid {0} can not be found.", jeid);
						}
					}
				}
				else
				{
					// Without linebehavior rows, only the first debit line (type 0) and the first
					// credit line (type 1) can change. The loop stops once both are found, and a
					// type that is not found keeps index -1, so its inputs are ignored.
					int creditline = -1;
					int debitline = -1;

					// find the first credit line and the first debit line
					for (int j=0; j<xRequest.Q(); j++)
					{
						if (debitline > -1 && creditline > -1)
							break;

						if (xRequest.E(j) == 0 && debitline == -1)
							debitline = j;
						else if (xRequest.E(j) == 1 && creditline == -1)
							creditline = j;
					}

					// Only account and amount are applied in this path; the first-credit and
					// first-debit memo and entity inputs are not used here.
					if (!StringHelpers.mj(nf.jq("firstcreditaccount")) && creditline > -1)
					{
						xRequest.n(creditline, nf.jq("firstcreditaccount"));
					}

					if (!StringHelpers.mj(nf.jq("firstcreditamount")) && creditline > -1)
					{
						string amount = nf.jq("firstcreditamount");
						if (!StringHelpers.mj(amount))
						{
							// Amounts are padded to at least two decimals. 5 becomes 5.00. For
							// 5.1, decimalplace is 1 and i starts at 3-1-1 = 1, so one 0 is added,
							// giving 5.10. For 5.125, i starts at 3 and the amount is left
							// unchanged. The same padding recurs for every amount below.
							int decimalplace = amount.IndexOf(".");
							if (decimalplace < 0)
								amount = amount + ".00";
							else
							{
								for (int i = (amount.Length - 1 - decimalplace); i < 2; ++i)
								{
									amount = amount + "0";
								}
							}

							xRequest.F(creditline, amount);
						}
					}

					if (!StringHelpers.mj(nf.jq("firstdebitaccount")) && debitline > -1)
					{
						xRequest.n(debitline, nf.jq("firstdebitaccount"));
					}

					if (!StringHelpers.mj(nf.jq("firstdebitamount")) && debitline > -1)
					{
						string amount = nf.jq("firstdebitamount");
						if (!StringHelpers.mj(amount))
						{
							int decimalplace = amount.IndexOf(".");
							if (decimalplace < 0)
								amount = amount + ".00";
							else
							{
								for (int i = (amount.Length - 1 - decimalplace); i < 2; ++i)
								{
									amount = amount + "0";
								}
							}

							xRequest.F(debitline, amount);
						}
					}
				}
			}
			else
			{
				if (GetQbxmlMode() == 0)
				{
					cntforms = nf.jU("linetype");
				
					// With no linetype rows and some first* input failing mj, exactly two lines
					// are set up: index 0 as credit and index 1 as debit. Both are then filled
					// from the first-credit and first-debit inputs.
					if (cntforms == 0 && !isFirstDeb)
					{
						xRequest.E();
						xRequest.E();
						xRequest.O(0, 1); // Credit line type
						xRequest.O(1, 0); // Debit line type

                        // Each first* value is written only when StringHelpers.mj fails for it. A
                        // value for which mj holds leaves that part of the line untouched.
                        if(!StringHelpers.mj(nf.jq("firstcreditaccount")))
						{
							xRequest.n(0,  nf.jq("firstcreditaccount"));
						}

						if (!StringHelpers.mj(nf.jq("firstcreditmemo")))
						{
							xRequest.k(0,  nf.jq("firstcreditmemo"));
						}

						if(!StringHelpers.mj(nf.jq("firstcreditentityid")))
						{
							xRequest.W(0,  nf.jq("firstcreditentityid"));
						}

						if(!StringHelpers.mj(nf.jq("firstcreditentityname")))
						{
							xRequest.u(0, nf.jq("firstcreditentityname"));
						}
						
						if(!StringHelpers.mj(nf.jq("firstcreditamount")))
						{
							string amount = nf.jq("firstcreditamount");
							if (!StringHelpers.mj(amount))
							{
								int decimalplace = amount.IndexOf(".");
								if (decimalplace < 0)
									amount = amount + ".00";
								else
								{
									for (int i = (amount.Length - 1 - decimalplace); i < 2; ++i)
									{
										amount = amount + "0";
									}
								}
								
								xRequest.F(0, amount);
							}
						}

						if(!StringHelpers.mj(nf.jq("firstdebitaccount")))
						{
						    xRequest.n(1,  nf.jq("firstdebitaccount"));
						}

						if (!StringHelpers.mj(nf.jq("firstdebitmemo")))
						{
							xRequest.k(1,  nf.jq("firstdebitmemo"));
						}

						if(!StringHelpers.mj(nf.jq("firstdebitentityid")))
						{
							xRequest.W(1,  nf.jq("firstdebitentityid"));
						}

						if(!StringHelpers.mj(nf.jq("firstdebitentityname")))
						{
							xRequest.u(1, nf.jq("firstdebitentityname"));
						}
						
						if(!StringHelpers.mj(nf.jq("firstdebitamount")))
						{
							string amount = nf.jq("firstdebitamount");
							if (!StringHelpers.mj(amount))
							{
								int decimalplace = amount.IndexOf(".");
								if (decimalplace < 0)
									amount = amount + ".00";
								else
								{
									for (int i = (amount.Length - 1 - decimalplace); i < 2; ++i)
									{
										amount = amount + "0";
									}
								}
								
								xRequest.F(1, amount);
							}
						}
					}
					else
					{
                        // Only cntforms above 0 with firstApplicable true gets past these checks.
                        // Linetype rows combined with any first* input failing mj hit the first
                        // error, and firstApplicable with no rows hits the second.
                        if (!isFirstCred)
							throw ErrorFactory.CreateError("500", "Unable to support the insert. Please specify either the ItemAggregate column or the First* columns, but not both.");
						if (cntforms == 0)
							throw ErrorFactory.CreateError("500", "The line items must be specified.");

						// Every linetype row is used in order, so actlines[i] is i. Each row needs
						// a linetype and either lineaccount or lineaccountid, and the first bad
						// row stops the request before any line is set.
						actlines = new int[cntforms];
					
						// Validate input (make sure line action is specified)
						for (int i=0; i<cntforms; ++i)
						{
							string ltype = nf.Hv("linetype", i);
							if (StringHelpers.mj(ltype))
								throw ErrorFactory.CreateError("500", "The linetype must be specified to add line items.");
							actlines[curform++] = i;
						
							if (StringHelpers.mj(nf.Hv("lineaccount",i)) && StringHelpers.mj(nf.Hv("lineaccountid",i)))
								throw ErrorFactory.CreateError("500", "Either the lineaccount or the lineaccountid must be provided.");
						}
						xRequest.d();
					}
				}
			}

			// For each line we need to add set line type
			for (int j=0; j<curform; ++j)
			{
				// Applies each chosen input row, at index actlines[j], to one builder line. A
				// linetype of debit or credit, in any case, picks 0 or 1, and any other text keeps
				// the default 0.
				string lvalue = nf.Hv("lineaccount",actlines[j]);
				int lineType = 0;	// defaults to 0 (account type == Debit)

				if (!StringHelpers.mj(nf.Hv("linetype", actlines[j])))
				{
					string linetypevalue = nf.Hv("linetype",actlines[j]);
					if (linetypevalue.ToLower().Equals("debit"))
					{
						lineType = 0;
					}
					else
					{
						if (linetypevalue.ToLower().Equals("credit"))
						{
							lineType = 1;
						}
					}
				}
				else
				{
					// In mode 1, when mj holds for linetype, lineType becomes -1 and the O call at
					// the end is skipped, so an edited line keeps the type it had.
					if (GetQbxmlMode() == 1)
					{
						lineType = -1;
					}
				}

				String lineid = nf.Hv("lineaccountid", actlines[j]);
				String amount = nf.Hv("lineamount",actlines[j]);
				String linememo = nf.Hv("linememo", actlines[j]);
				String lineclass = nf.Hv("lineclass", actlines[j]);
				String lineclassid = nf.Hv("lineclassid", actlines[j]);
				String lineentityname = nf.Hv("lineentityname", actlines[j]);
				String lineentityid = nf.Hv("lineentityid",actlines[j]);
				String linetaxitem = nf.Hv("linetaxitem",actlines[j]);
				String linetaxitemid = nf.Hv("linetaxitemid", actlines[j]);
				String jelid = nf.Hv("lineid",actlines[j]);
				String linestatus = nf.Hv("linestatus",actlines[j]);
				String handling = nf.Hv("linebehavior",actlines[j]);					

				// outlineidx is the builder line this row writes to. In mode 0 it stays j, pairing
				// the j-th chosen row with builder index j.
				int outlineidx = j;
					
				if (GetQbxmlMode() == 1)
				{
					// An ADD row targets the index xRequest.Q() gives before E is called. Its id
					// becomes -1 through the b call below.
					if (handling.ToUpper().Equals("ADD"))
					{
						jelid = "-1";
						outlineidx = xRequest.Q();
						xRequest.E();
					}
					else
					{
						// Other rows look up the builder line whose r value equals lineid, using
						// the current lines rather than the snapshot. If none matches, outlineidx
						// stays j.
						if (!StringHelpers.mj(jelid))
						{
							for(int k=0; k<xRequest.Q(); ++k)
							{
								if (jelid.Equals(xRequest.r(k)))
								{
									outlineidx = k;
									break;
								}
							}
						}
					}

					// DELETE rows only call A on the line and skip every field assignment below,
					// including the line type.
					if (handling.ToUpper().Equals("DELETE"))
					{
						xRequest.A(outlineidx);
						continue;
					}
					else
					{
						xRequest.b(outlineidx, jelid);
					}
				}
				else
				{
					// In mode 0, E is called once per chosen row before its fields are set.
					if (GetQbxmlMode() == 0)
					{
						xRequest.E();
					}
				}

				// Each field is written only when !mj or HasValue holds for it. Otherwise the
				// line's current value is not touched, which matters in mode 1, where the lines
				// already carry ids and data.
				if (!StringHelpers.mj(lvalue))
				{
					xRequest.n(outlineidx, lvalue);
				}

				if (!StringHelpers.mj(lineid))
				{
					xRequest.P(outlineidx, lineid);
				}
								
				if (HasValue(linememo))
				{
					xRequest.k(outlineidx, linememo);
				}

				if (!StringHelpers.mj(amount))
				{
					int decimalplace = amount.IndexOf(".");
					if (decimalplace < 0)
						amount = amount + ".00";
					else
					{
						for (int i = (amount.Length - 1 - decimalplace); i < 2; ++i)
						{
							amount = amount + "0";
						}
					}
					xRequest.F(outlineidx, amount);
				}

				if (!StringHelpers.mj(linestatus))
				{
					xRequest.E(outlineidx, BillableStatusConverter.ParseBillableStatus(linestatus));
				}

				if (HasValue(lineentityname))
				{
					xRequest.u(outlineidx, lineentityname);
				}

				if (HasValue(lineentityid))
				{
					xRequest.W(outlineidx, lineentityid);
				}

				if (HasValue(lineclass))
				{
					xRequest.Q(outlineidx, lineclass);
				}

				if (HasValue(lineclassid))
				{
					xRequest.g(outlineidx, lineclassid);
				} 

				if (HasValue(linetaxitem))
				{
					xRequest.h(outlineidx, linetaxitem);
				}

				if (HasValue(linetaxitemid))
				{
					xRequest.y(outlineidx, linetaxitemid);
				}

				if (lineType != -1)
				{
					xRequest.O(outlineidx, lineType);
				}
			}

			// This check runs only after every row is applied. In mode 1, if xRequest.Q() is 0 at
			// this point, the request fails.
			if (GetQbxmlMode() == 1 && xRequest.Q() == 0)
			{
				throw ErrorFactory.CreateError("500", "You may not delete the last Line Item in a Transaction. If you need to delete the transaction, perform a delete using the Transaction Id.");
			}
		}

        //To add request for LineAggregate columns in QBC
		protected internal void ApplyCustomFields(RequestContext3 nf, EntryBuilder xRequest)
		{
			// customized field
			int customfield = nf.jU("customfield_name");
			// customs records whether any custom field name passed the check, so yQ(xRequest.b())
			// is called a second time only after c was called at least once.
			bool customs = false;

			// IncludeRetElements is set on every call, before any custom field, whether or not
			// custom fields are given.
			xRequest.yV("IncludeRetElements=TxnID,EditSequence,DataExtRet");
			if (customfield > 0)
				xRequest.yQ(xRequest.b());

			// request customized field
			for(int i=0;i<customfield;i++)
			{
				string custname = nf.Hv("customfield_name",i);
				if (!StringHelpers.mj(custname))
				{
					string custval = nf.Hv("customfield_value",i);
					// A null value becomes an empty string, so c always receives a string. Names
					// for which mj holds are skipped along with their values.
					custval = (custval != null) ? custval : "";
					xRequest.c(custname, custval); 
					customs = true;
				}
			}

			if (customs)
				xRequest.yQ(xRequest.b());
		}

		protected internal void ProcessAll(RequestContext3 nf, EntryBuilder response)
		{
			// ProcessAll passes a newly created FieldFilter and an empty timemod, which
			// ProcessItems writes as rows@next.
			ProcessOutput(nf, response, new FieldFilter<string>());
		}

		protected internal void ProcessOutput(RequestContext3 nf, EntryBuilder response, FieldFilter<string> whitelist)
		{
			ProcessItems(nf, response, "", whitelist);
		}

		protected internal void ProcessItems(RequestContext3 nf, EntryBuilder xResponse, string timemod, FieldFilter<string> whitelist)
		{
			try
			{
				// outputitem lineitem gives one output row per line, with the header fields
				// repeated on each. Any other value, or none, gives one row for the whole entry
				// with all line fields in it, and only that path logs the response.
				string outputitem = nf.jq("outputitem");
				if (!StringHelpers.mj(outputitem) && outputitem.Equals("lineitem"))
				{
					WriteLineFields(nf, xResponse, true, timemod, whitelist);
				}
				else
				{
					WriteHeaderFields(nf, xResponse, whitelist);
					WriteLineFields(nf, xResponse, false, timemod, whitelist);
					LogResponse(nf, xResponse);
					nf.Hf("rows@next", timemod);
					nf.XU();
				}
			}
			catch (Exception ex)
			{
				throw new AdapterException(ex);
			}
		}

        //To add response for LineAggregate columns in QBC
		private void WriteHeaderFields(RequestContext3 nf, EntryBuilder xResponse, FieldFilter<string> whitelist)
		{
			// A whitelist whose c() is 0 lets every field group through. Otherwise each group is
			// written only when its element name is contained in the whitelist.
			int wlCnt = whitelist.c();

			if (wlCnt == 0 || whitelist.Contains("TxnID"))
			{
				nf.Hf("id", xResponse.b());
			}

			/**** refnumber ****/
			if (wlCnt == 0 || whitelist.Contains("RefNumber"))
			{
				nf.Hf("referencenumber", xResponse.i());
			}

			/******* CurrencyRef *******/
			if (wlCnt == 0 || whitelist.Contains("CurrencyRef"))
			{
				nf.Hf("currencyid", xResponse.yV("CurrencyId"));
				nf.Hf("currencyname", xResponse.yV("CurrencyName"));
			}

			// If ExchangeRate is requested
			if (wlCnt == 0 || whitelist.Contains("ExchangeRate"))
			{
				nf.Hf("exchangerate", xResponse.yV("ExchangeRate"));
			}
			
			if (wlCnt == 0 || whitelist.Contains("IsHomeCurrencyAdjustment"))
			{
				nf.Hf("ishomecurrencyadjustment", xResponse.yV("IsHomeCurrencyAdjustment"));
			}

			if (wlCnt == 0 || whitelist.Contains("TxnNumber"))
			{
				nf.Hf("txnnumber", xResponse.yV("TransactionNumber"));
			}

			/**** editsequence ****/
			if (wlCnt == 0 || whitelist.Contains("EditSequence"))
			{
				nf.Hf("editsequence", xResponse.yV("EditSequence"));
			}

			// adjustment is written regardless of the whitelist, mapping 0, 1 and 2 back to the
			// names ApplyHeader accepts. Any other value writes nothing.
			if (xResponse.y() == 0)
			{
				nf.Hf("adjustment", "NotSet");
			}
			else if (xResponse.y() == 1)
			{
				nf.Hf("adjustment", "IsAdjustment");
			}
			else if (xResponse.y() == 2)
			{
				nf.Hf("adjustment", "IsNotAdjustment");
			}

			// If JournalCreditLine or JournalDebitLine is specified
			if (wlCnt == 0 || whitelist.Contains("JournalCreditLine") || whitelist.Contains("JournalDebitLine"))
			{
				int cnt = 0;
				int dnt = 0;

				// Lines of type 0 count as debit and any other type as credit, matching
				// GetLineType. For example, types 0, 1 and 1 give debitlinecount 1 and
				// creditlinecount 2.
				for (int i=0; i<xResponse.Q(); i++)
				{
					if (xResponse.E(i) == 0)
						dnt++;
					else
						cnt++;
				}	

				nf.Hf("creditlinecount", cnt+"");
				nf.Hf("debitlinecount", dnt+"");
			}
			
			/**** Date ****/
			if ((wlCnt == 0 || whitelist.Contains("TxnDate")) && !StringHelpers.mj(xResponse.P()))
			{
				nf.Hf("date", xResponse.P());
			}

			if ((wlCnt == 0 || whitelist.Contains("TimeCreated")) && !StringHelpers.mj(xResponse.yV("TimeCreated")))
			{
				nf.Hf("timecreated", xResponse.yV("TimeCreated"));
			}
			if ((wlCnt == 0 || whitelist.Contains("TimeModified")) && !StringHelpers.mj(xResponse.yV("TimeModified")))
			{
				nf.Hf("timemodified", xResponse.yV("TimeModified"));
			}

			/**** customfields ****/
			SetCustomFieldValues(nf, xResponse.J());
		}

        //To add the response for LineAggregate columns in QBC
		private void WriteLineFields(RequestContext3 nf, EntryBuilder xResponse, bool usedAggregate, string timemod, FieldFilter<string> whitelist)
		{
			//	For each line
			bool first = true, second = true;
			// first tracks the first debit line and second the first credit line. Each flag flips
			// once, so only the earliest line of each type fills the first* outputs, while every
			// line fills the # outputs.
			for (int i = 0; i < xResponse.Q(); ++i)
			{
				// First debit line
				if (xResponse.E(i) == 0 && first)
				{
					nf.Hf("firstdebitaccount", xResponse.V(i));
					nf.Hf("firstdebitamount", xResponse.Q(i));
					nf.Hf("firstdebitmemo", xResponse.P(i));
					nf.Hf("firstdebitentityname", xResponse.x(i));
					nf.Hf("firstdebitentityid", xResponse.k(i));

					first = false;
				}
				// First credit line
				else if (xResponse.E(i) == 1 && second)
				{
					nf.Hf("firstcreditaccount", xResponse.V(i));
					nf.Hf("firstcreditamount", xResponse.Q(i));
					nf.Hf("firstcreditmemo", xResponse.P(i));
					nf.Hf("firstcreditentityname", xResponse.x(i));
					nf.Hf("firstcreditentityid", xResponse.k(i));

					second = false;

				}

				// do the AggregateLine stuff
				nf.Hf("linetype#", GetLineType(xResponse.E(i)));
				nf.Hf("lineid#", xResponse.r(i));
				nf.Hf("lineentityname#", xResponse.x(i));
				nf.Hf("lineentityid#", xResponse.k(i));
				nf.Hf("linememo#", xResponse.P(i));
				nf.Hf("lineamount#", xResponse.Q(i));
				nf.Hf("lineaccount#", xResponse.V(i));
				nf.Hf("lineaccountid#", xResponse.F(i));
				nf.Hf("lineclass#", xResponse.d(i));
				nf.Hf("lineclassid#", xResponse.l(i));
				nf.Hf("linetaxitem#", xResponse.Z(i));
				nf.Hf("linetaxitemid#", xResponse.n(i));
				nf.Hf("linestatus#", BillableStatusConverter.FormatBillableStatus(xResponse.O(i)));
				// end AggregateLine stuff
				
                if (usedAggregate) 
				{
					// In lineitem mode, the header fields and rows@next are set again for each
					// line before XU, so every line row carries the entry's header values.
					WriteHeaderFields(nf, xResponse, whitelist);
					nf.Hf("rows@next", timemod);
					nf.XU();
				}
			}
		}

		protected internal string GetLineType(int type)
		{

			// Any type other than 0, not only 1, is reported as Credit.
			if (type == 0)
			{
				return "Debit";
			}
			else
			{
				return "Credit";
			}
		}

		protected internal void LogRequest(RequestContext3 nf, EntryBuilder request)
		{
			String filename = nf.jq("logfile");
			// Nothing is logged when StringHelpers.mj holds for the logfile input.
			if (!StringHelpers.mj(filename))
			{
				string buffer = "";
								
				// The log label follows the mode. Mode 1 logs as an Update request with k's output
				// and mode 0 as an Add request. Any other mode logs StringHelpers.rr(this) with
				// "request sent" instead of k's output.
				if (GetQbxmlMode() == 1)
				{
					buffer = buffer + "Update request:\r\n" + request.k() + "\r\n";
				}
				else if (GetQbxmlMode() == 0)
				{
					buffer = buffer + "Add request\r\n" + request.k() + "\r\n";
				}
				else
				{
					buffer = buffer + StringHelpers.rr(this) + " request sent\r\n";
				}

				LogManager.Q(filename).A(3, "\r\n" + buffer);
			}
		}

        protected internal void LogResponse(RequestContext3 nf, EntryBuilder xResponse)
		{
			String filename = nf.jq("logfile");
			if (!StringHelpers.mj(filename))
			{
				// The response is logged with J(), the same value WriteHeaderFields passes to
				// SetCustomFieldValues.
				LogManager.Q(filename).A(3, "\r\nResponse:\r\n" + xResponse.J());
			}
		}
	}
}

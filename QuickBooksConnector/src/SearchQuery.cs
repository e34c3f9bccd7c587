/*
 * Builds qbXML query requests from a numeric QueryType and search values held in an
 * AccountRecord2, sends them through the base connection, and turns each matching response record
 * into a triple of list ID, full name and record XML. IsEnforceMaxLength drives a search:
 * GetRequestClosingTag validates the type, picks one criteria builder (raw XML, time tracking,
 * mileage, list, transaction or special-case), then the request is either only stored (request
 * mode 1) or sent and handed to ParseResponse. Paging works through an iterator ID and remaining
 * count that ParseResponse stores and IterateNextPage reuses. ReadProperty exposes further
 * settings by name, and the nested ResponseParser walks the reply element by element to collect
 * records.
 */
using System;
using System.Runtime.CompilerServices;
namespace QuickBooksConnector {
    /// <summary>
    /// All search settings and results live in instance fields: a search overwrites ResponseData,
    /// iteratorId, iteratorRemainingCount and resultCount, and IterateNextPage reads the iterator
    /// values left by the previous parse, so interleaving two searches on one instance would mix
    /// their paging state.
    /// </summary>
    internal sealed class SearchQuery : QbConnection {
        /// <summary>
        /// Selects the entity searched. 0 means unset and is rejected by ValidateQueryType and
        /// IterateNextPage; 1 to 43 map to fixed names in GetEntityName, while 100, 101 and any
        /// other unmapped value take the element name from reportName. 100 is handled as a
        /// transaction query and 101 as a list query.
        /// </summary>
        internal int QueryType;
        /// <summary>
        /// Used as the entity name for unmapped QueryType values and unknown item types, and
        /// compared against specific names such as "BuildAssembly" and "Transaction" to enable
        /// extra request elements, and in SupportsIncludeRetElement.
        /// </summary>
        private string reportName;
        /// <summary>
        /// Page size, read back through HasSessionTicket(). Zero leaves MaxReturned out of the
        /// first request and also prevents ShouldStartIterator from returning true; IterateNextPage
        /// always writes the value, even when it is zero.
        /// </summary>
        private int maxReturned;
        /// <summary>
        /// 0 sends the built request and parses the reply; 1 only builds it into lastRequest.
        /// SetRequestMode rejects other values, and IterateNextPage accepts mode 1 in place of an
        /// open session because nothing is sent.
        /// </summary>
        private int requestMode;
        private string lastRequest;
        private string lastResponse;
        /// <summary>
        /// Holds StringTriple entries of list ID, full name and record XML. ParseResponse replaces
        /// the whole list after a reply passes its status check, so a failed parse leaves the
        /// previous results in place.
        /// </summary>
        protected internal ObjectList ResponseData;
        /// <summary>
        /// Restores every per-search setting to its default and replaces ResponseData and Criteria
        /// with fresh objects; the constructor calls it after the field initializers.
        /// includeRetElements and the three filter element names are not reset here, so values set
        /// through ReadProperty survive a reset.
        /// </summary>
        internal void GetPort() {
            this.requestMode = 0;
            this.lastRequest = "";
            this.lastResponse = "";
            this.iterateResults = true;
            this.iteratorId = "";
            this.rawSearchCriteriaXml = "";
            this.transactionDetailLevelFilter = "";
            this.iteratorRemainingCount = 0;
            this.refNumberCaseSensitive = false;
            this.includeLinkedTxns = false;
            this.includeLineItems = true;
            this.QueryType = 0;
            this.maxReturned = 0;
            this.reportName = "";
            this.findWithChildren = false;
            this.ResponseData = new ObjectList();
            this.Criteria = new AccountRecord2();
            this.retrieveNamesOnly = false;
            this.includeComponentLineItems = true;
            this.stopIterator = false;
            this.fullRequest = true;
            this.metaDataType = 0;
            this.resultCount = 0;
        }
        /// <summary>
        /// Search values are read from this record through its getters: GetAlias is the exact
        /// reference number, GetCity and GetState the entity full name and ListID, GetZip and
        /// GetCountry the account full name and ListID, GetCreateTime/GetModifyTime the
        /// modified-date range, GetDescription/GetNote the transaction or deleted date range, and
        /// GetTimeStamp the single date for types 32 and 33.
        /// </summary>
        internal AccountRecord2 Criteria = new AccountRecord2();
        private bool refNumberCaseSensitive = false;
        private bool includeLinkedTxns = false;
        private bool includeLineItems = true;
        private bool findWithChildren = false;
        /// <summary>
        /// When true, a first request may carry iterator="Start"; IterateNextPage refuses to run
        /// while it is false.
        /// </summary>
        private bool iterateResults = true;
        /// <summary>
        /// Filled from the iteratorRemainingCount attribute of the last reply and cleared to 0 by
        /// each new first request; IterateNextPage requires it to be above zero.
        /// </summary>
        private int iteratorRemainingCount = 0;
        private string iteratorId = "";
        /// <summary>
        /// Comma-separated element names turned into IncludeRetElement entries by IsQbPos(); ListID
        /// is always added to whatever list is given.
        /// </summary>
        private string includeRetElements = "";
        /// <summary>
        /// When non-empty, this text is sent verbatim as the whole body of the query element,
        /// replacing every generated filter, IncludeRetElement and OwnerID element.
        /// </summary>
        private string rawSearchCriteriaXml = "";
        /// <summary>
        /// Written as TransactionDetailLevelFilter only for QueryType 100 with reportName
        /// "Transaction".
        /// </summary>
        private string transactionDetailLevelFilter = "";
        private bool retrieveNamesOnly = false;
        private bool includeComponentLineItems = true;
        /// <summary>
        /// Makes IterateNextPage send iterator="Stop" instead of "Continue".
        /// </summary>
        private bool stopIterator = false;
        /// <summary>
        /// When false, the query element is built without the envelope from base.BuildRequest(3)
        /// and base.GetRequestClosingTag(), so only the bare query element is produced.
        /// </summary>
        private bool fullRequest = true;
        /// <summary>
        /// 1 adds metaData="MetaDataOnly", 2 adds metaData="MetaDataAndResponseData"; 0 and any
        /// other value add no attribute.
        /// </summary>
        private int metaDataType = 0;
        /// <summary>
        /// Taken from the retCount attribute of the last reply; ReadProperty only exposes it for
        /// reading.
        /// </summary>
        private int resultCount = 0;
        /// <summary>
        /// These element names can be replaced through ReadProperty and are used as the wrapper
        /// tags for the date-range and account filters.
        /// </summary>
        private string txnDateRangeFilterName = "TxnDateRangeFilter";
        private string modifiedDateRangeFilterName = "ModifiedDateRangeFilter";
        private string accountFilterName = "AccountFilter";
        /// <summary>
        /// Only a ConnectionSession first argument is stored as the Listener; any other object is
        /// ignored without error. The second argument goes to the base constructor.
        /// </summary>
        public SearchQuery(object ad, object ag) : base(ag) {
            bool ai = !(ad is ConnectionSession);
            if (!ai) {
                base.Listener = (ConnectionSession)ad;
            }
            this.GetPort();
        }
        /// <summary>
        /// Stores the iterator ID that IterateNextPage sends back; ParseResponse calls it with the
        /// ID from each reply.
        /// </summary>
        public void IsVersionAtMost(string ad) {
            this.iteratorId = ad;
        }
        /// <summary>
        /// Stores the remaining-record count from a reply; this overload is separate from
        /// base.BuildRequest(3), which produces the request envelope.
        /// </summary>
        public void BuildRequest(int ad) {
            this.iteratorRemainingCount = ad;
        }
        public void SetIncludeLinkedTxns(bool ad) {
            this.includeLinkedTxns = ad;
        }
        public void SetIncludeLineItems(bool ad) {
            this.includeLineItems = ad;
        }
        public void SetQueryType(int ad) {
            this.QueryType = ad;
        }
        public void SetMaxReturned(int ad) {
            this.maxReturned = ad;
        }
        public void SetIterateResults(bool ad) {
            this.iterateResults = ad;
        }
        public void SetReportName(string ad) {
            this.reportName = ad;
        }
        public void SetRetrieveNamesOnly(bool ad) {
            this.retrieveNamesOnly = ad;
        }
        /// <summary>
        /// Only 0 and 1 are accepted; any other value throws error 832 and leaves the current mode
        /// unchanged.
        /// </summary>
        public void SetRequestMode(int ad) {
            bool ag = ad == 1 || ad == 0;
            if (!ag) {
                throw new QbErrorException(832, "Invalid request mode.");
            }
            this.requestMode = ad;
        }
        public string GetIteratorId() {
            string ad = this.iteratorId;
            return ad;
        }
        public int GetIteratorRemainingCount() {
            int ad = this.iteratorRemainingCount;
            return ad;
        }
        /// <summary>
        /// Returns the include-line-items flag, which decides whether IncludeLineItems or
        /// IncludeComponentLineItems elements are written.
        /// </summary>
        public bool IsSslEnabled() {
            bool ad = this.includeLineItems;
            return ad;
        }
        /// <summary>
        /// Returns the integer maxReturned; base.HasSessionTicket(), used elsewhere in this class,
        /// is a different boolean member.
        /// </summary>
        public int HasSessionTicket() {
            int ad = this.maxReturned;
            return ad;
        }
        public ObjectList GetResponseData() {
            ObjectList ad = this.ResponseData;
            return ad;
        }
        public bool GetIterateResults() {
            bool ad = this.iterateResults;
            return ad;
        }
        /// <summary>
        /// Returns the Criteria record; base.GetRootElementName(), used by ParseResponse, returns a
        /// string instead.
        /// </summary>
        public AccountRecord2 GetRootElementName() {
            AccountRecord2 ad = this.Criteria;
            return ad;
        }
        /// <summary>
        /// Returns retrieveNamesOnly, which adds the three name-only IncludeRetElement entries in
        /// BuildListCriteria and suppresses both the configured IncludeRetElement list and OwnerID.
        /// </summary>
        public bool GetLocalAuth() {
            bool ad = this.retrieveNamesOnly;
            return ad;
        }
        public bool GetIncludeComponentLineItems() {
            bool ad = this.includeComponentLineItems;
            return ad;
        }
        /// <summary>
        /// Rejects an unset QueryType with error 201 and raises error 752 when IsVersionNewerThan
        /// fails for the minimum version tied to the type, for example "4.0" for 22. Types in the
        /// final case group and every value not listed (1 to 13, 100, 101 and others) pass without
        /// a version check.
        /// </summary>
        private void ValidateQueryType() {
            int ad = this.QueryType;
            bool ag;
            switch (ad) {
                case 0:
                    throw new QbErrorException(201, "QueryType must be specified prior to search.");
                case 22:
                    ag = this.IsVersionNewerThan("4.0");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 4.0 or greater for a Price Level search.");
                    }
                    break;
                case 14:
                    ag = this.IsVersionNewerThan("2.1");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 2.1 or greater for a Sales Order search.");
                    }
                    break;
                case 20:
                case 21:
                case 32:
                case 34:
                case 36:
                case 37:
                case 38:
                case 40:
                case 41:
                case 42:
                    ag = this.IsVersionNewerThan("2.0");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 2.0 or greater for this QueryType.");
                    }
                    break;
                case 33:
                    ag = this.IsVersionNewerThan("5.0");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 5.0 or greater for an Item Assemblies Can Build search.");
                    }
                    break;
                case 16:
                case 35:
                    ag = this.IsVersionNewerThan("1.1");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 1.1 or greater for this QueryType.");
                    }
                    break;
                case 39:
                    ag = this.IsVersionNewerThan("3.0");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 3.0 or greater for this QueryType.");
                    }
                    break;
                case 43:
                    ag = this.IsVersionNewerThan("6.0");
                    if (!ag) {
                        throw new QbErrorException(752, "QBXMLVersion must be 6.0 or greater for this QueryType.");
                    }
                    break;
                case 15:
                case 17:
                case 18:
                case 19:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                    break;
            }
        }
        /// <summary>
        /// Decides whether the first request carries iterator="Start". Both branches require a
        /// positive maxReturned, iterateResults true and an empty reference number, since an exact
        /// RefNumber search is built without MaxReturned. When base.IsQbPos() is true that alone
        /// suffices; otherwise the version must pass "5.0" and the type must not be in the excluded
        /// list.
        /// </summary>
        private bool ShouldStartIterator() {
            bool ad;
            bool ag = !base.IsQbPos() || !this.GetIterateResults() || this.HasSessionTicket() <= 0 || !this.Criteria.GetAlias().Equals("");
            if (!ag) {
                ad = true;
            } else {
                ag = !this.IsVersionNewerThan("5.0") || !this.iterateResults || this.HasSessionTicket() <= 0 || !this.Criteria.GetAlias().Equals("");
                if (!ag) {
                    // The excluded types (2, 19, 22 to 36 and 38) are the same set IterateNextPage
                    // rejects, so a search that never started an iterator cannot be continued. For
                    // example, type 4 with maxReturned 50 on a passing version starts one; type 23
                    // does not.
                    switch (this.QueryType) {
                        case 2:
                        case 19:
                        case 22:
                        case 23:
                        case 24:
                        case 25:
                        case 26:
                        case 27:
                        case 28:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 38: {
							ad = false;
							break;
						}
						default: {
							ad = true;
							break;
						}
                    }
                } else {
					ad = false;
				}
            }
			return ad;
        }
        /// <summary>
        /// Builds the complete first-page request. Example: QueryType 4, maxReturned 0, empty
        /// Criteria and raw XML, names-only off, version above "2.0" and base.HasSessionTicket()
        /// false gives "&lt;InvoiceQueryRq&gt;" then the IncludeLineItems element (line items on by
        /// default), then "&lt;OwnerID&gt;0&lt;/OwnerID&gt;" and "&lt;/InvoiceQueryRq&gt;", wrapped
        /// in the base envelope when fullRequest is true.
        /// </summary>
        public string GetRequestClosingTag() {
            this.ValidateQueryType();
            // Clearing the iterator state here means a new search never continues the paging of an
            // older one, even if the reply later fails to parse.
            this.iteratorId = "";
            this.iteratorRemainingCount = 0;
            string ad = this.fullRequest ? base.BuildRequest(3) : "";
            ad = ad + "<" + this.GetRequestElementName();
            string ag;
            bool ai = !this.ShouldStartIterator();
            if (!ai) {
                ad += " iterator=\"Start\"";
            }
            // Attributes must be appended before the closing ">" of the opening tag, which is why
            // this runs before any criteria are written.
            ai = this.metaDataType == 0;
            if (!ai) {
                ai = !(this.metaDataType == 1);
                if (!ai) {
                    ad += " metaData=\"MetaDataOnly\"";
                } else {
                    ai = !(this.metaDataType == 2);
                    if (!ai) {
                        ad += " metaData=\"MetaDataAndResponseData\"";
                    }
                }
            }
            ad += ">";
            // Raw XML skips the whole branch below, so no generated criteria, IncludeRetElement or
            // OwnerID appear alongside it.
            ai = !(this.rawSearchCriteriaXml.Length == 0);
            if (!ai) {
                ai = !(this.QueryType == 15);
                if (!ai) {
                    ad += this.BuildTimeTrackingCriteria();
                } else {
                    ai = !(this.QueryType == 43);
                    if (!ai) {
                        ad += this.BuildVehicleMileageCriteria();
                    } else {
                        // Order matters: 15 and 43 are checked first, then list types (including
                        // 101), then transaction types (including 100); anything else goes to
                        // GetCompanyFile, which returns an empty string for types it does not
                        // handle.
                        ai = !this.GetConnectionMode();
                        if (!ai) {
                            ad += this.BuildListCriteria();
                        } else {
                            ai = !this.IsTransactionQuery();
                            if (!ai) {
                                ad += this.BuildTransactionCriteria();
                            } else {
                                ad += this.GetCompanyFile();
                            }
                        }
                    }
                }
                // Calls this class's IsQbPos(), which returns IncludeRetElement XML, not the
                // boolean base.IsQbPos() used in ShouldStartIterator.
                ad += this.IsQbPos();
                // OwnerID 0 is written only when the version passes "2.0", base.HasSessionTicket()
                // is false, names-only is off and the type is not in the listed set; for example
                // type 12 gets it, while 23 or 43 do not.
                ai = !this.IsVersionNewerThan("2.0") || base.HasSessionTicket() || this.GetLocalAuth();
                if (!ai) {
                    ai = (this.QueryType == 15 || this.QueryType == 100 || this.QueryType == 101 || this.QueryType == 22 || this.QueryType == 23 || this.QueryType == 24 || this.QueryType == 25 || this.QueryType == 26 || this.QueryType == 27 || this.QueryType == 28 || this.QueryType == 29 || this.QueryType == 30 || this.QueryType == 31 || this.QueryType == 34 || this.QueryType == 38 || this.QueryType == 32 || this.QueryType == 33 || this.QueryType == 35 || this.QueryType == 36 || this.QueryType == 43);
                    if (!ai) {
                        ad += "<OwnerID>0</OwnerID>";
                    }
                }
            } else {
                ad += this.rawSearchCriteriaXml;
            }
            ad = ad + "</" + this.GetRequestElementName() + ">";
            ad += (this.fullRequest ? base.GetRequestClosingTag() : "");
            ag = ad;
            return ag;
        }
        /// <summary>
        /// Decides whether the configured IncludeRetElement list may be sent. Type 0 gives false; 1
        /// to 43 except 33 give true. Everything else, including 33, gives true only for type 100
        /// or 101 with a non-empty reportName outside the listed names.
        /// </summary>
        private bool SupportsIncludeRetElement() {
            bool ad;
            bool ag = !(this.QueryType == 0);
            if (!ag) {
                ad = false;
            } else {
                ag = (this.QueryType < 1 || this.QueryType > 43 || this.QueryType == 33);
                if (!ag) {
                    ad = true;
                } else {
                    // Worked cases: type 101 with reportName "Preferences" gives true; type 100
                    // with "TimeReport" or an empty reportName gives false; type 33 always ends
                    // here and gives false because it is neither 100 nor 101.
                    ag = ((this.QueryType != 100 && this.QueryType != 101) || (this.reportName.Length <= 0 || this.reportName.Equals("AgingReport") || this.reportName.Equals("BarCode") || this.reportName.Equals("BudgetSummaryReport") || this.reportName.Equals("CustomDetailReport") || this.reportName.Equals("CustomSummaryReport") || this.reportName.Equals("DataEventRecoveryInfo") || this.reportName.Equals("Form1099CategoryAccountMapping") || this.reportName.Equals("GeneralSummaryReport") || this.reportName.Equals("ItemAssembliesCanBuild") || this.reportName.Equals("JobReport") || this.reportName.Equals("PayrollDetailReport") || this.reportName.Equals("PayrollSummaryReport")) || this.reportName.Equals("TimeReport"));
                    if (!ag) {
                        ad = true;
                    } else {
						ad = false;
					}
                }
            }
			return ad;
        }
        /// <summary>
        /// Runs a first-page search. Building the request can throw for an unset type or failed
        /// version checks before anything is sent, and lastRequest is only assigned after building
        /// succeeds.
        /// </summary>
        public void IsEnforceMaxLength() {
            string ad;
            bool ag = !(this.Criteria == null);
            if (!ag) {
                throw new QbErrorException(201, "You must set the SearchCriteria.");
            }
            this.lastRequest = this.GetRequestClosingTag();
            // In mode 1 the method ends with the request stored and ResponseData untouched. In
            // mode 0, lastResponse is assigned only after ParseResponse returns, so a reply that
            // raises an error leaves the previous response text.
            ag = !(this.requestMode == 1);
            if (!ag) {
            } else {
                ad = this.SendRawRequest(this.lastRequest);
                NotifyMessage("Parsing XML Response.");
                this.ParseResponse(ad);
                this.lastResponse = ad;
            }
        }
        /// <summary>
        /// Maps QueryType to the qbXML entity name used for both the request element and the
        /// expected record element. Any value without a case, including 0, 100 and 101, returns
        /// reportName.
        /// </summary>
        private string GetEntityName() {
            string ad;
            int ag = this.QueryType;
            switch (ag) {
                case 1: {
                    ad = "Vendor";
                    break;
                }
                case 2: {
                    ad = "Employee";
                    break;
                }
                case 3: {
                    ad = "Bill";
                    break;
                }
                case 4: {
                    ad = "Invoice";
                    break;
                }
                case 5: {
                    ad = "CreditMemo";
                    break;
                }
                case 6: {
                    ad = "VendorCredit";
                    break;
                }
                case 7: {
                    ad = "SalesReceipt";
                    break;
                }
                case 8: {
                    ad = "PurchaseOrder";
                    break;
                }
                case 9: {
                    ad = "Check";
                    break;
                }
                case 10: {
                    ad = "CreditCardCredit";
                    break;
                }
                case 11: {
                    ad = "CreditCardCharge";
                    break;
                }
                case 12: {
                    ad = "Customer";
                    break;
                }
                case 13: {
                    ad = "Estimate";
                    break;
                }
                case 14: {
                    ad = "SalesOrder";
                    break;
                }
                case 15: {
                    ad = "TimeTracking";
                    break;
                }
                case 16: {
                    ad = "ReceivePayment";
                    break;
                }
                case 17: {
                    ad = "JournalEntry";
                    break;
                }
                case 19: {
                    ad = "Account";
                    break;
                }
                case 20: {
                    ad = "Deposit";
                    break;
                }
                case 21: {
                    ad = "InventoryAdjustment";
                    break;
                }
                case 22: {
                    ad = "PriceLevel";
                    break;
                }
                case 18: {
                    // Type 18 narrows the item kind through the Criteria item type, 0 giving the
                    // generic "Item"; an item type outside 0 to 11 falls back to reportName.
                    ag = this.Criteria.GetItemType();
					switch (ag)
                    {
                        case 0: {
                            ad = "Item";
                            break;
                        }
                        case 1: {
                            ad = "ItemService";
                            break;
                        }
                        case 2: {
                            ad = "ItemInventory";
                            break;
                        }
                        case 3: {
                            ad = "ItemNonInventory";
                            break;
                        }
                        case 4: {
                            ad = "ItemPayment";
                            break;
                        }
                        case 5: {
                            ad = "ItemDiscount";
                            break;
                        }
                        case 6: {
                            ad = "ItemSalesTax";
                            break;
                        }
                        case 7: {
                            ad = "ItemSubtotal";
                            break;
                        }
                        case 8: {
                            ad = "ItemOtherCharge";
                            break;
                        }
                        case 9: {
                            ad = "ItemInventoryAssembly";
                            break;
                        }
                        case 10: {
                            ad = "ItemGroup";
                            break;
                        }
                        case 11: {
                            ad = "ItemSalesTaxGroup";
                            break;
                        }
                        default: {
                            ad = this.reportName;
                            break;
                        }
                    }
                    break;
                }
                case 23: {
                    ad = "Class";
                    break;
                }
                case 24: {
                    ad = "CustomerType";
                    break;
                }
                case 25: {
                    ad = "JobType";
                    break;
                }
                case 26: {
                    ad = "PaymentMethod";
                    break;
                }
                case 27: {
                    ad = "PayrollItemWage";
                    break;
                }
                case 28: {
                    ad = "SalesTaxCode";
                    break;
                }
                case 29: {
                    ad = "ShipMethod";
                    break;
                }
                case 30: {
                    ad = "SalesRep";
                    break;
                }
                case 31: {
                    ad = "VendorType";
                    break;
                }
                case 32: {
                    ad = "BillToPay";
                    break;
                }
                case 33: {
                    ad = "ItemAssembliesCanBuild";
                    break;
                }
                case 34: {
                    ad = "ListDeleted";
                    break;
                }
                case 35: {
                    ad = "Preferences";
                    break;
                }
                case 36: {
                    ad = "ReceivePaymentToDeposit";
                    break;
                }
                case 37: {
                    ad = "SalesTaxPaymentCheck";
                    break;
                }
                case 38: {
                    ad = "TxnDeleted";
                    break;
                }
                case 39: {
                    ad = "ItemReceipt";
                    break;
                }
                case 40: {
                    ad = "BillPaymentCheck";
                    break;
                }
                case 41: {
                    ad = "BillPaymentCreditCard";
                    break;
                }
                case 42: {
                    ad = "Charge";
                    break;
                }
                case 43: {
                    ad = "VehicleMileage";
                    break;
                }
                default: {
                    ad = this.reportName;
                    break;
                }
            }
            return ad;
        }
        /// <summary>
        /// Type 18 expects "Item*Ret", which MatchesExpectedName treats as any name starting with
        /// "Item" and ending with "Ret", because a generic item query can return several item
        /// kinds. Every other type expects the entity name plus "Ret", for example "CustomerRet"
        /// for 12.
        /// </summary>
        private string GetRetElementName() {
            string ad;
            bool ag = !(this.QueryType == 18);
            if (!ag) {
                ad = "Item*Ret";
            } else {
                ad = this.GetEntityName() + "Ret";
            }
            return ad;
        }
        /// <summary>
        /// For example type 12 gives "CustomerQueryRq"; with type 100 and reportName
        /// "BuildAssembly" it gives "BuildAssemblyQueryRq".
        /// </summary>
        private string GetRequestElementName() {
            string ad = this.GetEntityName() + "QueryRq";
            return ad;
        }
        /// <summary>
        /// True for the list-style types 1, 2, 12, 18, 19, 22 to 31 and 101, which
        /// GetRequestClosingTag sends to BuildListCriteria; the result is unrelated to the
        /// connection itself.
        /// </summary>
        internal bool GetConnectionMode() {
            bool ad = this.QueryType == 12 || this.QueryType == 1 || this.QueryType == 2 || this.QueryType == 101 || this.QueryType == 18 || this.QueryType == 22 || this.QueryType == 23 || this.QueryType == 24 || this.QueryType == 25 || this.QueryType == 26 || this.QueryType == 27 || this.QueryType == 28 || this.QueryType == 29 || this.QueryType == 30 || this.QueryType == 31 || this.QueryType == 19;
            return ad;
        }
        /// <summary>
        /// True for the transaction types sent to BuildTransactionCriteria; 100 is included, so
        /// report-named types other than 101 are built as transactions.
        /// </summary>
        internal bool IsTransactionQuery() {
            bool ad;
            switch (this.QueryType) {
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 13:
                case 14:
                case 16:
                case 17:
                case 20:
                case 21:
                case 37:
                case 39:
                case 40:
                case 41:
                case 42:
                case 100: {
                    ad = true;
                    break;
                }
                default: {
                    ad = false;
                    break;
                }
            }
            return ad;
        }
        /// <summary>
        /// Emits the modified-date range wrapped in the configurable element name, with only the
        /// bounds that are set: a value only in GetModifyTime yields the wrapper containing just
        /// ToModifiedDate. With both empty it returns an empty string.
        /// </summary>
        private string BuildModifiedDateFilter() {
            string ad = "";
            string ag;
            bool ai = this.Criteria.GetCreateTime().Equals("") && this.Criteria.GetModifyTime().Equals("");
            if (!ai) {
                ad = ad + "<" + this.modifiedDateRangeFilterName + ">";
                ai = this.Criteria.GetCreateTime().Equals("");
                if (!ai) {
                    ad = ad + "<FromModifiedDate>" + this.Criteria.GetCreateTime() + "</FromModifiedDate>";
                }
                ai = this.Criteria.GetModifyTime().Equals("");
                if (!ai) {
                    ad = ad + "<ToModifiedDate>" + this.Criteria.GetModifyTime() + "</ToModifiedDate>";
                }
                ad = ad + "</" + this.modifiedDateRangeFilterName + ">";
            }
            ag = ad;
            return ag;
        }
        /// <summary>
        /// Same shape as the modified-date filter, taking From from GetDescription and To from
        /// GetNote inside the configurable transaction-date wrapper.
        /// </summary>
        private string BuildTxnDateFilter() {
            string ad = "";
            string ag;
            bool ai = this.Criteria.GetDescription().Equals("") && this.Criteria.GetNote().Equals("");
            if (!ai) {
                ad = ad + "<" + this.txnDateRangeFilterName + ">";
                ai = this.Criteria.GetDescription().Equals("");
                if (!ai) {
                    ad = ad + "<FromTxnDate>" + this.Criteria.GetDescription() + "</FromTxnDate>";
                }
                ai = this.Criteria.GetNote().Equals("");
                if (!ai) {
                    ad = ad + "<ToTxnDate>" + this.Criteria.GetNote() + "</ToTxnDate>";
                }
                ad = ad + "</" + this.txnDateRangeFilterName + ">";
            }
            ag = ad;
            return ag;
        }
        /// <summary>
        /// Time-tracking criteria; MaxReturned appears only when non-zero. Entity filters by full
        /// name and by ListID are each written when set, so supplying both produces two
        /// TimeTrackingEntityFilter elements.
        /// </summary>
        private string BuildTimeTrackingCriteria() {
            string ad = "";
            string ag;
            bool ai = !(this.maxReturned == 0);
            if (!ai) {
            } else {
                object aj = ad;
                // The object array makes String.Concat turn the integer into text, so a
                // maxReturned of 25 yields "<MaxReturned>25</MaxReturned>".
                object[] ak = new object[]{aj, "<MaxReturned>", this.maxReturned, "</MaxReturned>"};
                ad = System.String.Concat(ak);
            }
            ad += this.BuildModifiedDateFilter();
            ad += this.BuildTxnDateFilter();
            ai = this.Criteria.GetCity().Equals("");
            if (!ai) {
                ad = ad + "<TimeTrackingEntityFilter><FullName>" + XmlResponseReader.EscapeXml(this.Criteria.GetCity()) + "</FullName></TimeTrackingEntityFilter>";
            }
            ai = this.Criteria.GetState().Equals("");
            if (!ai) {
                ad = ad + "<TimeTrackingEntityFilter><ListID>" + XmlResponseReader.EscapeXml(this.Criteria.GetState()) + "</ListID></TimeTrackingEntityFilter>";
            }
            ag = ad;
            return ag;
        }
        /// <summary>
        /// Vehicle mileage accepts only the limit and the two date ranges; entity and account
        /// values in Criteria are not used for this type.
        /// </summary>
        private string BuildVehicleMileageCriteria() {
            string ad = "";
            string ag;
            bool ai = !(this.maxReturned == 0);
            if (!ai) {
            } else {
                object aj = ad;
                object[] ak = new object[]{aj, "<MaxReturned>", this.maxReturned, "</MaxReturned>"};
                ad = System.String.Concat(ak);
            }
            ad += this.BuildModifiedDateFilter();
            ad += this.BuildTxnDateFilter();
            ag = ad;
            return ag;
        }
        /// <summary>
        /// List query criteria, appended in a fixed order: limit, active status, modified bounds,
        /// one name filter, account type, currency, balances and the names-only elements.
        /// </summary>
        private string BuildListCriteria() {
            string ad = "";
            string ag;
            bool ai = !(this.maxReturned == 0);
            if (!ai) {
            } else {
                object aj = ad;
                object[] ak = new object[]{aj, "<MaxReturned>", this.maxReturned, "</MaxReturned>"};
                ad = System.String.Concat(ak);
            }
            // ActiveStatus 1, 2 and 3 map to ActiveOnly, InactiveOnly and All; any other value
            // writes nothing.
            ai = !(this.Criteria.GetActiveStatus() == 1);
            if (!ai) {
                ad += "<ActiveStatus>ActiveOnly</ActiveStatus>";
            }
            ai = !(this.Criteria.GetActiveStatus() == 2);
            if (!ai) {
                ad += "<ActiveStatus>InactiveOnly</ActiveStatus>";
            }
            ai = !(this.Criteria.GetActiveStatus() == 3);
            if (!ai) {
                ad += "<ActiveStatus>All</ActiveStatus>";
            }
            // List queries write the modified bounds directly, without the wrapper element that
            // BuildModifiedDateFilter adds for transactions.
            ai = this.Criteria.GetCreateTime().Equals("");
            if (!ai) {
                ad = ad + "<FromModifiedDate>" + this.Criteria.GetCreateTime() + "</FromModifiedDate>";
            }
            ai = this.Criteria.GetModifyTime().Equals("");
            if (!ai) {
                ad = ad + "<ToModifiedDate>" + this.Criteria.GetModifyTime() + "</ToModifiedDate>";
            }
            // Only one name filter is sent, by precedence: a Contains value wins over StartsWith,
            // which wins over EndsWith, and the From/To name range is used only when all three are
            // empty.
            ai = this.Criteria.GetNumber().Equals("");
            if (!ai) {
                ad = ad + "<NameFilter><MatchCriterion>Contains</MatchCriterion><Name>" + XmlResponseReader.EscapeXml(this.Criteria.GetNumber()) + "</Name></NameFilter>";
            } else {
                ai = this.Criteria.GetBankNumber().Equals("");
                if (!ai) {
                    ad = ad + "<NameFilter><MatchCriterion>StartsWith</MatchCriterion><Name>" + XmlResponseReader.EscapeXml(this.Criteria.GetBankNumber()) + "</Name></NameFilter>";
                } else {
                    ai = this.Criteria.GetSubLevel().Equals("");
                    if (!ai) {
                        ad = ad + "<NameFilter><MatchCriterion>EndsWith</MatchCriterion><Name>" + XmlResponseReader.EscapeXml(this.Criteria.GetSubLevel()) + "</Name></NameFilter>";
                    } else {
                        ai = (this.Criteria.GetName().Equals("") && this.Criteria.GetFullName().Equals(""));
                        if (!ai) {
                            ad += "<NameRangeFilter>";
                            ai = this.Criteria.GetName().Equals("");
                            if (!ai) {
                                ad = ad + "<FromName>" + XmlResponseReader.EscapeXml(this.Criteria.GetName()) + "</FromName>";
                            }
                            ai = this.Criteria.GetFullName().Equals("");
                            if (!ai) {
                                ad = ad + "<ToName>" + XmlResponseReader.EscapeXml(this.Criteria.GetFullName()) + "</ToName>";
                            }
                            ad += "</NameRangeFilter>";
                        }
                    }
                }
            }
            // The account type element is written only for type 19 and only when the account type
            // code is non-zero; the text comes from GetAccountTypeName.
            ai = !(this.QueryType == 19);
            if (!ai) {
                ai = this.Criteria.GetAccountType() == 0;
                if (!ai) {
                    ad = ad + "<AccountType>" + this.Criteria.GetAccountTypeName() + "</AccountType>";
                }
            }
            // Once the version passes "8.0", a currency ListID from GetToken takes precedence over
            // a currency name from GetExternalId; below that version neither is written.
            ai = !this.IsVersionNewerThan("8.0");
            if (!ai) {
                ai = !(this.Criteria.GetToken().Length > 0);
                if (!ai) {
                    ad = ad + "<CurrencyFilter><ListID>" + XmlResponseReader.EscapeXml(this.Criteria.GetToken()) + "</ListID></CurrencyFilter>";
                } else {
                    ai = !(this.Criteria.GetExternalId().Length > 0);
                    if (!ai) {
                        ad = ad + "<CurrencyFilter><FullName>" + XmlResponseReader.EscapeXml(this.Criteria.GetExternalId()) + "</FullName></CurrencyFilter>";
                    }
                }
            }
            // Balance filters apply only to types 12 and 1. The 501 error is raised when all three
            // values are non-empty; with only GetBalance and GetOpeningBalance set, both a
            // GreaterThanEqual and a LessThanEqual filter are written.
            ai = !(this.QueryType == 12 || this.QueryType == 1);
            if (!ai) {
                ai = (this.Criteria.GetBalance().Length <= 0 || this.Criteria.GetOpeningBalance().Length <= 0 || !(this.Criteria.GetTotalBalance().Length > 0));
                if (!ai) {
                    throw new QbErrorException(501, "Only one of TotalBalanceMinimum, TotalBalanceMaximum and TotalBalance may be specified");
                }
                ai = !(this.Criteria.GetBalance().Length > 0);
                if (!ai) {
                    ad = ad + "<TotalBalanceFilter><Operator>GreaterThanEqual</Operator><Amount>" + this.Criteria.GetBalance() + "</Amount></TotalBalanceFilter>";
                }
                ai = !(this.Criteria.GetOpeningBalance().Length > 0);
                if (!ai) {
                    ad = ad + "<TotalBalanceFilter><Operator>LessThanEqual</Operator><Amount>" + this.Criteria.GetOpeningBalance() + "</Amount></TotalBalanceFilter>";
                }
                ai = !(this.Criteria.GetTotalBalance().Length > 0);
                if (!ai) {
                    ad = ad + "<TotalBalanceFilter><Operator>Equal</Operator><Amount>" + this.Criteria.GetTotalBalance() + "</Amount></TotalBalanceFilter>";
                }
            }
            // Names-only mode asks for just ListID, FullName and Name once the version passes
            // "4.0"; IsQbPos() skips the configured list in this mode, so the two do not combine.
            ai = (!this.retrieveNamesOnly || !this.IsVersionNewerThan("4.0"));
            if (!ai) {
                ad += "<IncludeRetElement>ListID</IncludeRetElement>";
                ad += "<IncludeRetElement>FullName</IncludeRetElement>";
                ad += "<IncludeRetElement>Name</IncludeRetElement>";
            }
            ag = ad;
            return ag;
        }
        /// <summary>
        /// Transaction criteria. A non-empty reference number switches to an exact lookup that
        /// writes only the RefNumber element and the line-item and linked-transaction flags,
        /// ignoring limit, dates, entity, account and paid filters.
        /// </summary>
        private string BuildTransactionCriteria() {
            string ad = "";
            string ag;
            bool ai = this.Criteria.GetAlias().Equals("");
            if (!ai) {
                // A case-sensitive RefNumber is refused with error 752 unless the version passes
                // "4.0"; the case-insensitive form has no version check.
                ai = !this.refNumberCaseSensitive || this.IsVersionNewerThan("4.0");
                if (!ai) {
                    throw new QbErrorException(752, "QBXMLVersion must be 4.0 or greater to use case-sensitive reference numbers.");
                }
                ad += this.refNumberCaseSensitive ? "<RefNumberCaseSensitive>" : "<RefNumber>";
                ad += XmlResponseReader.EscapeXml(this.Criteria.GetAlias());
                ad += this.refNumberCaseSensitive ? "</RefNumberCaseSensitive>" : "</RefNumber>";
                // IncludeLineItems is written only when line items are wanted, the type is not 42
                // and base.HasSessionTicket() is false.
                ai = (this.QueryType == 42 || base.HasSessionTicket() || !this.IsSslEnabled());
                if (!ai) {
                    ad += "<IncludeLineItems>true</IncludeLineItems>";
                }
                // The component flag is written only when line items are off, for type 100 with
                // reportName "BuildAssembly", and its value comes from includeComponentLineItems.
                ai = (this.IsSslEnabled() || this.QueryType != 100 || !this.reportName.Equals("BuildAssembly"));
                if (!ai) {
                    ad = ad + "<IncludeComponentLineItems>" + (this.GetIncludeComponentLineItems() ? "true" : "false") + "</IncludeComponentLineItems>";
                }
                ai = !this.GetCompanyFileName();
                if (!ai) {
                    ad += "<IncludeLinkedTxns>true</IncludeLinkedTxns>";
                }
                ag = ad;
            } else {
                // Search-by-filter branch: the steps below append independent filters in a fixed
                // order, so any combination of set values is sent together.
                ai = !(this.maxReturned == 0);
                if (!ai) {
                } else {
                    object aj = ad;
                    object[] ak = new object[]{aj, "<MaxReturned>", this.maxReturned, "</MaxReturned>"};
                    ad = System.String.Concat(ak);
                }
                ad += this.BuildModifiedDateFilter();
                ad += this.BuildTxnDateFilter();
                // FindWithChildren switches both entity filters to their WithChildren element
                // names; setting both the full name and the ListID writes two EntityFilter
                // elements.
                ai = this.Criteria.GetCity().Equals("");
                if (!ai) {
                    ai = !this.findWithChildren;
                    if (!ai) {
                        ad = ad + "<EntityFilter><FullNameWithChildren>" + XmlResponseReader.EscapeXml(this.Criteria.GetCity()) + "</FullNameWithChildren></EntityFilter>";
                    } else {
                        ad = ad + "<EntityFilter><FullName>" + XmlResponseReader.EscapeXml(this.Criteria.GetCity()) + "</FullName></EntityFilter>";
                    }
                }
                // Searching by entity ListID throws error 752 unless the version passes "2.0",
                // even when a full name is also set.
                ai = this.Criteria.GetState().Equals("");
                if (!ai) {
                    ai = this.IsVersionNewerThan("2.0");
                    if (!ai) {
                        throw new QbErrorException(752, "QBXMLVersion must be 2.0 or greater to search by EntityId.");
                    }
                    ai = !this.findWithChildren;
                    if (!ai) {
                        ad = ad + "<EntityFilter><ListIDWithChildren>" + XmlResponseReader.EscapeXml(this.Criteria.GetState()) + "</ListIDWithChildren></EntityFilter>";
                    } else {
                        ad = ad + "<EntityFilter><ListID>" + XmlResponseReader.EscapeXml(this.Criteria.GetState()) + "</ListID></EntityFilter>";
                    }
                }
                // The account filter wrapper name is configurable through ReadProperty
                // ("AccountFilter"), so both account elements use whatever name was last set.
                ai = this.Criteria.GetZip().Equals("");
                string ap;
                string[] aq;
                if (!ai) {
                    ap = ad;
                    aq = new string[]{ap, "<", this.accountFilterName, "><FullName>", XmlResponseReader.EscapeXml(this.Criteria.GetZip()), "</FullName></", this.accountFilterName, ">"};
                    ad = System.String.Concat(aq);
                }
                ai = this.Criteria.GetCountry().Equals("");
                if (!ai) {
                    ap = ad;
                    aq = new string[]{ap, "<", this.accountFilterName, "><ListID>", XmlResponseReader.EscapeXml(this.Criteria.GetCountry()), "</ListID></", this.accountFilterName, ">"};
                    ad = System.String.Concat(aq);
                }
                // Only one reference-number filter is sent, by precedence: Contains, then
                // StartsWith, then EndsWith, then the From/To range when all three are empty.
                ai = this.Criteria.GetEmail().Equals("");
                if (!ai) {
                    ad = ad + "<RefNumberFilter><MatchCriterion>Contains</MatchCriterion><RefNumber>" + XmlResponseReader.EscapeXml(this.Criteria.GetEmail()) + "</RefNumber></RefNumberFilter>";
                } else {
                    ai = this.Criteria.GetContact().Equals("");
                    if (!ai) {
                        ad = ad + "<RefNumberFilter><MatchCriterion>StartsWith</MatchCriterion><RefNumber>" + XmlResponseReader.EscapeXml(this.Criteria.GetContact()) + "</RefNumber></RefNumberFilter>";
                    } else {
                        ai = this.Criteria.GetAddress().Equals("");
                        if (!ai) {
                            ad = ad + "<RefNumberFilter><MatchCriterion>EndsWith</MatchCriterion><RefNumber>" + XmlResponseReader.EscapeXml(this.Criteria.GetAddress()) + "</RefNumber></RefNumberFilter>";
                        } else {
                            ai = (this.Criteria.GetPhone().Equals("") && this.Criteria.GetFax().Equals(""));
                            if (!ai) {
                                ad += "<RefNumberRangeFilter>";
                                ai = this.Criteria.GetPhone().Equals("");
                                if (!ai) {
                                    ad = ad + "<FromRefNumber>" + XmlResponseReader.EscapeXml(this.Criteria.GetPhone()) + "</FromRefNumber>";
                                }
                                ai = this.Criteria.GetFax().Equals("");
                                if (!ai) {
                                    ad = ad + "<ToRefNumber>" + XmlResponseReader.EscapeXml(this.Criteria.GetFax()) + "</ToRefNumber>";
                                }
                                ad += "</RefNumberRangeFilter>";
                            }
                        }
                    }
                }
                // Paid status applies to types 3, 4 and 42: 2 writes PaidOnly, 3 writes
                // NotPaidOnly, and other values write nothing.
                ai = !(this.QueryType == 4 || this.QueryType == 3 || this.QueryType == 42);
                if (!ai) {
                    ai = !(this.Criteria.GetPaidStatus() == 2);
                    if (!ai) {
                        ad += "<PaidStatus>PaidOnly</PaidStatus>";
                    }
                    ai = !(this.Criteria.GetPaidStatus() == 3);
                    if (!ai) {
                        ad += "<PaidStatus>NotPaidOnly</PaidStatus>";
                    }
                }
                ai = (this.QueryType == 42 || base.HasSessionTicket() || !this.IsSslEnabled());
                if (!ai) {
                    ad += "<IncludeLineItems>true</IncludeLineItems>";
                }
                ai = (this.IsSslEnabled() || this.QueryType != 100 || !this.reportName.Equals("BuildAssembly"));
                if (!ai) {
                    ad = ad + "<IncludeComponentLineItems>" + (this.GetIncludeComponentLineItems() ? "true" : "false") + "</IncludeComponentLineItems>";
                }
                // The detail level element is written when StringUtil.NF gives false for the
                // filter value, only for type 100 with reportName "Transaction".
                ai = (StringUtil.NF(this.transactionDetailLevelFilter) || this.QueryType != 100 || !this.reportName.Equals("Transaction"));
                if (!ai) {
                    ad = ad + "<TransactionDetailLevelFilter>" + this.transactionDetailLevelFilter + "</TransactionDetailLevelFilter>";
                }
                ai = !this.GetCompanyFileName();
                if (!ai) {
                    ad += "<IncludeLinkedTxns>true</IncludeLinkedTxns>";
                }
                ag = ad;
            }
			return ag;
        }
        /// <summary>
        /// Parses a reply for the current type. Status codes above 1 go through ParseQbStatus and
        /// are thrown when it returns an exception with a non-zero code; status 1 is not treated as
        /// an error. Only after that check are ResponseData, the iterator ID, the remaining count
        /// and resultCount replaced.
        /// </summary>
        private void ParseResponse(string ad) {
            SearchQuery.ResponseParser ag = new SearchQuery.ResponseParser();
            ag.SetSignonEnabled(base.HasSessionTicket());
            ag.AllowStatus530 = base.IgnoreQboeWarnings;
            // The base root element name is the prefix ResponseParser uses to locate the
            // message-set status, for example prefix plus "MsgsRs".
            ag.SetMessagePrefix(base.GetRootElementName());
            int ai = ag.ParseXml(ad, this.GetRetElementName());
            bool aj = ai > 1;
            if (!aj) {
            } else {
                QbErrorException ak = this.ParseQbStatus(ai, ag.ErrorMessage, 4);
                aj = !(ak != null && ak.ErrorCode() != 0);
                if (!aj) {
                    throw ak;
                }
            }
            // One triple is produced for each record in Ids, taking the list ID and full name at
            // the same index; the conditional expressions fall back to empty strings when that
            // index is not below the bound of ListIds or FullNames.
            this.ResponseData = new ObjectList();
            for (int ap = 0; ap < ag.Ids.b(); ap++) {
                string aq = (ap < ag.ListIds.b()) ? ((string)ag.ListIds.h(ap)) : "";
                string ar = (ap < ag.FullNames.b()) ? ((string)ag.FullNames.h(ap)) : "";
                this.ResponseData.r(new StringTriple(aq, ar, (string)ag.Ids.h(ap)));
            }
            // These values feed IterateNextPage; a reply without iterator attributes sets the ID
            // to empty and the remaining count to 0, which ends paging.
            this.IsVersionAtMost(ag.IteratorId);
            this.BuildRequest(ag.RemainingCount);
            this.resultCount = ag.ReturnedCount;
        }
        /// <summary>
        /// Handles named settings. In each branch, when ad.pL() is true the current value is
        /// returned as text, otherwise the value from the message is stored and an empty string
        /// returned. C# renders the booleans in StopIterator and FullRequest as "True" or "False",
        /// the same as the explicit branches.
        /// </summary>
        protected internal override string ReadProperty(QbxmlMessage ad) {
            // Lets a caller supply reply text directly; it is parsed exactly as a sent request's
            // reply would be, replacing ResponseData.
            if (ad.Q("ParseResponse")) {
                this.ParseResponse(ad.pC());
                return "";
            }
            // Reading this name builds and returns the full request without sending it; writing it
            // does nothing.
            if (ad.Q("SearchAggregate")) {
                return ad.pL() ? this.GetRequestClosingTag() : "";
            }
            if (ad.Q("RefNumberCaseSensitive")) {
                if (ad.pL()) {
                    return this.refNumberCaseSensitive ? "True" : "False";
                }
                this.refNumberCaseSensitive = ad.pX();
                return "";
            }
            // EntityID maps to the Criteria state value, which the criteria builders send as the
            // entity ListID.
            if (ad.Q("EntityID")) {
                if (ad.pL()) {
                    return this.Criteria.GetState();
                }
                this.Criteria.SetState(ad.pC());
                return "";
            }
            if (ad.Q("IterateResults")) {
                if (ad.pL()) {
                    return this.iterateResults ? "True" : "False";
                }
                this.iterateResults = ad.pX();
                return "";
            }
            if (ad.Q("IteratorId")) {
                if (ad.pL()) {
                    return this.GetIteratorId();
                }
                this.IsVersionAtMost(ad.pC());
                return "";
            }
            if (ad.Q("FindWithChildren")) {
                if (ad.pL()) {
                    return this.findWithChildren ? "True" : "False";
                }
                this.findWithChildren = ad.pX();
                return "";
            }
            // This and the following Criteria branches recreate the record when it is null, so
            // they can be used after Criteria has been cleared.
            if (ad.Q("DeletionType")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetId();
                }
                this.Criteria.SetId(ad.pC());
                return "";
            }
            if (ad.Q("Date")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetTimeStamp();
                }
                this.Criteria.SetTimeStamp(ad.pC());
                return "";
            }
            if (ad.Q("CurrencyId")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetToken();
                }
                this.Criteria.SetToken(ad.pC());
                return "";
            }
            if (ad.Q("CurrencyName")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetExternalId();
                }
                this.Criteria.SetExternalId(ad.pC());
                return "";
            }
            if (ad.Q("RetrieveNamesOnly")) {
                if (ad.pL()) {
                    return this.retrieveNamesOnly ? "True" : "False";
                }
                this.retrieveNamesOnly = ad.pX();
                return "";
            }
            if (ad.Q("IncludeComponentLineItems")) {
                if (ad.pL()) {
                    return this.includeComponentLineItems ? "True" : "False";
                }
                this.includeComponentLineItems = ad.pX();
                return "";
            }
            if (ad.Q("TxnDateRangeFilterName")) {
                if (ad.pL()) {
                    return this.txnDateRangeFilterName;
                }
                this.txnDateRangeFilterName = ad.pC();
                return "";
            }
            if (ad.Q("ModifiedDateRangeFilterName")) {
                if (ad.pL()) {
                    return this.modifiedDateRangeFilterName;
                }
                this.modifiedDateRangeFilterName = ad.pC();
                return "";
            }
            if (ad.Q("TransactionDateStart")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetDescription();
                }
                this.Criteria.SetDescriptionText(ad.pC());
                return "";
            }
            if (ad.Q("TransactionDateEnd")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetNote();
                }
                this.Criteria.SetNoteText(ad.pC());
                return "";
            }
            if (ad.Q("IncludeRetElements")) {
                if (ad.pL()) {
                    return this.includeRetElements;
                }
                this.includeRetElements = ad.pC();
                return "";
            }
            if (ad.Q("TotalBalance")) {
                if (this.Criteria == null) {
                    this.Criteria = new AccountRecord2();
                }
                if (ad.pL()) {
                    return this.Criteria.GetTotalBalance();
                }
                this.Criteria.SetTotalBalance(ad.pC());
                return "";
            }
            if (ad.Q("RawSearchCriteriaXML")) {
                if (ad.pL()) {
                    return this.rawSearchCriteriaXml;
                }
                this.rawSearchCriteriaXml = ad.pC();
                return "";
            }
            if (ad.Q("StopIterator")) {
                if (ad.pL()) {
                    return this.stopIterator + "";
                }
                this.stopIterator = ad.pX();
                return "";
            }
            if (ad.Q("FullRequest")) {
                if (ad.pL()) {
                    return this.fullRequest + "";
                }
                this.fullRequest = ad.pX();
                return "";
            }
            if (ad.Q("MetaDataType")) {
                if (ad.pL()) {
                    return this.metaDataType + "";
                }
                this.metaDataType = ad.pR();
                return "";
            }
            // ResultCount can only be read; a write is accepted and ignored.
            if (ad.Q("ResultCount")) {
                if (ad.pL()) {
                    return this.resultCount + "";
                }
                return "";
            }
            if (ad.Q("TransactionDetailLevelFilter")) {
                if (ad.pL()) {
                    return this.transactionDetailLevelFilter;
                }
                this.transactionDetailLevelFilter = ad.pC();
                return "";
            }
            if (ad.Q("AccountFilter")) {
                if (ad.pL()) {
                    return this.accountFilterName;
                }
                this.accountFilterName = ad.pC();
                return "";
            }
            // Names not handled here fall through to the base class, so a name matched above
            // shadows any base setting of the same name.
            return base.ReadProperty(ad);
        }
        /// <summary>
        /// Fetches the next page of an iterator started by an earlier search. Checks run in this
        /// order and each throws: missing Criteria, no session or URL while in mode 0, no remaining
        /// records, version not passing "5.0" without base.IsQbPos(), iteration disabled, unset
        /// type, and a type that cannot iterate.
        /// </summary>
        public void IterateNextPage() {
            string ad, ag;
            bool ai = !(this.Criteria == null);
            if (!ai) {
                throw new QbErrorException(201, "You must set the SearchCriteria.");
            }
            // Mode 1 passes without a connection because nothing is sent; in mode 0 either a
            // non-empty session value or a non-empty Url is accepted.
            ai = (this.requestMode != 0 || !base.Session.O().Equals("") || !base.Url.Equals(""));
            if (!ai) {
                throw new QbErrorException(999, "You must open a persistant connection before calling this method.");
            }
            ai = this.GetIteratorRemainingCount() > 0;
            if (!ai) {
                throw new QbErrorException(201, "No results left to retrieve.");
            }
            ai = (this.IsVersionNewerThan("5.0") || base.IsQbPos());
            if (!ai) {
                throw new QbErrorException(752, "QBXMLVersion must be at least 5.0 to use this feature.");
            }
            ai = this.iterateResults;
            if (!ai) {
                throw new QbErrorException(201, "You must set the IterateResults configuration setting to True to use this feature.");
            }
            ai = !(this.QueryType == 0);
            if (!ai) {
                throw new QbErrorException(201, "QueryType must be specified prior to search.");
            }
            // The rejected types (2, 19, 22 to 36, 38) match those ShouldStartIterator never
            // starts.
            ai = (this.QueryType != 2 && this.QueryType != 19 && this.QueryType != 38 && (this.QueryType < 22 || this.QueryType > 36));
            if (!ai) {
                throw new QbErrorException(201, "This QueryType does not support Iterator Queries.");
            }
            ad = this.fullRequest ? base.BuildRequest(3) : "";
            ad = ad + "<" + this.GetRequestElementName();
            // Example: with iterator ID "X" and stopIterator false, the opening tag becomes
            // <InvoiceQueryRq iterator="Continue" iteratorID="X">.
            ad += (this.stopIterator ? " iterator=\"Stop\" iteratorID=\"" : " iterator=\"Continue\" iteratorID=\"");
            ad = ad + this.GetIteratorId() + "\">";
            object aj = ad;
            // MaxReturned is written unconditionally here, unlike the first request, so a zero
            // limit is sent as 0.
            object[] ak = new object[]{aj, "<MaxReturned>", this.HasSessionTicket(), "</MaxReturned>"};
            ad = System.String.Concat(ak);
            // Continuation pages repeat only the line-item and linked-transaction flags; filters
            // from the first request are not re-sent, the type 42 exclusion is not applied, and
            // the iterator ID carries the query.
            ai = !this.IsTransactionQuery();
            if (!ai) {
                ai = (base.HasSessionTicket() || !this.IsSslEnabled());
                if (!ai) {
                    ad += "<IncludeLineItems>true</IncludeLineItems>";
                }
                ai = !this.GetCompanyFileName();
                if (!ai) {
                    ad += "<IncludeLinkedTxns>true</IncludeLinkedTxns>";
                }
            }
            ad += this.IsQbPos();
            // Unlike the first request, OwnerID here is not gated on the "2.0" version check.
            ai = base.HasSessionTicket() || this.GetLocalAuth();
            if (!ai) {
                ai = (this.QueryType == 15 || this.QueryType == 100 || this.QueryType == 101 || this.QueryType == 22 || this.QueryType == 23 || this.QueryType == 24 || this.QueryType == 25 || this.QueryType == 26 || this.QueryType == 27 || this.QueryType == 28 || this.QueryType == 29 || this.QueryType == 30 || this.QueryType == 31 || this.QueryType == 34 || this.QueryType == 38 || this.QueryType == 32 || this.QueryType == 33 || this.QueryType == 35 || this.QueryType == 36 || this.QueryType == 43);
                if (!ai) {
                    ad += "<OwnerID>0</OwnerID>";
                }
            }
            ad = ad + "</" + this.GetRequestElementName() + ">";
            ad += (this.fullRequest ? base.GetRequestClosingTag() : "");
            this.lastRequest = ad;
            // Unlike IsEnforceMaxLength, lastRequest is assigned even in mode 0 before sending,
            // and the reply updates the iterator ID and remaining count for the following call.
            ai = !(this.requestMode == 1);
            if (!ai) {
            } else {
                ag = this.SendRawRequest(ad);
                NotifyMessage("Parsing XML Response.");
                this.ParseResponse(ag);
                this.lastResponse = ag;
            }
        }
        /// <summary>
        /// Optional reference: returns an empty string when both the ListID and the full name are
        /// empty.
        /// </summary>
        internal string BuildEntityRef(string ad, string ag, string ai) {
            string aj = this.BuildRefXml(ad, ag, ai, false);
            return aj;
        }
        /// <summary>
        /// Writes a reference element with escaped ListID and FullName children, each only when
        /// non-empty. Example: ("APAccountRef", "", "Payables", false) gives
        /// &lt;APAccountRef&gt;&lt;FullName&gt;Payables&lt;/FullName&gt;&lt;/APAccountRef&gt;.
        /// </summary>
        internal string BuildRefXml(string ad, string ag, string ai, bool aj) {
            string ak = "";
            string ap;
            bool aq = ag.Length <= 0 && !(ai.Length > 0);
            if (!aq) {
                ag = XmlResponseReader.EscapeXml(ag);
                ai = XmlResponseReader.EscapeXml(ai);
                ak = ak + "<" + ad + ">";
                aq = ag.Length <= 0;
                if (!aq) {
                    ak = ak + "<ListID>" + ag + "</ListID>";
                }
                aq = ai.Length <= 0;
                if (!aq) {
                    ak = ak + "<FullName>" + ai + "</FullName>";
                }
                ak = ak + "</" + ad + ">";
            } else {
                // With both values empty a required reference throws error 201 naming the element,
                // for example "PayeeEntityRef must be specified for this transaction."
                aq = !aj;
                if (!aq) {
                    throw new QbErrorException(201, ad + " must be specified for this transaction.");
                }
            }
            ap = ak;
            return ap;
        }
        /// <summary>
        /// Builds criteria for types 32, 33, 34 and 38, which have no list or transaction filter
        /// shape; any other type reaching here gets an empty string.
        /// </summary>
        internal string GetCompanyFile() {
            string ad = "";
            string[] ag;
            int ai;
            string aj;
            int ak = this.QueryType;
            bool ap;
            switch (ak) {
                // Bill-to-pay needs a payee (ListID from the state value, name from the city
                // value); the payables account is optional, and DueDate is written from the
                // timestamp even when it is empty.
                case 32: {
                    ad += this.BuildRefXml("PayeeEntityRef", this.Criteria.GetState(), this.Criteria.GetCity(), true);
                    ad += this.BuildEntityRef("APAccountRef", this.Criteria.GetCountry(), this.Criteria.GetZip());
                    ad = ad + "<DueDate>" + this.Criteria.GetTimeStamp() + "</DueDate>";
                    break;
                }
                // Assemblies-can-build requires both the assembly reference and the date, throwing
                // error 201 for either missing.
                case 33: {
                    ad += this.BuildRefXml("ItemInventoryAssemblyRef", this.Criteria.GetState(), this.Criteria.GetCity(), true);
                    ap = !(this.Criteria.GetTimeStamp().Length == 0);
                    if (!ap) {
                        throw new QbErrorException(201, "Date is required for ItemAssembliesCanBuild queries.");
                    }
                    ad = ad + "<TxnDate>" + this.Criteria.GetTimeStamp() + "</TxnDate>";
                    break;
                }
                // Deleted-list queries require DeletionType in the Criteria ID; each element of
                // the array StringUtil.y returns for it and "," becomes one ListDelType.
                case 34: {
                    ap = !(this.Criteria.GetId().Length == 0);
                    if (!ap) {
                        throw new QbErrorException(201, "DeletionType is required for ListDeleted queries.");
                    }
                    // Inside case 34 the type test always picks ListDelType, and inside case 38 it
                    // always picks TxnDelType, so the values are written without escaping under
                    // the element for that type.
                    ag = StringUtil.y(this.Criteria.GetId(), ",");
                    for (ai = 0; ai < ag.Length; ai++) {
                        ap = !(this.QueryType == 34);
                        if (!ap) {
                            ad = ad + "<ListDelType>" + ag[ai] + "</ListDelType>";
                        } else {
                            ad = ad + "<TxnDelType>" + ag[ai] + "</TxnDelType>";
                        }
                    }
                    // The deleted-date range is written when either bound is set, and both From
                    // and To elements appear even if one of them is empty.
                    ap = this.Criteria.GetDescription().Length <= 0 && !(this.Criteria.GetNote().Length > 0);
                    if (!ap) {
                        ad += "<DeletedDateRangeFilter>";
                        ad = ad + "<FromDeletedDate>" + this.Criteria.GetDescription() + "</FromDeletedDate>";
                        ad = ad + "<ToDeletedDate>" + this.Criteria.GetNote() + "</ToDeletedDate>";
                        ad += "</DeletedDateRangeFilter>";
                    }
                    break;
                }
                // Deleted-transaction queries follow the same rules as case 34, using TxnDelType
                // elements.
                case 38: {
                    ap = !(this.Criteria.GetId().Length == 0);
                    if (!ap) {
                        throw new QbErrorException(201, "DeletionType is required for TxnDeleted queries.");
                    }
                    ag = StringUtil.y(this.Criteria.GetId(), ",");
                    for (ai = 0; ai < ag.Length; ai++) {
                        ap = !(this.QueryType == 34);
                        if (!ap) {
                            ad = ad + "<ListDelType>" + ag[ai] + "</ListDelType>";
                        } else {
                            ad = ad + "<TxnDelType>" + ag[ai] + "</TxnDelType>";
                        }
                    }
					ap = this.Criteria.GetDescription().Length <= 0 && !(this.Criteria.GetNote().Length > 0);
                    if (!ap) {
                        ad += "<DeletedDateRangeFilter>";
                        ad = ad + "<FromDeletedDate>" + this.Criteria.GetDescription() + "</FromDeletedDate>";
                        ad = ad + "<ToDeletedDate>" + this.Criteria.GetNote() + "</ToDeletedDate>";
                        ad += "</DeletedDateRangeFilter>";
                    }
                    break;
                }
            }
            aj = ad;
            return aj;
        }
        /// <summary>
        /// Returns IncludeRetElement XML built from includeRetElements; it is not the boolean
        /// base.IsQbPos(). Nothing is written when the version fails "4.0", names-only is on, the
        /// list is empty, or SupportsIncludeRetElement is false.
        /// </summary>
        internal string IsQbPos() {
            string ad = "";
            string[] ag;
            bool ai;
            int aj;
            string ak;
            bool ap = !this.IsVersionNewerThan("4.0") || this.GetLocalAuth() || this.includeRetElements.Length <= 0 || !this.SupportsIncludeRetElement();
            if (!ap) {
                ag = StringUtil.y(this.includeRetElements, ",");
                ap = !(ag != null);
                if (!ap) {
                    ai = false;
                    // Values are written in the given order; the case-insensitive comparison only
                    // records whether ListID was among them.
                    for (aj = 0; aj < ag.Length; aj++) {
                        ap = !(string.Compare(ag[aj], "ListID", System.StringComparison.OrdinalIgnoreCase) == 0);
                        if (!ap) {
                            ai = true;
                        }
                        ad = ad + "<IncludeRetElement>" + ag[aj] + "</IncludeRetElement>";
                    }
                    // ListID is appended when missing, since ParseResponse pairs records with
                    // their IDs. Example: "TxnID,RefNumber" yields TxnID, RefNumber and then
                    // ListID.
                    ap = ai;
                    if (!ap) {
                        ad += "<IncludeRetElement>ListID</IncludeRetElement>";
                    }
                }
            }
            ak = ad;
            return ak;
        }
        /// <summary>
        /// True only when linked transactions were requested and the type is one of those listed;
        /// for example type 7 never gets IncludeLinkedTxns, whatever the setting.
        /// </summary>
        internal bool GetCompanyFileName() {
            bool ad = false;
            bool ag = !this.includeLinkedTxns;
            if (!ag) {
                switch (this.QueryType) {
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                case 9:
                case 10:
                case 11:
                case 13:
                case 14:
                case 39:
                case 42:
                case 100:
                    ad = true;
                    break;
                default:
                    ad = false;
                    break;
                }
            }
            return ad;
        }
        /// <summary>
        /// Event-driven reader of one reply. ParseXml first checks status codes in the leading
        /// text, then runs XmlParser with this object as callback target; OnStartElement,
        /// OnCharacters and OnEndElement copy each expected record's elements into a buffer and
        /// collect its first TxnID or ListID and its Name or FullName into parallel lists.
        /// </summary>
        internal sealed class ResponseParser : ParserCallbacks {
            public string ErrorMessage;
            private string responseXml;
            private string expectedName;
            private string messagePrefix;
            /// <summary>
            /// Record-capture states: awaitingRecord waits for the next expected record element,
            /// inRecord copies tags and text into recordBuffer, awaitingId waits for the first ID
            /// element, and captureId takes that ID's text.
            /// </summary>
            private bool awaitingRecord;
            private bool inRecord;
            private bool awaitingId;
            private bool captureId;
            private XmlBuffer recordBuffer;
            private XmlParser parser;
            /// <summary>
            /// Name-capture states: awaitingName waits for a Name or FullName directly under the
            /// record, captureName appends text to the current name, and awaitingFullName lets a
            /// FullName right after Name also be captured.
            /// </summary>
            private bool captureName;
            private bool awaitingName;
            private bool awaitingFullName;
            /// <summary>
            /// Set by OnEndElement when a record closes while an ID element is still awaiting its
            /// text; ParseXml throws it after parsing.
            /// </summary>
            private QbException parseError;

            public void SetSignonEnabled(bool ad) {
                this.signonEnabled = ad;
            }

            public void SetMessagePrefix(string ad) {
                this.messagePrefix = ad;
            }

            /// <summary>
            /// When true, status 530 is treated as success, but only if the signon status was also
            /// checked.
            /// </summary>
            public bool AllowStatus530 = false;

            /// <summary>
            /// Ids holds the buffered XML of each record; ListIds and FullNames receive one entry
            /// each time an ID's text is captured, which keeps the same index for the ID and its
            /// name.
            /// </summary>
            public ObjectList Ids = new ObjectList();

            public ObjectList ListIds = new ObjectList();

            public ObjectList FullNames = new ObjectList();

            private bool signonEnabled = false;

            /// <summary>
            /// Counts start elements so the third one can be read for iterator attributes.
            /// </summary>
            private int elementCount = 0;

            public string IteratorId = "";

            public int ReturnedCount = 0;

            public int RemainingCount = 0;

            /// <summary>
            /// Names of currently open elements, pushed at the end of OnStartElement, so its last
            /// entry is the parent of the element being opened.
            /// </summary>
            private ObjectList elementStack = new ObjectList();

            private byte openBracket = 60;

            private byte closeBracket = 62;

            private byte slash = 47;

            /// <summary>
            /// Exact match, or for the "Item*Ret" pattern any name starting with "Item" and ending
            /// with "Ret", such as "ItemServiceRet"; with any other expected name, other names
            /// never match.
            /// </summary>
            public bool MatchesExpectedName(string ad) {
                bool ag;
                bool ai = this.expectedName.Equals(ad);
                if (!ai) {
                    bool aj = this.expectedName.Equals("Item*Ret");
                    if (!aj) {
                        ag = false;
                    } else {
                        ag = (ad.StartsWith("Item") && ad.EndsWith("Ret"));
                    }
                } else {
                    ag = true;
                }
				return ag;
            }

            /// <summary>
            /// Handles each opening tag: reads iterator attributes from the third element, starts a
            /// record at an expected element, and inside a record tracks IDs and names and copies
            /// the tag name (without attributes) into the buffer.
            /// </summary>
            public void OnStartElement(string ad, string ag, string ai, bool aj) {
                this.elementCount++;
                // Each attribute is read in its own try block, so a missing or non-numeric value
                // only resets that one field to empty or 0.
                bool ak = !(this.elementCount == 3);
                if (!ak) {
                    try {
                        this.IteratorId = this.parser.tC("iteratorID");
                    } catch (System.Exception) {
                        this.IteratorId = "";
                    }
                    try {
                        string ap = this.parser.tC("retCount");
                        this.ReturnedCount = ((ap.Length == 0) ? 0 : int.Parse(ap));
                    } catch (System.Exception) {
                        this.ReturnedCount = 0;
                    }
                    try {
                        string aq = this.parser.tC("iteratorRemainingCount");
                        this.RemainingCount = ((aq.Length == 0) ? 0 : int.Parse(aq));
                    } catch (System.Exception) {
                        this.RemainingCount = 0;
                    }
                }
                // Opening an expected record element resets all capture flags and starts a fresh
                // buffer with the element's tag.
                ak = !this.awaitingRecord;
                if (!ak) {
                    ak = !this.MatchesExpectedName(ag);
                    if (!ak) {
                        this.recordBuffer = new XmlBuffer();
                        this.awaitingRecord = false;
                        this.inRecord = true;
                        this.awaitingId = true;
                        this.captureId = false;
                        this.awaitingName = true;
                        this.captureName = false;
                        this.awaitingFullName = false;
                        XmlBuffer bl = this.recordBuffer;
                        byte[] array = new byte[]{this.openBracket};
                        bl.P(array);
                        this.recordBuffer.i(StringUtil.NQ(ag));
                        this.recordBuffer.y(this.closeBracket);
                    }
                } else {
                    ak = !this.inRecord;
                    if (!ak) {
                        ak = !this.awaitingId;
                        if (!ak) {
                            ak = !(ag != null);
                            if (!ak) {
                                // Only the first TxnID or ListID in a record is captured, since
                                // awaitingId is then cleared. A TxnID also disables name capture,
                                // so transaction records keep an empty name.
                                ak = (!ag.Equals("TxnID") && !ag.Equals("ListID"));
                                if (!ak) {
                                    this.awaitingId = false;
                                    this.captureId = true;
                                    ak = !ag.Equals("TxnID");
                                    if (!ak) {
                                        this.awaitingName = false;
                                    }
                                }
                            }
                        }
                        // When the element opened right after a captured Name is FullName, capture
                        // turns on again for it, so the FullName text is collected for the current
                        // record's entry.
                        ak = !this.awaitingFullName;
                        if (!ak) {
                            this.awaitingFullName = false;
                            ak = !(ag != null);
                            if (!ak) {
                                ak = !ag.Equals("FullName");
                                if (!ak) {
                                    this.captureName = true;
                                    this.FullNames.d("", this.FullNames.b() - 1);
                                }
                            }
                        }
                        // A Name or FullName counts only when its parent is the record element
                        // itself, so nested references such as a customer's FullName inside a
                        // child element are not taken as the record's name.
                        ak = !this.awaitingName;
                        if (!ak) {
                            ak = !(ag != null);
                            if (!ak) {
                                ak = (!ag.Equals("FullName") && !ag.Equals("Name"));
                                if (!ak) {
                                    string ar = (string)this.elementStack.n(this.elementStack.b() - 1);
                                    ak = !this.MatchesExpectedName(ar);
                                    if (!ak) {
                                        this.awaitingName = false;
                                        this.captureName = true;
                                        ak = !ag.Equals("Name");
                                        if (!ak) {
                                            this.awaitingFullName = true;
                                        }
                                    }
                                }
                            }
                        }
                        // Every start tag inside the record is copied, so the buffered XML keeps
                        // the nesting but not attributes.
                        this.recordBuffer.y(this.openBracket);
                        this.recordBuffer.i(StringUtil.NQ(ag));
                        this.recordBuffer.y(this.closeBracket);
                    }
                }
                this.elementStack.Add(ag);
            }

            /// <summary>
            /// Inside a record the raw text is copied to the buffer; ID and name text is also
            /// routed to the parallel lists.
            /// </summary>
            public void OnCharacters(byte[] ad) {
                bool ag = !this.inRecord;
                if (!ag) {
                    this.recordBuffer.i(ad);
                }
                // Adding an empty FullNames entry together with each ID keeps both lists the same
                // length before any name text arrives.
                ag = !this.captureId;
                if (!ag) {
                    this.ListIds.Add(StringUtil.NJ(ad));
                    this.FullNames.Add("");
                    this.captureId = false;
                }
                // Text is appended to the last FullNames entry instead of replacing it, so several
                // character callbacks for one element accumulate.
                ag = !this.captureName;
                if (!ag) {
                    int ai = this.FullNames.b() - 1;
                    string aj = (string)this.FullNames.h(ai);
                    aj += StringUtil.NJ(StringUtil.l(9, ad));
                    this.FullNames.d(aj, ai);
                }
            }

            public void OnComment(string ad) {
            }

            /// <summary>
            /// Writes the closing tag into the buffer; at the record's own closing tag it stores
            /// the buffer in Ids and waits for the next record.
            /// </summary>
            public void OnEndElement(string ad, string ag, string ai, bool aj) {
                bool ak = !this.inRecord;
                if (!ak) {
                    this.recordBuffer.y(this.openBracket);
                    this.recordBuffer.y(this.slash);
                    this.recordBuffer.i(StringUtil.NQ(ag));
                    this.recordBuffer.y(this.closeBracket);
                    ak = !this.MatchesExpectedName(ag);
                    if (!ak) {
                        // If an ID element opened but no text followed before the record ends,
                        // error 901 is kept for ParseXml to throw; the record is still added.
                        ak = !this.captureId;
                        if (!ak) {
                            this.parseError = new QbErrorException(901, "Internal Error: Failed to find ID.");
                        }
                        this.Ids.Add(this.recordBuffer.n());
                        this.awaitingRecord = true;
                        this.inRecord = false;
                    } else {
                        // Closing a Name or FullName ends name capture so later text in the record
                        // is not appended.
                        ak = (!this.captureName || ag == null || (!ag.Equals("Name") && !ag.Equals("FullName")));
                        if (!ak) {
                            this.captureName = false;
                        }
                    }
                }
                // Balances the push in OnStartElement, keeping the stack's last entry equal to the
                // current parent.
                this.elementStack.V(this.elementStack.b() - 1);
            }

            /// <summary>
            /// These callbacks have empty bodies, so document boundaries, warnings, entity
            /// references, processing instructions and doctype declarations do not affect the
            /// captured data.
            /// </summary>
            public void OnDocumentStart(string ad) {
            }

            public void OnWarning(int ad, string ag) {
            }

            public void OnEntityReference(string ad, string[] ag) {
            }

            public void OnEndDocument(string ad) {
            }

            public void OnStartDocument(string ad) {
            }

            public void OnEvdefenSection(string ad) {
            }

            public void OnProcessingInstruction(string ad, string ag) {
            }

            public void OnDocumentType(string ad, string ag) {
            }

            /// <summary>
            /// Turns a failed search result of -1 into an exception, which ParseXml reports as
            /// error 901.
            /// </summary>
            public int RequireValidIndex(int ad) {
                bool ag = ad == -1;
                if (!ag) {
                } else {
                    throw new System.Exception("Failure to parse string.");
                }
                return ad;
            }

            /// <summary>
            /// True when the leading text does not begin with the expected record element, which is
            /// the usual case for a full reply and triggers status checks. For a pattern, the text
            /// between the first "&lt;" and the next "&gt;" is tested with MatchesExpectedName.
            /// </summary>
            private bool IsUnexpectedResponse(string ad) {
                bool ag;
                bool ai = this.expectedName.Contains("*");
                if (!ai) {
                    ag = !ad.StartsWith("<" + this.expectedName);
                } else {
                    int aj = ad.IndexOf("<");
                    bool ak = aj != -1;
                    if (!ak) {
                        ag = true;
                    } else {
                        int ap = ad.IndexOf(">", aj);
                        bool aq = ap != -1;
                        if (!aq) {
                            ag = true;
                        } else {
                            string ar = StringUtil.V(ad, aj + 1, ap);
                            ag = !this.MatchesExpectedName(ar);
                        }
                    }
                }
				return ag;
            }

            /// <summary>
            /// Finds the marker, then the first statusCode attribute after it, and returns its
            /// value; "0" returns 0 without reading a message. A non-zero code also stores
            /// statusMessage in ErrorMessage.
            /// </summary>
            private int ReadStatusCode(string ad, string ag) {
                int ai = 0;
                int aj = this.RequireValidIndex(ad.IndexOf(ag));
                // 12 is the length of the text statusCode=" so the index lands on the first digit.
                int ak = this.RequireValidIndex(ad.IndexOf("statusCode=\"", aj)) + 12;
                int ap = this.RequireValidIndex(ad.IndexOf("\"", ak));
                string ar = StringUtil.V(ad, ak, ap);
                bool aq = !ar.Equals("0");
                if (!aq) {
                } else {
                    ai = int.Parse(ar);
                    // 15 is the length of statusMessage=" so the index lands on the message text;
                    // this search starts at the beginning of the text, not after the marker.
                    int @as = this.RequireValidIndex(ad.IndexOf("statusMessage=\"")) + 15;
                    int ay = this.RequireValidIndex(ad.IndexOf("\"", @as));
                    this.ErrorMessage = XmlResponseReader.UnescapeXml(StringUtil.V(ad, @as, ay));
                }
                return ai;
            }

            /// <summary>
            /// Returns the first non-zero status found, or 0 after a successful record parse. Any
            /// exception during the status checks, including a missing marker or a non-numeric
            /// code, becomes error 901.
            /// </summary>
            public int ParseXml(string ad, string ag) {
                int ai = 0;
                try {
                    this.responseXml = ad;
                    this.expectedName = ag;
                    this.awaitingRecord = true;
                    this.inRecord = false;
                    this.elementCount = 0;
                    this.IteratorId = "";
                    this.ReturnedCount = 0;
                    this.RemainingCount = 0;
                    // Status attributes are looked for only in the first 1000 characters, which
                    // keeps the checks from scanning large replies.
                    string aj = (ad.Length > 1000) ? StringUtil.V(ad, 0, 1000) : ad;
                    bool ak = !this.IsUnexpectedResponse(aj);
                    if (!ak) {
                        ak = !this.signonEnabled;
                        if (!ak) {
                            // The signon status is checked first when enabled, and the message-set
                            // status only when that one is 0.
                            ai = this.ReadStatusCode(aj, "SignonMsgsRs");
                        }
                        ak = !(ai == 0);
                        if (!ak) {
                            ai = this.ReadStatusCode(aj, this.messagePrefix + "MsgsRs");
                        }
                    }
                } catch (System.Exception) {
                    throw new QbErrorException(901, "XML Parser Error in Search.", "");
                }
                // Example: a reply with signon status 530, signon enabled and AllowStatus530 true
                // is parsed as if its status were 0.
                bool ap = ai == 530 && this.signonEnabled && this.AllowStatus530;
                if (!ap) {
                } else {
                    ai = 0;
                }
                // Records are parsed only for status 0; a non-zero status is returned without
                // touching Ids, so the caller's check decides whether to throw.
                ap = !(ai == 0);
                if (!ap) {
                    this.parseError = null;
                    this.parser = new XmlParser(this, new object());
                    this.parser.tY(false);
                    this.parser.tt(true);
                    this.parser.tN(ad);
                    // A missing-ID error found in any record is thrown after the whole document
                    // has been walked.
                    ap = !(this.parseError != null);
                    if (!ap) {
                        throw this.parseError;
                    }
                }
				return ai;
            }
        }
    }
}

/*
 * Defines a closed set of general detail report type values. Each value is a ReportFilterElement
 * whose tag is GeneralDetailReportType and whose text is the value's name, so writing one produces
 * <GeneralDetailReportType>name</GeneralDetailReportType>. The constructor is private, so the 34
 * static readonly instances are the only values, and callers can compare them by reference. Parse
 * turns an input string into one of those shared instances by comparing it, ignoring case, with
 * each stored name in declaration order, and throws an ErrorFactory error when the input is null
 * or matches nothing. GetAllNames returns a prebuilt, uppercased, comma-separated list of the same
 * names in the same order.
 */
namespace QuickBooksConnector {
    /// <summary>
    /// Enumeration for DetailTypes.
    /// </summary>
    internal sealed class GeneralDetailReportType : ReportFilterElement {
        /// <summary>
        /// Returns the value exactly as given at construction, for example "1099Detail" for
        /// Detail1099. Parse lowercases this value before comparing and the allNames initializer
        /// uppercases it, so the case used here only changes the text written into the request, not
        /// what Parse accepts or what GetAllNames shows.
        /// </summary>
        public string GetName() {
            string result = this.name;
            return result;
        }
        
        /// <summary>
        /// Holds the same value handed to the base constructor as the element text. The base keeps
        /// its copy private, so GetName, Parse and allNames all read this field. The empty
        /// initializer runs before the constructor body, which always overwrites it.
        /// </summary>
        private string name = "";
        
        /// <summary>
        /// Private, so no values beyond the static fields below can exist. Every instance shares
        /// the tag name GeneralDetailReportType and differs only in its text, which is why Parse
        /// returns one of the shared instances instead of building a new one.
        /// </summary>
        private GeneralDetailReportType(string value) : 
                base("GeneralDetailReportType", value) {
            this.name = value;
        }
        
        /// <summary>
        /// Parser from string representation to enum value.
        /// </summary>
        /// <param name="value">
        /// string representation of value.
        /// </param>
        /// <returns>
        /// enum value.
        /// </returns>
        public static GeneralDetailReportType Parse(string value) {
            // Null is rejected before any ToLower call could be made on it. The error uses code
            // "500" and only the type label as its argument, so the message names no value.
            if ((value == null)) {
                string code = "500";
                // The {0} placeholder matches args[0] set below. The code, the message and args
                // are handed to ErrorFactory.CreateError, and the object it returns is thrown.
                string message = "{0} parsing error. The value cannot be null.";
                object[] args = new object[1];
                args[0] = "QBENGeneralDetailReportTypeType";
                throw ErrorFactory.CreateError(code, message, args);
            }
            // The input is lowercased once and compared with each lowercased stored name. The
            // match ignores case but is otherwise exact: nothing is trimmed and prefixes do not
            // match, so " Journal" or "journ" falls through to the final error branch. For example
            // "generalledger", "GENERALLEDGER" and "GeneralLedger" all return the GeneralLedger
            // instance.
            string lowered = value.ToLower();
            GeneralDetailReportType result;
            // Tests run in declaration order and stop at the first equal name. Every stored name
            // is distinct, so the order only changes how many comparisons a lookup takes.
            // "1099detail" matches on this first test and returns Detail1099. "Detail1099", the
            // field name, matches nothing and is rejected.
            if (Detail1099.GetName().ToLower().Equals(lowered)) {
                result = Detail1099;
            }
            else {
                if (AuditTrail.GetName().ToLower().Equals(lowered)) {
                    result = AuditTrail;
                }
                else {
                    if (BalanceSheetDetail.GetName().ToLower().Equals(lowered)) {
                        result = BalanceSheetDetail;
                    }
                    else {
                        if (CheckDetail.GetName().ToLower().Equals(lowered)) {
                            result = CheckDetail;
                        }
                        else {
                            if (CustomerBalanceDetail.GetName().ToLower().Equals(lowered)) {
                                result = CustomerBalanceDetail;
                            }
                            else {
                                if (DepositDetail.GetName().ToLower().Equals(lowered)) {
                                    result = DepositDetail;
                                }
                                else {
                                    if (EstimatesByJob.GetName().ToLower().Equals(lowered)) {
                                        result = EstimatesByJob;
                                    }
                                    else {
                                        if (ExpenseByVendorDetail.GetName().ToLower().Equals(lowered)) {
                                            result = ExpenseByVendorDetail;
                                        }
                                        else {
                                            if (GeneralLedger.GetName().ToLower().Equals(lowered)) {
                                                result = GeneralLedger;
                                            }
                                            else {
                                                if (IncomeByCustomerDetail.GetName().ToLower().Equals(lowered)) {
                                                    result = IncomeByCustomerDetail;
                                                }
                                                else {
                                                    if (IncomeTaxDetail.GetName().ToLower().Equals(lowered)) {
                                                        result = IncomeTaxDetail;
                                                    }
                                                    else {
                                                        if (InventoryValuationDetail.GetName().ToLower().Equals(lowered)) {
                                                            result = InventoryValuationDetail;
                                                        }
                                                        else {
                                                            if (JobProgressInvoicesVsEstimates.GetName().ToLower().Equals(lowered)) {
                                                                result = JobProgressInvoicesVsEstimates;
                                                            }
                                                            else {
                                                                if (Journal.GetName().ToLower().Equals(lowered)) {
                                                                    result = Journal;
                                                                }
                                                                else {
                                                                    if (MissingChecks.GetName().ToLower().Equals(lowered)) {
                                                                        result = MissingChecks;
                                                                    }
                                                                    else {
                                                                        if (OpenInvoices.GetName().ToLower().Equals(lowered)) {
                                                                            result = OpenInvoices;
                                                                        }
                                                                        else {
                                                                            // Equality is whole-string, so "openpos" returns
                                                                            // OpenPOs here and never reaches OpenPOsByJob.
                                                                            // "openposbyjob" fails this test and matches on the
                                                                            // next one.
                                                                            if (OpenPOs.GetName().ToLower().Equals(lowered)) {
                                                                                result = OpenPOs;
                                                                            }
                                                                            else {
                                                                                if (OpenPOsByJob.GetName().ToLower().Equals(lowered)) {
                                                                                    result = OpenPOsByJob;
                                                                                }
                                                                                else {
                                                                                    // The stored value uses the singular "Order", so
                                                                                    // "OpenSalesOrdersByCustomer" matches neither this
                                                                                    // branch nor the next and ends in the error branch.
                                                                                    if (OpenSalesOrderByCustomer.GetName().ToLower().Equals(lowered)) {
                                                                                        result = OpenSalesOrderByCustomer;
                                                                                    }
                                                                                    else {
                                                                                        if (OpenSalesOrderByItem.GetName().ToLower().Equals(lowered)) {
                                                                                            result = OpenSalesOrderByItem;
                                                                                        }
                                                                                        else {
                                                                                            if (PendingSales.GetName().ToLower().Equals(lowered)) {
                                                                                                result = PendingSales;
                                                                                            }
                                                                                            else {
                                                                                                if (ProfitAndLossDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                    result = ProfitAndLossDetail;
                                                                                                }
                                                                                                else {
                                                                                                    if (PurchaseByItemDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                        result = PurchaseByItemDetail;
                                                                                                    }
                                                                                                    else {
                                                                                                        if (PurchaseByVendorDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                            result = PurchaseByVendorDetail;
                                                                                                        }
                                                                                                        else {
                                                                                                            if (SalesByCustomerDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                                result = SalesByCustomerDetail;
                                                                                                            }
                                                                                                            else {
                                                                                                                if (SalesByItemDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                                    result = SalesByItemDetail;
                                                                                                                }
                                                                                                                else {
                                                                                                                    if (SalesByRepDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                                        result = SalesByRepDetail;
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        // The Txn names share a prefix but differ in full.
                                                                                                                        // "txnlistbydate" fails the TxnDetailByAccount and
                                                                                                                        // TxnListByCustomer tests and returns TxnListByDate
                                                                                                                        // two branches further down.
                                                                                                                        if (TxnDetailByAccount.GetName().ToLower().Equals(lowered)) {
                                                                                                                            result = TxnDetailByAccount;
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if (TxnListByCustomer.GetName().ToLower().Equals(lowered)) {
                                                                                                                                result = TxnListByCustomer;
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if (TxnListByDate.GetName().ToLower().Equals(lowered)) {
                                                                                                                                    result = TxnListByDate;
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    if (TxnListByVendor.GetName().ToLower().Equals(lowered)) {
                                                                                                                                        result = TxnListByVendor;
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        // Adding a value takes three matching edits: a
                                                                                                                                        // static instance, a branch in this chain before the
                                                                                                                                        // final else, and a term in the allNames
                                                                                                                                        // concatenation. Without the branch, Parse rejects a
                                                                                                                                        // value that GetAllNames still lists. Without the
                                                                                                                                        // term, the value parses but is missing from
                                                                                                                                        // GetAllNames.
                                                                                                                                        if (UnpaidBillsDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                                                            result = UnpaidBillsDetail;
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            if (UnbilledCostsByJob.GetName().ToLower().Equals(lowered)) {
                                                                                                                                                result = UnbilledCostsByJob;
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                if (VendorBalanceDetail.GetName().ToLower().Equals(lowered)) {
                                                                                                                                                    result = VendorBalanceDetail;
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    // Reached only when no stored name matched. args[1]
                                                                                                                                                    // receives the original input, not its lowered form,
                                                                                                                                                    // so "Bogus" is reported as [Bogus]. As in the null
                                                                                                                                                    // case, the code is "500".
                                                                                                                                                    string code = "500";
                                                                                                                                                    string message = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
                                                                                                                                                    object[] args = new object[2];
                                                                                                                                                    args[0] = "QBENGeneralDetailReportTypeType";
                                                                                                                                                    args[1] = value;
                                                                                                                                                    throw ErrorFactory.CreateError(code, message, args);
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // result is definitely assigned here because every path either assigns one of the
            // static instances or throws. Parse therefore never returns null.
            return result;
        }
        
        /// <summary>
        /// Returns the string built once during type initialization, not one rebuilt on each call.
        /// The names are uppercased: the list begins "1099DETAIL, AUDITTRAIL, BALANCESHEETDETAIL"
        /// and ends with "VENDORBALANCEDETAIL".
        /// </summary>
        public static string GetAllNames() {
            string result = allNames;
            return result;
        }

        /// <summary>
        /// The field is named Detail1099 but its value is "1099Detail". That value is what Parse
        /// matches, what GetName returns and what is written as the element text.
        /// </summary>
        public static readonly GeneralDetailReportType Detail1099 = new GeneralDetailReportType("1099Detail");
        
        public static readonly GeneralDetailReportType AuditTrail = new GeneralDetailReportType("AuditTrail");
        
        public static readonly GeneralDetailReportType BalanceSheetDetail = new GeneralDetailReportType("BalanceSheetDetail");
        
        public static readonly GeneralDetailReportType CheckDetail = new GeneralDetailReportType("CheckDetail");
        
        public static readonly GeneralDetailReportType CustomerBalanceDetail = new GeneralDetailReportType("CustomerBalanceDetail");
        
        public static readonly GeneralDetailReportType DepositDetail = new GeneralDetailReportType("DepositDetail");
        
        public static readonly GeneralDetailReportType EstimatesByJob = new GeneralDetailReportType("EstimatesByJob");
        
        public static readonly GeneralDetailReportType ExpenseByVendorDetail = new GeneralDetailReportType("ExpenseByVendorDetail");
        
        public static readonly GeneralDetailReportType GeneralLedger = new GeneralDetailReportType("GeneralLedger");
        
        public static readonly GeneralDetailReportType IncomeByCustomerDetail = new GeneralDetailReportType("IncomeByCustomerDetail");
        
        public static readonly GeneralDetailReportType IncomeTaxDetail = new GeneralDetailReportType("IncomeTaxDetail");
        
        public static readonly GeneralDetailReportType InventoryValuationDetail = new GeneralDetailReportType("InventoryValuationDetail");
        
        public static readonly GeneralDetailReportType JobProgressInvoicesVsEstimates = new GeneralDetailReportType("JobProgressInvoicesVsEstimates");
        
        public static readonly GeneralDetailReportType Journal = new GeneralDetailReportType("Journal");
        
        public static readonly GeneralDetailReportType MissingChecks = new GeneralDetailReportType("MissingChecks");
        
        public static readonly GeneralDetailReportType OpenInvoices = new GeneralDetailReportType("OpenInvoices");
        
        public static readonly GeneralDetailReportType OpenPOs = new GeneralDetailReportType("OpenPOs");
        
        public static readonly GeneralDetailReportType OpenPOsByJob = new GeneralDetailReportType("OpenPOsByJob");
        
        public static readonly GeneralDetailReportType OpenSalesOrderByCustomer = new GeneralDetailReportType("OpenSalesOrderByCustomer");
        
        public static readonly GeneralDetailReportType OpenSalesOrderByItem = new GeneralDetailReportType("OpenSalesOrderByItem");
        
        public static readonly GeneralDetailReportType PendingSales = new GeneralDetailReportType("PendingSales");
        
        public static readonly GeneralDetailReportType ProfitAndLossDetail = new GeneralDetailReportType("ProfitAndLossDetail");
        
        public static readonly GeneralDetailReportType PurchaseByItemDetail = new GeneralDetailReportType("PurchaseByItemDetail");
        
        public static readonly GeneralDetailReportType PurchaseByVendorDetail = new GeneralDetailReportType("PurchaseByVendorDetail");
        
        public static readonly GeneralDetailReportType SalesByCustomerDetail = new GeneralDetailReportType("SalesByCustomerDetail");
        
        public static readonly GeneralDetailReportType SalesByItemDetail = new GeneralDetailReportType("SalesByItemDetail");
        
        public static readonly GeneralDetailReportType SalesByRepDetail = new GeneralDetailReportType("SalesByRepDetail");
        
        public static readonly GeneralDetailReportType TxnDetailByAccount = new GeneralDetailReportType("TxnDetailByAccount");
        
        public static readonly GeneralDetailReportType TxnListByCustomer = new GeneralDetailReportType("TxnListByCustomer");
        
        public static readonly GeneralDetailReportType TxnListByDate = new GeneralDetailReportType("TxnListByDate");
        
        public static readonly GeneralDetailReportType TxnListByVendor = new GeneralDetailReportType("TxnListByVendor");
        
        public static readonly GeneralDetailReportType UnpaidBillsDetail = new GeneralDetailReportType("UnpaidBillsDetail");
        
        /// <summary>
        /// Declared after UnpaidBillsDetail rather than in alphabetical order. allNames follows
        /// declaration order, so GetAllNames lists UNPAIDBILLSDETAIL before UNBILLEDCOSTSBYJOB, and
        /// Parse tests them in the same order.
        /// </summary>
        public static readonly GeneralDetailReportType UnbilledCostsByJob = new GeneralDetailReportType("UnbilledCostsByJob");
        
        public static readonly GeneralDetailReportType VendorBalanceDetail = new GeneralDetailReportType("VendorBalanceDetail");
        
        /// <summary>
        /// C# runs static field initializers in textual order, so this field must stay below all 34
        /// instances. Placed above them, it would call GetName on a still-null field and type
        /// initialization would fail. The terms are joined with ", " in declaration order, which
        /// gives 33 separators and no trailing one.
        /// </summary>
        private static readonly string allNames = (Detail1099.GetName().ToUpper() + (", " 
                    + (AuditTrail.GetName().ToUpper() + (", " 
                    + (BalanceSheetDetail.GetName().ToUpper() + (", " 
                    + (CheckDetail.GetName().ToUpper() + (", " 
                    + (CustomerBalanceDetail.GetName().ToUpper() + (", " 
                    + (DepositDetail.GetName().ToUpper() + (", " 
                    + (EstimatesByJob.GetName().ToUpper() + (", " 
                    + (ExpenseByVendorDetail.GetName().ToUpper() + (", " 
                    + (GeneralLedger.GetName().ToUpper() + (", " 
                    + (IncomeByCustomerDetail.GetName().ToUpper() + (", " 
                    + (IncomeTaxDetail.GetName().ToUpper() + (", " 
                    + (InventoryValuationDetail.GetName().ToUpper() + (", " 
                    + (JobProgressInvoicesVsEstimates.GetName().ToUpper() + (", " 
                    + (Journal.GetName().ToUpper() + (", " 
                    + (MissingChecks.GetName().ToUpper() + (", " 
                    + (OpenInvoices.GetName().ToUpper() + (", " 
                    + (OpenPOs.GetName().ToUpper() + (", " 
                    + (OpenPOsByJob.GetName().ToUpper() + (", " 
                    + (OpenSalesOrderByCustomer.GetName().ToUpper() + (", " 
                    + (OpenSalesOrderByItem.GetName().ToUpper() + (", " 
                    + (PendingSales.GetName().ToUpper() + (", " 
                    + (ProfitAndLossDetail.GetName().ToUpper() + (", " 
                    + (PurchaseByItemDetail.GetName().ToUpper() + (", " 
                    + (PurchaseByVendorDetail.GetName().ToUpper() + (", " 
                    + (SalesByCustomerDetail.GetName().ToUpper() + (", " 
                    + (SalesByItemDetail.GetName().ToUpper() + (", " 
                    + (SalesByRepDetail.GetName().ToUpper() + (", " 
                    + (TxnDetailByAccount.GetName().ToUpper() + (", " 
                    + (TxnListByCustomer.GetName().ToUpper() + (", " 
                    + (TxnListByDate.GetName().ToUpper() + (", " 
                    + (TxnListByVendor.GetName().ToUpper() + (", " 
                    + (UnpaidBillsDetail.GetName().ToUpper() + (", " 
                    + (UnbilledCostsByJob.GetName().ToUpper() + (", " 
                    + VendorBalanceDetail.GetName().ToUpper()))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))))));
    }
}

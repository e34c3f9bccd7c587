using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuickBooksConnector
{
    /// <summary>
    /// The provider's operations behind a table: the one that adds a record, searches records, reads one by id,
    /// modifies one and deletes one, and the kind of row a search answers with (outputitem: a transaction, or one row per
    /// line item). A statement on the table is run by these operations; a table, or a statement, with no operation here
    /// is run by the statement layer's own requests.
    /// </summary>
    internal sealed class OperationTable
    {
        /// <summary>One operation: made new for each call, described (its inputs and outputs) and run in a context.</summary>
        internal sealed class Operation
        {
            private readonly Func<object> create;
            private readonly Action<object, RequestContext3> run;
            private readonly Func<object, string> describe;

            private Operation(Func<object> create, Action<object, RequestContext3> run, Func<object, string> describe)
            {
                this.create = create;
                this.run = run;
                this.describe = describe;
            }

            public static Operation Of<T>(Action<T, RequestContext3> run, Func<T, string> describe) where T : new()
            {
                return new Operation(() => new T(), (o, c) => run((T)o, c), o => describe((T)o));
            }

            /// <summary>Runs the operation with the inputs (its declared defaults filled in); the rows it answers with.</summary>
            public IList<IRequestParams> Run(RequestParams inputs)
            {
                object operation = create();
                RequestContext3 context = new RequestContext3(inputs);
                context.ApplyDefaults(describe(operation));
                run(operation, context);
                return context.Rows;
            }

            /// <summary>The names of the operation's inputs, and of its list inputs ("itemname#", one value per line).</summary>
            public ICollection<string> Inputs() { return Declared("input", false); }
            public ICollection<string> ListInputs() { return Declared("input", true); }

            private ICollection<string> Declared(string kind, bool listsOnly)
            {
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match m in Regex.Matches(describe(create()), "<" + kind + "\\s+name\\s*=\\s*['\"]?([^'\"\\s/>#]+)(#?)"))
                    if (!listsOnly || m.Groups[2].Value == "#")
                        names.Add(m.Groups[1].Value);
                return names;
            }
        }

        public readonly string Name;
        public readonly string OutputItem;

        /// <summary>True for a table of lines (line items, applied-to transactions): a list output is one of its columns.</summary>
        public bool ListRows
        {
            get { return OutputItem != "transaction" && OutputItem != "entity"; }
        }
        public Operation Insert;
        public Operation Search;
        public Operation Get;
        /// <summary>Reads one record by its name (the name input): a table with no search reads Name = value through it.</summary>
        public Operation GetByName;
        public Operation Update;
        public Operation Delete;

        private OperationTable(string name, string outputItem)
        {
            Name = name;
            OutputItem = outputItem;
        }

        private static readonly List<OperationTable> all = new List<OperationTable>();

        static OperationTable()
        {
            OperationTable customers = Add("Customers", "entity");
            customers.Insert = Operation.Of<AddCustomerRequest>((o, c) => o.Execute(c), o => o.BuildSchema());
            customers.Search = Operation.Of<CustomerSearch>((o, c) => o.Run(c), o => o.BuildDescription());
            customers.Get = Operation.Of<GetCustomer>((o, c) => o.Execute(c), o => o.Describe());
            customers.Delete = Operation.Of<DeleteCustomer>((o, c) => o.Execute(c), o => o.GetDescription());
            customers.Update = Operation.Of<CustomerUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());

            OperationTable items = Add("Items", "entity");
            items.Insert = Operation.Of<AddItemCommand>((o, c) => o.Execute(c), o => o.GetDescription());
            items.Search = Operation.Of<ItemSearch>((o, c) => o.Execute(c), o => o.GetDescriptor());
            items.Get = Operation.Of<GetItem>((o, c) => o.Execute(c), o => o.Describe());
            items.Delete = Operation.Of<DeleteItem>((o, c) => o.Execute(c), o => o.GetDescription());
            items.Update = Operation.Of<ItemUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());

            OperationTable accounts = Add("Accounts", "entity");
            accounts.Insert = Operation.Of<AccountAddRequest>((o, c) => o.Execute(c), o => o.Describe());
            accounts.Get = Operation.Of<SearchAccounts>((o, c) => o.Execute(c), o => o.Describe());
            accounts.GetByName = accounts.Get;
            accounts.Update = Operation.Of<AccountUpdateRequest>((o, c) => o.Execute(c), o => o.Describe());
            accounts.Delete = Operation.Of<DeleteAccount>((o, c) => o.Execute(c), o => o.GetDescription());

            OperationTable vendors = Add("Vendors", "entity");
            vendors.Insert = Operation.Of<VendorAddHandler>((o, c) => o.Handle(c), o => o.GetSchema());
            vendors.Search = Operation.Of<VendorSearchRequest>((o, c) => o.Execute(c), o => o.Describe());
            vendors.Get = Operation.Of<VendorQuery>((o, c) => o.Execute(c), o => o.Describe());
            vendors.Update = Operation.Of<UpdateVendorRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
            vendors.Delete = Operation.Of<DeleteVendor>((o, c) => o.Execute(c), o => o.Describe());

            foreach (OperationTable receipts in new OperationTable[] { Add("SalesReceipts", "transaction"), Add("SalesReceiptLineItems", "lineitem") })
            {
                receipts.Insert = Operation.Of<SalesReceiptRequest>((o, c) => o.Execute(c), o => o.GetSalesReceiptInfo());
                receipts.Search = Operation.Of<SalesReceiptSearchQuery>((o, c) => o.ExecuteQuery(c), o => o.DescribeQuery());
                receipts.Get = Operation.Of<SalesReceiptQuery>((o, c) => o.Execute(c), o => o.Describe());
                receipts.Update = Operation.Of<UpdateSalesReceiptRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
                receipts.Delete = Operation.Of<DeleteSalesReceipt>((o, c) => o.Execute(c), o => o.Describe());
            }

            foreach (OperationTable payments in new OperationTable[] { Add("ReceivePayments", "transaction"), Add("ReceivePaymentAppliedTo", "applyto") })
            {
                payments.Insert = Operation.Of<ReceivePaymentRequest2>((o, c) => o.Execute(c), o => o.BuildRequestInfo());
                payments.Search = Operation.Of<ReceivePaymentSearch>((o, c) => o.ExecuteReceivePaymentQuery(c), o => o.BuildReceivePaymentDescriptor());
                payments.Get = Operation.Of<ReceivePaymentQuery>((o, c) => o.Execute(c), o => o.Describe());
                payments.Update = Operation.Of<UpdateReceivePaymentRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
                payments.Delete = Operation.Of<DeleteReceivePayment>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable memos in new OperationTable[] { Add("CreditMemos", "transaction"), Add("CreditMemoLineItems", "lineitem") })
            {
                memos.Insert = Operation.Of<CreditMemoRequest>((o, c) => o.Execute(c), o => o.Describe());
                memos.Search = Operation.Of<CreditMemoSearch>((o, c) => o.Run(c), o => o.BuildDescription());
                memos.Get = Operation.Of<GetCreditMemo>((o, c) => o.Execute(c), o => o.Describe());
                memos.Delete = Operation.Of<DeleteCreditMemo>((o, c) => o.Execute(c), o => o.GetDescription());
                memos.Update = Operation.Of<CreditMemoUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable estimates in new OperationTable[] { Add("Estimates", "transaction"), Add("EstimateLineItems", "lineitem") })
            {
                estimates.Insert = Operation.Of<EstimateRequest>((o, c) => o.Process(c), o => o.BuildXml());
                estimates.Search = Operation.Of<EstimateSearch>((o, c) => o.Process(c), o => o.GetDescription());
                estimates.Get = Operation.Of<GetEstimate>((o, c) => o.Execute(c), o => o.Describe());
                estimates.Delete = Operation.Of<DeleteEstimate>((o, c) => o.Execute(c), o => o.GetDescription());
                estimates.Update = Operation.Of<EstimateUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable checks in new OperationTable[] { Add("Checks", "transaction"), Add("CheckLineItems", "lineitem"), Add("CheckExpenseItems", "expenseitem") })
            {
                checks.Insert = Operation.Of<QuickBooksAddCheck>((o, c) => o.Execute(c), o => o.GetDescription());
                checks.Search = Operation.Of<CheckSearch>((o, c) => o.ProcessCheckSearch(c), o => o.BuildCheckSearchInfo());
                checks.Get = Operation.Of<SearchChecks>((o, c) => o.Execute(c), o => o.Describe());
                checks.Delete = Operation.Of<DeleteCheck>((o, c) => o.Execute(c), o => o.GetDescription());
                checks.Update = Operation.Of<CheckUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable bills in new OperationTable[] { Add("Bills", "transaction"), Add("BillLineItems", "lineitem"), Add("BillExpenseItems", "expenseitem") })
            {
                bills.Insert = Operation.Of<BillAddRequest>((o, c) => o.Execute(c), o => o.GetDefinition());
                bills.Search = Operation.Of<BillQuery>((o, c) => o.ExecutePage(c), o => o.BuildInfo());
                bills.Get = Operation.Of<SearchBills>((o, c) => o.Execute(c), o => o.Describe());
                bills.Update = Operation.Of<BillUpdateRequest>((o, c) => o.Execute(c), o => o.Describe());
                bills.Delete = Operation.Of<DeleteBill>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable checkPayments in new OperationTable[] { Add("BillPaymentChecks", "transaction"), Add("BillPaymentCheckAppliedTo", "applyto") })
            {
                checkPayments.Insert = Operation.Of<CheckBillPaymentRequest>((o, c) => o.Execute(c), o => o.GetDefinition());
                checkPayments.Search = Operation.Of<BillPaymentSearch>((o, c) => o.ExecutePage(c), o => o.BuildInfo());
                checkPayments.Get = Operation.Of<GetBillPayment>((o, c) => o.Execute(c), o => o.Describe());
                checkPayments.Update = Operation.Of<BillPaymentUpdateRequest>((o, c) => o.Execute(c), o => o.Describe());
                checkPayments.Delete = Operation.Of<DeleteBillPaymentTypeZero>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable cardPayments in new OperationTable[] { Add("BillPaymentCreditCards", "transaction"), Add("BillPaymentCreditCardAppliedTo", "applyto") })
            {
                cardPayments.Insert = Operation.Of<CreditCardBillPaymentRequest>((o, c) => o.Execute(c), o => o.GetDefinition());
                cardPayments.Search = Operation.Of<BillPaymentSearchAlternate>((o, c) => o.ExecutePage(c), o => o.BuildInfo());
                cardPayments.Update = Operation.Of<BillPaymentCreditCardUpdateRequest>((o, c) => o.Execute(c), o => o.Describe());
                cardPayments.Delete = Operation.Of<DeleteBillPaymentTypeOne>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable cardCharges in new OperationTable[] { Add("CreditCardCharges", "transaction"), Add("CreditCardChargeLineItems", "lineitem"), Add("CreditCardChargeExpenseItems", "expenseitem") })
            {
                cardCharges.Insert = Operation.Of<CreditCardChargeRequest>((o, c) => o.ProcessRequest(c), o => o.BuildInfoXml());
                cardCharges.Search = Operation.Of<ChargeSearch>((o, c) => o.ProcessChargeSearch(c), o => o.BuildChargeSearchInfo());
                cardCharges.Get = Operation.Of<SearchCreditCardCharges>((o, c) => o.Execute(c), o => o.Describe());
                cardCharges.Delete = Operation.Of<DeleteCreditCardCharge>((o, c) => o.Execute(c), o => o.GetDescription());
                cardCharges.Update = Operation.Of<CreditCardChargeUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable cardCredits in new OperationTable[] { Add("CreditCardCredits", "transaction"), Add("CreditCardCreditLineItems", "lineitem"), Add("CreditCardCreditExpenseItems", "expenseitem") })
            {
                cardCredits.Insert = Operation.Of<CreditCardCreditAdder>((o, c) => o.Execute(c), o => o.Describe());
                cardCredits.Search = Operation.Of<CreditSearch>((o, c) => o.ProcessCreditSearch(c), o => o.BuildCreditSearchInfo());
                cardCredits.Get = Operation.Of<SearchCreditCardCredits>((o, c) => o.Execute(c), o => o.Describe());
                cardCredits.Delete = Operation.Of<DeleteCreditCardCredit>((o, c) => o.Execute(c), o => o.GetDescription());
                cardCredits.Update = Operation.Of<CreditCardCreditUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable vendorCredits in new OperationTable[] { Add("VendorCredits", "transaction"), Add("VendorCreditLineItems", "lineitem"), Add("VendorCreditExpenseItems", "expenseitem") })
            {
                vendorCredits.Insert = Operation.Of<AddVendorCredit>((o, c) => o.Execute(c), o => o.GetDescription());
                vendorCredits.Search = Operation.Of<VendorCreditSearchRequest>((o, c) => o.Execute(c), o => o.Describe());
                vendorCredits.Get = Operation.Of<VendorCreditQuery>((o, c) => o.Execute(c), o => o.Describe());
                vendorCredits.Update = Operation.Of<UpdateVendorCreditRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
                vendorCredits.Delete = Operation.Of<DeleteVendorCredit>((o, c) => o.Execute(c), o => o.Describe());
            }

            OperationTable employees = Add("Employees", "entity");
            employees.Insert = Operation.Of<AddEmployeeHandler>((o, c) => o.Execute(c), o => o.GetDescription());
            employees.Search = Operation.Of<EmployeeSearch>((o, c) => o.ExecuteEmployeeSearch(c), o => o.BuildEmployeeSearchXml());
            employees.Get = Operation.Of<GetEmployee>((o, c) => o.Execute(c), o => o.Describe());
            employees.Delete = Operation.Of<DeleteEmployee>((o, c) => o.Execute(c), o => o.GetDescription());
            employees.Update = Operation.Of<EmployeeUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());

            OperationTable company = Add("CompanyInfo", "entity");
            company.Search = Operation.Of<GetCompanyInfo>((o, c) => o.Execute(c), o => o.Describe());

            foreach (OperationTable purchaseOrders in new OperationTable[] { Add("PurchaseOrders", "transaction"), Add("PurchaseOrderLineItems", "lineitem") })
            {
                purchaseOrders.Insert = Operation.Of<PurchaseOrderRequest>((o, c) => o.Execute(c), o => o.BuildRequestInfo());
                purchaseOrders.Search = Operation.Of<PurchaseOrderSearch>((o, c) => o.ExecutePagedQuery(c), o => o.BuildPurchaseOrderDescriptor());
                purchaseOrders.Get = Operation.Of<PurchaseOrderQuery>((o, c) => o.Execute(c), o => o.Describe());
                purchaseOrders.Delete = Operation.Of<DeletePurchaseOrder>((o, c) => o.Execute(c), o => o.GetDescription());
                purchaseOrders.Update = Operation.Of<PurchaseOrderUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable itemReceipts in new OperationTable[] { Add("ItemReceipts", "transaction"), Add("ItemReceiptLineItems", "lineitem"), Add("ItemReceiptExpenseItems", "expenseitem") })
            {
                itemReceipts.Insert = Operation.Of<ItemReceiptAdd>((o, c) => o.Execute(c), o => o.BuildSpec());
                itemReceipts.Search = Operation.Of<ItemReceiptSearch>((o, c) => o.Execute(c), o => o.GetDescriptor());
                itemReceipts.Get = Operation.Of<ItemReceiptQuery>((o, c) => o.Execute(c), o => o.Describe());
                itemReceipts.Delete = Operation.Of<DeleteItemReceipt>((o, c) => o.Execute(c), o => o.GetDescription());
                itemReceipts.Update = Operation.Of<ItemReceiptUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable deposits in new OperationTable[] { Add("Deposits", "transaction"), Add("DepositLineItems", "lineitem") })
            {
                deposits.Insert = Operation.Of<DepositRequest>((o, c) => o.Execute(c), o => o.BuildSchema());
                deposits.Search = Operation.Of<DepositSearch>((o, c) => o.ExecuteDepositSearch(c), o => o.BuildDepositSearchXml());
                deposits.Get = Operation.Of<SearchDeposits>((o, c) => o.Execute(c), o => o.Describe());
                deposits.Delete = Operation.Of<DeleteDeposit>((o, c) => o.Execute(c), o => o.GetDescription());
                deposits.Update = Operation.Of<DepositUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable journalEntries in new OperationTable[] { Add("JournalEntries", "transaction"), Add("JournalEntryLines", "lineitem") })
            {
                journalEntries.Insert = Operation.Of<JournalEntryAdd>((o, c) => o.Execute(c), o => o.BuildSpec());
                journalEntries.Search = Operation.Of<JournalEntrySearch>((o, c) => o.Execute(c), o => o.GetDescriptor());
                journalEntries.Get = Operation.Of<JournalEntryQuery>((o, c) => o.Execute(c), o => o.Describe());
                journalEntries.Delete = Operation.Of<DeleteJournalEntry>((o, c) => o.Execute(c), o => o.GetDescription());
                journalEntries.Update = Operation.Of<JournalEntryUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }

            foreach (OperationTable statementCharges in new OperationTable[] { Add("StatementCharges", "transaction"), Add("StatementChargeLinkedTxns", "linkedtxn") })
            {
                statementCharges.Insert = Operation.Of<StatementChargeRequest>((o, c) => o.Execute(c), o => o.GetStatementChargeInfo());
                statementCharges.Search = Operation.Of<InvoiceSearchQuery>((o, c) => o.ExecuteQuery(c), o => o.DescribeQuery());
                statementCharges.Get = Operation.Of<StatementChargeQuery>((o, c) => o.Execute(c), o => o.Describe());
                statementCharges.Update = Operation.Of<UpdateStatementChargeRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
                statementCharges.Delete = Operation.Of<DeleteStatementCharge>((o, c) => o.Execute(c), o => o.Describe());
            }

            OperationTable timeTracking = Add("TimeTracking", "transaction");
            timeTracking.Insert = Operation.Of<TimeTrackingRequest>((o, c) => o.Execute(c), o => o.GetTimeTrackingInfo());
            timeTracking.Search = Operation.Of<TimeTrackingSearch>((o, c) => o.Execute(c), o => o.GetDescription());
            timeTracking.Get = Operation.Of<TimeTrackingQuery>((o, c) => o.Execute(c), o => o.Describe());
            timeTracking.Update = Operation.Of<UpdateTimeTrackingRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
            timeTracking.Delete = Operation.Of<DeleteTimeTracking>((o, c) => o.Execute(c), o => o.Describe());

            foreach (OperationTable adjustments in new OperationTable[] { Add("InventoryAdjustments", "transaction"), Add("InventoryAdjustmentLineItems", "lineitem") })
            {
                adjustments.Insert = Operation.Of<InventoryAdjustmentRequest>((o, c) => o.Process(c), o => o.BuildXml());
                adjustments.Search = Operation.Of<InventoryAdjustmentSearch>((o, c) => o.Process(c), o => o.GetDescription());
                adjustments.Get = Operation.Of<GetInventoryAdjustment>((o, c) => o.Execute(c), o => o.Describe());
                adjustments.Delete = Operation.Of<DeleteInventoryAdjustment>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            OperationTable priceLevels = Add("PriceLevels", "entity");
            priceLevels.Insert = Operation.Of<PriceLevelAddRequest>((o, c) => o.ProcessRequest(c), o => o.GetInfoXml());
            priceLevels.Search = Operation.Of<AccountNameSearch>((o, c) => o.ExecuteQuery(c), o => o.BuildDescriptor());
            priceLevels.Get = Operation.Of<PriceLevelQuery>((o, c) => o.Execute(c), o => o.Describe());
            priceLevels.Delete = Operation.Of<DeletePriceLevel>((o, c) => o.Execute(c), o => o.GetDescription());
            priceLevels.Update = Operation.Of<PriceLevelUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());

            foreach (OperationTable salesOrders in new OperationTable[] { Add("SalesOrders", "transaction"), Add("SalesOrderLineItems", "lineitem") })
            {
                salesOrders.Insert = Operation.Of<SalesOrderRequest>((o, c) => o.Execute(c), o => o.GetInfo());
                salesOrders.Search = Operation.Of<SalesOrderSearchQuery>((o, c) => o.ExecuteQuery(c), o => o.DescribeQuery());
                salesOrders.Get = Operation.Of<SalesOrderQuery>((o, c) => o.Execute(c), o => o.Describe());
                salesOrders.Update = Operation.Of<UpdateSalesOrderRequest>((o, c) => o.Execute(c), o => o.BuildRequestXml());
                salesOrders.Delete = Operation.Of<DeleteSalesOrder>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable invoices in new OperationTable[] { Add("Invoices", "transaction"), Add("InvoiceLineItems", "lineitem") })
            {
                invoices.Insert = Operation.Of<AddInvoiceRequest>((o, c) => o.Execute(c), o => o.DescribeOperation());
                invoices.Search = Operation.Of<InvoiceSearch>((o, c) => o.Process(c), o => o.GetDescription());
                invoices.Get = Operation.Of<GetInvoice>((o, c) => o.Execute(c), o => o.Describe());
                invoices.Delete = Operation.Of<DeleteInvoice>((o, c) => o.Execute(c), o => o.GetDescription());
                invoices.Update = Operation.Of<InvoiceUpdateRequest>((o, c) => o.Process(c), o => o.BuildSpec());
            }
        }

        private static OperationTable Add(string name, string outputItem)
        {
            OperationTable table = new OperationTable(name, outputItem);
            all.Add(table);
            return table;
        }

        /// <summary>The operations of the table (ignoring case and [ ] quoting), or null when it has none.</summary>
        public static OperationTable Find(string name)
        {
            string n = name.Trim().Trim('[', ']', '"');
            n = n.Substring(n.LastIndexOf('.') + 1);
            if (string.Equals(n, "Payments", StringComparison.OrdinalIgnoreCase))
                n = "ReceivePayments";
            return all.Find(t => string.Equals(t.Name, n, StringComparison.OrdinalIgnoreCase));
        }
    }
}

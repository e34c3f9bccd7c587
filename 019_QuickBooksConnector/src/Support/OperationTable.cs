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

            OperationTable items = Add("Items", "entity");
            items.Insert = Operation.Of<AddItemCommand>((o, c) => o.Execute(c), o => o.GetDescription());
            items.Search = Operation.Of<ItemSearch>((o, c) => o.Execute(c), o => o.GetDescriptor());
            items.Get = Operation.Of<GetItem>((o, c) => o.Execute(c), o => o.Describe());
            items.Delete = Operation.Of<DeleteItem>((o, c) => o.Execute(c), o => o.GetDescription());

            OperationTable accounts = Add("Accounts", "entity");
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
            }

            foreach (OperationTable estimates in new OperationTable[] { Add("Estimates", "transaction"), Add("EstimateLineItems", "lineitem") })
            {
                estimates.Insert = Operation.Of<EstimateRequest>((o, c) => o.Process(c), o => o.BuildXml());
                estimates.Search = Operation.Of<EstimateSearch>((o, c) => o.Process(c), o => o.GetDescription());
                estimates.Get = Operation.Of<GetEstimate>((o, c) => o.Execute(c), o => o.Describe());
                estimates.Delete = Operation.Of<DeleteEstimate>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable checks in new OperationTable[] { Add("Checks", "transaction"), Add("CheckLineItems", "lineitem"), Add("CheckExpenseItems", "expenseitem") })
            {
                checks.Insert = Operation.Of<QuickBooksAddCheck>((o, c) => o.Execute(c), o => o.GetDescription());
                checks.Search = Operation.Of<CheckSearch>((o, c) => o.ProcessCheckSearch(c), o => o.BuildCheckSearchInfo());
                checks.Get = Operation.Of<SearchChecks>((o, c) => o.Execute(c), o => o.Describe());
                checks.Delete = Operation.Of<DeleteCheck>((o, c) => o.Execute(c), o => o.GetDescription());
            }

            foreach (OperationTable invoices in new OperationTable[] { Add("Invoices", "transaction"), Add("InvoiceLineItems", "lineitem") })
            {
                invoices.Insert = Operation.Of<AddInvoiceRequest>((o, c) => o.Execute(c), o => o.DescribeOperation());
                invoices.Search = Operation.Of<InvoiceSearch>((o, c) => o.Process(c), o => o.GetDescription());
                invoices.Get = Operation.Of<GetInvoice>((o, c) => o.Execute(c), o => o.Describe());
                invoices.Delete = Operation.Of<DeleteInvoice>((o, c) => o.Execute(c), o => o.GetDescription());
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

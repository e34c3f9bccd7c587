using System;
using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// A table the SQL layer offers and the QuickBooks object behind it (Customers = Customer list, Invoices = Invoice
    /// transactions, ...). Lists are keyed by ListID, transactions by TxnID; either is the table's ID column.
    /// </summary>
    internal sealed class QbTable
    {
        public readonly string Name;
        public readonly string Entity;
        public readonly bool IsTxn;

        private QbTable(string name, string entity, bool isTxn)
        {
            Name = name;
            Entity = entity;
            IsTxn = isTxn;
        }

        public static readonly QbTable[] All =
        {
            new QbTable("Accounts", "Account", false),
            new QbTable("Classes", "Class", false),
            new QbTable("Customers", "Customer", false),
            new QbTable("Employees", "Employee", false),
            new QbTable("Items", "Item", false),
            new QbTable("Vendors", "Vendor", false),
            new QbTable("Bills", "Bill", true),
            new QbTable("Checks", "Check", true),
            new QbTable("CreditMemos", "CreditMemo", true),
            new QbTable("Estimates", "Estimate", true),
            new QbTable("InventoryAdjustments", "InventoryAdjustment", true),
            new QbTable("Invoices", "Invoice", true),
            new QbTable("ItemReceipts", "ItemReceipt", true),
            new QbTable("PurchaseOrders", "PurchaseOrder", true),
            new QbTable("ReceivePayments", "ReceivePayment", true),
            new QbTable("SalesOrders", "SalesOrder", true),
            new QbTable("SalesReceipts", "SalesReceipt", true),
        };

        /// <summary>The element holding the record's key: ListID or TxnID.</summary>
        public string IdElement
        {
            get { return IsTxn ? "TxnID" : "ListID"; }
        }

        /// <summary>The table of this name (ignoring case and [ ] quoting); an unknown name throws.</summary>
        public static QbTable Find(string name)
        {
            string n = name.Trim().Trim('[', ']', '"');
            n = n.Substring(n.LastIndexOf('.') + 1);
            if (string.Equals(n, "Payments", StringComparison.OrdinalIgnoreCase))
                n = "ReceivePayments";
            foreach (QbTable t in All)
                if (string.Equals(t.Name, n, StringComparison.OrdinalIgnoreCase))
                    return t;
            throw new QbErrorException(500, "The table " + name + " does not exist.");
        }
    }
}

/*
 * Defines the transaction types a report filter can name, each held as a shared static instance
 * whose name is passed to the ReportFilterElement base as its value. ReportTxnTypeFilter gathers
 * several of these and asks each one to write itself to the builder. Parse maps text to a shared
 * instance by lowering the input and each name and testing them in declaration order. It throws
 * through ErrorFactory for null or unknown text. GetAllNames returns a fixed upper-case list built
 * when the class is initialized.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Sealed with a private constructor, so the 28 fields below are the only instances that can
	/// exist.
	/// </summary>
	internal sealed class TxnTypeFilter : ReportFilterElement
	{
		/// <summary>
		/// All is an ordinary value like the rest; nothing in this class treats it differently.
		/// </summary>
		public static readonly TxnTypeFilter All = new TxnTypeFilter("All");
		public static readonly TxnTypeFilter ARRefundCreditCard = new TxnTypeFilter("ARRefundCreditCard");
		public static readonly TxnTypeFilter Bill = new TxnTypeFilter("Bill");
		public static readonly TxnTypeFilter BillPaymentCheck = new TxnTypeFilter("BillPaymentCheck");
		public static readonly TxnTypeFilter BillPaymentCreditCard = new TxnTypeFilter("BillPaymentCreditCard");
		public static readonly TxnTypeFilter BuildAssembly = new TxnTypeFilter("BuildAssembly");
		public static readonly TxnTypeFilter Charge = new TxnTypeFilter("Charge");
		public static readonly TxnTypeFilter Check = new TxnTypeFilter("Check");
		public static readonly TxnTypeFilter CreditCardCharge = new TxnTypeFilter("CreditCardCharge");
		public static readonly TxnTypeFilter CreditCardCredit = new TxnTypeFilter("CreditCardCredit");
		public static readonly TxnTypeFilter CreditMemo = new TxnTypeFilter("CreditMemo");
		public static readonly TxnTypeFilter Deposit = new TxnTypeFilter("Deposit");
		public static readonly TxnTypeFilter Estimate = new TxnTypeFilter("Estimate");
		public static readonly TxnTypeFilter InventoryAdjustment = new TxnTypeFilter("InventoryAdjustment");
		public static readonly TxnTypeFilter Invoice = new TxnTypeFilter("Invoice");
		public static readonly TxnTypeFilter ItemReceipt = new TxnTypeFilter("ItemReceipt");
		public static readonly TxnTypeFilter JournalEntry = new TxnTypeFilter("JournalEntry");
		public static readonly TxnTypeFilter LiabilityAdjustment = new TxnTypeFilter("LiabilityAdjustment");
		public static readonly TxnTypeFilter Paycheck = new TxnTypeFilter("Paycheck");
		public static readonly TxnTypeFilter PayrollLiabilityCheck = new TxnTypeFilter("PayrollLiabilityCheck");
		public static readonly TxnTypeFilter PurchaseOrder = new TxnTypeFilter("PurchaseOrder");
		public static readonly TxnTypeFilter ReceivePayment = new TxnTypeFilter("ReceivePayment");
		public static readonly TxnTypeFilter SalesOrder = new TxnTypeFilter("SalesOrder");
		public static readonly TxnTypeFilter SalesReceipt = new TxnTypeFilter("SalesReceipt");
		public static readonly TxnTypeFilter SalesTaxPaymentCheck = new TxnTypeFilter("SalesTaxPaymentCheck");
		public static readonly TxnTypeFilter Transfer = new TxnTypeFilter("Transfer");
		public static readonly TxnTypeFilter VendorCredit = new TxnTypeFilter("VendorCredit");
		public static readonly TxnTypeFilter YTDAdjustment = new TxnTypeFilter("YTDAdjustment");
		/// <summary>
		/// Runs after every instance field above because static initializers execute in textual
		/// order; placed earlier, it would call GetValue on null. The result begins "ALL,
		/// ARREFUNDCREDITCARD, BILL, ..." and ends "..., VENDORCREDIT, YTDADJUSTMENT", with no
		/// trailing separator.
		/// </summary>
		private static readonly string allNames = TxnTypeFilter.All.GetValue().ToUpper() + ", " + TxnTypeFilter.ARRefundCreditCard.GetValue().ToUpper()
			 + ", " + TxnTypeFilter.Bill.GetValue().ToUpper() + ", " + TxnTypeFilter.BillPaymentCheck.GetValue().ToUpper() + ", " + TxnTypeFilter.BillPaymentCreditCard.GetValue().ToUpper
			() + ", " + TxnTypeFilter.BuildAssembly.GetValue().ToUpper() + ", " + TxnTypeFilter.Charge.GetValue().ToUpper() + ", " + TxnTypeFilter.Check.GetValue().ToUpper
			() + ", " + TxnTypeFilter.CreditCardCharge.GetValue().ToUpper() + ", " + TxnTypeFilter.CreditCardCredit.GetValue().ToUpper() + ", " + TxnTypeFilter.CreditMemo.GetValue().ToUpper
			() + ", " + TxnTypeFilter.Deposit.GetValue().ToUpper() + ", " + TxnTypeFilter.Estimate.GetValue().ToUpper() + ", " + TxnTypeFilter.InventoryAdjustment.GetValue().ToUpper
			() + ", " + TxnTypeFilter.Invoice.GetValue().ToUpper() + ", " + TxnTypeFilter.ItemReceipt.GetValue().ToUpper() + ", " + TxnTypeFilter.JournalEntry.GetValue().ToUpper
			() + ", " + TxnTypeFilter.LiabilityAdjustment.GetValue().ToUpper() + ", " + TxnTypeFilter.Paycheck.GetValue().ToUpper() + ", " + TxnTypeFilter.PayrollLiabilityCheck.GetValue().ToUpper
			() + ", " + TxnTypeFilter.PurchaseOrder.GetValue().ToUpper() + ", " + TxnTypeFilter.ReceivePayment.GetValue().ToUpper() + ", " + TxnTypeFilter.SalesOrder.GetValue().
			ToUpper() + ", " + TxnTypeFilter.SalesReceipt.GetValue().ToUpper() + ", " + TxnTypeFilter.SalesTaxPaymentCheck.GetValue().ToUpper() + ", " + TxnTypeFilter.Transfer
			.GetValue().ToUpper() + ", " + TxnTypeFilter.VendorCredit.GetValue().ToUpper() + ", " + TxnTypeFilter.YTDAdjustment.GetValue().ToUpper();
		/// <summary>
		/// Starts as null, but the only constructor assigns it, so every instance carries its name.
		/// </summary>
		private string value = null;
		/// <summary>
		/// The name goes both to the base, under the element name "TxnTypeFilter", and to the local
		/// field that GetValue and ToString return.
		/// </summary>
		private TxnTypeFilter(string value) : base("TxnTypeFilter", value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the name in its declared casing, for example "YTDAdjustment". GetAllNames
		/// upper-cases this value and Parse lowers it.
		/// </summary>
		public string GetValue()
		{
			string result = value;
			return result;
		}

		public static TxnTypeFilter Parse(string text)
		{
			// Checked first so that text.ToLower() is never called on null; the caller gets the
			// formatted parse error instead.
			if (text == null)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {
					"TxnTypeFilterType"
				});
			}
			// Lowering uses the current culture on both sides, which makes the match
			// case-insensitive: "ytdadjustment", "YtdAdjustment" and "YTDADJUSTMENT" all return
			// YTDAdjustment.
			string lowered = text.ToLower();
			TxnTypeFilter result;
			// Tests run in declaration order and stop at the first whole-string match. Each name
			// is distinct, so at most one branch can match.
			if (TxnTypeFilter.All.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.All;
			}
			else if (TxnTypeFilter.ARRefundCreditCard.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.ARRefundCreditCard;
			}
			else if (TxnTypeFilter.Bill.GetValue().ToLower().Equals(lowered))
			{
				// Whole-string equality keeps "bill" on Bill, while "billpaymentcheck" and
				// "billpaymentcreditcard" reach their own branches, even though all three share
				// the prefix.
				result = TxnTypeFilter.Bill;
			}
			else if (TxnTypeFilter.BillPaymentCheck.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.BillPaymentCheck;
			}
			else if (TxnTypeFilter.BillPaymentCreditCard.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.BillPaymentCreditCard;
			}
			else if (TxnTypeFilter.BuildAssembly.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.BuildAssembly;
			}
			else if (TxnTypeFilter.Charge.GetValue().ToLower().Equals(lowered))
			{
				// Charge, Check, CreditCardCharge and CreditCardCredit share parts of their names,
				// but each branch needs the whole lowered string. So "charge" lands only at Charge
				// and never at CreditCardCharge.
				result = TxnTypeFilter.Charge;
			}
			else if (TxnTypeFilter.Check.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Check;
			}
			else if (TxnTypeFilter.CreditCardCharge.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.CreditCardCharge;
			}
			else if (TxnTypeFilter.CreditCardCredit.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.CreditCardCredit;
			}
			else if (TxnTypeFilter.CreditMemo.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.CreditMemo;
			}
			else if (TxnTypeFilter.Deposit.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Deposit;
			}
			else if (TxnTypeFilter.Estimate.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Estimate;
			}
			else if (TxnTypeFilter.InventoryAdjustment.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.InventoryAdjustment;
			}
			else if (TxnTypeFilter.Invoice.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Invoice;
			}
			else if (TxnTypeFilter.ItemReceipt.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.ItemReceipt;
			}
			else if (TxnTypeFilter.JournalEntry.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.JournalEntry;
			}
			else if (TxnTypeFilter.LiabilityAdjustment.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.LiabilityAdjustment;
			}
			else if (TxnTypeFilter.Paycheck.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Paycheck;
			}
			else if (TxnTypeFilter.PayrollLiabilityCheck.GetValue().ToLower().Equals(lowered))
			{
				// Input with spaces or hyphens, such as "payroll liability check", lowers to a
				// different string and is rejected, because no trimming or separator removal is
				// done.
				result = TxnTypeFilter.PayrollLiabilityCheck;
			}
			else if (TxnTypeFilter.PurchaseOrder.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.PurchaseOrder;
			}
			else if (TxnTypeFilter.ReceivePayment.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.ReceivePayment;
			}
			else if (TxnTypeFilter.SalesOrder.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.SalesOrder;
			}
			else if (TxnTypeFilter.SalesReceipt.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.SalesReceipt;
			}
			else if (TxnTypeFilter.SalesTaxPaymentCheck.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.SalesTaxPaymentCheck;
			}
			else if (TxnTypeFilter.Transfer.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.Transfer;
			}
			else if (TxnTypeFilter.VendorCredit.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.VendorCredit;
			}
			else if (TxnTypeFilter.YTDAdjustment.GetValue().ToLower().Equals(lowered))
			{
				result = TxnTypeFilter.YTDAdjustment;
			}
			else
			{
				// Unmatched text, including the empty string, ends here. The message carries the
				// caller's original text, not the lowered copy.
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {
					"TxnTypeFilterType", text
				});
			}
			// Always a shared instance and never null, so reference comparisons against the static
			// fields hold for parsed values.
			return result;
		}

		public static string GetAllNames()
		{
			string result = TxnTypeFilter.allNames;
			return result;
		}

		/// <summary>
		/// Returns the declared name, so an instance used in string concatenation or formatting
		/// prints as, for example, "SalesReceipt".
		/// </summary>
		public override string ToString()
		{
			string result = this.GetValue();
			return result;
		}
	}
}

/*
 * Represents the twenty-five general summary report choices as shared instances, each passed to
 * the ReportFilterElement base under the element name "GeneralSummaryReportType" with its own name
 * as the value. The static constructor creates every instance first and then joins their
 * uppercased names into one comma-separated string. Parse walks the instances in a fixed order,
 * comparing lowered names with the lowered input, and returns the first match. Input that is null
 * or matches no name throws an error built by ErrorFactory with code "500". Adding a choice means
 * updating the field list, the Parse chain and the list array together.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class GeneralSummaryReportType : ReportFilterElement
	{
		public static readonly GeneralSummaryReportType BalanceSheetPrevYearComp;

		public static readonly GeneralSummaryReportType BalanceSheetStandard;

		public static readonly GeneralSummaryReportType BalanceSheetSummary;

		public static readonly GeneralSummaryReportType CustomerBalanceSummary;

		public static readonly GeneralSummaryReportType ExpenseByVendorSummary;

		public static readonly GeneralSummaryReportType IncomeByCustomerSummary;

		public static readonly GeneralSummaryReportType InventoryStockStatusByItem;

		public static readonly GeneralSummaryReportType InventoryStockStatusByVendor;

		public static readonly GeneralSummaryReportType IncomeTaxSummary;

		public static readonly GeneralSummaryReportType InventoryValuationSummary;

		public static readonly GeneralSummaryReportType PhysicalInventoryWorksheet;

		public static readonly GeneralSummaryReportType ProfitAndLossByClass;

		public static readonly GeneralSummaryReportType ProfitAndLossByJob;

		public static readonly GeneralSummaryReportType ProfitAndLossPrevYearComp;

		public static readonly GeneralSummaryReportType ProfitAndLossStandard;

		public static readonly GeneralSummaryReportType ProfitAndLossYTDComp;

		public static readonly GeneralSummaryReportType PurchaseByItemSummary;

		public static readonly GeneralSummaryReportType PurchaseByVendorSummary;

		public static readonly GeneralSummaryReportType SalesByCustomerSummary;

		public static readonly GeneralSummaryReportType SalesByItemSummary;

		public static readonly GeneralSummaryReportType SalesByRepSummary;

		public static readonly GeneralSummaryReportType SalesTaxLiability;

		public static readonly GeneralSummaryReportType SalesTaxRevenueSummary;

		public static readonly GeneralSummaryReportType TrialBalance;

		public static readonly GeneralSummaryReportType VendorBalanceSummary;

		/// <summary>
		/// Built once in the static constructor and never changed afterwards; the names in it are
		/// uppercase even though Parse ignores case.
		/// </summary>
		private static readonly string validValues;

		/// <summary>
		/// Holds the constructor argument, for example "TrialBalance". The empty default is always
		/// replaced, because the private constructor sets it.
		/// </summary>
		private string name = "";

		/// <summary>
		/// Private, so only the static constructor can create instances, which keeps the set fixed
		/// at the twenty-five fields.
		/// </summary>
		private GeneralSummaryReportType(string name)
			: base("GeneralSummaryReportType", name)
		{
			this.name = name;
		}

		/// <summary>
		/// Returns the name exactly as given to the constructor, in its original mixed case.
		/// </summary>
		public string GetName()
		{
			return name;
		}

		/// <summary>
		/// Returns an existing shared instance rather than building one, so results can be compared
		/// by reference.
		/// </summary>
		public static GeneralSummaryReportType Parse(string value)
		{
			// Checked first, because ToLower on a null value would fail before any friendlier
			// error could be raised.
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "GeneralSummaryReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// Only case is normalised. Spaces, underscores and other separators are kept, so
			// "Trial Balance" does not match TrialBalance.
			string text = value.ToLower();
			// Each check lowers the stored name again. The input is compared against up to
			// twenty-five names in turn, so a late entry costs more comparisons than an early one.
			if (BalanceSheetPrevYearComp.GetName().ToLower().Equals(text))
			{
				return BalanceSheetPrevYearComp;
			}
			if (BalanceSheetStandard.GetName().ToLower().Equals(text))
			{
				return BalanceSheetStandard;
			}
			if (BalanceSheetSummary.GetName().ToLower().Equals(text))
			{
				return BalanceSheetSummary;
			}
			if (CustomerBalanceSummary.GetName().ToLower().Equals(text))
			{
				return CustomerBalanceSummary;
			}
			if (ExpenseByVendorSummary.GetName().ToLower().Equals(text))
			{
				return ExpenseByVendorSummary;
			}
			if (IncomeByCustomerSummary.GetName().ToLower().Equals(text))
			{
				return IncomeByCustomerSummary;
			}
			if (InventoryStockStatusByItem.GetName().ToLower().Equals(text))
			{
				return InventoryStockStatusByItem;
			}
			if (InventoryStockStatusByVendor.GetName().ToLower().Equals(text))
			{
				return InventoryStockStatusByVendor;
			}
			// The checks follow the field declaration order rather than alphabetical order.
			// Because all names are distinct, the order never changes which instance is returned.
			if (IncomeTaxSummary.GetName().ToLower().Equals(text))
			{
				return IncomeTaxSummary;
			}
			if (InventoryValuationSummary.GetName().ToLower().Equals(text))
			{
				return InventoryValuationSummary;
			}
			if (PhysicalInventoryWorksheet.GetName().ToLower().Equals(text))
			{
				return PhysicalInventoryWorksheet;
			}
			if (ProfitAndLossByClass.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossByClass;
			}
			if (ProfitAndLossByJob.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossByJob;
			}
			if (ProfitAndLossPrevYearComp.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossPrevYearComp;
			}
			if (ProfitAndLossStandard.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossStandard;
			}
			if (ProfitAndLossYTDComp.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossYTDComp;
			}
			if (PurchaseByItemSummary.GetName().ToLower().Equals(text))
			{
				return PurchaseByItemSummary;
			}
			if (PurchaseByVendorSummary.GetName().ToLower().Equals(text))
			{
				return PurchaseByVendorSummary;
			}
			if (SalesByCustomerSummary.GetName().ToLower().Equals(text))
			{
				return SalesByCustomerSummary;
			}
			if (SalesByItemSummary.GetName().ToLower().Equals(text))
			{
				return SalesByItemSummary;
			}
			if (SalesByRepSummary.GetName().ToLower().Equals(text))
			{
				return SalesByRepSummary;
			}
			if (SalesTaxLiability.GetName().ToLower().Equals(text))
			{
				return SalesTaxLiability;
			}
			if (SalesTaxRevenueSummary.GetName().ToLower().Equals(text))
			{
				return SalesTaxRevenueSummary;
			}
			// Worked example: "TRIALBALANCE" lowers to "trialbalance", fails the first
			// twenty-three checks and returns TrialBalance here at the twenty-fourth.
			if (TrialBalance.GetName().ToLower().Equals(text))
			{
				return TrialBalance;
			}
			if (VendorBalanceSummary.GetName().ToLower().Equals(text))
			{
				return VendorBalanceSummary;
			}
			// Reached when nothing matched. The message quotes the input as given, so "Trial
			// Balance" shows up as "[Trial Balance]".
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "GeneralSummaryReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// Returns the cached string without rebuilding it; the same string is returned on every
		/// call.
		/// </summary>
		public static string GetValidValues()
		{
			return validValues;
		}

		/// <summary>
		/// Runs once before the type is first used. All twenty-five assignments must come before
		/// the array below, because the array calls GetName on each field.
		/// </summary>
		static GeneralSummaryReportType()
		{
			BalanceSheetPrevYearComp = new GeneralSummaryReportType("BalanceSheetPrevYearComp");
			BalanceSheetStandard = new GeneralSummaryReportType("BalanceSheetStandard");
			BalanceSheetSummary = new GeneralSummaryReportType("BalanceSheetSummary");
			CustomerBalanceSummary = new GeneralSummaryReportType("CustomerBalanceSummary");
			ExpenseByVendorSummary = new GeneralSummaryReportType("ExpenseByVendorSummary");
			IncomeByCustomerSummary = new GeneralSummaryReportType("IncomeByCustomerSummary");
			InventoryStockStatusByItem = new GeneralSummaryReportType("InventoryStockStatusByItem");
			InventoryStockStatusByVendor = new GeneralSummaryReportType("InventoryStockStatusByVendor");
			IncomeTaxSummary = new GeneralSummaryReportType("IncomeTaxSummary");
			InventoryValuationSummary = new GeneralSummaryReportType("InventoryValuationSummary");
			PhysicalInventoryWorksheet = new GeneralSummaryReportType("PhysicalInventoryWorksheet");
			ProfitAndLossByClass = new GeneralSummaryReportType("ProfitAndLossByClass");
			ProfitAndLossByJob = new GeneralSummaryReportType("ProfitAndLossByJob");
			ProfitAndLossPrevYearComp = new GeneralSummaryReportType("ProfitAndLossPrevYearComp");
			ProfitAndLossStandard = new GeneralSummaryReportType("ProfitAndLossStandard");
			ProfitAndLossYTDComp = new GeneralSummaryReportType("ProfitAndLossYTDComp");
			PurchaseByItemSummary = new GeneralSummaryReportType("PurchaseByItemSummary");
			PurchaseByVendorSummary = new GeneralSummaryReportType("PurchaseByVendorSummary");
			SalesByCustomerSummary = new GeneralSummaryReportType("SalesByCustomerSummary");
			SalesByItemSummary = new GeneralSummaryReportType("SalesByItemSummary");
			SalesByRepSummary = new GeneralSummaryReportType("SalesByRepSummary");
			SalesTaxLiability = new GeneralSummaryReportType("SalesTaxLiability");
			SalesTaxRevenueSummary = new GeneralSummaryReportType("SalesTaxRevenueSummary");
			TrialBalance = new GeneralSummaryReportType("TrialBalance");
			VendorBalanceSummary = new GeneralSummaryReportType("VendorBalanceSummary");
			// Forty-nine slots hold twenty-five names plus twenty-four separators. The size and
			// the entries must change together when a choice is added.
			string[] array = new string[49]
			{
				BalanceSheetPrevYearComp.GetName().ToUpper(),
				", ",
				BalanceSheetStandard.GetName().ToUpper(),
				", ",
				BalanceSheetSummary.GetName().ToUpper(),
				", ",
				CustomerBalanceSummary.GetName().ToUpper(),
				", ",
				ExpenseByVendorSummary.GetName().ToUpper(),
				", ",
				IncomeByCustomerSummary.GetName().ToUpper(),
				", ",
				InventoryStockStatusByItem.GetName().ToUpper(),
				", ",
				InventoryStockStatusByVendor.GetName().ToUpper(),
				", ",
				IncomeTaxSummary.GetName().ToUpper(),
				", ",
				InventoryValuationSummary.GetName().ToUpper(),
				", ",
				PhysicalInventoryWorksheet.GetName().ToUpper(),
				", ",
				ProfitAndLossByClass.GetName().ToUpper(),
				", ",
				ProfitAndLossByJob.GetName().ToUpper(),
				", ",
				ProfitAndLossPrevYearComp.GetName().ToUpper(),
				", ",
				ProfitAndLossStandard.GetName().ToUpper(),
				", ",
				ProfitAndLossYTDComp.GetName().ToUpper(),
				", ",
				PurchaseByItemSummary.GetName().ToUpper(),
				", ",
				PurchaseByVendorSummary.GetName().ToUpper(),
				", ",
				SalesByCustomerSummary.GetName().ToUpper(),
				", ",
				SalesByItemSummary.GetName().ToUpper(),
				", ",
				SalesByRepSummary.GetName().ToUpper(),
				", ",
				SalesTaxLiability.GetName().ToUpper(),
				", ",
				SalesTaxRevenueSummary.GetName().ToUpper(),
				", ",
				TrialBalance.GetName().ToUpper(),
				", ",
				VendorBalanceSummary.GetName().ToUpper()
			};
			// The result begins "BALANCESHEETPREVYEARCOMP, BALANCESHEETSTANDARD, ..." and ends
			// "..., TRIALBALANCE, VENDORBALANCESUMMARY", with no trailing separator.
			validValues = string.Concat(array);
		}
	}
}

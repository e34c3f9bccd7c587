/*
 * Represents the five budget summary report choices as shared instances, each registered with the
 * ReportFilterElement base under the element name "BudgetSummaryReportType". The static
 * constructor creates them and then concatenates their uppercased names into the list that
 * GetValidValues returns. Parse accepts any casing of a name and hands back the matching shared
 * instance, or throws an error with code "500".
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class BudgetSummaryReportType : ReportFilterElement
	{
		public static readonly BudgetSummaryReportType BalanceSheetBudgetOverview;

		public static readonly BudgetSummaryReportType BalanceSheetBudgetVsActual;

		public static readonly BudgetSummaryReportType ProfitAndLossBudgetOverview;

		public static readonly BudgetSummaryReportType ProfitAndLossBudgetPerformance;

		public static readonly BudgetSummaryReportType ProfitAndLossBudgetVsActual;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Private, so the five static fields are the only instances and callers can compare them
		/// with ==.
		/// </summary>
		private BudgetSummaryReportType(string name)
			: base("BudgetSummaryReportType", name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return name;
		}

		public static string GetValidValues()
		{
			return validValues;
		}

		/// <summary>
		/// Returns one of the five existing instances and never a new object.
		/// </summary>
		public static BudgetSummaryReportType Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "BudgetSummaryReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "profitandlossbudgetvsactual" passes the first four checks and returns
			// ProfitAndLossBudgetVsActual at the fifth.
			string text = value.ToLower();
			if (BalanceSheetBudgetOverview.GetName().ToLower().Equals(text))
			{
				return BalanceSheetBudgetOverview;
			}
			if (BalanceSheetBudgetVsActual.GetName().ToLower().Equals(text))
			{
				return BalanceSheetBudgetVsActual;
			}
			if (ProfitAndLossBudgetOverview.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossBudgetOverview;
			}
			if (ProfitAndLossBudgetPerformance.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossBudgetPerformance;
			}
			if (ProfitAndLossBudgetVsActual.GetName().ToLower().Equals(text))
			{
				return ProfitAndLossBudgetVsActual;
			}
			// Any other text, including an empty string, falls through to this error, which quotes
			// the original input.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "BudgetSummaryReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// The instances must exist before the list is built, because building it calls GetName on
		/// each one. Moving the list above the assignments would dereference null fields.
		/// </summary>
		static BudgetSummaryReportType()
		{
			BalanceSheetBudgetOverview = new BudgetSummaryReportType("BalanceSheetBudgetOverview");
			BalanceSheetBudgetVsActual = new BudgetSummaryReportType("BalanceSheetBudgetVsActual");
			ProfitAndLossBudgetOverview = new BudgetSummaryReportType("ProfitAndLossBudgetOverview");
			ProfitAndLossBudgetPerformance = new BudgetSummaryReportType("ProfitAndLossBudgetPerformance");
			ProfitAndLossBudgetVsActual = new BudgetSummaryReportType("ProfitAndLossBudgetVsActual");
			// Nine entries hold five names and four ", " separators; the list follows the same
			// order as the field declarations.
			string[] array = new string[9]
			{
				BalanceSheetBudgetOverview.GetName().ToUpper(),
				", ",
				BalanceSheetBudgetVsActual.GetName().ToUpper(),
				", ",
				ProfitAndLossBudgetOverview.GetName().ToUpper(),
				", ",
				ProfitAndLossBudgetPerformance.GetName().ToUpper(),
				", ",
				ProfitAndLossBudgetVsActual.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

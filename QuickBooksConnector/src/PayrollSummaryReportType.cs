/*
 * Represents the three payroll summary report choices as fixed instances on the
 * ReportFilterElement base, using the element name "PayrollSummaryReportType". Parse maps any
 * casing of a name onto its instance, and GetValidValues returns an uppercased list prepared once
 * in the static constructor.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class PayrollSummaryReportType : ReportFilterElement
	{
		public static readonly PayrollSummaryReportType EmployeeEarningsSummary;

		public static readonly PayrollSummaryReportType PayrollLiabilityBalances;

		public static readonly PayrollSummaryReportType PayrollSummary;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Private, so the three static fields are the only instances and references to them can be
		/// compared directly.
		/// </summary>
		private PayrollSummaryReportType(string name)
			: base("PayrollSummaryReportType", name)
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
		/// Rejects null and unknown text with code "500"; anything else returns one of the three
		/// shared instances.
		/// </summary>
		public static PayrollSummaryReportType Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "PayrollSummaryReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "payrollsummary" fails the first two checks and returns PayrollSummary
			// at the third. Case differs freely, but spacing must match the name exactly.
			string text = value.ToLower();
			if (EmployeeEarningsSummary.GetName().ToLower().Equals(text))
			{
				return EmployeeEarningsSummary;
			}
			if (PayrollLiabilityBalances.GetName().ToLower().Equals(text))
			{
				return PayrollLiabilityBalances;
			}
			if (PayrollSummary.GetName().ToLower().Equals(text))
			{
				return PayrollSummary;
			}
			// The error shows the original input in brackets, with its case unchanged.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "PayrollSummaryReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		static PayrollSummaryReportType()
		{
			EmployeeEarningsSummary = new PayrollSummaryReportType("EmployeeEarningsSummary");
			PayrollLiabilityBalances = new PayrollSummaryReportType("PayrollLiabilityBalances");
			PayrollSummary = new PayrollSummaryReportType("PayrollSummary");
			// Five slots hold three names and two separators, giving "EMPLOYEEEARNINGSSUMMARY,
			// PAYROLLLIABILITYBALANCES, PAYROLLSUMMARY".
			string[] array = new string[5]
			{
				EmployeeEarningsSummary.GetName().ToUpper(),
				", ",
				PayrollLiabilityBalances.GetName().ToUpper(),
				", ",
				PayrollSummary.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

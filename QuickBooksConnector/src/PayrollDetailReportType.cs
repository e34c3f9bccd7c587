/*
 * Represents the five payroll detail report choices as instances registered with the
 * ReportFilterElement base under the element name "PayrollDetailReportType". The static
 * constructor creates the five named fields and then builds an uppercased, comma-separated list of
 * their names for GetValidValues. Parse compares lowered text against those five fields and
 * returns the match, throwing a "500" error otherwise.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class PayrollDetailReportType : ReportFilterElement
	{
		public static readonly PayrollDetailReportType EmployeeStateTaxesDetail;

		public static readonly PayrollDetailReportType PayrollItemDetail;

		public static readonly PayrollDetailReportType PayrollReviewDetail;

		public static readonly PayrollDetailReportType PayrollTransactionDetail;

		public static readonly PayrollDetailReportType PayrollTransactionsByPayee;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Internal rather than private, so other code in the assembly can create further
		/// instances. Parse never returns those, because it only checks the five static fields.
		/// </summary>
		internal PayrollDetailReportType(string name)
			: base("PayrollDetailReportType", name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return name;
		}

		/// <summary>
		/// The result is always one of the five static fields, matched on the name without regard
		/// to case.
		/// </summary>
		public static PayrollDetailReportType Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "PayrollDetailReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "PAYROLLITEMDETAIL" lowers to "payrollitemdetail" and returns
			// PayrollItemDetail at the second check.
			string text = value.ToLower();
			if (EmployeeStateTaxesDetail.GetName().ToLower().Equals(text))
			{
				return EmployeeStateTaxesDetail;
			}
			if (PayrollItemDetail.GetName().ToLower().Equals(text))
			{
				return PayrollItemDetail;
			}
			if (PayrollReviewDetail.GetName().ToLower().Equals(text))
			{
				return PayrollReviewDetail;
			}
			if (PayrollTransactionDetail.GetName().ToLower().Equals(text))
			{
				return PayrollTransactionDetail;
			}
			if (PayrollTransactionsByPayee.GetName().ToLower().Equals(text))
			{
				return PayrollTransactionsByPayee;
			}
			// The message quotes the unlowered input, which makes typos visible in the error.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "PayrollDetailReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// Returns the list cached by the static constructor; no instance is needed to call it.
		/// </summary>
		public static string GetValidValues()
		{
			return validValues;
		}

		/// <summary>
		/// The five instances are assigned before the list, because building the list calls GetName
		/// on each of them.
		/// </summary>
		static PayrollDetailReportType()
		{
			EmployeeStateTaxesDetail = new PayrollDetailReportType("EmployeeStateTaxesDetail");
			PayrollItemDetail = new PayrollDetailReportType("PayrollItemDetail");
			PayrollReviewDetail = new PayrollDetailReportType("PayrollReviewDetail");
			PayrollTransactionDetail = new PayrollDetailReportType("PayrollTransactionDetail");
			PayrollTransactionsByPayee = new PayrollDetailReportType("PayrollTransactionsByPayee");
			// Nine entries hold five names joined by four ", " separators, in declaration order.
			string[] array = new string[9]
			{
				EmployeeStateTaxesDetail.GetName().ToUpper(),
				", ",
				PayrollItemDetail.GetName().ToUpper(),
				", ",
				PayrollReviewDetail.GetName().ToUpper(),
				", ",
				PayrollTransactionDetail.GetName().ToUpper(),
				", ",
				PayrollTransactionsByPayee.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

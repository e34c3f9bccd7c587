/*
 * Holds the three detail-level choices for a report filter as shared instances. A case-insensitive
 * Parse returns one of them or throws via ErrorFactory, and GetAllNames gives the fixed upper-case
 * list "ALL, ALLEXCEPTSUMMARY, SUMMARYONLY".
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReportDetailLevelFilter : ReportFilterElement
	{
		public static readonly ReportDetailLevelFilter All = new ReportDetailLevelFilter("All");
		public static readonly ReportDetailLevelFilter AllExceptSummary = new ReportDetailLevelFilter("AllExceptSummary");
		public static readonly ReportDetailLevelFilter SummaryOnly = new ReportDetailLevelFilter("SummaryOnly");
		/// <summary>
		/// Declared after the three instances because static initializers run in textual order;
		/// placed earlier, it would call GetValue on null.
		/// </summary>
		private static readonly string allNames = ReportDetailLevelFilter.All.GetValue().ToUpper() + ", " + ReportDetailLevelFilter.AllExceptSummary.GetValue().ToUpper(
			) + ", " + ReportDetailLevelFilter.SummaryOnly.GetValue().ToUpper();
		private string value = "";
		private ReportDetailLevelFilter(string value) : base("ReportDetailLevelFilter", value)
		{
			this.value = value;
		}

		public string GetValue()
		{
			string result = value;
			return result;
		}

		public static ReportDetailLevelFilter Parse(string text)
		{
			if (text == null)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {
					"ReportDetailLevelFilter"
				});
			}
			// Lowering both sides makes "summaryonly" and "SUMMARYONLY" map to SummaryOnly. A
			// partial name such as "Summary" matches no branch and throws below.
			string lowered = text.ToLower();
			ReportDetailLevelFilter result;
			if (ReportDetailLevelFilter.All.GetValue().ToLower().Equals(lowered))
			{
				result = ReportDetailLevelFilter.All;
			}
			else if (ReportDetailLevelFilter.AllExceptSummary.GetValue().ToLower().Equals(lowered))
			{
				result = ReportDetailLevelFilter.AllExceptSummary;
			}
			else if (ReportDetailLevelFilter.SummaryOnly.GetValue().ToLower().Equals(lowered))
			{
				result = ReportDetailLevelFilter.SummaryOnly;
			}
			else
			{
				// Null text and unmatched text both throw, so Parse never returns null.
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {
					"ReportDetailLevelFilter", text
				});
			}
			return result;
		}

		public static string GetAllNames()
		{
			string result = ReportDetailLevelFilter.allNames;
			return result;
		}
	}
}

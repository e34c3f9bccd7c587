/*
 * Represents the six job report choices as fixed instances, each passed to the ReportFilterElement
 * base under the element name "JobReportType" with its own name as the value. Parse maps text to
 * an instance without regard to case and throws on null or unknown text. GetValidValues returns
 * the uppercased name list that the static constructor assembles once all six instances exist.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class JobReportType : ReportFilterElement
	{
		public static readonly JobReportType ItemEstimatesVsActuals;

		public static readonly JobReportType ItemProfitability;

		public static readonly JobReportType JobEstimatesVsActualsDetail;

		public static readonly JobReportType JobEstimatesVsActualsSummary;

		public static readonly JobReportType JobProfitabilityDetail;

		public static readonly JobReportType JobProfitabilitySummary;

		private static readonly string validValues;

		/// <summary>
		/// Set by the constructor to one of the six names, such as "JobProfitabilityDetail"; the
		/// empty default never remains.
		/// </summary>
		private string name = "";

		/// <summary>
		/// Private: the six static fields are the only instances, which lets callers compare parsed
		/// results with ==.
		/// </summary>
		private JobReportType(string name)
			: base("JobReportType", name)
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
		/// Scans the six instances in declaration order and returns the first whose lowered name
		/// equals the lowered input.
		/// </summary>
		public static JobReportType Parse(string value)
		{
			// Null is rejected with code "500" before any string call is made on it.
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "JobReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "itemprofitability" matches the second check and returns
			// ItemProfitability. Leading or trailing spaces are not removed, so padded input ends
			// in the error below.
			string text = value.ToLower();
			if (ItemEstimatesVsActuals.GetName().ToLower().Equals(text))
			{
				return ItemEstimatesVsActuals;
			}
			if (ItemProfitability.GetName().ToLower().Equals(text))
			{
				return ItemProfitability;
			}
			if (JobEstimatesVsActualsDetail.GetName().ToLower().Equals(text))
			{
				return JobEstimatesVsActualsDetail;
			}
			if (JobEstimatesVsActualsSummary.GetName().ToLower().Equals(text))
			{
				return JobEstimatesVsActualsSummary;
			}
			if (JobProfitabilityDetail.GetName().ToLower().Equals(text))
			{
				return JobProfitabilityDetail;
			}
			if (JobProfitabilitySummary.GetName().ToLower().Equals(text))
			{
				return JobProfitabilitySummary;
			}
			// The unmatched input is reported exactly as the caller passed it.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "JobReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// Creates the six instances before the name list, since the list is built by calling
		/// GetName on them.
		/// </summary>
		static JobReportType()
		{
			ItemEstimatesVsActuals = new JobReportType("ItemEstimatesVsActuals");
			ItemProfitability = new JobReportType("ItemProfitability");
			JobEstimatesVsActualsDetail = new JobReportType("JobEstimatesVsActualsDetail");
			JobEstimatesVsActualsSummary = new JobReportType("JobEstimatesVsActualsSummary");
			JobProfitabilityDetail = new JobReportType("JobProfitabilityDetail");
			JobProfitabilitySummary = new JobReportType("JobProfitabilitySummary");
			// Eleven slots hold six names and five separators, producing "ITEMESTIMATESVSACTUALS,
			// ITEMPROFITABILITY, JOBESTIMATESVSACTUALSDETAIL, JOBESTIMATESVSACTUALSSUMMARY,
			// JOBPROFITABILITYDETAIL, JOBPROFITABILITYSUMMARY".
			string[] array = new string[11]
			{
				ItemEstimatesVsActuals.GetName().ToUpper(),
				", ",
				ItemProfitability.GetName().ToUpper(),
				", ",
				JobEstimatesVsActualsDetail.GetName().ToUpper(),
				", ",
				JobEstimatesVsActualsSummary.GetName().ToUpper(),
				", ",
				JobProfitabilityDetail.GetName().ToUpper(),
				", ",
				JobProfitabilitySummary.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

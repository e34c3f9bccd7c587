/*
 * Represents the four time report choices as fixed instances on the ReportFilterElement base under
 * the element name "TimeReportType". The static constructor builds the instances and then an
 * uppercased, comma-separated list of their names for GetValidValues. Parse returns the instance
 * whose name matches the input without regard to case, and throws error code "500" for null or
 * unknown text.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class TimeReportType : ReportFilterElement
	{
		public static readonly TimeReportType TimeByItem;

		public static readonly TimeReportType TimeByJobDetail;

		public static readonly TimeReportType TimeByJobSummary;

		public static readonly TimeReportType TimeByName;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Private, so the four static fields are the only instances and Parse results can be
		/// compared with ==.
		/// </summary>
		private TimeReportType(string name)
			: base("TimeReportType", name)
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
		/// Checks the four names in declaration order and returns the first match; the names are
		/// distinct, so at most one can match.
		/// </summary>
		public static TimeReportType Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "TimeReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "timebyjobsummary" returns TimeByJobSummary at the third check. Input
			// with extra spaces is not trimmed and ends in the error below.
			string text = value.ToLower();
			if (TimeByItem.GetName().ToLower().Equals(text))
			{
				return TimeByItem;
			}
			if (TimeByJobDetail.GetName().ToLower().Equals(text))
			{
				return TimeByJobDetail;
			}
			if (TimeByJobSummary.GetName().ToLower().Equals(text))
			{
				return TimeByJobSummary;
			}
			if (TimeByName.GetName().ToLower().Equals(text))
			{
				return TimeByName;
			}
			// The error quotes the input exactly as supplied.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "TimeReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		static TimeReportType()
		{
			TimeByItem = new TimeReportType("TimeByItem");
			TimeByJobDetail = new TimeReportType("TimeByJobDetail");
			TimeByJobSummary = new TimeReportType("TimeByJobSummary");
			TimeByName = new TimeReportType("TimeByName");
			// Seven slots hold four names and three separators: "TIMEBYITEM, TIMEBYJOBDETAIL,
			// TIMEBYJOBSUMMARY, TIMEBYNAME".
			string[] array = new string[7]
			{
				TimeByItem.GetName().ToUpper(),
				", ",
				TimeByJobDetail.GetName().ToUpper(),
				", ",
				TimeByJobSummary.GetName().ToUpper(),
				", ",
				TimeByName.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

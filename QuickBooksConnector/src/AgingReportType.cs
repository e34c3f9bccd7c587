/*
 * Represents the five aging report choices as fixed instances, each handed to the
 * ReportFilterElement base under the element name "AgingReportType" with its own name as the
 * value. The static constructor creates the instances and then builds one uppercased,
 * comma-separated list of their names. Parse maps text back onto an instance without regard to
 * case, and GetValidValues returns the prebuilt list.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class AgingReportType : ReportFilterElement
	{
		public static readonly AgingReportType ApAgingDetail;

		public static readonly AgingReportType ApAgingSummary;

		public static readonly AgingReportType ArAgingDetail;

		public static readonly AgingReportType ArAgingSummary;

		public static readonly AgingReportType CollectionsReport;

		private static readonly string validValues;

		/// <summary>
		/// Holds the constructor argument. The empty initializer never survives, because the only
		/// constructor is private and assigns this field.
		/// </summary>
		private string name = "";

		private AgingReportType(string name)
			: base("AgingReportType", name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return this.name;
		}

		public static AgingReportType Parse(string value)
		{
			// A null input throws error code "500" naming this type, before ToLower could be
			// called on it.
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "AgingReportType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// Both sides are lowered, so "apagingdetail" and "APAGINGDETAIL" both return
			// ApAgingDetail. The input is not trimmed, so "APAgingDetail " with a trailing space
			// matches nothing.
			string text = value.ToLower();
			if (ApAgingDetail.GetName().ToLower().Equals(text))
			{
				return ApAgingDetail;
			}
			if (ApAgingSummary.GetName().ToLower().Equals(text))
			{
				return ApAgingSummary;
			}
			if (ArAgingDetail.GetName().ToLower().Equals(text))
			{
				return ArAgingDetail;
			}
			if (ArAgingSummary.GetName().ToLower().Equals(text))
			{
				return ArAgingSummary;
			}
			if (CollectionsReport.GetName().ToLower().Equals(text))
			{
				return CollectionsReport;
			}
			// When no name matches, the error carries the caller's original, unlowered value
			// inside the brackets.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "AgingReportType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		public static string GetValidValues()
		{
			return validValues;
		}

		static AgingReportType()
		{
			ApAgingDetail = new AgingReportType("APAgingDetail");
			ApAgingSummary = new AgingReportType("APAgingSummary");
			ArAgingDetail = new AgingReportType("ARAgingDetail");
			ArAgingSummary = new AgingReportType("ARAgingSummary");
			CollectionsReport = new AgingReportType("CollectionsReport");
			// Nine slots hold five uppercased names and four separators, giving "APAGINGDETAIL,
			// APAGINGSUMMARY, ARAGINGDETAIL, ARAGINGSUMMARY, COLLECTIONSREPORT".
			string[] array = new string[9]
			{
				ApAgingDetail.GetName().ToUpper(),
				", ",
				ApAgingSummary.GetName().ToUpper(),
				", ",
				ArAgingDetail.GetName().ToUpper(),
				", ",
				ArAgingSummary.GetName().ToUpper(),
				", ",
				CollectionsReport.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

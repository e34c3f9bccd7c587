/*
 * Represents the report calendar choices as instances on the ReportFilterElement base under the
 * element name "ReportCalendar". The static constructor creates CalendarYear, FiscalYear, TaxYear
 * and None, then builds the uppercased list that GetValidValues returns. Parse returns the static
 * field whose name matches the input without regard to case, and IsEnabled treats None as the off
 * state.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReportCalendar : ReportFilterElement
	{
		public static readonly ReportCalendar CalendarYear;

		public static readonly ReportCalendar FiscalYear;

		public static readonly ReportCalendar TaxYear;

		public static readonly ReportCalendar None;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Internal rather than private, so further instances can be created inside the assembly,
		/// though Parse never returns them.
		/// </summary>
		internal ReportCalendar(string name)
			: base("ReportCalendar", name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return name;
		}

		public static ReportCalendar Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "ReportCalendar" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// None is checked first. Since the four names are distinct, the order never changes
			// which instance is returned; for example "fiscalyear" yields FiscalYear.
			string text = value.ToLower();
			if (None.GetName().ToLower().Equals(text))
			{
				return None;
			}
			if (CalendarYear.GetName().ToLower().Equals(text))
			{
				return CalendarYear;
			}
			if (FiscalYear.GetName().ToLower().Equals(text))
			{
				return FiscalYear;
			}
			if (TaxYear.GetName().ToLower().Equals(text))
			{
				return TaxYear;
			}
			// Reached for unknown text, including the empty string; the original input is quoted
			// in the message.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "ReportCalendar", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		public static string GetValidValues()
		{
			return validValues;
		}

		/// <summary>
		/// A reference check: only the None field is disabled, and every other instance is enabled.
		/// </summary>
		public override bool IsEnabled()
		{
			return this != None;
		}

		static ReportCalendar()
		{
			CalendarYear = new ReportCalendar("CalendarYear");
			FiscalYear = new ReportCalendar("FiscalYear");
			TaxYear = new ReportCalendar("TaxYear");
			None = new ReportCalendar("None");
			// Puts None first, giving "NONE, CALENDARYEAR, FISCALYEAR, TAXYEAR".
			string[] array = new string[7]
			{
				None.GetName().ToUpper(),
				", ",
				CalendarYear.GetName().ToUpper(),
				", ",
				FiscalYear.GetName().ToUpper(),
				", ",
				TaxYear.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

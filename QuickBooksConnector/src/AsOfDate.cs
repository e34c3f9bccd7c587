namespace QuickBooksConnector
{
	/// <summary>
	/// A restricted set of values for the ReportOpenBalanceAsOf column.
	/// </summary>
	/// <remarks>
	/// Expected values for the ReportOpenBalanceAsOf column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="AsOfDate"/>.
	/// </remarks>
	internal sealed class AsOfDate
	{
		/// <remarks>
		/// Corresponding value string for <see cref="EndDate"/> is "ReportEndDate".
		/// </remarks>
		public static readonly AsOfDate EndDate = new AsOfDate("ReportEndDate");

		/// <remarks>
		/// Corresponding value string for <see cref="Today"/> is "Today".
		/// </remarks>
		public static readonly AsOfDate Today = new AsOfDate("Today");

		private string _value = "";

		/// <summary>
		/// Unlike the other two types, this one is not a filter element; AsOfDateFilter carries it.
		/// The private constructor keeps EndDate and Today the only instances.
		/// </summary>
		private AsOfDate(string value)
		{
			_value = value;
		}

		/// <summary>
		/// Retrieves the expected value for the ReportOpenBalanceAsOf column for this member.
		/// </summary>
		/// <returns>The corresponding value.</returns>
		public string GetText()
		{
			string ret = _value;
			return ret;
		}

		/// <summary>
		/// Parses the given string and returns the corresponding member of the enumeration.
		/// </summary>
		/// <remarks>
		/// Expected values for the ReportOpenBalanceAsOf column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="AsOfDate"/>.
		/// </remarks>
		/// <param name="value">The string to parse. This string must be one of the expected values for this enumeration.</param>
		/// <returns>The corresponding member of the enumeration.</returns>
		public static AsOfDate Parse(string value)
		{
			AsOfDate ret;
			if (null == value)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {"ReportOpenBalanceAsOf"});
			}
			// Case is ignored, so "reportenddate" selects EndDate. The accepted text is
			// "ReportEndDate", not the member name, so "EndDate" is rejected. Padded or empty
			// strings are rejected too.
			string compareVal = value.ToLower();
			if (EndDate.GetText().ToLower().Equals(compareVal))
			{
				ret = EndDate;
			}
			else
			{
				if (Today.GetText().ToLower().Equals(compareVal))
				{
					ret = Today;
				}
				else
				{
					// The message quotes the input as given, not lower-cased.
					throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {"ReportOpenBalanceAsOf", value});
				}
			}
			return ret;
		}

		/// <summary>
		/// This must stay below EndDate and Today because static initializers run in textual order.
		/// The result is "REPORTENDDATE, TODAY".
		/// </summary>
		private static readonly string _strVals = string.Concat(EndDate.GetText().ToUpper(), ", ", Today.GetText().ToUpper());

		/// <summary>
		/// Retrieves the list of enumeration members. This list is a comma delimited collection of the values the user may input.
		/// </summary>
		/// <returns>This list is a comma delimited list of approved enumeration members as a single string. </returns>
		public static string GetHeaderList()
		{
			string ret = _strVals;
			return ret;
		}
	}
}

namespace QuickBooksConnector
{
	/// <summary>
	/// A restricted set of values for the IncludeAccounts column.
	/// </summary>
	/// <remarks>
	/// Expected values for the IncludeAccounts column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="AccountInclusion"/>.
	/// </remarks>
	internal sealed class AccountInclusion : ReportFilterElement
	{
		/// <remarks>
		/// Corresponding value string for <see cref="All"/> is "All".
		/// </remarks>
		public static readonly AccountInclusion All = new AccountInclusion("All");

		/// <remarks>
		/// Corresponding value string for <see cref="InUse"/> is "InUse".
		/// </remarks>
		public static readonly AccountInclusion InUse = new AccountInclusion("InUse");

		private string _value = "";

		/// <summary>
		/// Each member is itself a filter element for the IncludeAccounts column carrying its own
		/// text. The constructor is private, so All and InUse are the only instances, and Parse
		/// returns these same shared objects.
		/// </summary>
		private AccountInclusion(string value) : base("IncludeAccounts", value)
		{
			_value = value;
		}

		/// <summary>
		/// Retrieves the expected value for the IncludeAccounts column for this member.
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
		/// Expected values for the IncludeAccounts column will be restricted to members of this enumeration. Further details on allowable members can be found with the class declaration: <see cref="AccountInclusion"/>.
		/// </remarks>
		/// <param name="value">The string to parse. This string must be one of the expected values for this enumeration.</param>
		/// <returns>The corresponding member of the enumeration.</returns>
		public static AccountInclusion Parse(string value)
		{
			AccountInclusion ret;
			// Null is rejected before ToLower, which would otherwise throw a
			// NullReferenceException.
			if (null == value)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {"IncludeAccounts"});
			}
			// Case is ignored, so "all", "ALL" and "All" all give All. Whitespace is not trimmed,
			// so " All" and the empty string both reach the error.
			string compareVal = value.ToLower();
			if (All.GetText().ToLower().Equals(compareVal))
			{
				ret = All;
			}
			else
			{
				if (InUse.GetText().ToLower().Equals(compareVal))
				{
					ret = InUse;
				}
				else
				{
					// The message quotes the input as given, not lower-cased.
					throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {"IncludeAccounts", value});
				}
			}
			return ret;
		}

		/// <summary>
		/// Static fields are initialized in textual order, so this must stay below All and InUse;
		/// above them it would call GetText on null. The result is "ALL, INUSE", and Parse accepts
		/// both entries because it ignores case.
		/// </summary>
		private static readonly string _strVals = string.Concat(All.GetText().ToUpper(), ", ", InUse.GetText().ToUpper());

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

/*
 * Represents the four budget criterion choices as fixed instances, passed to the
 * ReportFilterElement base under the element name "BudgetCriterion". Parse turns text into one of
 * them without regard to case, and GetValidValues returns the uppercased list built in the static
 * constructor. IsEnabled treats None as the off state.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class BudgetCriterion : ReportFilterElement
	{
		public static readonly BudgetCriterion Accounts;

		public static readonly BudgetCriterion AccountsAndClasses;

		public static readonly BudgetCriterion AccountsAndCustomers;

		public static readonly BudgetCriterion None;

		private static readonly string validValues;

		private string name = "";

		private BudgetCriterion(string name)
			: base("BudgetCriterion", name)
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

		public static BudgetCriterion Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "BudgetCriterion" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// Case is folded on both sides. None is tried first, but the four names are distinct,
			// so at most one check can match and the order only affects how many comparisons run.
			string text = value.ToLower();
			if (None.GetName().ToLower().Equals(text))
			{
				return None;
			}
			if (Accounts.GetName().ToLower().Equals(text))
			{
				return Accounts;
			}
			if (AccountsAndClasses.GetName().ToLower().Equals(text))
			{
				return AccountsAndClasses;
			}
			if (AccountsAndCustomers.GetName().ToLower().Equals(text))
			{
				return AccountsAndCustomers;
			}
			// No name matched, so the error carries the raw input as the caller passed it.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "BudgetCriterion", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// Comparing references is enough here: the constructor is private and only the static
		/// constructor calls it, so the four fields are the only instances. Every choice but None
		/// is enabled.
		/// </summary>
		public override bool IsEnabled()
		{
			return this != None;
		}

		static BudgetCriterion()
		{
			Accounts = new BudgetCriterion("Accounts");
			AccountsAndClasses = new BudgetCriterion("AccountsAndClasses");
			AccountsAndCustomers = new BudgetCriterion("AccountsAndCustomers");
			None = new BudgetCriterion("None");
			// None is listed first, unlike the field order, giving "NONE, ACCOUNTS,
			// ACCOUNTSANDCLASSES, ACCOUNTSANDCUSTOMERS".
			string[] array = new string[7]
			{
				None.GetName().ToUpper(),
				", ",
				Accounts.GetName().ToUpper(),
				", ",
				AccountsAndClasses.GetName().ToUpper(),
				", ",
				AccountsAndCustomers.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

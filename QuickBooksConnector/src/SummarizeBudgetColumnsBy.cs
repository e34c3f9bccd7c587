/*
 * Represents the ways of summarizing budget columns as fixed instances on the ReportFilterElement
 * base under the element name "SummarizeBudgetColumnsBy". Parse matches text against the four
 * names without regard to case, GetValidValues returns the uppercased list made in the static
 * constructor, and IsEnabled reports None as off.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class SummarizeBudgetColumnsBy : ReportFilterElement
	{
		public static readonly SummarizeBudgetColumnsBy Class;

		public static readonly SummarizeBudgetColumnsBy Customer;

		public static readonly SummarizeBudgetColumnsBy Date;

		public static readonly SummarizeBudgetColumnsBy None;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Private, so Class, Customer, Date and None are the only instances of this type.
		/// </summary>
		private SummarizeBudgetColumnsBy(string name)
			: base("SummarizeBudgetColumnsBy", name)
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

		public static SummarizeBudgetColumnsBy Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "SummarizeBudgetColumnsBy" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "DATE" lowers to "date" and returns Date at the fourth check. Null and
			// unknown text throw a "500" error instead.
			string text = value.ToLower();
			if (None.GetName().ToLower().Equals(text))
			{
				return None;
			}
			if (Class.GetName().ToLower().Equals(text))
			{
				return Class;
			}
			if (Customer.GetName().ToLower().Equals(text))
			{
				return Customer;
			}
			if (Date.GetName().ToLower().Equals(text))
			{
				return Date;
			}
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "SummarizeBudgetColumnsBy", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		/// <summary>
		/// Comparing references is sufficient because the four static fields are the only
		/// instances; only None returns false.
		/// </summary>
		public override bool IsEnabled()
		{
			return this != None;
		}

		static SummarizeBudgetColumnsBy()
		{
			Class = new SummarizeBudgetColumnsBy("Class");
			Customer = new SummarizeBudgetColumnsBy("Customer");
			Date = new SummarizeBudgetColumnsBy("Date");
			None = new SummarizeBudgetColumnsBy("None");
			// None comes first in the list, giving "NONE, CLASS, CUSTOMER, DATE", although it is
			// declared last.
			string[] array = new string[7]
			{
				None.GetName().ToUpper(),
				", ",
				Class.GetName().ToUpper(),
				", ",
				Customer.GetName().ToUpper(),
				", ",
				Date.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

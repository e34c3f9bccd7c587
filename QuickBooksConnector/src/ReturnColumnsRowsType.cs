/*
 * Defines the four return-columns-rows choices as fixed instances. Unlike its neighbours, this
 * type does not extend ReportFilterElement; ReturnColumnsRowsParameter wraps it to write its name.
 * Parse maps any casing of a name onto an instance, and GetValidValues returns the uppercased list
 * built once in the static constructor.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReturnColumnsRowsType
	{
		public static readonly ReturnColumnsRowsType ActiveOnly;

		public static readonly ReturnColumnsRowsType NonZero;

		public static readonly ReturnColumnsRowsType All;

		public static readonly ReturnColumnsRowsType None;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Private, so the four static fields are the only instances, which lets
		/// ReturnColumnsRowsParameter compare against None by reference.
		/// </summary>
		private ReturnColumnsRowsType(string name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return name;
		}

		public static ReturnColumnsRowsType Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "ReturnColumnsRowsType" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			string text = value.ToLower();
			// Case is folded on both sides; for example "NONZERO" lowers to "nonzero" and returns
			// NonZero at the third check.
			if (None.GetName().ToLower().Equals(text))
			{
				return None;
			}
			if (ActiveOnly.GetName().ToLower().Equals(text))
			{
				return ActiveOnly;
			}
			if (NonZero.GetName().ToLower().Equals(text))
			{
				return NonZero;
			}
			if (All.GetName().ToLower().Equals(text))
			{
				return All;
			}
			// Unmatched text, such as "non zero" with a space, throws code "500" and quotes the
			// input unchanged.
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "ReturnColumnsRowsType", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		public static string GetValidValues()
		{
			return validValues;
		}

		static ReturnColumnsRowsType()
		{
			ActiveOnly = new ReturnColumnsRowsType("ActiveOnly");
			NonZero = new ReturnColumnsRowsType("NonZero");
			All = new ReturnColumnsRowsType("All");
			None = new ReturnColumnsRowsType("None");
			// Seven slots hold four names and three separators, giving "NONE, ACTIVEONLY, NONZERO,
			// ALL".
			string[] array = new string[7]
			{
				None.GetName().ToUpper(),
				", ",
				ActiveOnly.GetName().ToUpper(),
				", ",
				NonZero.GetName().ToUpper(),
				", ",
				All.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

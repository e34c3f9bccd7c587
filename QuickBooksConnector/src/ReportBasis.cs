/*
 * Represents the report basis choices Accrual, Cash and None as instances on the
 * ReportFilterElement base under the element name "ReportBasis". Parse maps text onto them without
 * regard to case, GetValidValues returns their uppercased names, and IsEnabled reports only the
 * None field as off.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class ReportBasis : ReportFilterElement
	{
		public static readonly ReportBasis Accrual;

		public static readonly ReportBasis Cash;

		public static readonly ReportBasis None;

		private static readonly string validValues;

		private string name = "";

		/// <summary>
		/// Internal, so code elsewhere in the assembly may build more instances; Parse still
		/// returns only the three static fields.
		/// </summary>
		internal ReportBasis(string name)
			: base("ReportBasis", name)
		{
			this.name = name;
		}

		public string GetName()
		{
			return name;
		}

		public static ReportBasis Parse(string value)
		{
			if (value == null)
			{
				string code = "500";
				string message = "{0} parsing error. The value cannot be null.";
				object[] array = new object[1] { "ReportBasis" };
				throw ErrorFactory.CreateError(code, message, array);
			}
			// For example, "CASH" lowers to "cash" and returns Cash; unknown or null input throws
			// a "500" error instead.
			string text = value.ToLower();
			if (Accrual.GetName().ToLower().Equals(text))
			{
				return Accrual;
			}
			if (Cash.GetName().ToLower().Equals(text))
			{
				return Cash;
			}
			if (None.GetName().ToLower().Equals(text))
			{
				return None;
			}
			string code2 = "500";
			string message2 = "{0} parsing error. The value [{1}] is not recognized as a valid value.";
			object[] array2 = new object[2] { "ReportBasis", value };
			throw ErrorFactory.CreateError(code2, message2, array2);
		}

		public static string GetValidValues()
		{
			return validValues;
		}

		/// <summary>
		/// Compares references, so only the None field itself is off. A separately constructed
		/// instance named "None" would count as enabled.
		/// </summary>
		public override bool IsEnabled()
		{
			return this != None;
		}

		static ReportBasis()
		{
			Accrual = new ReportBasis("Accrual");
			Cash = new ReportBasis("Cash");
			None = new ReportBasis("None");
			// Builds "ACCRUAL, CASH, NONE", following the field order.
			string[] array = new string[5]
			{
				Accrual.GetName().ToUpper(),
				", ",
				Cash.GetName().ToUpper(),
				", ",
				None.GetName().ToUpper()
			};
			validValues = string.Concat(array);
		}
	}
}

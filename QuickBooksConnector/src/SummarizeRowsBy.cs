/*
 * Defines the named ways a report can be summarized, each held as a shared static instance that
 * stores its name. Parse turns text into one of those instances by lowering both the input and
 * each name and testing them in declaration order. It throws through ErrorFactory when the text is
 * null or matches no name. SummarizeRowsByFilter and SummarizeColumnsByFilter hold these
 * instances, compare them with None by reference to decide whether they are enabled, and write
 * GetValue as their content.
 */
using System;

namespace QuickBooksConnector
{
	/// <summary>
	/// Has no base type and no == overload, so equality between instances is reference equality.
	/// </summary>
	internal sealed class SummarizeRowsBy
	{
		/// <summary>
		/// None is the default held by both summarize filters and the value that switches them off.
		/// </summary>
		public static readonly SummarizeRowsBy None = new SummarizeRowsBy("None");
		public static readonly SummarizeRowsBy Account = new SummarizeRowsBy("Account");
		public static readonly SummarizeRowsBy BalanceSheet = new SummarizeRowsBy("BalanceSheet");
		public static readonly SummarizeRowsBy Class = new SummarizeRowsBy("Class");
		public static readonly SummarizeRowsBy Customer = new SummarizeRowsBy("Customer");
		public static readonly SummarizeRowsBy CustomerType = new SummarizeRowsBy("CustomerType");
		public static readonly SummarizeRowsBy Day = new SummarizeRowsBy("Day");
		public static readonly SummarizeRowsBy Employee = new SummarizeRowsBy("Employee");
		public static readonly SummarizeRowsBy FourWeek = new SummarizeRowsBy("FourWeek");
		public static readonly SummarizeRowsBy HalfMonth = new SummarizeRowsBy("HalfMonth");
		public static readonly SummarizeRowsBy IncomeStatement = new SummarizeRowsBy("IncomeStatement");
		public static readonly SummarizeRowsBy ItemDetail = new SummarizeRowsBy("ItemDetail");
		public static readonly SummarizeRowsBy ItemType = new SummarizeRowsBy("ItemType");
		public static readonly SummarizeRowsBy Month = new SummarizeRowsBy("Month");
		public static readonly SummarizeRowsBy Payee = new SummarizeRowsBy("Payee");
		public static readonly SummarizeRowsBy PaymentMethod = new SummarizeRowsBy("PaymentMethod");
		public static readonly SummarizeRowsBy PayrollItemDetail = new SummarizeRowsBy("PayrollItemDetail");
		public static readonly SummarizeRowsBy Quarter = new SummarizeRowsBy("Quarter");
		public static readonly SummarizeRowsBy SalesRep = new SummarizeRowsBy("SalesRep");
		public static readonly SummarizeRowsBy SalesTaxCode = new SummarizeRowsBy("SalesTaxCode");
		public static readonly SummarizeRowsBy ShipMethod = new SummarizeRowsBy("ShipMethod");
		public static readonly SummarizeRowsBy TaxLine = new SummarizeRowsBy("TaxLine");
		public static readonly SummarizeRowsBy Terms = new SummarizeRowsBy("Terms");
		public static readonly SummarizeRowsBy TotalOnly = new SummarizeRowsBy("TotalOnly");
		public static readonly SummarizeRowsBy TwoWeek = new SummarizeRowsBy("TwoWeek");
		public static readonly SummarizeRowsBy Vendor = new SummarizeRowsBy("Vendor");
		public static readonly SummarizeRowsBy VendorType = new SummarizeRowsBy("VendorType");
		public static readonly SummarizeRowsBy Week = new SummarizeRowsBy("Week");
		public static readonly SummarizeRowsBy Year = new SummarizeRowsBy("Year");
		/// <summary>
		/// Set once by the constructor and never changed afterward within this class.
		/// </summary>
		private string value = "";

		/// <summary>
		/// Public, unlike the private constructors of the filter value classes, so callers can
		/// create extra instances. Such an instance is not the shared field of the same name, and
		/// Parse never returns it.
		/// </summary>
		public SummarizeRowsBy(string value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the name exactly as given to the constructor, in its mixed case, for example
		/// "PayrollItemDetail". The filters write this string, and their GetAllNames lists
		/// upper-case it.
		/// </summary>
		public string GetValue()
		{
			string result = value;
			return result;
		}

		public static SummarizeRowsBy Parse(string text)
		{
			// Null is rejected first because text.ToLower() below would otherwise throw a
			// NullReferenceException instead of the formatted parse error.
			if (text == null)
			{
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value cannot be null.", new object[] {
					"SummarizeRowsBy"
				});
			}
			// string.ToLower() uses the current culture, and both sides go through it, so
			// "HALFMONTH", "halfmonth" and "HalfMonth" all map to HalfMonth.
			string lowered = text.ToLower();
			SummarizeRowsBy result;
			// Each branch lowers the stored name again and compares the whole string; the first of
			// the 29 names to match wins.
			if (SummarizeRowsBy.None.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.None;
			}
			else if (SummarizeRowsBy.Account.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Account;
			}
			else if (SummarizeRowsBy.BalanceSheet.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.BalanceSheet;
			}
			else if (SummarizeRowsBy.Class.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Class;
			}
			else if (SummarizeRowsBy.Customer.GetValue().ToLower().Equals(lowered))
			{
				// Whole-string matching keeps "customer" on Customer and "customertype" on
				// CustomerType, even though one name starts with the other.
				result = SummarizeRowsBy.Customer;
			}
			else if (SummarizeRowsBy.CustomerType.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.CustomerType;
			}
			else if (SummarizeRowsBy.Day.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Day;
			}
			else if (SummarizeRowsBy.Employee.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Employee;
			}
			else if (SummarizeRowsBy.FourWeek.GetValue().ToLower().Equals(lowered))
			{
				// Only the spelled-out form in some casing, such as "fourweek", reaches this
				// branch. "4week" or "four week" lowers to a string that equals no name and falls
				// through to the throw.
				result = SummarizeRowsBy.FourWeek;
			}
			else if (SummarizeRowsBy.HalfMonth.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.HalfMonth;
			}
			else if (SummarizeRowsBy.IncomeStatement.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.IncomeStatement;
			}
			else if (SummarizeRowsBy.ItemDetail.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.ItemDetail;
			}
			else if (SummarizeRowsBy.ItemType.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.ItemType;
			}
			else if (SummarizeRowsBy.Month.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Month;
			}
			else if (SummarizeRowsBy.Payee.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Payee;
			}
			else if (SummarizeRowsBy.PaymentMethod.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.PaymentMethod;
			}
			else if (SummarizeRowsBy.PayrollItemDetail.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.PayrollItemDetail;
			}
			else if (SummarizeRowsBy.Quarter.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Quarter;
			}
			else if (SummarizeRowsBy.SalesRep.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.SalesRep;
			}
			else if (SummarizeRowsBy.SalesTaxCode.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.SalesTaxCode;
			}
			else if (SummarizeRowsBy.ShipMethod.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.ShipMethod;
			}
			else if (SummarizeRowsBy.TaxLine.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.TaxLine;
			}
			else if (SummarizeRowsBy.Terms.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Terms;
			}
			else if (SummarizeRowsBy.TotalOnly.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.TotalOnly;
			}
			else if (SummarizeRowsBy.TwoWeek.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.TwoWeek;
			}
			else if (SummarizeRowsBy.Vendor.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Vendor;
			}
			else if (SummarizeRowsBy.VendorType.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.VendorType;
			}
			else if (SummarizeRowsBy.Week.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Week;
			}
			else if (SummarizeRowsBy.Year.GetValue().ToLower().Equals(lowered))
			{
				result = SummarizeRowsBy.Year;
			}
			else
			{
				// Reached for any unmatched text, including the empty string. The message carries
				// the caller's text as given, not the lowered copy.
				throw ErrorFactory.CreateError("500", "{0} parsing error. The value [{1}] is not recognized as a valid value.", new object[] {
					"SummarizeRowsBy", text
				});
			}
			// Always one of the shared instances and never null, so callers can compare the result
			// with SummarizeRowsBy.None by reference.
			return result;
		}
	}
}

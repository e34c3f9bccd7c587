/*
 * Wraps one SummarizeRowsBy choice as the SummarizeRowsBy element of a report filter, in the same
 * way as the columns filter. IsEnabled is false only while the held value is the shared None
 * instance, and WriteValue hands the held name to the builder's XI. Parse builds a filter from
 * whatever SummarizeRowsBy.Parse returns. GetAllNames assembles the upper-case names, with their
 * separators, through an XmlBuilder.
 */
using System;

namespace QuickBooksConnector
{
	internal sealed class SummarizeRowsByFilter : ReportFilterElement
	{
		/// <summary>
		/// Read by IsEnabled, WriteValue and GetSummarizeRowsBy. The constructor replaces this
		/// default with its argument.
		/// </summary>
		private SummarizeRowsBy summarizeRowsBy = SummarizeRowsBy.None;
		public SummarizeRowsByFilter(SummarizeRowsBy summarizeRowsBy) : base("SummarizeRowsBy")
		{
			this.summarizeRowsBy = summarizeRowsBy;
		}

		public override bool IsEnabled()
		{
			// Compares references. Parse("NONE") yields the shared None and therefore a disabled
			// filter, while a filter built with Parse("Week") is enabled.
			bool result = !(summarizeRowsBy == SummarizeRowsBy.None);
			return result;
		}

		protected override void WriteValue(XmlBuilder builder)
		{
			// Writes the mixed-case name, for example "ItemType", not the upper-case form used by
			// GetAllNames.
			builder.XI(summarizeRowsBy.GetValue());
		}

		public static string GetAllNames()
		{
			XmlBuilder builder = new XmlBuilder();
			// Each separator is part of the string passed to XI. Only the Year piece has none, so
			// the list ends without a trailing comma.
			builder.XI(SummarizeRowsBy.None.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Account.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.BalanceSheet.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Class.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Customer.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.CustomerType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Day.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Employee.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.FourWeek.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.HalfMonth.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.IncomeStatement.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ItemDetail.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ItemType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Month.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Payee.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.PaymentMethod.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.PayrollItemDetail.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Quarter.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.SalesRep.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.SalesTaxCode.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.ShipMethod.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.TaxLine.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Terms.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.TotalOnly.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.TwoWeek.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Vendor.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.VendorType.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Week.GetValue().ToUpper() + ", ");
			builder.XI(SummarizeRowsBy.Year.GetValue().ToUpper());
			string result = builder.ToString();
			return result;
		}

		public static SummarizeRowsByFilter Parse(string text)
		{
			// Null or unknown text throws from SummarizeRowsBy.Parse, so no filter is created for
			// it.
			SummarizeRowsByFilter result = new SummarizeRowsByFilter(SummarizeRowsBy.Parse(text));
			return result;
		}

		public SummarizeRowsBy GetSummarizeRowsBy()
		{
			SummarizeRowsBy result = summarizeRowsBy;
			return result;
		}
	}
}
